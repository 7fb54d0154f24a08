/*
 * Reports device state in four separate kinds: connection, error, ready and run.
 */
using Calvetix.UniversalControl.Types;

namespace Calvetix.GCUCDriverDomain
{
    /// <summary>ステータスサマリーサービス情報を表すインターフェイスです。</summary>
    public interface IStatusSummarySender
    {
        /// <summary>
        /// Each method sends one kind of state, independently of the others.
        /// </summary>
        void FireSetDeviceConnectionState(EDeviceConnectionStates state);
        void FireSetDeviceErrorState(EDeviceErrorStates state);
        void FireSetDeviceReadyState(EDeviceReadyStates state);
        void FireSetDeviceRunState(EDeviceRunStates state);
    }
}

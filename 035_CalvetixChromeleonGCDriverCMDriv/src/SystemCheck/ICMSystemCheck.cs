/*
 * Defines the driver-level system check contract. A check object exposes its run state, can be
 * aborted and refreshes its status on request. The factory builds one from the DDK, the CM device,
 * the system check control, and the instrument and connection details.
 */
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;

namespace Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck
{
    /// <summary>
    /// Idle is 0, so an uninitialised value reads as no check running.
    /// </summary>
    public enum CMSystemCheckRunState
    {
        /// <summary>
        /// システムチェック未実行状態
        /// </summary>
        Idle,

        /// <summary>
        /// システムチェック開始
        /// </summary>
        StartTriggered,

        /// <summary>
        /// システムチェック実行中
        /// </summary>
        Running,

        /// <summary>
        /// システムチェック取り消し中
        /// </summary>
        Aborting,
    }

    public interface ICMSystemCheck
    {
        /// <summary>
        /// システムチェック状態を取得します
        /// </summary>
        CMSystemCheckRunState CMSystemCheckRunState
        {
            get;
        }

        void Abort();

        void UpdateStatus();
    }

    public interface ICMSystemCheckFactory
    {
        ICMSystemCheck Create(Dionex.Chromeleon.DDK.IDDK ddk, ICMDevice cmDevice, ISystemCheckControl control, string instrumentName, string connectionInfo, string packageKey, IDeviceSettings configuration);
    }
}

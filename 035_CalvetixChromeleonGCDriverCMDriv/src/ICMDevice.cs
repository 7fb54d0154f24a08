/*
 * Contract for a device with a name, a DDK IDevice view, and connect, disconnect and exit calls.
 */
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// 機器制御クラスが持っているべきインターフェース
    /// </summary>
    public interface ICMDevice
    {
        string Name { get; }

        IDevice AsIDevice();

        bool Connect();

        void Disconnect();

        void Exit();
    }
}

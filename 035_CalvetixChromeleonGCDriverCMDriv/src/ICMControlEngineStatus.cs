/*
 * Control engine that can refresh its status and be told it was disconnected.
 */
using Calvetix.ChromeleonGCDriver.DeviceControl;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public interface ICMControlEngineStatus : ICMControlEngine
    {
        void UpdateStatus();
        void NotifyDisconnected();
    }
}

/*
 * Internal device contract that adds reset and abort-run calls to ICMDevice.
 */
namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    interface ICMDeviceSystemCommand : ICMDevice
    {
        void Reset();
        void AbortRun();
    }
}

/*
 * Declares a pluggable test that decides whether a given device control is ready.
 */
namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    public interface IDeviceReadyCheck
    {
        bool IsReady(IDeviceControl deviceControl);
    }
}

/*
 * Contract for deciding when a device run has started, has ended and may disconnect. It also
 * provides a reset, an initialization timeout in seconds and a delayed-termination flag.
 */
using Calvetix.ChromeleonGCDriver.DeviceControl;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public interface ICMDeviceRunCondition
    {
        void Reset();
        bool IsStarted(IDeviceControl deviceControl, bool isBlank);
        bool IsEnded(IDeviceControl deviceControl);
        bool IsReadyToDisconnect(IDeviceControl deviceControl);
        int GetInitializeDeviceForRunTimeoutSec();
        bool NeedDelaytermination { get; }
    }
}

/*
 * Declares the callbacks that report the device's connection, error, ready and run states.
 */
using Calvetix.UniversalControl.Types;

namespace Calvetix.GCDriver.GC2030.GCControl
{
    public interface ICDSStateSender
    {
        void NotifyDeviceConnectionState(EDeviceConnectionStates connectionState);
        void NotifyDeviceErrorState(EDeviceErrorStates state);
        void NotifyDeviceReadyState(EDeviceReadyStates readyState);
        void NotifyDeviceRunState(EDeviceRunStates runState);
    }
}

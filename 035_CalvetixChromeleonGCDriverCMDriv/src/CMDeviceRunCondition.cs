/*
 * Default run condition that decides run start and end by casting the device control to
 * IDeviceControlRun. Reset does nothing, disconnecting is always allowed, the initialization
 * timeout is fixed at 60 seconds, and delayed termination is always requested.
 */
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.UniversalControl.Types;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class CMDeviceRunCondition : ICMDeviceRunCondition
    {
        public void Reset()
        {
        }

        public bool IsStarted(IDeviceControl deviceControl, bool isBlank)
        {
            // A blank run counts as started without looking at the device at all.
            if (isBlank)
            {
                return true;
            }
            var DeviceControlRun = deviceControl as IDeviceControlRun;
            // A control that does not implement IDeviceControlRun is never considered started.
            return (DeviceControlRun != null) && (DeviceControlRun.DeviceRunState == EDeviceRunStates.eRRun);
        }

        public bool IsEnded(IDeviceControl deviceControl)
        {
            var DeviceControlRun = deviceControl as IDeviceControlRun;
            // A control that does not implement IDeviceControlRun is always considered ended, so
            // IsEnded returns true for it at once.
            return (DeviceControlRun == null) || DeviceControlRun.IsDeviceRunComplete();
        }

        public bool IsReadyToDisconnect(IDeviceControl deviceControl)
        {
            return true;
        }

        public int GetInitializeDeviceForRunTimeoutSec()
        {
            return 60;
        }

        public bool NeedDelaytermination
        {
            get { return true; }
        }
    }
}

/*
 * Factory that ignores the package key, settings and simulation flag, and returns a new
 * CMDeviceRunCondition on every Create call. Its own timeout getter also returns 60 seconds.
 */
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.DeviceControl;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class CMDeviceRunConditionFactory : ICMDeviceRunConditionFactory
    {
        public int GetInitializeDeviceForRunTimeoutSec()
        {
            return 60;
        }

        public ICMDeviceRunCondition Create(string packageKey, IDeviceSettings settings, bool isSimulationMode)
        {
            return new CMDeviceRunCondition();
        }
    }
}

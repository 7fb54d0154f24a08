/*
 * Contract that creates a run condition from a package key, device settings and a simulation flag.
 */
using Calvetix.ChromeleonGCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public interface ICMDeviceRunConditionFactory
    {
        ICMDeviceRunCondition Create(string packageKey, IDeviceSettings settings, bool isSimulationMode);
    }
}

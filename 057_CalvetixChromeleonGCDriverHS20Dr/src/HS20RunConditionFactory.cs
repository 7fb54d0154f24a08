/*
 * Supplies the HS-20 run condition: Create ignores the package key, settings and simulation flag
 * and returns a new HS20RunCondition on every call.
 */
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMDriver;
using Calvetix.ChromeleonGCDriver.HS20.Configuration;
using Calvetix.GCDriver.GCDriverExtension;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver
{
    /// <summary>
    /// RunCondition factory
    /// </summary>
    public class HS20RunConditionFactory : ICMDeviceRunConditionFactory
    {
        public ICMDeviceRunCondition Create(string packageKey, IDeviceSettings settings, bool isSimulationMode)
        {
            return new HS20RunCondition();
        }
    }
}

/*
 * Hands the configuration UI new rack and instruments controls; each call returns a fresh
 * instance, so callers never share one.
 */
using Calvetix.ChromeleonLCDriver.ConfigurationUI;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Configuration
{
    internal class ConfigControlFactory : IConfigControlFactory
    {
        public IRackControlUI CreateRackControl()
        {
            return new RackControlUI();
        }

        public IInstrumentsControlUI CreateDemoControl()
        {
            return new InstrumentsControlUI();
        }
    }
}

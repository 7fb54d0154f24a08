/*
 * Initialize receives an IConfiguration, while UpdateConfiguration takes no arguments and returns
 * nothing.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    public interface IInstrumentsControlUI
    {
        void Initialize(IConfiguration configuration);
        void UpdateConfiguration();
    }
}

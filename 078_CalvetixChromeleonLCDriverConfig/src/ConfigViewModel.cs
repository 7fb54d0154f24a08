/*
 * Declares a class that holds one private configuration property and nothing else.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    class ConfigViewModel
    {
        private IConfiguration Configuration{get;set;}
    }
}

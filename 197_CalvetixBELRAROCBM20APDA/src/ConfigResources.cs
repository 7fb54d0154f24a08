/*
 * Binds the generic resources to PDA ConfigData and its property manager.
 */
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    class ConfigResources : RCResources<ConfigData, ConfigPropertyManager>
    {
        public ConfigResources()
            : base()
        {
        }
    }
}

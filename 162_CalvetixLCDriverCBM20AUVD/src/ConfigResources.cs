/*
 * Binds the shared resource helper to this detector's configuration data and property manager
 * types.
 */
using Calvetix.LCDriver.DataHelper;
namespace Calvetix.LCDriver.CBM20A.UVD
{
    internal class ConfigResources : UCResources<ConfigData, ConfigPropertyManager>
    {
        public ConfigResources()
            : base()
        {
        }
    }
}

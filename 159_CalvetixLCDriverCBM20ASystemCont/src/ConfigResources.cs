/*
 * Binds the generic resource helper to ConfigData and ConfigPropertyManager without adding any
 * members.
 */
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.SystemController
{
    internal class ConfigResources : UCResources<ConfigData, ConfigPropertyManager>
    {
        public ConfigResources()
            : base()
        {
        }
    }
}

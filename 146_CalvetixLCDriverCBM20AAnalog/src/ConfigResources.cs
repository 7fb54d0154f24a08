/*
 * Resource binding for ConfigData that adds nothing to the generic UCResources base.
 */
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Analog
{
    class ConfigResources : UCResources<ConfigData, ConfigPropertyManager>
    {
        public ConfigResources():
            base()
        {
        }
    }
}

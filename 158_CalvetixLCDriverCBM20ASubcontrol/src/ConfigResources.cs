/*
 * Specializes UCResources for ConfigData paired with ConfigPropertyManager, adding nothing beyond
 * the base.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    internal class ConfigResources : UCResources<ConfigData, ConfigPropertyManager>
    {
        public ConfigResources()
        {
        }
    }
}

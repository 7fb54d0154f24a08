/*
 * Binds the framework's resource helper to the oven ConfigData and its property manager.
 */
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.Oven
{
    class ConfigResources : UCResources<ConfigData, ConfigPropertyManager>
    {
    }
}

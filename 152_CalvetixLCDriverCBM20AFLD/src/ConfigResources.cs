/*
 * Empty internal subclass that closes UCResources over ConfigData and ConfigPropertyManager.
 */
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.FLD
{
    internal class ConfigResources : UCResources<ConfigData, ConfigPropertyManager>
    {
    }
}

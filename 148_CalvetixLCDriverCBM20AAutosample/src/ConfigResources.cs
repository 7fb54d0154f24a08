/*
 * Binds ConfigData to ConfigPropertyManager through UCResources, adding no members of its own.
 */
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    internal class ConfigResources : UCResources<ConfigData, ConfigPropertyManager>
    {
    }
}

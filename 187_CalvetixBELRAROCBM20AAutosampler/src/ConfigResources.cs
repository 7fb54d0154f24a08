/*
 * Registers a resource set that pairs ConfigData with ConfigPropertyManager through the shared
 * RCResources base.
 */
using System.Resources;
using Infragistics.Win;
using Calvetix.BELRARO.DataHelper;
 
namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    class ConfigResources : RCResources<ConfigData, ConfigPropertyManager>
    {
        public ConfigResources() : base() { }
    }

}

/*
 * Resource object over ConfigData and ConfigPropertyManager that adds nothing to RCResources.
 * ConfigIF sets its PropertyManager and DataSource.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.SequenceInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.Analog.Report;

namespace Calvetix.BELRARO.CBM20A.Analog
{
    internal class ConfigResources : RCResources<ConfigData, ConfigPropertyManager>
    {
        public ConfigResources()
            : base()
        {
        }
    }
}

using Calvetix.LCDriver.CommonData.Interface;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Strings;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.LCBase.Strings;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    /// <summary>
    /// Resource holder for the B configuration, pairing ConfigDataB with ConfigPropertyManagerB.
    /// </summary>
    internal class ConfigResourcesB : UCResources<ConfigDataB, ConfigPropertyManagerB>
    {
        public ConfigResourcesB()
        {

        }
    }
}

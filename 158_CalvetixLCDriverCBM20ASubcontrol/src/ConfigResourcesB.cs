/*
 * Specializes UCResources for ConfigDataB paired with ConfigPropertyManagerB; the empty
 * constructor adds nothing.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    internal class ConfigResourcesB : UCResources<ConfigDataB, ConfigPropertyManagerB>
    {
        public ConfigResourcesB()
        {

        }
    }
}

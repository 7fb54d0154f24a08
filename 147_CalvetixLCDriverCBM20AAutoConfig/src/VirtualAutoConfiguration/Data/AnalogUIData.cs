/*
 * Describes the UI data for the AD component; the base receives null ROM-version and type lists, a
 * maximum count of 2 and default type ID 0.
 */
using Calvetix.LCDriver.VirtualMode;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.CompactVirtualMode;
using System.Windows.Forms;

using _Properties = Calvetix.LCDriver.CBM20A.AutoConfiguration.Properties;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data
{
    public class AnalogUIData : VirtualAutoConfigUIDataBase
    {
        public AnalogUIData() :
          base(null, null, ComponentName.AD, 2, 0)
        {
        }
    }
}

/*
 * Oven UI data for types 6 and 7, which are also the types whose valves can be set, with a maximum
 * count of 4 and default type ID 6. Its valve selectors offer only the none and two-position
 * choices.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.VirtualMode;
using Calvetix.LCDriver.CompactVirtualMode;
using System.Windows.Forms;
using Calvetix.LCDriver.DataHelper;

using _Properties = Calvetix.LCDriver.CBM20A.AutoConfiguration.Properties;

namespace Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration.Data
{
    public class JasperOvenUIData : OvenUIData
    {
        public JasperOvenUIData(List<VirtualRomVersionInformation> romVersions)
            : base(romVersions, new List<int>() { 6, 7 }, new List<int>() { 6, 7 },
                   4, 6)
        {
        }

        protected override Dictionary<int, string> GetValveSettings()
        {
            return new Dictionary<int, string>()
            {
                { 0, _Properties.Resources.VirtualConfigDetail_OvenValveTypeNone },
                { 1, _Properties.Resources.VirtualConfigDetail_OvenValveTypeTwoPosition }
            };
        }
    }
}

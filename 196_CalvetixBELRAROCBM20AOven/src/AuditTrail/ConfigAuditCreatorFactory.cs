using System.Linq;
using Calvetix.BELRARO.DataHelper.AuditTrail;
using Calvetix.BELRARO.CBM20A.Oven.Report;

namespace Calvetix.BELRARO.CBM20A.Oven.AuditTrail
{
    /// <summary>
    /// Files configuration audit entries under the report section that lists the parameter.
    /// </summary>
    public class ConfigAuditCreatorFactory : IAuditTextCreatorFactory
    {
        public IAuditTextCreator Get(string id, string title)
        {
            // Sections are tried in report order; an id listed in none of them is filed under
            // "Config".
            string[][] sections =
            {
                new[] { ConfigReportSection.ValveL_Member, ConfigReportSection.ValveL_Name },
                new[] { ConfigReportSection.ValveR_Member, ConfigReportSection.ValveR_Name },
                new[] { ConfigReportSection.ColumnSettings_Member, ConfigReportSection.ColumnSettings_Name },
                new[] { ConfigReportSection.SystemCheckSettings_Member, ConfigReportSection.SystemCheckSettings_Name },
            };
            foreach (string[] section in sections)
            {
                if (section[0].Split(',').Contains(id)) return new DefaultWithCategoryCreator(title, section[1]);
            }

            return new DefaultAuditTextCreator("Config", title);
        }
    }
}

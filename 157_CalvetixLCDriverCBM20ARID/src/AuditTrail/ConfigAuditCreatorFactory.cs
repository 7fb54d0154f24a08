using System.Linq;
using Calvetix.LCDriver.DataHelper.AuditTrail;
using Calvetix.LCDriver.CBM20A.RID.Report;

namespace Calvetix.LCDriver.CBM20A.RID.AuditTrail
{
    /// <summary>
    /// Sorts audit entries for configuration changes into report categories by parameter id: ids
    /// of the system check section get that section's name as their category.
    /// </summary>
    public class ConfigAuditCreatorFactory : IAuditTextCreatorFactory
    {
        public IAuditTextCreator Get(string id, string title)
        {
            if (ConfigReportSection.SystemCheckSettings_Member.Split(',').Contains(id)) return new DefaultWithCategoryCreator(title, ConfigReportSection.SystemCheckSettings_Name);

            return new DefaultAuditTextCreator("Config", title);
        }
    }
}

/*
 * Picks the audit text creator for a configuration item. IDs in the comma-separated system-check
 * member list get a category-labelled creator, others a default "Config" one.
 */
using Calvetix.LCDriver.DataHelper.AuditTrail;
using System.Linq;
using Calvetix.LCDriver.CBM20A.UVD.Report;


namespace Calvetix.LCDriver.CBM20A.UVD.AuditTrail
{
    public class ConfigAuditCreatorFactory : IAuditTextCreatorFactory
    {
        public IAuditTextCreator Get(string id, string title)
        {
            if(ConfigReportSection.SystemCheckSettings_Member.Split(',').Contains(id)) return new DefaultWithCategoryCreator(title, ConfigReportSection.SystemCheckSettings_Name);

            return new DefaultAuditTextCreator("Config", title);
        }

    }    

}

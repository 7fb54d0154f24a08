/*
 * Picks the audit text creator for a configuration item id. Ids listed in the comma-separated
 * system-check member string get the system-check category, "IPAddress" gets the
 * connection-settings category, and every other id gets a default "Config" creator.
 */
using System.Linq;

using Calvetix.LCDriver.DataHelper.AuditTrail;

namespace Calvetix.LCDriver.CBM20A.PDA.AuditTrail
{
public class ConfigAuditCreatorFactory : IAuditTextCreatorFactory
{
    public IAuditTextCreator Get(
            string id, string title)
    {
        // Split does no trimming, so an id matches only an entry spelled exactly the same, spaces
        // included.
        var targetSectionNames
                = Report.ConfigReportSection.SystemCheckSettings_Member.Split(',');
        
        if ( targetSectionNames.Contains(id) )
        {
            return new DefaultWithCategoryCreator(
                    title, Report.ConfigReportSection.SystemCheckSettings_Name);
        }
        if ( id == "IPAddress" )
        {
            return new DefaultWithCategoryCreator(
                    title, Report.ConfigReportSection.ConnectionSettings_Name);
        }

        return new DefaultAuditTextCreator("Config", title);
    }
}
}

/*
 * Picks the audit text creator for a config item id: the two listed system-check ids are labeled
 * with the system-check settings report section, and every other id with "Config".
 */
using Calvetix.LCDriver.DataHelper.AuditTrail;
using Calvetix.LCDriver.LC2030.UVD.Report;

namespace Calvetix.LCDriver.LC2030.UVD.AuditTrail
{
  public class ConfigAuditCreatorFactory : IAuditTextCreatorFactory
  {
    public IAuditTextCreator Get(string id, string title)
    {
      switch(id)
      {
        case "SystemCheck_D2LampChangeInterval":
        case "SystemCheck_MinimumD2LampEnergy":
          return new DefaultWithCategoryCreator(title, ConfigReportSection.SystemCheckSettings_Name);
  
        default:
          return new DefaultAuditTextCreator("Config", title);
      }
    }
  }
}

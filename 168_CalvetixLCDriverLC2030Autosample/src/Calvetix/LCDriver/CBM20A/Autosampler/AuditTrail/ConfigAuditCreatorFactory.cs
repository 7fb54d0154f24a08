/*
 * Chooses the audit-text creator for a configuration setting. The seven listed system-check ids
 * get a creator tagged with the system-check settings category name. Every other id falls back to
 * a default creator labelled "Config".
 */
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.AuditTrail;

namespace Calvetix.LCDriver.CBM20A.Autosampler.AuditTrail
{
    public class ConfigAuditCreatorFactory : IAuditTextCreatorFactory
    {
        public IAuditTextCreator Get(string id, string title)
        {
            var resourceManager = Report.ConfigReportSection.ResourceManager;
            // Ids must match exactly, so an unlisted or null id takes the default creator.
            if(id == "SystemCheck_MaxNumberOfNeedleSeal" ||
                id == "SystemCheck_MaxNumberOfUsingNeedle" ||
                id == "SystemCheck_MaxNumberOfSampleLoop" ||
                id == "SystemCheck_HighPressureValveStatorUsed" ||
                id == "SystemCheck_HighPressureValveRotations" ||
                id == "SystemCheck_LowPressureValveStatorUsed" ||
                id == "SystemCheck_LowPressureValveRotations")
            {
                return new DefaultWithCategoryCreator(title, Report.ConfigReportSection.SystemCheckSettings_Name);
            }
            return new DefaultAuditTextCreator("Config", title);
        }
    }
}

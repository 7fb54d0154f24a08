/*
 * Picks an audit-text creator for each parameter ID, using one factory for configuration
 * parameters and one for method parameters. The config factory files known IDs under a category
 * heading taken from ConfigReportSection, such as the solenoid valve IDs or each channel's name,
 * mixer volume and delay volume. Any other ID gets a plain creator tagged "Config". The method
 * factory hands the autopurge and mobile phase setting groups to their own creators and tags every
 * other ID "Method".
 */
using Calvetix.LCDriver.DataHelper.AuditTrail;
using Calvetix.LCDriver.LC2030.Pump.Report;

namespace Calvetix.LCDriver.LC2030.Pump.AuditTrail
{
    internal class ConfigAuditCreatorFactory : IAuditTextCreatorFactory
    {
        public IAuditTextCreator Get(string id, string title)
        {
            var configResource = ConfigReportSection.ResourceManager;

            // IDs are compared by exact, case-sensitive equality, so an ID that differs in any
            // character falls through to the plain creator below.
            if (id == "SystemCheck_TotalDeliveredVolume")
            {
                return new DefaultWithCategoryCreator(title,
                    ConfigReportSection.SystemCheckSettings_Name);
            }
            else if (id == "Valve_Model"
                || id == "Valve_SerialNumber"
                || id == "Valve1_ConnectedPort"
                || id == "Valve2_ConnectedPort"
                || id == "Valve3_ConnectedPort"
                )
            {
                return new DefaultWithCategoryCreator(title,
                    ConfigReportSection.SolenoidValve_Name);
            }
            else if (id == "Channel1_Name"
                || id == "Channel1_MixerVolume"
                || id == "Channel1_DelayVolume"
                )
            {
                return new DefaultWithCategoryCreator(title,
                    ConfigReportSection.Channel1_Name);
            }
            else if (id == "Channel2_Name"
                || id == "Channel2_MixerVolume"
                || id == "Channel2_DelayVolume"
                )
            {
                return new DefaultWithCategoryCreator(title,
                    ConfigReportSection.Channel2_Name);
            }

            return new DefaultAuditTextCreator("Config", title);
        }
    }

    internal class MethodAuditCreatorFactory : IAuditTextCreatorFactory
    {
        public IAuditTextCreator Get(string id, string title)
        {
            if (id == "AutopurgeSettings") { return new PurgeLineAuditCreator(); }
            if (id == "MobilePhaseSettings") { return new MobilePhaseSettingsAuditCreator(); }

            return new DefaultAuditTextCreator("Method", title);
        }
    }
}

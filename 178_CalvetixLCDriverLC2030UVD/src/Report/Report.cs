/*
 * Gives shared access to the report resource tables. Each class creates its ResourceManager on
 * first use and keeps it in a static field. SystemCheckSettings_Name reads one string from the
 * config report table.
 */
using System.Resources;

namespace Calvetix.LCDriver.LC2030.UVD.Report {
    // Report sections: <section>_Name and <section>_Member (comma-separated property IDs).
    internal class ConfigReportSection {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.LCDriver.LC2030.UVD.Report.ConfigReportSection", typeof(ConfigReportSection).Assembly)); }
        }

        internal static string SystemCheckSettings_Name {
            // ResourceManager.GetString returns null when the name is not in the table.
            get { return ResourceManager.GetString("SystemCheckSettings_Name"); }
        }
    }

    internal class ReportSection {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.LCDriver.LC2030.UVD.Report.ReportSection", typeof(ReportSection).Assembly)); }
        }
    }
}

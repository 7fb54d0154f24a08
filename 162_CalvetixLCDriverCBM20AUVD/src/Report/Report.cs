/*
 * Gives lazily created access to two embedded string tables of report sections.
 * ConfigReportSection returns the name and member list of the SystemCheckSettings section, and
 * ReportSection exposes only its ResourceManager.
 */
using System.Resources;

namespace Calvetix.LCDriver.CBM20A.UVD.Report {
    // Report sections: <section>_Name and <section>_Member (comma-separated property IDs).
    internal class ConfigReportSection {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            // The first read creates the manager for this resource name in this assembly, and
            // later reads reuse the stored instance.
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.LCDriver.CBM20A.UVD.Report.ConfigReportSection", typeof(ConfigReportSection).Assembly)); }
        }

        internal static string SystemCheckSettings_Member {
            // GetString looks the key up for the current UI culture and returns null if the table
            // has no such key.
            get { return ResourceManager.GetString("SystemCheckSettings_Member"); }
        }

        internal static string SystemCheckSettings_Name {
            get { return ResourceManager.GetString("SystemCheckSettings_Name"); }
        }
    }

    /// <summary>
    /// Has no keyed properties, so callers look its strings up through ResourceManager themselves.
    /// </summary>
    internal class ReportSection {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.LCDriver.CBM20A.UVD.Report.ReportSection", typeof(ReportSection).Assembly)); }
        }
    }
}

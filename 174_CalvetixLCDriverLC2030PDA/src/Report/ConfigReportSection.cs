/*
 * Gives typed access to the embedded report section resources. Each class lazily creates one
 * ResourceManager for its resx. ConfigReportSection also exposes the system check section's
 * display name and its comma-separated member ID list, which the audit factory splits and matches
 * against item IDs.
 */
using System.Resources;

namespace Calvetix.LCDriver.LC2030.PDA.Report
{
    /// <summary>
    /// 設定レポートのセクション: &lt;section&gt;_Name と &lt;section&gt;_Member (カンマ区切りのプロパティID)。
    /// </summary>
    internal class ConfigReportSection
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            // The manager is created on first access and reused afterwards. Its base name must
            // equal the embedded resource name, namespace included, or every lookup fails.
            get { return resourceMan ?? (resourceMan = new ResourceManager("Calvetix.LCDriver.LC2030.PDA.Report.ConfigReportSection", typeof(ConfigReportSection).Assembly)); }
        }

        internal static string SystemCheckSettings_Name
        {
            get { return ResourceManager.GetString("SystemCheckSettings_Name"); }
        }

        internal static string SystemCheckSettings_Member
        {
            get { return ResourceManager.GetString("SystemCheckSettings_Member"); }
        }
    }
}

namespace Calvetix.LCDriver.LC2030.PDA.Report
{
    /// <summary>
    /// メソッドレポートのセクション: &lt;section&gt;_Name と &lt;section&gt;_Member (カンマ区切りのプロパティID)。
    /// </summary>
    internal class ReportSection
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get { return resourceMan ?? (resourceMan = new System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.PDA.Report.ReportSection", typeof(ReportSection).Assembly)); }
        }
    }
}

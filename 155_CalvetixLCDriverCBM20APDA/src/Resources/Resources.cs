/*
 * Exposes three resource managers, each bound to a named resource set in this assembly, so callers
 * can look up property names, activity-log text and configuration-report labels by key. Each
 * manager is created once, when its class is first initialized, and is then shared by every
 * lookup.
 */
namespace Calvetix.LCDriver.CBM20A.PDA.Resources
{
    using System.Resources;

    /// <summary>
    /// プロパティ名称と選択肢の表示名 (DESC_ID とプロパティ記述の選択肢キー)。プロパティマネージャが読む。
    /// </summary>
    internal static class NamedStrings
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.LCDriver.CBM20A.PDA.Resources.NamedStrings", typeof(NamedStrings).Assembly);
    }

    /// <summary>
    /// 操作ログの文言 (キーで読む)。
    /// </summary>
    internal static class ActivityLog
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.LCDriver.CBM20A.PDA.Resources.ActivityLog", typeof(ActivityLog).Assembly);
    }

    /// <summary>
    /// 構成レポートで追加する項目の名称。
    /// </summary>
    internal static class ConfigReportStrings
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.LCDriver.CBM20A.PDA.Resources.ConfigReportStrings", typeof(ConfigReportStrings).Assembly);

        /// <summary>
        /// Looks up with no culture argument, so the current UI culture picks the localized text; a
        /// missing key yields null.
        /// </summary>
        internal static string IPAddress => ResourceManager.GetString("IPAddress");

        internal static string DetectorName => ResourceManager.GetString("DetectorName");
    }
}

/*
 * Supplies the two extra item labels of the configuration report from an embedded resource set.
 * The manager is created once, when the class is first used.
 */
namespace Calvetix.BELRARO.CBM20A.PDA.Resources
{
    using System.Resources;

    /// <summary>
    /// 構成レポートで追加する項目の名称。
    /// </summary>
    internal static class ConfigReportStrings
    {
        internal static ResourceManager ResourceManager { get; } = new ResourceManager("Calvetix.BELRARO.CBM20A.PDA.Resources.ConfigReportStrings", typeof(ConfigReportStrings).Assembly);

        /// <summary>
        /// Each read looks the string up again by name in the current UI culture, so a culture
        /// change is seen on the next read.
        /// </summary>
        internal static string IPAddress => ResourceManager.GetString("IPAddress");

        internal static string DetectorName => ResourceManager.GetString("DetectorName");
    }
}

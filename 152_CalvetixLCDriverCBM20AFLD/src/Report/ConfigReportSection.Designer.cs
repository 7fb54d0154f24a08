namespace Calvetix.LCDriver.CBM20A.FLD.Report {
    /// <summary>
    ///   設定レポートのセクション (名前と所属パラメータ) を検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    internal class ConfigReportSection {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.FLD.Report.ConfigReportSection", typeof(ConfigReportSection).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string SystemCheckSettings_Member {
            get { return ResourceManager.GetString("SystemCheckSettings_Member"); }
        }
        
        internal static string SystemCheckSettings_Name {
            get { return ResourceManager.GetString("SystemCheckSettings_Name"); }
        }
    }
}

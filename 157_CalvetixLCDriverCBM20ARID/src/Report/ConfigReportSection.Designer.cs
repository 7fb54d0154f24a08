namespace Calvetix.LCDriver.CBM20A.RID.Report {
    /// <summary>
    ///   Configuration report sections: name and members.
    /// </summary>
    internal class ConfigReportSection {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.RID.Report.ConfigReportSection", typeof(ConfigReportSection).Assembly);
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

namespace Calvetix.LCDriver.LC2030.Oven.Report {
    /// <summary>
    ///   Configuration report sections: each section's name and its member properties.
    /// </summary>
    internal class ConfigReportSection {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.Oven.Report.ConfigReportSection", typeof(ConfigReportSection).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string Valve_Name {
            get {
                return ResourceManager.GetString("Valve_Name", resourceCulture);
            }
        }

        internal static string ColumnSettings_Name {
            get {
                return ResourceManager.GetString("ColumnSettings_Name", resourceCulture);
            }
        }

        internal static string SystemCheckSettings_Name {
            get {
                return ResourceManager.GetString("SystemCheckSettings_Name", resourceCulture);
            }
        }
    }
}

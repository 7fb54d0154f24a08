namespace Calvetix.LCDriver.CBM20A.SystemController.Resources {
    /// <summary>
    ///   Names of the configuration report rows that no property description names.
    /// </summary>
    internal class ConfigReportStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.SystemController.Resources.ConfigReportStrings", typeof(ConfigReportStrings).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string IPAddress {
            get { return ResourceManager.GetString("IPAddress"); }
        }
    }
}

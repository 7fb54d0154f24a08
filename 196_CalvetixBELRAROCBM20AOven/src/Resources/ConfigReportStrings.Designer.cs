namespace Calvetix.BELRARO.CBM20A.Oven.Resources {
    /// <summary>
    ///   Labels of the configuration report.
    /// </summary>
    internal class ConfigReportStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Oven.Resources.ConfigReportStrings", typeof(ConfigReportStrings).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string SystemCheck_RotaryValveL_Rotations {
            get {
                return ResourceManager.GetString("SystemCheck_RotaryValveL_Rotations");
            }
        }
        
        internal static string SystemCheck_RotaryValveR_Rotations {
            get {
                return ResourceManager.GetString("SystemCheck_RotaryValveR_Rotations");
            }
        }
    }
}

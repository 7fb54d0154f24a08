namespace Calvetix.BELRARO.CBM20A.Oven.Resources {
    /// <summary>
    ///   Labels of the method report.
    /// </summary>
    internal class MethodReportStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Oven.Resources.MethodReportStrings", typeof(MethodReportStrings).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string MaximumTemperatureLimit {
            get {
                return ResourceManager.GetString("MaximumTemperatureLimit");
            }
        }
        
        internal static string Parameter_ValveType {
            get {
                return ResourceManager.GetString("Parameter_ValveType");
            }
        }
        
        internal static string Report_Valve {
            get {
                return ResourceManager.GetString("Report_Valve");
            }
        }
        
        internal static string Valve_Position {
            get {
                return ResourceManager.GetString("Valve_Position");
            }
        }
    }
}

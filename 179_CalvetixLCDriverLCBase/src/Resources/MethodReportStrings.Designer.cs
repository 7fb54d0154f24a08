namespace Calvetix.LCDriver.LCBase.Resources {
    /// <summary>
    ///   Row names of the method report (time program rows, acquisition stop time).
    /// </summary>
    internal class MethodReportStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LCBase.Resources.MethodReportStrings", typeof(MethodReportStrings).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string AcquisitionStopTime_SameAsStopTime {
            get {
                return ResourceManager.GetString("AcquisitionStopTime_SameAsStopTime", resourceCulture);
            }
        }
        
        internal static string Comment {
            get {
                return ResourceManager.GetString("Comment", resourceCulture);
            }
        }
        
        internal static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }
        
        internal static string Value {
            get {
                return ResourceManager.GetString("Value", resourceCulture);
            }
        }
    }
}

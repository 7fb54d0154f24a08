namespace Calvetix.BELRARO.CBM20A.LCBase.Resources {
    /// <summary>
    ///   Row names of the method report (time program rows, acquisition stop time).
    /// </summary>
    public class MethodReportStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.LCBase.Resources.MethodReportStrings", typeof(MethodReportStrings).Assembly);
                }
                return resourceMan;
            }
        }
        
        public static string AcquisitionStopTime_SameAsStopTime {
            get {
                return ResourceManager.GetString("AcquisitionStopTime_SameAsStopTime", resourceCulture);
            }
        }
        
        public static string Command {
            get {
                return ResourceManager.GetString("Command", resourceCulture);
            }
        }
        
        public static string Comment {
            get {
                return ResourceManager.GetString("Comment", resourceCulture);
            }
        }
        
        public static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }
        
        public static string TimeProgram {
            get {
                return ResourceManager.GetString("TimeProgram", resourceCulture);
            }
        }
        
        public static string Value {
            get {
                return ResourceManager.GetString("Value", resourceCulture);
            }
        }
    }
}

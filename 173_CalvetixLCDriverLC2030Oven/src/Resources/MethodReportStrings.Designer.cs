namespace Calvetix.LCDriver.LC2030.Oven.Resources {
    /// <summary>
    ///   Strings of the method report.
    /// </summary>
    internal class MethodReportStrings {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.Oven.Resources.MethodReportStrings", typeof(MethodReportStrings).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string ValveType {
            get {
                return ResourceManager.GetString("ValveType", resourceCulture);
            }
        }

        internal static string TimeProgram_Temperature {
            get {
                return ResourceManager.GetString("TimeProgram_Temperature", resourceCulture);
            }
        }

        internal static string TimeProgram_OvenOff {
            get {
                return ResourceManager.GetString("TimeProgram_OvenOff", resourceCulture);
            }
        }

        internal static string TimeProgram_ValvePosition {
            get {
                return ResourceManager.GetString("TimeProgram_ValvePosition", resourceCulture);
            }
        }
    }
}

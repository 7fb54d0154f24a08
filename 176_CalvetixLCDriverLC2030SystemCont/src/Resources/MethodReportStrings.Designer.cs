namespace Calvetix.LCDriver.LC2030.SystemController.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal class MethodReportStrings {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.SystemController.Resources.MethodReportStrings", typeof(MethodReportStrings).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string TimeProgram_Event {
            get {
                return ResourceManager.GetString("TimeProgram_Event", resourceCulture);
            }
        }

        internal static string TimeProgram_Purge {
            get {
                return ResourceManager.GetString("TimeProgram_Purge", resourceCulture);
            }
        }

        internal static string TimeProgram_Start {
            get {
                return ResourceManager.GetString("TimeProgram_Start", resourceCulture);
            }
        }
    }
}

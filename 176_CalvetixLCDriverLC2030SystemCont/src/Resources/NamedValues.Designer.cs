namespace Calvetix.LCDriver.LC2030.SystemController.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal class NamedValues {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.SystemController.Resources.NamedValues", typeof(NamedValues).Assembly);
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

        internal static string FireStartRelayOn_AllRuns {
            get {
                return ResourceManager.GetString("FireStartRelayOn_AllRuns", resourceCulture);
            }
        }

        internal static string FireStartRelayOn_Disable {
            get {
                return ResourceManager.GetString("FireStartRelayOn_Disable", resourceCulture);
            }
        }

        internal static string FireStartRelayOn_InjOnly {
            get {
                return ResourceManager.GetString("FireStartRelayOn_InjOnly", resourceCulture);
            }
        }

        internal static string Relay_Error {
            get {
                return ResourceManager.GetString("Relay_Error", resourceCulture);
            }
        }

        internal static string Relay_Event {
            get {
                return ResourceManager.GetString("Relay_Event", resourceCulture);
            }
        }

        internal static string Relay_Ready {
            get {
                return ResourceManager.GetString("Relay_Ready", resourceCulture);
            }
        }

        internal static string Relay_Start {
            get {
                return ResourceManager.GetString("Relay_Start", resourceCulture);
            }
        }

        internal static string Relay_Stop {
            get {
                return ResourceManager.GetString("Relay_Stop", resourceCulture);
            }
        }
    }
}

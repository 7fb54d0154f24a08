namespace Calvetix.ChromeleonDriver.CMConfigurationUI.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.ChromeleonDriver.CMConfigurationUI.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string CaptionSignalsPage {
            get {
                return ResourceManager.GetString("CaptionSignalsPage", resourceCulture);
            }
        }
        
        internal static string DEVICENAME_ERROR_1ST_CHAR {
            get {
                return ResourceManager.GetString("DEVICENAME_ERROR_1ST_CHAR", resourceCulture);
            }
        }
        
        internal static string DEVICENAME_ERROR_EMPTY {
            get {
                return ResourceManager.GetString("DEVICENAME_ERROR_EMPTY", resourceCulture);
            }
        }
        
        internal static string DEVICENAME_ERROR_LENGTH {
            get {
                return ResourceManager.GetString("DEVICENAME_ERROR_LENGTH", resourceCulture);
            }
        }
        
        internal static string DEVICENAME_ERROR_NOTAVAILABLECHARS {
            get {
                return ResourceManager.GetString("DEVICENAME_ERROR_NOTAVAILABLECHARS", resourceCulture);
            }
        }
        
        internal static string NextButtonLabel_Finish {
            get {
                return ResourceManager.GetString("NextButtonLabel_Finish", resourceCulture);
            }
        }
        
        internal static string NextButtonLabel_Next {
            get {
                return ResourceManager.GetString("NextButtonLabel_Next", resourceCulture);
            }
        }
        
        internal static string SIGNALS_NAME_DUPLICATED {
            get {
                return ResourceManager.GetString("SIGNALS_NAME_DUPLICATED", resourceCulture);
            }
        }
        
        internal static string SIGNALS_UNIT_ERROR_LENGTH {
            get {
                return ResourceManager.GetString("SIGNALS_UNIT_ERROR_LENGTH", resourceCulture);
            }
        }
        
        internal static string UNSUITABLEVALUE {
            get {
                return ResourceManager.GetString("UNSUITABLEVALUE", resourceCulture);
            }
        }
    }
}

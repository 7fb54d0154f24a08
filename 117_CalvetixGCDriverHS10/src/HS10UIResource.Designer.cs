namespace Calvetix.GCDriver.HS10 {
    /// <summary>
    ///   HS10 画面の文字列リソース クラスです。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class HS10UIResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal HS10UIResource() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.GCDriver.HS10.HS10UIResource", typeof(HS10UIResource).Assembly);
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
        
        internal static string ActionSettings {
            get {
                return ResourceManager.GetString("ActionSettings", resourceCulture);
            }
        }
        
        internal static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        internal static string Consumables {
            get {
                return ResourceManager.GetString("Consumables", resourceCulture);
            }
        }
        
        internal static string Consumables_Rest {
            get {
                return ResourceManager.GetString("Consumables_Rest", resourceCulture);
            }
        }
        
        internal static string HS10 {
            get {
                return ResourceManager.GetString("HS10", resourceCulture);
            }
        }
        
        internal static string HS10NotUsing {
            get {
                return ResourceManager.GetString("HS10NotUsing", resourceCulture);
            }
        }
        
        internal static string LaunchButton_Consumables {
            get {
                return ResourceManager.GetString("LaunchButton_Consumables", resourceCulture);
            }
        }
        
        internal static string LaunchButton_Valve {
            get {
                return ResourceManager.GetString("LaunchButton_Valve", resourceCulture);
            }
        }
        
        internal static string LaunchButton_Vial {
            get {
                return ResourceManager.GetString("LaunchButton_Vial", resourceCulture);
            }
        }
        
        internal static string Line {
            get {
                return ResourceManager.GetString("Line", resourceCulture);
            }
        }
        
        internal static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        internal static string OverlapMessage {
            get {
                return ResourceManager.GetString("OverlapMessage", resourceCulture);
            }
        }
        
        internal static string SystemCheck {
            get {
                return ResourceManager.GetString("SystemCheck", resourceCulture);
            }
        }
        
        internal static string SystemCheck_CheckConsumables {
            get {
                return ResourceManager.GetString("SystemCheck_CheckConsumables", resourceCulture);
            }
        }
        
        internal static string SystemCheck_CheckOption {
            get {
                return ResourceManager.GetString("SystemCheck_CheckOption", resourceCulture);
            }
        }
        
        internal static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
    }
}

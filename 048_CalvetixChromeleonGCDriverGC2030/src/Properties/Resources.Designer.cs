namespace Calvetix.ChromeleonGCDriver.GC2030.ConfigUI.Properties {
    /// <summary>
    ///   Strongly typed resources of the GC2030 configuration dialog.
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonGCDriver.GC2030.ConfigUI.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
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
        
        /// <summary>
        ///   Caption of the configuration dialog.
        /// </summary>
        internal static string GeneralConfigCaption {
            get {
                return ResourceManager.GetString("GeneralConfigCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Caption of the signals page.
        /// </summary>
        internal static string SignalsPageCaption {
            get {
                return ResourceManager.GetString("SignalsPageCaption", resourceCulture);
            }
        }
    }
}

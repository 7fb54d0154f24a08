namespace Calvetix.BELRARO.CBM20A.FLD.Resources {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class NamedStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.FLD.Resources.NamedStrings", typeof(NamedStrings).Assembly);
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

        internal static string Wavelength_ChNo {
            get {
                return ResourceManager.GetString("Wavelength_ChNo", resourceCulture);
            }
        }

        internal static string Wavelength_Em {
            get {
                return ResourceManager.GetString("Wavelength_Em", resourceCulture);
            }
        }

        internal static string Wavelength_Ex {
            get {
                return ResourceManager.GetString("Wavelength_Ex", resourceCulture);
            }
        }
    }
}

namespace Calvetix.GCDriver.HS20 {
    /// <summary>
    ///   Texts of the HS-20 status log.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class HS20StatusLogMessage {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal HS20StatusLogMessage() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.GCDriver.HS20.HS20StatusLogMessage", typeof(HS20StatusLogMessage).Assembly);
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
        
        internal static string InIdle {
            get {
                return ResourceManager.GetString("InIdle", resourceCulture);
            }
        }
        
        internal static string MessageFormat {
            get {
                return ResourceManager.GetString("MessageFormat", resourceCulture);
            }
        }
        
        internal static string MessageFormat_NoVialNo {
            get {
                return ResourceManager.GetString("MessageFormat_NoVialNo", resourceCulture);
            }
        }
        
        internal static string StartAborting {
            get {
                return ResourceManager.GetString("StartAborting", resourceCulture);
            }
        }
        
        internal static string StartCarryIn {
            get {
                return ResourceManager.GetString("StartCarryIn", resourceCulture);
            }
        }
        
        internal static string StartCarryOut {
            get {
                return ResourceManager.GetString("StartCarryOut", resourceCulture);
            }
        }
        
        internal static string StartDryPurging {
            get {
                return ResourceManager.GetString("StartDryPurging", resourceCulture);
            }
        }
        
        internal static string StartEquilibrating {
            get {
                return ResourceManager.GetString("StartEquilibrating", resourceCulture);
            }
        }
        
        internal static string StartInjecting {
            get {
                return ResourceManager.GetString("StartInjecting", resourceCulture);
            }
        }
        
        internal static string StartLoadEquilibration {
            get {
                return ResourceManager.GetString("StartLoadEquilibration", resourceCulture);
            }
        }
        
        internal static string StartLoading {
            get {
                return ResourceManager.GetString("StartLoading", resourceCulture);
            }
        }
        
        internal static string StartPressurizing {
            get {
                return ResourceManager.GetString("StartPressurizing", resourceCulture);
            }
        }
        
        internal static string StartPressurizingEquilibration {
            get {
                return ResourceManager.GetString("StartPressurizingEquilibration", resourceCulture);
            }
        }
        
        internal static string StartVialCooling {
            get {
                return ResourceManager.GetString("StartVialCooling", resourceCulture);
            }
        }
        
        internal static string StartVialReturning {
            get {
                return ResourceManager.GetString("StartVialReturning", resourceCulture);
            }
        }
        
        internal static string StartVialReturningNoNumber {
            get {
                return ResourceManager.GetString("StartVialReturningNoNumber", resourceCulture);
            }
        }
        
        internal static string StartVialTransferring {
            get {
                return ResourceManager.GetString("StartVialTransferring", resourceCulture);
            }
        }
    }
}

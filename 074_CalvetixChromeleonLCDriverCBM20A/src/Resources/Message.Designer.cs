namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.Resources {
    
    
    /// <summary>
    ///   Messages the property and command actions write to the audit trail.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Message {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonLCDriver.CBM20A.Property.Resources.Message", typeof(Message).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static string ERROR_FailedToGetProperty {
            get {
                return ResourceManager.GetString("ERROR_FailedToGetProperty", resourceCulture);
            }
        }
        
        internal static string Error_AutosamplerRinseIsRunning {
            get {
                return ResourceManager.GetString("Error_AutosamplerRinseIsRunning", resourceCulture);
            }
        }
        
        internal static string Error_InvalidCommand {
            get {
                return ResourceManager.GetString("Error_InvalidCommand", resourceCulture);
            }
        }
        
        internal static string Error_NotAvalilableOnDemo {
            get {
                return ResourceManager.GetString("Error_NotAvalilableOnDemo", resourceCulture);
            }
        }
        
        internal static string Error_NotExecuteDuringRun {
            get {
                return ResourceManager.GetString("Error_NotExecuteDuringRun", resourceCulture);
            }
        }
    }
}

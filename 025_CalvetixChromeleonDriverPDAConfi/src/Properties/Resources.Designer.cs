namespace Calvetix.ChromeleonDriver.PDA.Configuration.Properties {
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
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.ChromeleonDriver.PDA.Configuration.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string Caption_Config {
            get {
                return ResourceManager.GetString("Caption_Config", resourceCulture);
            }
        }
        
        internal static string Caption_GeneralPage {
            get {
                return ResourceManager.GetString("Caption_GeneralPage", resourceCulture);
            }
        }
        
        internal static string SimulationModeLabel {
            get {
                return ResourceManager.GetString("SimulationModeLabel", resourceCulture);
            }
        }
    }
}

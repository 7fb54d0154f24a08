namespace Calvetix.ChromeleonDriver.PDA.Configuration {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ReportString {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ReportString() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.ChromeleonDriver.PDA.Configuration.ReportString", typeof(ReportString).Assembly);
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
        
        internal static string LabelDeviceName {
            get {
                return ResourceManager.GetString("LabelDeviceName", resourceCulture);
            }
        }
        
        internal static string LabelSignalName {
            get {
                return ResourceManager.GetString("LabelSignalName", resourceCulture);
            }
        }
        
        internal static string LabelSignals {
            get {
                return ResourceManager.GetString("LabelSignals", resourceCulture);
            }
        }
        
        internal static string LabelSignalsFactor {
            get {
                return ResourceManager.GetString("LabelSignalsFactor", resourceCulture);
            }
        }
        
        internal static string LabelSignalsUnit {
            get {
                return ResourceManager.GetString("LabelSignalsUnit", resourceCulture);
            }
        }
        
        internal static string LabelSimulationMode {
            get {
                return ResourceManager.GetString("LabelSimulationMode", resourceCulture);
            }
        }
        
        internal static string OffSimulationMode {
            get {
                return ResourceManager.GetString("OffSimulationMode", resourceCulture);
            }
        }
        
        internal static string OnSimulationMode {
            get {
                return ResourceManager.GetString("OnSimulationMode", resourceCulture);
            }
        }
    }
}

namespace Calvetix.LCDriver.CBM20A.PDA.Report {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ConfigReportSection {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ConfigReportSection() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.PDA.Report.ConfigReportSection", typeof(ConfigReportSection).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ConnectionSettings_Member {
            get {
                return ResourceManager.GetString("ConnectionSettings_Member", resourceCulture);
            }
        }
        
        internal static string ConnectionSettings_Name {
            get {
                return ResourceManager.GetString("ConnectionSettings_Name", resourceCulture);
            }
        }
        
        internal static string General_Member {
            get {
                return ResourceManager.GetString("General_Member", resourceCulture);
            }
        }
        
        internal static string General_Name {
            get {
                return ResourceManager.GetString("General_Name", resourceCulture);
            }
        }
        
        internal static string SystemCheckSettings_Member {
            get {
                return ResourceManager.GetString("SystemCheckSettings_Member", resourceCulture);
            }
        }
        
        internal static string SystemCheckSettings_Name {
            get {
                return ResourceManager.GetString("SystemCheckSettings_Name", resourceCulture);
            }
        }
    }
}

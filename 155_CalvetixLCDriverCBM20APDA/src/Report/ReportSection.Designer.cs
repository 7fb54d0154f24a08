namespace Calvetix.LCDriver.CBM20A.PDA.Report {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ReportSection {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ReportSection() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.PDA.Report.ReportSection", typeof(ReportSection).Assembly);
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
        
        internal static string Advanced_Member {
            get {
                return ResourceManager.GetString("Advanced_Member", resourceCulture);
            }
        }
        
        internal static string Advanced_Name {
            get {
                return ResourceManager.GetString("Advanced_Name", resourceCulture);
            }
        }
        
        internal static string AnalogOutputSettings_Member {
            get {
                return ResourceManager.GetString("AnalogOutputSettings_Member", resourceCulture);
            }
        }
        
        internal static string AnalogOutputSettings_Name {
            get {
                return ResourceManager.GetString("AnalogOutputSettings_Name", resourceCulture);
            }
        }
        
        internal static string CellTemperature_Name {
            get {
                return ResourceManager.GetString("CellTemperature_Name", resourceCulture);
            }
        }
        
        internal static string DataAcquisitionSettings2D_Member {
            get {
                return ResourceManager.GetString("DataAcquisitionSettings2D_Member", resourceCulture);
            }
        }
        
        internal static string DataAcquisitionSettings2D_Name {
            get {
                return ResourceManager.GetString("DataAcquisitionSettings2D_Name", resourceCulture);
            }
        }
        
        internal static string DataAcquisitionSettings3D_Member {
            get {
                return ResourceManager.GetString("DataAcquisitionSettings3D_Member", resourceCulture);
            }
        }
        
        internal static string DataAcquisitionSettings3D_Name {
            get {
                return ResourceManager.GetString("DataAcquisitionSettings3D_Name", resourceCulture);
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
        
        internal static string ReferenceSettings_Member {
            get {
                return ResourceManager.GetString("ReferenceSettings_Member", resourceCulture);
            }
        }
        
        internal static string ReferenceSettings_Name {
            get {
                return ResourceManager.GetString("ReferenceSettings_Name", resourceCulture);
            }
        }
    }
}

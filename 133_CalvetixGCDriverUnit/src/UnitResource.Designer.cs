namespace Calvetix.GCDriver.Unit {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class UnitResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UnitResource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.GCDriver.Unit.UnitResource", typeof(UnitResource).Assembly);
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
        
        internal static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        internal static string Unit_Bar {
            get {
                return ResourceManager.GetString("Unit_Bar", resourceCulture);
            }
        }
        
        internal static string Unit_bar_min {
            get {
                return ResourceManager.GetString("Unit_bar_min", resourceCulture);
            }
        }
        
        internal static string Unit_C_min {
            get {
                return ResourceManager.GetString("Unit_C_min", resourceCulture);
            }
        }
        
        internal static string Unit_Celsius {
            get {
                return ResourceManager.GetString("Unit_Celsius", resourceCulture);
            }
        }
        
        internal static string Unit_cm_s {
            get {
                return ResourceManager.GetString("Unit_cm_s", resourceCulture);
            }
        }
        
        internal static string Unit_cm_s_min {
            get {
                return ResourceManager.GetString("Unit_cm_s_min", resourceCulture);
            }
        }
        
        internal static string Unit_Hz {
            get {
                return ResourceManager.GetString("Unit_Hz", resourceCulture);
            }
        }
        
        internal static string Unit_kHz {
            get {
                return ResourceManager.GetString("Unit_kHz", resourceCulture);
            }
        }
        
        internal static string Unit_KPa {
            get {
                return ResourceManager.GetString("Unit_KPa", resourceCulture);
            }
        }
        
        internal static string Unit_kPa_min {
            get {
                return ResourceManager.GetString("Unit_kPa_min", resourceCulture);
            }
        }
        
        internal static string Unit_m {
            get {
                return ResourceManager.GetString("Unit_m", resourceCulture);
            }
        }
        
        internal static string Unit_mA {
            get {
                return ResourceManager.GetString("Unit_mA", resourceCulture);
            }
        }
        
        internal static string Unit_min {
            get {
                return ResourceManager.GetString("Unit_min", resourceCulture);
            }
        }
        
        internal static string Unit_mL {
            get {
                return ResourceManager.GetString("Unit_mL", resourceCulture);
            }
        }
        
        internal static string Unit_mL_min {
            get {
                return ResourceManager.GetString("Unit_mL_min", resourceCulture);
            }
        }
        
        internal static string Unit_mL_min2 {
            get {
                return ResourceManager.GetString("Unit_mL_min2", resourceCulture);
            }
        }
        
        internal static string Unit_mm {
            get {
                return ResourceManager.GetString("Unit_mm", resourceCulture);
            }
        }
        
        internal static string Unit_ms {
            get {
                return ResourceManager.GetString("Unit_ms", resourceCulture);
            }
        }
        
        internal static string Unit_mV {
            get {
                return ResourceManager.GetString("Unit_mV", resourceCulture);
            }
        }
        
        internal static string Unit_nA {
            get {
                return ResourceManager.GetString("Unit_nA", resourceCulture);
            }
        }
        
        internal static string Unit_pA {
            get {
                return ResourceManager.GetString("Unit_pA", resourceCulture);
            }
        }
        
        internal static string Unit_Percent {
            get {
                return ResourceManager.GetString("Unit_Percent", resourceCulture);
            }
        }
        
        internal static string Unit_Psi {
            get {
                return ResourceManager.GetString("Unit_Psi", resourceCulture);
            }
        }
        
        internal static string Unit_psi_min {
            get {
                return ResourceManager.GetString("Unit_psi_min", resourceCulture);
            }
        }
        
        internal static string Unit_s {
            get {
                return ResourceManager.GetString("Unit_s", resourceCulture);
            }
        }
        
        internal static string Unit_uL {
            get {
                return ResourceManager.GetString("Unit_uL", resourceCulture);
            }
        }
        
        internal static string Unit_um {
            get {
                return ResourceManager.GetString("Unit_um", resourceCulture);
            }
        }
        
        internal static string Unit_uV {
            get {
                return ResourceManager.GetString("Unit_uV", resourceCulture);
            }
        }
    }
}

namespace Calvetix.BELRARO.CBM20A.Autosampler.Report {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ReportSetcion {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ReportSetcion() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Autosampler.Report.ReportSetcion", typeof(ReportSetcion).Assembly);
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
        
        internal static string AcquisitiionCycleOptimization_Member {
            get {
                return ResourceManager.GetString("AcquisitiionCycleOptimization_Member", resourceCulture);
            }
        }
        
        internal static string AcquisitiionCycleOptimization_Name {
            get {
                return ResourceManager.GetString("AcquisitiionCycleOptimization_Name", resourceCulture);
            }
        }
        
        internal static string Autopurge_Member {
            get {
                return ResourceManager.GetString("Autopurge_Member", resourceCulture);
            }
        }
        
        internal static string Autopurge_Name {
            get {
                return ResourceManager.GetString("Autopurge_Name", resourceCulture);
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
        
        internal static string InjectionSettings_Member {
            get {
                return ResourceManager.GetString("InjectionSettings_Member", resourceCulture);
            }
        }
        
        internal static string InjectionSettings_Name {
            get {
                return ResourceManager.GetString("InjectionSettings_Name", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_Comment_Member {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_Comment_Member", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_Comment_Name {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_Comment_Name", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_DilutionSettings_Member {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_DilutionSettings_Member", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_DilutionSettings_Name {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_DilutionSettings_Name", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_MixingSettings_Member {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_MixingSettings_Member", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_MixingSettings_Name {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_MixingSettings_Name", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_VialSettings_Member {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_VialSettings_Member", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_VialSettings_Name {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_VialSettings_Name", resourceCulture);
            }
        }
        
        internal static string Pretreat_Member {
            get {
                return ResourceManager.GetString("Pretreat_Member", resourceCulture);
            }
        }
        
        internal static string Pretreat_Name {
            get {
                return ResourceManager.GetString("Pretreat_Name", resourceCulture);
            }
        }
        
        internal static string Pretreat_Program_Comment_Member {
            get {
                return ResourceManager.GetString("Pretreat_Program_Comment_Member", resourceCulture);
            }
        }
        
        internal static string Pretreat_Program_Comment_Name {
            get {
                return ResourceManager.GetString("Pretreat_Program_Comment_Name", resourceCulture);
            }
        }
        
        internal static string Pretreat_Program_Member {
            get {
                return ResourceManager.GetString("Pretreat_Program_Member", resourceCulture);
            }
        }
        
        internal static string Pretreat_Program_Name {
            get {
                return ResourceManager.GetString("Pretreat_Program_Name", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Comment_Member {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Comment_Member", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Comment_Name {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Comment_Name", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_MixingSettings_Member {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_MixingSettings_Member", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_MixingSettings_Name {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_MixingSettings_Name", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_ReagentSettings_Member {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_ReagentSettings_Member", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_ReagentSettings_Name {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_ReagentSettings_Name", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_SourceSettings_Member {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_SourceSettings_Member", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_SourceSettings_Name {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_SourceSettings_Name", resourceCulture);
            }
        }
        
        internal static string Purge_Member {
            get {
                return ResourceManager.GetString("Purge_Member", resourceCulture);
            }
        }
        
        internal static string Purge_Name {
            get {
                return ResourceManager.GetString("Purge_Name", resourceCulture);
            }
        }
        
        internal static string Rinse_Member {
            get {
                return ResourceManager.GetString("Rinse_Member", resourceCulture);
            }
        }
        
        internal static string Rinse_Name {
            get {
                return ResourceManager.GetString("Rinse_Name", resourceCulture);
            }
        }
        
        internal static string SampleRack_Member {
            get {
                return ResourceManager.GetString("SampleRack_Member", resourceCulture);
            }
        }
        
        internal static string SampleRack_Name {
            get {
                return ResourceManager.GetString("SampleRack_Name", resourceCulture);
            }
        }
    }
}

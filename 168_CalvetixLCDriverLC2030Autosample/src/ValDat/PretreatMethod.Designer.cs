namespace Calvetix.LCDriver.LC2030.Autosampler.ValDat {
    /// <summary>
    ///   厳密に型指定されたリソース クラスなどを検索するためのメソッドを 
    ///   すべて提供します。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class PretreatMethod {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PretreatMethod() {
        }
        
        /// <summary>
        ///   キャッシュされる ResourceManager インスタンスを返します。このクラスによって使用されます。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.Autosampler.ValDat.PretreatMethod", typeof(PretreatMethod).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        ///   このクラスによるすべてのリソース参照に、このオーバーライドが使用されます。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Pretreat_CoInjection_AirGapVolume {
            get {
                return ResourceManager.GetString("Pretreat_CoInjection_AirGapVolume", resourceCulture);
            }
        }
        
        internal static string Pretreat_CoInjection_Comment {
            get {
                return ResourceManager.GetString("Pretreat_CoInjection_Comment", resourceCulture);
            }
        }
        
        internal static string Pretreat_CoInjection_InjectionTiming {
            get {
                return ResourceManager.GetString("Pretreat_CoInjection_InjectionTiming", resourceCulture);
            }
        }
        
        internal static string Pretreat_CoInjection_MixingCount {
            get {
                return ResourceManager.GetString("Pretreat_CoInjection_MixingCount", resourceCulture);
            }
        }
        
        internal static string Pretreat_CoInjection_MixingVolume {
            get {
                return ResourceManager.GetString("Pretreat_CoInjection_MixingVolume", resourceCulture);
            }
        }
        
        internal static string Pretreat_CoInjection_MixingWaitTime {
            get {
                return ResourceManager.GetString("Pretreat_CoInjection_MixingWaitTime", resourceCulture);
            }
        }
        
        internal static string Pretreat_CoInjection_ReagentTray {
            get {
                return ResourceManager.GetString("Pretreat_CoInjection_ReagentTray", resourceCulture);
            }
        }
        
        internal static string Pretreat_CoInjection_ReagentVial {
            get {
                return ResourceManager.GetString("Pretreat_CoInjection_ReagentVial", resourceCulture);
            }
        }
        
        internal static string Pretreat_CoInjection_ReagentVolume {
            get {
                return ResourceManager.GetString("Pretreat_CoInjection_ReagentVolume", resourceCulture);
            }
        }
        
        internal static string Pretreat_CoInjection_UseAdvancedSetting {
            get {
                return ResourceManager.GetString("Pretreat_CoInjection_UseAdvancedSetting", resourceCulture);
            }
        }
        
        internal static string Pretreat_CoInjection_UseSourceVolume {
            get {
                return ResourceManager.GetString("Pretreat_CoInjection_UseSourceVolume", resourceCulture);
            }
        }
        
        internal static string Pretreat_CoInjection_VialSettings {
            get {
                return ResourceManager.GetString("Pretreat_CoInjection_VialSettings", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_Comment {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_Comment", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_DiluentTray {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_DiluentTray", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_DiluentVial {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_DiluentVial", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_DilutionFactor {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_DilutionFactor", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_DilutionTotalVolume {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_DilutionTotalVolume", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_MixingCount {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_MixingCount", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_MixingVolume {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_MixingVolume", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_MixingWaitTime {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_MixingWaitTime", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_SourceMode {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_SourceMode", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_SourceOffset {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_SourceOffset", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_SourceTray {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_SourceTray", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_SourceVial {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_SourceVial", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_UseMixingUpperAir {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_UseMixingUpperAir", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Comment {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Comment", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_MixingCount {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_MixingCount", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_MixingVolume {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_MixingVolume", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_MixingWaitTime {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_MixingWaitTime", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Reagent1Tray {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent1Tray", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Reagent1Use {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent1Use", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Reagent1Vial {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent1Vial", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Reagent1Volume {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent1Volume", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Reagent2Tray {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent2Tray", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Reagent2Use {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent2Use", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Reagent2Vial {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent2Vial", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Reagent2Volume {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent2Volume", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Reagent3Tray {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent3Tray", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Reagent3Use {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent3Use", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Reagent3Vial {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent3Vial", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Reagent3Volume {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent3Volume", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_SourceMode {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_SourceMode", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_SourceOffset {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_SourceOffset", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_SourceTray {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_SourceTray", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_SourceVial {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_SourceVial", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_SourceVolume {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_SourceVolume", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_UseMixingUpperAir {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_UseMixingUpperAir", resourceCulture);
            }
        }
        
        internal static string PretreatMode {
            get {
                return ResourceManager.GetString("PretreatMode", resourceCulture);
            }
        }
    }
}

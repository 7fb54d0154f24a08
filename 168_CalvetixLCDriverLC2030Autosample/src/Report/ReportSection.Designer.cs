namespace Calvetix.LCDriver.LC2030.Autosampler.Report {
    using System;
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ReportSection {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ReportSection() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.Autosampler.Report.ReportSection", typeof(ReportSection).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        
        /// <summary>
        ///   AcquisitiionCycleOptimization_Member に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string AcquisitiionCycleOptimization_Member {
            get {
                return ResourceManager.GetString("AcquisitiionCycleOptimization_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AcquisitiionCycleOptimization_Name に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string AcquisitiionCycleOptimization_Name {
            get {
                return ResourceManager.GetString("AcquisitiionCycleOptimization_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Autopurge_Member に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Autopurge_Member {
            get {
                return ResourceManager.GetString("Autopurge_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Autopurge_Name に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Autopurge_Name {
            get {
                return ResourceManager.GetString("Autopurge_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   General_Member に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string General_Member {
            get {
                return ResourceManager.GetString("General_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   General_Name に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string General_Name {
            get {
                return ResourceManager.GetString("General_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   InjectionSettings_Member に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string InjectionSettings_Member {
            get {
                return ResourceManager.GetString("InjectionSettings_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   InjectionSettings_Name に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string InjectionSettings_Name {
            get {
                return ResourceManager.GetString("InjectionSettings_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pretreat_CoInjection_AirGapSettings_Member に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_CoInjection_AirGapSettings_Member {
            get {
                return ResourceManager.GetString("Pretreat_CoInjection_AirGapSettings_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pretreat_CoInjection_AirGapSettings_Name に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_CoInjection_AirGapSettings_Name {
            get {
                return ResourceManager.GetString("Pretreat_CoInjection_AirGapSettings_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pretreat_CoInjection_AspirationSettings_Member に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_CoInjection_AspirationSettings_Member {
            get {
                return ResourceManager.GetString("Pretreat_CoInjection_AspirationSettings_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pretreat_CoInjection_AspirationSettings_Name に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_CoInjection_AspirationSettings_Name {
            get {
                return ResourceManager.GetString("Pretreat_CoInjection_AspirationSettings_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pretreat_CoInjection_Comment_Member に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_CoInjection_Comment_Member {
            get {
                return ResourceManager.GetString("Pretreat_CoInjection_Comment_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pretreat_CoInjection_Comment_Name に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_CoInjection_Comment_Name {
            get {
                return ResourceManager.GetString("Pretreat_CoInjection_Comment_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pretreat_CoInjection_InjectionSettings_Member に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_CoInjection_InjectionSettings_Member {
            get {
                return ResourceManager.GetString("Pretreat_CoInjection_InjectionSettings_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pretreat_CoInjection_InjectionSettings_Name に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_CoInjection_InjectionSettings_Name {
            get {
                return ResourceManager.GetString("Pretreat_CoInjection_InjectionSettings_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pretreat_CoInjection_MixingSettings_Member に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_CoInjection_MixingSettings_Member {
            get {
                return ResourceManager.GetString("Pretreat_CoInjection_MixingSettings_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pretreat_CoInjection_MixingSettings_Name に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_CoInjection_MixingSettings_Name {
            get {
                return ResourceManager.GetString("Pretreat_CoInjection_MixingSettings_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pretreat_Dilution_Comment_Member に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Dilution_Comment_Member {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_Comment_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pretreat_Dilution_Comment_Name に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Dilution_Comment_Name {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_Comment_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pretreat_Dilution_DilutionSettings_Member に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Dilution_DilutionSettings_Member {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_DilutionSettings_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pretreat_Dilution_DilutionSettings_Name に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Dilution_DilutionSettings_Name {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_DilutionSettings_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pretreat_Dilution_MixingSettings_Member に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Dilution_MixingSettings_Member {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_MixingSettings_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pretreat_Dilution_MixingSettings_Name に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Dilution_MixingSettings_Name {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_MixingSettings_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pretreat_Dilution_VialSettings_Member に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Dilution_VialSettings_Member {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_VialSettings_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pretreat_Dilution_VialSettings_Name に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Dilution_VialSettings_Name {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_VialSettings_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pretreat_Member に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Member {
            get {
                return ResourceManager.GetString("Pretreat_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pretreat_Name に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Name {
            get {
                return ResourceManager.GetString("Pretreat_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pretreat_Reagent_Comment_Member に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Reagent_Comment_Member {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Comment_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pretreat_Reagent_Comment_Name に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Reagent_Comment_Name {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Comment_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pretreat_Reagent_MixingSettings_Member に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Reagent_MixingSettings_Member {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_MixingSettings_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pretreat_Reagent_MixingSettings_Name に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Reagent_MixingSettings_Name {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_MixingSettings_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pretreat_Reagent_ReagentSettings_Member に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Reagent_ReagentSettings_Member {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_ReagentSettings_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pretreat_Reagent_ReagentSettings_Name に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Reagent_ReagentSettings_Name {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_ReagentSettings_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pretreat_Reagent_SourceSettings_Member に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Reagent_SourceSettings_Member {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_SourceSettings_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pretreat_Reagent_SourceSettings_Name に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Reagent_SourceSettings_Name {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_SourceSettings_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Purge_Member に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Purge_Member {
            get {
                return ResourceManager.GetString("Purge_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Purge_Name に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Purge_Name {
            get {
                return ResourceManager.GetString("Purge_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Rinse_Member に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Rinse_Member {
            get {
                return ResourceManager.GetString("Rinse_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Rinse_Name に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Rinse_Name {
            get {
                return ResourceManager.GetString("Rinse_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SampleRack_Member に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SampleRack_Member {
            get {
                return ResourceManager.GetString("SampleRack_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SampleRack_Name に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SampleRack_Name {
            get {
                return ResourceManager.GetString("SampleRack_Name", resourceCulture);
            }
        }
    }
}

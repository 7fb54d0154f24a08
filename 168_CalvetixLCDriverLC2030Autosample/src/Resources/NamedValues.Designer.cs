namespace Calvetix.LCDriver.LC2030.Autosampler.Resources {
    using System;
    
    
    /// <summary>
    ///   強力に型指定されたリソース クラスです。文字列を検索したりします。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder by the Resource Bulider または、ビルド プロセスを介して 
    // ツールの ResGen
    // クラスからファイル プロパティ名 NamedValues.Designer.cs。編集するには .resx
    // > [フォーマット] を変更するか、プロジェクトを再ビルドします。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class NamedValues {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal NamedValues() {
        }
        
        /// <summary>
        ///   このクラスによって使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.Autosampler.Resources.NamedValues", typeof(NamedValues).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべてのリソース検索に対し、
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
        ///   False に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string CheckRackInAnalysis_False {
            get {
                return ResourceManager.GetString("CheckRackInAnalysis_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   True に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string CheckRackInAnalysis_True {
            get {
                return ResourceManager.GetString("CheckRackInAnalysis_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   False に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string CoolerTemperature_IsUsed_False {
            get {
                return ResourceManager.GetString("CoolerTemperature_IsUsed_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   True に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string CoolerTemperature_IsUsed_True {
            get {
                return ResourceManager.GetString("CoolerTemperature_IsUsed_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   False に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExecuteSamplerPurge_False {
            get {
                return ResourceManager.GetString("ExecuteSamplerPurge_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   True に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExecuteSamplerPurge_True {
            get {
                return ResourceManager.GetString("ExecuteSamplerPurge_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   直接入口 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Inject_0 {
            get {
                return ResourceManager.GetString("Inject_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ループ に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Inject_1 {
            get {
                return ResourceManager.GetString("Inject_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   直接入口ﾓｰﾄﾞ に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string InjectionType_Direct {
            get {
                return ResourceManager.GetString("InjectionType_Direct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ﾙｰﾌﾟINｼｬﾄﾙﾚｰｯﾁﾓｰﾄﾞ に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string InjectionType_Loop {
            get {
                return ResourceManager.GetString("InjectionType_Loop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ﾙｰﾌﾟクォｰﾀ に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string LoopInjectionType_0 {
            get {
                return ResourceManager.GetString("LoopInjectionType_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ﾙｰﾌﾟﾋﾌﾟﾄﾝ に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string LoopInjectionType_1 {
            get {
                return ResourceManager.GetString("LoopInjectionType_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   試料吸引後に前処理試薬の注入 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_CoInjection_InjectionTiming_AfterSample {
            get {
                return ResourceManager.GetString("Pretreat_CoInjection_InjectionTiming_AfterSample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   試料吸引の前後に前処理試薬の注入 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_CoInjection_InjectionTiming_BeforeAfterSample {
            get {
                return ResourceManager.GetString("Pretreat_CoInjection_InjectionTiming_BeforeAfterSample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   試料吸引前に前処理試薬の注入 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_CoInjection_InjectionTiming_BeforeSample {
            get {
                return ResourceManager.GetString("Pretreat_CoInjection_InjectionTiming_BeforeSample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   False に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_CoInjection_UseAdvancedSetting_0 {
            get {
                return ResourceManager.GetString("Pretreat_CoInjection_UseAdvancedSetting_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   True に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_CoInjection_UseAdvancedSetting_1 {
            get {
                return ResourceManager.GetString("Pretreat_CoInjection_UseAdvancedSetting_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   希釈液の吸引引越しを行なわない に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Dilution_DiluentMode_0 {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_DiluentMode_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   希釈液の吸引引越しを行なう に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Dilution_DiluentMode_1 {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_DiluentMode_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   0 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Dilution_SourceMode_0 {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_SourceMode_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Dilution_SourceMode_1 {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_SourceMode_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   0 に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Dilution_UseMixingUpperAir_False {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_UseMixingUpperAir_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1 に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Dilution_UseMixingUpperAir_True {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_UseMixingUpperAir_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   試薬1を使わない に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Reagent_Reagent1Use_False {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent1Use_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   試薬1を使う に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Reagent_Reagent1Use_True {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent1Use_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   試薬2を使わない に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Reagent_Reagent2Use_False {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent2Use_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   試薬2を使う に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Reagent_Reagent2Use_True {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent2Use_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   試薬3を使わない に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Reagent_Reagent3Use_False {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent3Use_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   試薬3を使う に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Reagent_Reagent3Use_True {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent3Use_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   0 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Reagent_SourceMode_0 {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_SourceMode_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Reagent_SourceMode_1 {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_SourceMode_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   0 に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Reagent_UseMixingUpperAir_False {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_UseMixingUpperAir_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1 に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Pretreat_Reagent_UseMixingUpperAir_True {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_UseMixingUpperAir_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   自動 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string PretreatmentOverlap_Automatic {
            get {
                return ResourceManager.GetString("PretreatmentOverlap_Automatic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   手動 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string PretreatmentOverlap_Manual {
            get {
                return ResourceManager.GetString("PretreatmentOverlap_Manual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   オフ に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string PretreatmentOverlap_Off {
            get {
                return ResourceManager.GetString("PretreatmentOverlap_Off", resourceCulture);
            }
        }
        
        /// <summary>
        ///   試料注入 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string PretreatMode_CoInjection {
            get {
                return ResourceManager.GetString("PretreatMode_CoInjection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   希釈注入 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string PretreatMode_Dilution {
            get {
                return ResourceManager.GetString("PretreatMode_Dilution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プログラム注入 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string PretreatMode_Program {
            get {
                return ResourceManager.GetString("PretreatMode_Program", resourceCulture);
            }
        }
        
        /// <summary>
        ///   試薬注入 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string PretreatMode_Reagent {
            get {
                return ResourceManager.GetString("PretreatMode_Reagent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   しない に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string PretreatMode_Standard {
            get {
                return ResourceManager.GetString("PretreatMode_Standard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   温度調節を使用しない|False に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RackL_UseTemperatureControl_False {
            get {
                return ResourceManager.GetString("RackL_UseTemperatureControl_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   温度調節を使用する|True に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RackL_UseTemperatureControl_True {
            get {
                return ResourceManager.GetString("RackL_UseTemperatureControl_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   温度調節を使用しない|False に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RackM_UseTemperatureControl_False {
            get {
                return ResourceManager.GetString("RackM_UseTemperatureControl_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   温度調節を使用する|True に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RackM_UseTemperatureControl_True {
            get {
                return ResourceManager.GetString("RackM_UseTemperatureControl_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   列優先に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RackOrder_ColumnMajor {
            get {
                return ResourceManager.GetString("RackOrder_ColumnMajor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   行優先に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RackOrder_RowMajor {
            get {
                return ResourceManager.GetString("RackOrder_RowMajor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ディープウェルプレート(384)に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RackPlateL_DWP_384 {
            get {
                return ResourceManager.GetString("RackPlateL_DWP_384", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ディープウェルプレート(96)に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RackPlateL_DWP_96 {
            get {
                return ResourceManager.GetString("RackPlateL_DWP_96", resourceCulture);
            }
        }
        
        /// <summary>
        ///   マイクロタイタプレート(384)に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RackPlateL_MTP_384 {
            get {
                return ResourceManager.GetString("RackPlateL_MTP_384", resourceCulture);
            }
        }
        
        /// <summary>
        ///   マイクロタイタプレート(96)に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RackPlateL_MTP_96 {
            get {
                return ResourceManager.GetString("RackPlateL_MTP_96", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バイアル(1mL)に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RackPlateL_Vial_1mL {
            get {
                return ResourceManager.GetString("RackPlateL_Vial_1mL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バイアル(1.5mL)に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RackPlateL_Vial_1p5mL {
            get {
                return ResourceManager.GetString("RackPlateL_Vial_1p5mL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バイアル(4mL)に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RackPlateL_Vial_4mL {
            get {
                return ResourceManager.GetString("RackPlateL_Vial_4mL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ディープウェルプレート(384)に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RackPlateR_DWP_384 {
            get {
                return ResourceManager.GetString("RackPlateR_DWP_384", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ディープウェルプレート(96)に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RackPlateR_DWP_96 {
            get {
                return ResourceManager.GetString("RackPlateR_DWP_96", resourceCulture);
            }
        }
        
        /// <summary>
        ///   マイクロタイタプレート(384)に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RackPlateR_MTP_384 {
            get {
                return ResourceManager.GetString("RackPlateR_MTP_384", resourceCulture);
            }
        }
        
        /// <summary>
        ///   マイクロタイタプレート(96)に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RackPlateR_MTP_96 {
            get {
                return ResourceManager.GetString("RackPlateR_MTP_96", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バイアル(1mL)に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RackPlateR_Vial_1mL {
            get {
                return ResourceManager.GetString("RackPlateR_Vial_1mL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バイアル(1.5mL)に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RackPlateR_Vial_1p5mL {
            get {
                return ResourceManager.GetString("RackPlateR_Vial_1p5mL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バイアル(4mL)に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RackPlateR_Vial_4mL {
            get {
                return ResourceManager.GetString("RackPlateR_Vial_4mL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   温度調節を使用しない|False に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RackR_UseTemperatureControl_False {
            get {
                return ResourceManager.GetString("RackR_UseTemperatureControl_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   温度調節を使用する|True に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RackR_UseTemperatureControl_True {
            get {
                return ResourceManager.GetString("RackR_UseTemperatureControl_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   False に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Rinse_0 {
            get {
                return ResourceManager.GetString("Rinse_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   True に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Rinse_1 {
            get {
                return ResourceManager.GetString("Rinse_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   0 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RinseMode_0 {
            get {
                return ResourceManager.GetString("RinseMode_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RinseMode_1 {
            get {
                return ResourceManager.GetString("RinseMode_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   2 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RinseMode_2 {
            get {
                return ResourceManager.GetString("RinseMode_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   3 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RinseMode_3 {
            get {
                return ResourceManager.GetString("RinseMode_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ポンプ1|False に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RinsePumpOption_False {
            get {
                return ResourceManager.GetString("RinsePumpOption_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ポンプ2|True に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RinsePumpOption_True {
            get {
                return ResourceManager.GetString("RinsePumpOption_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   室温液|0 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RinseType_0 {
            get {
                return ResourceManager.GetString("RinseType_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   水 に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RinseType_1 {
            get {
                return ResourceManager.GetString("RinseType_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   試料溶媒に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RinseType_2 {
            get {
                return ResourceManager.GetString("RinseType_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   冷却液に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string RinseType_3 {
            get {
                return ResourceManager.GetString("RinseType_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   False に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Spurge_0 {
            get {
                return ResourceManager.GetString("Spurge_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   True に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Spurge_1 {
            get {
                return ResourceManager.GetString("Spurge_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   False に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SynchronizeInjectionWithExternalInput_False {
            get {
                return ResourceManager.GetString("SynchronizeInjectionWithExternalInput_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   True に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SynchronizeInjectionWithExternalInput_True {
            get {
                return ResourceManager.GetString("SynchronizeInjectionWithExternalInput_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   False に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UseAirGapVolume_False {
            get {
                return ResourceManager.GetString("UseAirGapVolume_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   True に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UseAirGapVolume_True {
            get {
                return ResourceManager.GetString("UseAirGapVolume_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   0 に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UseAutosampler_False {
            get {
                return ResourceManager.GetString("UseAutosampler_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1 に類似した型 Int32 のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UseAutosampler_True {
            get {
                return ResourceManager.GetString("UseAutosampler_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   False に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UseFastInjectionMode_False {
            get {
                return ResourceManager.GetString("UseFastInjectionMode_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   True に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UseFastInjectionMode_True {
            get {
                return ResourceManager.GetString("UseFastInjectionMode_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   長時間間隔送液|False に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UseOnTimeInjection_False {
            get {
                return ResourceManager.GetString("UseOnTimeInjection_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   常時間隔送液|True に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UseOnTimeInjection_True {
            get {
                return ResourceManager.GetString("UseOnTimeInjection_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   False に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UseSilentMode_False {
            get {
                return ResourceManager.GetString("UseSilentMode_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   True に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UseSilentMode_True {
            get {
                return ResourceManager.GetString("UseSilentMode_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   未使用に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UseSmallVialMode_False {
            get {
                return ResourceManager.GetString("UseSmallVialMode_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UseSmallVialMode_True {
            get {
                return ResourceManager.GetString("UseSmallVialMode_True", resourceCulture);
            }
        }
    }
}

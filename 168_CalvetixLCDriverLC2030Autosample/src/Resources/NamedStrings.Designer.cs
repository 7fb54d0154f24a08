namespace Calvetix.LCDriver.LC2030.Autosampler.Resources {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class NamedStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal NamedStrings() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.Autosampler.Resources.NamedStrings", typeof(NamedStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索ケースの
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
        
        internal static string AfterSample {
            get {
                return ResourceManager.GetString("AfterSample", resourceCulture);
            }
        }
        
        internal static string Automatic {
            get {
                return ResourceManager.GetString("Automatic", resourceCulture);
            }
        }
        
        internal static string BeforeAfterSample {
            get {
                return ResourceManager.GetString("BeforeAfterSample", resourceCulture);
            }
        }
        
        internal static string BeforeSample {
            get {
                return ResourceManager.GetString("BeforeSample", resourceCulture);
            }
        }
        
        internal static string CoInjection {
            get {
                return ResourceManager.GetString("CoInjection", resourceCulture);
            }
        }
        
        internal static string ColumnMajor {
            get {
                return ResourceManager.GetString("ColumnMajor", resourceCulture);
            }
        }
        
        internal static string DESC_AirGapVolume {
            get {
                return ResourceManager.GetString("DESC_AirGapVolume", resourceCulture);
            }
        }
        
        internal static string DESC_CheckRackInAnalysis {
            get {
                return ResourceManager.GetString("DESC_CheckRackInAnalysis", resourceCulture);
            }
        }
        
        internal static string DESC_CoolerTemperature {
            get {
                return ResourceManager.GetString("DESC_CoolerTemperature", resourceCulture);
            }
        }
        
        internal static string DESC_DelayCorrectionVolume {
            get {
                return ResourceManager.GetString("DESC_DelayCorrectionVolume", resourceCulture);
            }
        }
        
        internal static string DESC_DepressurizationNeedleStroke {
            get {
                return ResourceManager.GetString("DESC_DepressurizationNeedleStroke", resourceCulture);
            }
        }
        
        internal static string DESC_ErrorState {
            get {
                return ResourceManager.GetString("DESC_ErrorState", resourceCulture);
            }
        }
        
        internal static string DESC_ExcessVolume {
            get {
                return ResourceManager.GetString("DESC_ExcessVolume", resourceCulture);
            }
        }
        
        internal static string DESC_ExecuteSamplerPurge {
            get {
                return ResourceManager.GetString("DESC_ExecuteSamplerPurge", resourceCulture);
            }
        }
        
        internal static string DESC_HighPressureValveRotations {
            get {
                return ResourceManager.GetString("DESC_HighPressureValveRotations", resourceCulture);
            }
        }
        
        internal static string DESC_HighPressureValveStatorUsed {
            get {
                return ResourceManager.GetString("DESC_HighPressureValveStatorUsed", resourceCulture);
            }
        }
        
        internal static string DESC_Injections {
            get {
                return ResourceManager.GetString("DESC_Injections", resourceCulture);
            }
        }
        
        internal static string DESC_InjectionType {
            get {
                return ResourceManager.GetString("DESC_InjectionType", resourceCulture);
            }
        }
        
        internal static string DESC_InjectionVolume {
            get {
                return ResourceManager.GetString("DESC_InjectionVolume", resourceCulture);
            }
        }
        
        internal static string DESC_InternalRinse_DoSampleEquilibration {
            get {
                return ResourceManager.GetString("DESC_InternalRinse_DoSampleEquilibration", resourceCulture);
            }
        }
        
        internal static string DESC_InternalRinse_EquilibrationHoldTime {
            get {
                return ResourceManager.GetString("DESC_InternalRinse_EquilibrationHoldTime", resourceCulture);
            }
        }
        
        internal static string DESC_InternalRinse_EquilibrationStartTime {
            get {
                return ResourceManager.GetString("DESC_InternalRinse_EquilibrationStartTime", resourceCulture);
            }
        }
        
        internal static string DESC_InternalRinse_InjectionPortRinsingR0 {
            get {
                return ResourceManager.GetString("DESC_InternalRinse_InjectionPortRinsingR0", resourceCulture);
            }
        }
        
        internal static string DESC_InternalRinse_InjectionPortRinsingR1 {
            get {
                return ResourceManager.GetString("DESC_InternalRinse_InjectionPortRinsingR1", resourceCulture);
            }
        }
        
        internal static string DESC_InternalRinse_InjectionPortRinsingR2 {
            get {
                return ResourceManager.GetString("DESC_InternalRinse_InjectionPortRinsingR2", resourceCulture);
            }
        }
        
        internal static string DESC_InternalRinse_RinseVolume {
            get {
                return ResourceManager.GetString("DESC_InternalRinse_RinseVolume", resourceCulture);
            }
        }
        
        internal static string DESC_InternalRinse_RinsingPortSolution {
            get {
                return ResourceManager.GetString("DESC_InternalRinse_RinsingPortSolution", resourceCulture);
            }
        }
        
        internal static string DESC_InternalRinse_RinsingSequence {
            get {
                return ResourceManager.GetString("DESC_InternalRinse_RinsingSequence", resourceCulture);
            }
        }
        
        internal static string DESC_InternalRinse_RinsingStartTime {
            get {
                return ResourceManager.GetString("DESC_InternalRinse_RinsingStartTime", resourceCulture);
            }
        }
        
        internal static string DESC_InternalRinse_SpecifyRinsingStartTime {
            get {
                return ResourceManager.GetString("DESC_InternalRinse_SpecifyRinsingStartTime", resourceCulture);
            }
        }
        
        internal static string DESC_LoopFillFactor {
            get {
                return ResourceManager.GetString("DESC_LoopFillFactor", resourceCulture);
            }
        }
        
        internal static string DESC_LoopInjectionType {
            get {
                return ResourceManager.GetString("DESC_LoopInjectionType", resourceCulture);
            }
        }
        
        internal static string DESC_LowPressureValveRotations {
            get {
                return ResourceManager.GetString("DESC_LowPressureValveRotations", resourceCulture);
            }
        }
        
        internal static string DESC_LowPressureValveStatorUsed {
            get {
                return ResourceManager.GetString("DESC_LowPressureValveStatorUsed", resourceCulture);
            }
        }
        
        internal static string DESC_MaximumInjectionVolume {
            get {
                return ResourceManager.GetString("DESC_MaximumInjectionVolume", resourceCulture);
            }
        }
        
        internal static string DESC_MeasuringLinePurgeVolume {
            get {
                return ResourceManager.GetString("DESC_MeasuringLinePurgeVolume", resourceCulture);
            }
        }
        
        internal static string DESC_ModelName {
            get {
                return ResourceManager.GetString("DESC_ModelName", resourceCulture);
            }
        }
        
        internal static string DESC_MTPWellType {
            get {
                return ResourceManager.GetString("DESC_MTPWellType", resourceCulture);
            }
        }
        
        internal static string DESC_NeedleLoopVolume {
            get {
                return ResourceManager.GetString("DESC_NeedleLoopVolume", resourceCulture);
            }
        }
        
        internal static string DESC_NeedleStroke {
            get {
                return ResourceManager.GetString("DESC_NeedleStroke", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_CoInjection_AirGapVolume {
            get {
                return ResourceManager.GetString("DESC_Pretreat_CoInjection_AirGapVolume", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_CoInjection_Comment {
            get {
                return ResourceManager.GetString("DESC_Pretreat_CoInjection_Comment", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_CoInjection_InjectionTiming {
            get {
                return ResourceManager.GetString("DESC_Pretreat_CoInjection_InjectionTiming", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_CoInjection_MixingCount {
            get {
                return ResourceManager.GetString("DESC_Pretreat_CoInjection_MixingCount", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_CoInjection_MixingVolume {
            get {
                return ResourceManager.GetString("DESC_Pretreat_CoInjection_MixingVolume", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_CoInjection_MixingWaitTime {
            get {
                return ResourceManager.GetString("DESC_Pretreat_CoInjection_MixingWaitTime", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_CoInjection_ReagentTray {
            get {
                return ResourceManager.GetString("DESC_Pretreat_CoInjection_ReagentTray", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_CoInjection_ReagentVial {
            get {
                return ResourceManager.GetString("DESC_Pretreat_CoInjection_ReagentVial", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_CoInjection_ReagentVolume {
            get {
                return ResourceManager.GetString("DESC_Pretreat_CoInjection_ReagentVolume", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_CoInjection_UseAdvancedSetting {
            get {
                return ResourceManager.GetString("DESC_Pretreat_CoInjection_UseAdvancedSetting", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Dilution_Comment {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Dilution_Comment", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Dilution_DiluentMode {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Dilution_DiluentMode", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Dilution_DiluentTray {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Dilution_DiluentTray", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Dilution_DiluentVial {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Dilution_DiluentVial", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Dilution_DilutionFactor {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Dilution_DilutionFactor", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Dilution_DilutionTotalVolume {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Dilution_DilutionTotalVolume", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Dilution_MixingCount {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Dilution_MixingCount", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Dilution_MixingVolume {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Dilution_MixingVolume", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Dilution_MixingWaitTime {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Dilution_MixingWaitTime", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Dilution_SourceMode {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Dilution_SourceMode", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Dilution_SourceOffset {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Dilution_SourceOffset", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Dilution_SourceTray {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Dilution_SourceTray", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Dilution_SourceVial {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Dilution_SourceVial", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Dilution_UseMixingUpperAir {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Dilution_UseMixingUpperAir", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Reagent_Comment {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Reagent_Comment", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Reagent_MixingCount {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Reagent_MixingCount", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Reagent_MixingVolume {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Reagent_MixingVolume", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Reagent_MixingWaitTime {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Reagent_MixingWaitTime", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Reagent_Reagent1Tray {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Reagent_Reagent1Tray", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Reagent_Reagent1Use {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Reagent_Reagent1Use", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Reagent_Reagent1Vial {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Reagent_Reagent1Vial", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Reagent_Reagent1Volume {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Reagent_Reagent1Volume", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Reagent_Reagent2Tray {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Reagent_Reagent2Tray", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Reagent_Reagent2Use {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Reagent_Reagent2Use", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Reagent_Reagent2Vial {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Reagent_Reagent2Vial", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Reagent_Reagent2Volume {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Reagent_Reagent2Volume", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Reagent_Reagent3Tray {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Reagent_Reagent3Tray", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Reagent_Reagent3Use {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Reagent_Reagent3Use", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Reagent_Reagent3Vial {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Reagent_Reagent3Vial", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Reagent_Reagent3Volume {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Reagent_Reagent3Volume", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Reagent_SourceMode {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Reagent_SourceMode", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Reagent_SourceOffset {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Reagent_SourceOffset", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Reagent_SourceTray {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Reagent_SourceTray", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Reagent_SourceVial {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Reagent_SourceVial", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Reagent_SourceVolume {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Reagent_SourceVolume", resourceCulture);
            }
        }
        
        internal static string DESC_Pretreat_Reagent_UseMixingUpperAir {
            get {
                return ResourceManager.GetString("DESC_Pretreat_Reagent_UseMixingUpperAir", resourceCulture);
            }
        }
        
        internal static string DESC_PretreatmentOverlap {
            get {
                return ResourceManager.GetString("DESC_PretreatmentOverlap", resourceCulture);
            }
        }
        
        internal static string DESC_PretreatmentOverlapTime {
            get {
                return ResourceManager.GetString("DESC_PretreatmentOverlapTime", resourceCulture);
            }
        }
        
        internal static string DESC_PretreatMode {
            get {
                return ResourceManager.GetString("DESC_PretreatMode", resourceCulture);
            }
        }
        
        internal static string DESC_PurgeTime {
            get {
                return ResourceManager.GetString("DESC_PurgeTime", resourceCulture);
            }
        }
        
        internal static string DESC_PurgeTimeML {
            get {
                return ResourceManager.GetString("DESC_PurgeTimeML", resourceCulture);
            }
        }
        
        internal static string DESC_PurgeTimeR0 {
            get {
                return ResourceManager.GetString("DESC_PurgeTimeR0", resourceCulture);
            }
        }
        
        internal static string DESC_PurgeTimeR1 {
            get {
                return ResourceManager.GetString("DESC_PurgeTimeR1", resourceCulture);
            }
        }
        
        internal static string DESC_PurgeTimeR2 {
            get {
                return ResourceManager.GetString("DESC_PurgeTimeR2", resourceCulture);
            }
        }
        
        internal static string DESC_PurgeTimeRP {
            get {
                return ResourceManager.GetString("DESC_PurgeTimeRP", resourceCulture);
            }
        }
        
        internal static string DESC_RackCode {
            get {
                return ResourceManager.GetString("DESC_RackCode", resourceCulture);
            }
        }
        
        internal static string DESC_RackL_Code {
            get {
                return ResourceManager.GetString("DESC_RackL_Code", resourceCulture);
            }
        }
        
        internal static string DESC_RackL_Plate {
            get {
                return ResourceManager.GetString("DESC_RackL_Plate", resourceCulture);
            }
        }
        
        internal static string DESC_RackL_Temperature {
            get {
                return ResourceManager.GetString("DESC_RackL_Temperature", resourceCulture);
            }
        }
        
        internal static string DESC_RackL_UseTemperatureControl {
            get {
                return ResourceManager.GetString("DESC_RackL_UseTemperatureControl", resourceCulture);
            }
        }
        
        internal static string DESC_RackOrder {
            get {
                return ResourceManager.GetString("DESC_RackOrder", resourceCulture);
            }
        }
        
        internal static string DESC_RackPlateL {
            get {
                return ResourceManager.GetString("DESC_RackPlateL", resourceCulture);
            }
        }
        
        internal static string DESC_RackPlateR {
            get {
                return ResourceManager.GetString("DESC_RackPlateR", resourceCulture);
            }
        }
        
        internal static string DESC_RackR_Code {
            get {
                return ResourceManager.GetString("DESC_RackR_Code", resourceCulture);
            }
        }
        
        internal static string DESC_RackR_Plate {
            get {
                return ResourceManager.GetString("DESC_RackR_Plate", resourceCulture);
            }
        }
        
        internal static string DESC_RackR_Temperature {
            get {
                return ResourceManager.GetString("DESC_RackR_Temperature", resourceCulture);
            }
        }
        
        internal static string DESC_RackR_UseTemperatureControl {
            get {
                return ResourceManager.GetString("DESC_RackR_UseTemperatureControl", resourceCulture);
            }
        }
        
        internal static string DESC_ReadyState {
            get {
                return ResourceManager.GetString("DESC_ReadyState", resourceCulture);
            }
        }
        
        internal static string DESC_RinseDipTime {
            get {
                return ResourceManager.GetString("DESC_RinseDipTime", resourceCulture);
            }
        }
        
        internal static string DESC_RinseMode {
            get {
                return ResourceManager.GetString("DESC_RinseMode", resourceCulture);
            }
        }
        
        internal static string DESC_RinsePumpOperatingTime {
            get {
                return ResourceManager.GetString("DESC_RinsePumpOperatingTime", resourceCulture);
            }
        }
        
        internal static string DESC_RinseSolutionName {
            get {
                return ResourceManager.GetString("DESC_RinseSolutionName", resourceCulture);
            }
        }
        
        internal static string DESC_RinseSolutionR0_Remaining {
            get {
                return ResourceManager.GetString("DESC_RinseSolutionR0_Remaining", resourceCulture);
            }
        }
        
        internal static string DESC_RinseSolutionR1_Remaining {
            get {
                return ResourceManager.GetString("DESC_RinseSolutionR1_Remaining", resourceCulture);
            }
        }
        
        internal static string DESC_RinseSolutionR2_Remaining {
            get {
                return ResourceManager.GetString("DESC_RinseSolutionR2_Remaining", resourceCulture);
            }
        }
        
        internal static string DESC_RinseVolume {
            get {
                return ResourceManager.GetString("DESC_RinseVolume", resourceCulture);
            }
        }
        
        internal static string DESC_RinsingSpeed {
            get {
                return ResourceManager.GetString("DESC_RinsingSpeed", resourceCulture);
            }
        }
        
        internal static string DESC_ROMVersion {
            get {
                return ResourceManager.GetString("DESC_ROMVersion", resourceCulture);
            }
        }
        
        internal static string DESC_RunState {
            get {
                return ResourceManager.GetString("DESC_RunState", resourceCulture);
            }
        }
        
        internal static string DESC_SampleDischargeSpeed {
            get {
                return ResourceManager.GetString("DESC_SampleDischargeSpeed", resourceCulture);
            }
        }
        
        internal static string DESC_SamplerRack {
            get {
                return ResourceManager.GetString("DESC_SamplerRack", resourceCulture);
            }
        }
        
        internal static string DESC_SamplingSpeed {
            get {
                return ResourceManager.GetString("DESC_SamplingSpeed", resourceCulture);
            }
        }
        
        internal static string DESC_SerialNumber {
            get {
                return ResourceManager.GetString("DESC_SerialNumber", resourceCulture);
            }
        }
        
        internal static string DESC_SpecifyRack {
            get {
                return ResourceManager.GetString("DESC_SpecifyRack", resourceCulture);
            }
        }
        
        internal static string DESC_Status {
            get {
                return ResourceManager.GetString("DESC_Status", resourceCulture);
            }
        }
        
        internal static string DESC_SynchronizeInjectionWithExternalInput {
            get {
                return ResourceManager.GetString("DESC_SynchronizeInjectionWithExternalInput", resourceCulture);
            }
        }
        
        internal static string DESC_SystemCheck_HighPressureValveRotations {
            get {
                return ResourceManager.GetString("DESC_SystemCheck_HighPressureValveRotations", resourceCulture);
            }
        }
        
        internal static string DESC_SystemCheck_HighPressureValveStatorUsed {
            get {
                return ResourceManager.GetString("DESC_SystemCheck_HighPressureValveStatorUsed", resourceCulture);
            }
        }
        
        internal static string DESC_SystemCheck_Injections {
            get {
                return ResourceManager.GetString("DESC_SystemCheck_Injections", resourceCulture);
            }
        }
        
        internal static string DESC_SystemCheck_LowPressureValveRotations {
            get {
                return ResourceManager.GetString("DESC_SystemCheck_LowPressureValveRotations", resourceCulture);
            }
        }
        
        internal static string DESC_SystemCheck_LowPressureValveStatorUsed {
            get {
                return ResourceManager.GetString("DESC_SystemCheck_LowPressureValveStatorUsed", resourceCulture);
            }
        }
        
        internal static string DESC_SystemCheck_MaxNumberOfNeedleSeal {
            get {
                return ResourceManager.GetString("DESC_SystemCheck_MaxNumberOfNeedleSeal", resourceCulture);
            }
        }
        
        internal static string DESC_SystemCheck_MaxNumberOfSampleLoop {
            get {
                return ResourceManager.GetString("DESC_SystemCheck_MaxNumberOfSampleLoop", resourceCulture);
            }
        }
        
        internal static string DESC_SystemCheck_MaxNumberOfUsingNeedle {
            get {
                return ResourceManager.GetString("DESC_SystemCheck_MaxNumberOfUsingNeedle", resourceCulture);
            }
        }
        
        internal static string DESC_SystemCheck_RinsePumpOperatingTime {
            get {
                return ResourceManager.GetString("DESC_SystemCheck_RinsePumpOperatingTime", resourceCulture);
            }
        }
        
        internal static string DESC_UnitID {
            get {
                return ResourceManager.GetString("DESC_UnitID", resourceCulture);
            }
        }
        
        internal static string DESC_UseAirGapVolume {
            get {
                return ResourceManager.GetString("DESC_UseAirGapVolume", resourceCulture);
            }
        }
        
        internal static string DESC_UseAutosampler {
            get {
                return ResourceManager.GetString("DESC_UseAutosampler", resourceCulture);
            }
        }
        
        internal static string DESC_UseFastInjectionMode {
            get {
                return ResourceManager.GetString("DESC_UseFastInjectionMode", resourceCulture);
            }
        }
        
        internal static string DESC_UseOnTimeInjection {
            get {
                return ResourceManager.GetString("DESC_UseOnTimeInjection", resourceCulture);
            }
        }
        
        internal static string DESC_UseSilentMode {
            get {
                return ResourceManager.GetString("DESC_UseSilentMode", resourceCulture);
            }
        }
        
        internal static string DESC_UseSmallVialMode {
            get {
                return ResourceManager.GetString("DESC_UseSmallVialMode", resourceCulture);
            }
        }
        
        internal static string DESC_ValveLoopVolume {
            get {
                return ResourceManager.GetString("DESC_ValveLoopVolume", resourceCulture);
            }
        }
        
        internal static string DESC_Vial {
            get {
                return ResourceManager.GetString("DESC_Vial", resourceCulture);
            }
        }
        
        internal static string DESC_Volume {
            get {
                return ResourceManager.GetString("DESC_Volume", resourceCulture);
            }
        }
        
        internal static string Dilution {
            get {
                return ResourceManager.GetString("Dilution", resourceCulture);
            }
        }
        
        internal static string Direct {
            get {
                return ResourceManager.GetString("Direct", resourceCulture);
            }
        }
        
        internal static string DWP_384 {
            get {
                return ResourceManager.GetString("DWP_384", resourceCulture);
            }
        }
        
        internal static string DWP_96 {
            get {
                return ResourceManager.GetString("DWP_96", resourceCulture);
            }
        }
        
        internal static string Loop {
            get {
                return ResourceManager.GetString("Loop", resourceCulture);
            }
        }
        
        internal static string Manual {
            get {
                return ResourceManager.GetString("Manual", resourceCulture);
            }
        }
        
        internal static string MTP_384 {
            get {
                return ResourceManager.GetString("MTP_384", resourceCulture);
            }
        }
        
        internal static string MTP_96 {
            get {
                return ResourceManager.GetString("MTP_96", resourceCulture);
            }
        }
        
        internal static string Off {
            get {
                return ResourceManager.GetString("Off", resourceCulture);
            }
        }
        
        internal static string Program {
            get {
                return ResourceManager.GetString("Program", resourceCulture);
            }
        }
        
        internal static string R1 {
            get {
                return ResourceManager.GetString("R1", resourceCulture);
            }
        }
        
        internal static string Reagent {
            get {
                return ResourceManager.GetString("Reagent", resourceCulture);
            }
        }
        
        internal static string RowMajor {
            get {
                return ResourceManager.GetString("RowMajor", resourceCulture);
            }
        }
        
        internal static string Standard {
            get {
                return ResourceManager.GetString("Standard", resourceCulture);
            }
        }
        
        internal static string Vial_1mL {
            get {
                return ResourceManager.GetString("Vial_1mL", resourceCulture);
            }
        }
        
        internal static string Vial_1p5mL {
            get {
                return ResourceManager.GetString("Vial_1p5mL", resourceCulture);
            }
        }
        
        internal static string Vial_4mL {
            get {
                return ResourceManager.GetString("Vial_4mL", resourceCulture);
            }
        }
    }
}

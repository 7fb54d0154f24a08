namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.Resources {
    /// <summary>
    ///   厳密に型指定されたリソース クラスです。文字列などを検索するメソッドを提供しま 
    ///   す。
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class PropertyHelpSampler {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PropertyHelpSampler() {
        }
        
        /// <summary>
        ///    Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonLCDriver.CBM20A.Property.Resources.PropertyHelpSampler", typeof(PropertyHelpSampler).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        /// <summary>
        ///    厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///    現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        
        internal static string AirGapVolume {
            get {
                return ResourceManager.GetString("AirGapVolume", resourceCulture);
            }
        }
        
        internal static string ChangerStackA {
            get {
                return ResourceManager.GetString("ChangerStackA", resourceCulture);
            }
        }
        
        internal static string ChangerStackB {
            get {
                return ResourceManager.GetString("ChangerStackB", resourceCulture);
            }
        }
        
        internal static string ChangerStackC {
            get {
                return ResourceManager.GetString("ChangerStackC", resourceCulture);
            }
        }
        
        internal static string ChangerStackD {
            get {
                return ResourceManager.GetString("ChangerStackD", resourceCulture);
            }
        }
        
        internal static string CheckRackInAnalysis {
            get {
                return ResourceManager.GetString("CheckRackInAnalysis", resourceCulture);
            }
        }
        
        internal static string CoolerTemperature {
            get {
                return ResourceManager.GetString("CoolerTemperature", resourceCulture);
            }
        }
        
        internal static string Ctrl_NeedleStroke {
            get {
                return ResourceManager.GetString("Ctrl_NeedleStroke", resourceCulture);
            }
        }
        
        internal static string ExcessVolume {
            get {
                return ResourceManager.GetString("ExcessVolume", resourceCulture);
            }
        }
        
        internal static string ExecuteSamplerPurge {
            get {
                return ResourceManager.GetString("ExecuteSamplerPurge", resourceCulture);
            }
        }
        
        internal static string FirmwareVersion {
            get {
                return ResourceManager.GetString("FirmwareVersion", resourceCulture);
            }
        }
        
        internal static string FlowRinseMethod {
            get {
                return ResourceManager.GetString("FlowRinseMethod", resourceCulture);
            }
        }
        
        internal static string FlowRinseTime {
            get {
                return ResourceManager.GetString("FlowRinseTime", resourceCulture);
            }
        }
        
        internal static string HighPressureValveRotations {
            get {
                return ResourceManager.GetString("HighPressureValveRotations", resourceCulture);
            }
        }
        
        internal static string HighPressureValveRotations_Limit {
            get {
                return ResourceManager.GetString("HighPressureValveRotations_Limit", resourceCulture);
            }
        }
        
        internal static string HighPressureValveRotations_OK {
            get {
                return ResourceManager.GetString("HighPressureValveRotations_OK", resourceCulture);
            }
        }
        
        internal static string HighPressureValveStatorUsed {
            get {
                return ResourceManager.GetString("HighPressureValveStatorUsed", resourceCulture);
            }
        }
        
        internal static string HighPressureValveStatorUsed_Limit {
            get {
                return ResourceManager.GetString("HighPressureValveStatorUsed_Limit", resourceCulture);
            }
        }
        
        internal static string HighPressureValveStatorUsed_OK {
            get {
                return ResourceManager.GetString("HighPressureValveStatorUsed_OK", resourceCulture);
            }
        }
        
        internal static string Inject {
            get {
                return ResourceManager.GetString("Inject", resourceCulture);
            }
        }
        
        internal static string InjectionCounter {
            get {
                return ResourceManager.GetString("InjectionCounter", resourceCulture);
            }
        }
        
        internal static string InjectionCounter_OK {
            get {
                return ResourceManager.GetString("InjectionCounter_OK", resourceCulture);
            }
        }
        
        internal static string InjectionMode {
            get {
                return ResourceManager.GetString("InjectionMode", resourceCulture);
            }
        }
        
        internal static string InjectionPortRinsingR0 {
            get {
                return ResourceManager.GetString("InjectionPortRinsingR0", resourceCulture);
            }
        }
        
        internal static string InjectionPortRinsingR1 {
            get {
                return ResourceManager.GetString("InjectionPortRinsingR1", resourceCulture);
            }
        }
        
        internal static string InjectionPortRinsingR2 {
            get {
                return ResourceManager.GetString("InjectionPortRinsingR2", resourceCulture);
            }
        }
        
        internal static string Injections_Limit {
            get {
                return ResourceManager.GetString("Injections_Limit", resourceCulture);
            }
        }
        
        internal static string LoopFillFactor {
            get {
                return ResourceManager.GetString("LoopFillFactor", resourceCulture);
            }
        }
        
        internal static string LoopInjectionType {
            get {
                return ResourceManager.GetString("LoopInjectionType", resourceCulture);
            }
        }
        
        internal static string LowPressureValveRotations {
            get {
                return ResourceManager.GetString("LowPressureValveRotations", resourceCulture);
            }
        }
        
        internal static string LowPressureValveRotations_Limit {
            get {
                return ResourceManager.GetString("LowPressureValveRotations_Limit", resourceCulture);
            }
        }
        
        internal static string LowPressureValveRotations_OK {
            get {
                return ResourceManager.GetString("LowPressureValveRotations_OK", resourceCulture);
            }
        }
        
        internal static string LowPressureValveStatorUsed {
            get {
                return ResourceManager.GetString("LowPressureValveStatorUsed", resourceCulture);
            }
        }
        
        internal static string LowPressureValveStatorUsed_Limit {
            get {
                return ResourceManager.GetString("LowPressureValveStatorUsed_Limit", resourceCulture);
            }
        }
        
        internal static string LowPressureValveStatorUsed_OK {
            get {
                return ResourceManager.GetString("LowPressureValveStatorUsed_OK", resourceCulture);
            }
        }
        
        internal static string MaxInjVolume {
            get {
                return ResourceManager.GetString("MaxInjVolume", resourceCulture);
            }
        }
        
        internal static string MeasuringLinePurgeVolume {
            get {
                return ResourceManager.GetString("MeasuringLinePurgeVolume", resourceCulture);
            }
        }
        
        internal static string ModelNo {
            get {
                return ResourceManager.GetString("ModelNo", resourceCulture);
            }
        }
        
        internal static string NeedleLoopVolume {
            get {
                return ResourceManager.GetString("NeedleLoopVolume", resourceCulture);
            }
        }
        
        internal static string NeedleStroke_PlateA_NeedleStroke_Type {
            get {
                return ResourceManager.GetString("NeedleStroke_PlateA_NeedleStroke_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStroke_PlateA_NeedleStroke_Value {
            get {
                return ResourceManager.GetString("NeedleStroke_PlateA_NeedleStroke_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStroke_PlateB_NeedleStroke_Type {
            get {
                return ResourceManager.GetString("NeedleStroke_PlateB_NeedleStroke_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStroke_PlateB_NeedleStroke_Value {
            get {
                return ResourceManager.GetString("NeedleStroke_PlateB_NeedleStroke_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStroke_PlateC_NeedleStroke_Type {
            get {
                return ResourceManager.GetString("NeedleStroke_PlateC_NeedleStroke_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStroke_PlateC_NeedleStroke_Value {
            get {
                return ResourceManager.GetString("NeedleStroke_PlateC_NeedleStroke_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStroke_PlateCtrl_NeedleStroke_Type {
            get {
                return ResourceManager.GetString("NeedleStroke_PlateCtrl_NeedleStroke_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStroke_PlateCtrl_NeedleStroke_Value {
            get {
                return ResourceManager.GetString("NeedleStroke_PlateCtrl_NeedleStroke_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStroke_PlateD_NeedleStroke_Type {
            get {
                return ResourceManager.GetString("NeedleStroke_PlateD_NeedleStroke_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStroke_PlateD_NeedleStroke_Value {
            get {
                return ResourceManager.GetString("NeedleStroke_PlateD_NeedleStroke_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStroke_PlateE_NeedleStroke_Type {
            get {
                return ResourceManager.GetString("NeedleStroke_PlateE_NeedleStroke_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStroke_PlateE_NeedleStroke_Value {
            get {
                return ResourceManager.GetString("NeedleStroke_PlateE_NeedleStroke_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStroke_PlateF_NeedleStroke_Type {
            get {
                return ResourceManager.GetString("NeedleStroke_PlateF_NeedleStroke_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStroke_PlateF_NeedleStroke_Value {
            get {
                return ResourceManager.GetString("NeedleStroke_PlateF_NeedleStroke_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_Rack1_Type {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_Rack1_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_Rack1_Value {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_Rack1_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_Rack2_Type {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_Rack2_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_Rack2_Value {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_Rack2_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_Rack3_Type {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_Rack3_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_Rack3_Value {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_Rack3_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_Rack4_Type {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_Rack4_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_Rack4_Value {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_Rack4_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_Rack5_Type {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_Rack5_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_Rack5_Value {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_Rack5_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_Rack6_Type {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_Rack6_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_Rack6_Value {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_Rack6_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_Rack7_Type {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_Rack7_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_Rack7_Value {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_Rack7_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_Rack8_Type {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_Rack8_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_Rack8_Value {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_Rack8_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackA_Rack1_Type {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackA_Rack1_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackA_Rack1_Value {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackA_Rack1_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackA_Rack2_Type {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackA_Rack2_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackA_Rack2_Value {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackA_Rack2_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackA_Rack3_Type {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackA_Rack3_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackA_Rack3_Value {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackA_Rack3_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackA_Rack4_Type {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackA_Rack4_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackA_Rack4_Value {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackA_Rack4_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackA_Rack5_Type {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackA_Rack5_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackA_Rack5_Value {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackA_Rack5_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackB_Rack1_Type {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackB_Rack1_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackB_Rack1_Value {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackB_Rack1_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackB_Rack2_Type {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackB_Rack2_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackB_Rack2_Value {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackB_Rack2_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackB_Rack3_Type {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackB_Rack3_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackB_Rack3_Value {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackB_Rack3_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackB_Rack4_Type {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackB_Rack4_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackB_Rack4_Value {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackB_Rack4_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackB_Rack5_Type {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackB_Rack5_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackB_Rack5_Value {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackB_Rack5_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackC_Rack1_Type {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackC_Rack1_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackC_Rack1_Value {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackC_Rack1_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackC_Rack2_Type {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackC_Rack2_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackC_Rack2_Value {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackC_Rack2_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackC_Rack3_Type {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackC_Rack3_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackC_Rack3_Value {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackC_Rack3_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackC_Rack4_Type {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackC_Rack4_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackC_Rack4_Value {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackC_Rack4_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackC_Rack5_Type {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackC_Rack5_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackC_Rack5_Value {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackC_Rack5_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackD_Rack1_Type {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackD_Rack1_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackD_Rack1_Value {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackD_Rack1_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackD_Rack2_Type {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackD_Rack2_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackD_Rack2_Value {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackD_Rack2_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackD_Rack3_Type {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackD_Rack3_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackD_Rack3_Value {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackD_Rack3_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackD_Rack4_Type {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackD_Rack4_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackD_Rack4_Value {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackD_Rack4_Value", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackD_Rack5_Type {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackD_Rack5_Type", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_StackD_Rack5_Value {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_StackD_Rack5_Value", resourceCulture);
            }
        }
        
        internal static string PerformInject {
            get {
                return ResourceManager.GetString("PerformInject", resourceCulture);
            }
        }
        
        internal static string Position {
            get {
                return ResourceManager.GetString("Position", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_DiluentVial {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_DiluentVial", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_DiluentVialNumber {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_DiluentVialNumber", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_DiluentVialTrayNumber {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_DiluentVialTrayNumber", resourceCulture);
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
        
        internal static string Pretreat_Dilution_SourceVial {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_SourceVial", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_SourceVialNumber {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_SourceVialNumber", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_SourceVialOffset {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_SourceVialOffset", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_SourceVialTrayNumber {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_SourceVialTrayNumber", resourceCulture);
            }
        }
        
        internal static string Pretreat_Dilution_UseMixingUpperAir {
            get {
                return ResourceManager.GetString("Pretreat_Dilution_UseMixingUpperAir", resourceCulture);
            }
        }
        
        internal static string Pretreat_Mode {
            get {
                return ResourceManager.GetString("Pretreat_Mode", resourceCulture);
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
        
        internal static string Pretreat_Reagent_Reagent1TrayNumber {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent1TrayNumber", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Reagent1Use {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent1Use", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Reagent1VialNumber {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent1VialNumber", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Reagent1Volume {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent1Volume", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Reagent2TrayNumber {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent2TrayNumber", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Reagent2Use {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent2Use", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Reagent2VialNumber {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent2VialNumber", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Reagent2Volume {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent2Volume", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Reagent3TrayNumber {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent3TrayNumber", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Reagent3Use {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent3Use", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Reagent3VialNumber {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent3VialNumber", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_Reagent3Volume {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_Reagent3Volume", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_SourceVial {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_SourceVial", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_SourceVialNumber {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_SourceVialNumber", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_SourceVialOffset {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_SourceVialOffset", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_SourceVialTrayNumber {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_SourceVialTrayNumber", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_SourceVialVolume {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_SourceVialVolume", resourceCulture);
            }
        }
        
        internal static string Pretreat_Reagent_UseMixingUpperAir {
            get {
                return ResourceManager.GetString("Pretreat_Reagent_UseMixingUpperAir", resourceCulture);
            }
        }
        
        internal static string PretreatmentOverlapMode {
            get {
                return ResourceManager.GetString("PretreatmentOverlapMode", resourceCulture);
            }
        }
        
        internal static string PretreatmentOverlapTime {
            get {
                return ResourceManager.GetString("PretreatmentOverlapTime", resourceCulture);
            }
        }
        
        internal static string Purge {
            get {
                return ResourceManager.GetString("Purge", resourceCulture);
            }
        }
        
        internal static string PurgeTime {
            get {
                return ResourceManager.GetString("PurgeTime", resourceCulture);
            }
        }
        
        internal static string PurgeTimeMeasuringLine {
            get {
                return ResourceManager.GetString("PurgeTimeMeasuringLine", resourceCulture);
            }
        }
        
        internal static string PurgeTimeR0 {
            get {
                return ResourceManager.GetString("PurgeTimeR0", resourceCulture);
            }
        }
        
        internal static string PurgeTimeR1 {
            get {
                return ResourceManager.GetString("PurgeTimeR1", resourceCulture);
            }
        }
        
        internal static string PurgeTimeR2 {
            get {
                return ResourceManager.GetString("PurgeTimeR2", resourceCulture);
            }
        }
        
        internal static string PurgeTimeRinsingPort {
            get {
                return ResourceManager.GetString("PurgeTimeRinsingPort", resourceCulture);
            }
        }
        
        internal static string Rack_TempValue {
            get {
                return ResourceManager.GetString("Rack_TempValue", resourceCulture);
            }
        }
        
        internal static string RackChanger {
            get {
                return ResourceManager.GetString("RackChanger", resourceCulture);
            }
        }
        
        internal static string RackChangerInfo_FirmwareVersion {
            get {
                return ResourceManager.GetString("RackChangerInfo_FirmwareVersion", resourceCulture);
            }
        }
        
        internal static string RackChangerInfo_ModelNo {
            get {
                return ResourceManager.GetString("RackChangerInfo_ModelNo", resourceCulture);
            }
        }
        
        internal static string RackChangerInfo_SerialNo {
            get {
                return ResourceManager.GetString("RackChangerInfo_SerialNo", resourceCulture);
            }
        }
        
        internal static string RackChangerInfo_UnitID {
            get {
                return ResourceManager.GetString("RackChangerInfo_UnitID", resourceCulture);
            }
        }
        
        internal static string RackChangerStack_A {
            get {
                return ResourceManager.GetString("RackChangerStack_A", resourceCulture);
            }
        }
        
        internal static string RackChangerStack_B {
            get {
                return ResourceManager.GetString("RackChangerStack_B", resourceCulture);
            }
        }
        
        internal static string RackChangerStack_C {
            get {
                return ResourceManager.GetString("RackChangerStack_C", resourceCulture);
            }
        }
        
        internal static string RackChangerStack_D {
            get {
                return ResourceManager.GetString("RackChangerStack_D", resourceCulture);
            }
        }
        
        internal static string RackChangerTemperature {
            get {
                return ResourceManager.GetString("RackChangerTemperature", resourceCulture);
            }
        }
        
        internal static string RackL_TempValue {
            get {
                return ResourceManager.GetString("RackL_TempValue", resourceCulture);
            }
        }
        
        internal static string RackM_TempValue {
            get {
                return ResourceManager.GetString("RackM_TempValue", resourceCulture);
            }
        }
        
        internal static string RackOrder {
            get {
                return ResourceManager.GetString("RackOrder", resourceCulture);
            }
        }
        
        internal static string RackPlateL {
            get {
                return ResourceManager.GetString("RackPlateL", resourceCulture);
            }
        }
        
        internal static string RackPlateM {
            get {
                return ResourceManager.GetString("RackPlateM", resourceCulture);
            }
        }
        
        internal static string RackPlateR {
            get {
                return ResourceManager.GetString("RackPlateR", resourceCulture);
            }
        }
        
        internal static string RackR_TempValue {
            get {
                return ResourceManager.GetString("RackR_TempValue", resourceCulture);
            }
        }
        
        internal static string RackType {
            get {
                return ResourceManager.GetString("RackType", resourceCulture);
            }
        }
        
        internal static string RackType_L {
            get {
                return ResourceManager.GetString("RackType_L", resourceCulture);
            }
        }
        
        internal static string RackType_M {
            get {
                return ResourceManager.GetString("RackType_M", resourceCulture);
            }
        }
        
        internal static string RackType_R {
            get {
                return ResourceManager.GetString("RackType_R", resourceCulture);
            }
        }
        
        internal static string RinsePortLiquid {
            get {
                return ResourceManager.GetString("RinsePortLiquid", resourceCulture);
            }
        }
        
        internal static string RinsePumpOption {
            get {
                return ResourceManager.GetString("RinsePumpOption", resourceCulture);
            }
        }
        
        internal static string RinsePumpUsed {
            get {
                return ResourceManager.GetString("RinsePumpUsed", resourceCulture);
            }
        }
        
        internal static string RinsePumpUsed_Limit {
            get {
                return ResourceManager.GetString("RinsePumpUsed_Limit", resourceCulture);
            }
        }
        
        internal static string RinsePumpUsed_OK {
            get {
                return ResourceManager.GetString("RinsePumpUsed_OK", resourceCulture);
            }
        }
        
        internal static string RinseSolutionSettings_R0_AlarmLevel {
            get {
                return ResourceManager.GetString("RinseSolutionSettings_R0_AlarmLevel", resourceCulture);
            }
        }
        
        internal static string RinseSolutionSettings_R0_Capacity {
            get {
                return ResourceManager.GetString("RinseSolutionSettings_R0_Capacity", resourceCulture);
            }
        }
        
        internal static string RinseSolutionSettings_R0_LevelCheck {
            get {
                return ResourceManager.GetString("RinseSolutionSettings_R0_LevelCheck", resourceCulture);
            }
        }
        
        internal static string RinseSolutionSettings_R0_Remaining {
            get {
                return ResourceManager.GetString("RinseSolutionSettings_R0_Remaining", resourceCulture);
            }
        }
        
        internal static string RinseSolutionSettings_R0_Reset {
            get {
                return ResourceManager.GetString("RinseSolutionSettings_R0_Reset", resourceCulture);
            }
        }
        
        internal static string RinseSolutionSettings_R0_SolventName {
            get {
                return ResourceManager.GetString("RinseSolutionSettings_R0_SolventName", resourceCulture);
            }
        }
        
        internal static string RinseSolutionSettings_R0_UnderAlarmLevel {
            get {
                return ResourceManager.GetString("RinseSolutionSettings_R0_UnderAlarmLevel", resourceCulture);
            }
        }
        
        internal static string RinseSolutionSettings_R1_AlarmLevel {
            get {
                return ResourceManager.GetString("RinseSolutionSettings_R1_AlarmLevel", resourceCulture);
            }
        }
        
        internal static string RinseSolutionSettings_R1_Capacity {
            get {
                return ResourceManager.GetString("RinseSolutionSettings_R1_Capacity", resourceCulture);
            }
        }
        
        internal static string RinseSolutionSettings_R1_LevelCheck {
            get {
                return ResourceManager.GetString("RinseSolutionSettings_R1_LevelCheck", resourceCulture);
            }
        }
        
        internal static string RinseSolutionSettings_R1_Remaining {
            get {
                return ResourceManager.GetString("RinseSolutionSettings_R1_Remaining", resourceCulture);
            }
        }
        
        internal static string RinseSolutionSettings_R1_Reset {
            get {
                return ResourceManager.GetString("RinseSolutionSettings_R1_Reset", resourceCulture);
            }
        }
        
        internal static string RinseSolutionSettings_R1_SolventName {
            get {
                return ResourceManager.GetString("RinseSolutionSettings_R1_SolventName", resourceCulture);
            }
        }
        
        internal static string RinseSolutionSettings_R1_UnderAlarmLevel {
            get {
                return ResourceManager.GetString("RinseSolutionSettings_R1_UnderAlarmLevel", resourceCulture);
            }
        }
        
        internal static string RinseSolutionSettings_R2_AlarmLevel {
            get {
                return ResourceManager.GetString("RinseSolutionSettings_R2_AlarmLevel", resourceCulture);
            }
        }
        
        internal static string RinseSolutionSettings_R2_Capacity {
            get {
                return ResourceManager.GetString("RinseSolutionSettings_R2_Capacity", resourceCulture);
            }
        }
        
        internal static string RinseSolutionSettings_R2_LevelCheck {
            get {
                return ResourceManager.GetString("RinseSolutionSettings_R2_LevelCheck", resourceCulture);
            }
        }
        
        internal static string RinseSolutionSettings_R2_Remaining {
            get {
                return ResourceManager.GetString("RinseSolutionSettings_R2_Remaining", resourceCulture);
            }
        }
        
        internal static string RinseSolutionSettings_R2_Reset {
            get {
                return ResourceManager.GetString("RinseSolutionSettings_R2_Reset", resourceCulture);
            }
        }
        
        internal static string RinseSolutionSettings_R2_SolventName {
            get {
                return ResourceManager.GetString("RinseSolutionSettings_R2_SolventName", resourceCulture);
            }
        }
        
        internal static string RinseSolutionSettings_R2_UnderAlarmLevel {
            get {
                return ResourceManager.GetString("RinseSolutionSettings_R2_UnderAlarmLevel", resourceCulture);
            }
        }
        
        internal static string RinseType {
            get {
                return ResourceManager.GetString("RinseType", resourceCulture);
            }
        }
        
        internal static string RinsingSequence1st {
            get {
                return ResourceManager.GetString("RinsingSequence1st", resourceCulture);
            }
        }
        
        internal static string RinsingSequence2nd {
            get {
                return ResourceManager.GetString("RinsingSequence2nd", resourceCulture);
            }
        }
        
        internal static string RinsingSequence3rd {
            get {
                return ResourceManager.GetString("RinsingSequence3rd", resourceCulture);
            }
        }
        
        internal static string RinsingSequence4th {
            get {
                return ResourceManager.GetString("RinsingSequence4th", resourceCulture);
            }
        }
        
        internal static string RinsingStartTime {
            get {
                return ResourceManager.GetString("RinsingStartTime", resourceCulture);
            }
        }
        
        internal static string RinsingStartTimeMode {
            get {
                return ResourceManager.GetString("RinsingStartTimeMode", resourceCulture);
            }
        }
        
        internal static string RinsingVolumeR0R1R {
            get {
                return ResourceManager.GetString("RinsingVolumeR0R1R", resourceCulture);
            }
        }
        
        internal static string SampleDischargeSpeed {
            get {
                return ResourceManager.GetString("SampleDischargeSpeed", resourceCulture);
            }
        }
        
        internal static string SampleLoopEquilibration {
            get {
                return ResourceManager.GetString("SampleLoopEquilibration", resourceCulture);
            }
        }
        
        internal static string SampleLoopEquilibrationHoldTime {
            get {
                return ResourceManager.GetString("SampleLoopEquilibrationHoldTime", resourceCulture);
            }
        }
        
        internal static string SampleLoopEquilibrationStartTime {
            get {
                return ResourceManager.GetString("SampleLoopEquilibrationStartTime", resourceCulture);
            }
        }
        
        internal static string SamplerRack {
            get {
                return ResourceManager.GetString("SamplerRack", resourceCulture);
            }
        }
        
        internal static string SerialNo {
            get {
                return ResourceManager.GetString("SerialNo", resourceCulture);
            }
        }
        
        internal static string SolventName {
            get {
                return ResourceManager.GetString("SolventName", resourceCulture);
            }
        }
        
        internal static string StopInject {
            get {
                return ResourceManager.GetString("StopInject", resourceCulture);
            }
        }
        
        internal static string SyringeSpeed {
            get {
                return ResourceManager.GetString("SyringeSpeed", resourceCulture);
            }
        }
        
        internal static string TempCtrl {
            get {
                return ResourceManager.GetString("TempCtrl", resourceCulture);
            }
        }
        
        internal static string TempCtrl_L {
            get {
                return ResourceManager.GetString("TempCtrl_L", resourceCulture);
            }
        }
        
        internal static string TempCtrl_M {
            get {
                return ResourceManager.GetString("TempCtrl_M", resourceCulture);
            }
        }
        
        internal static string TempCtrl_R {
            get {
                return ResourceManager.GetString("TempCtrl_R", resourceCulture);
            }
        }
        
        internal static string UnitID {
            get {
                return ResourceManager.GetString("UnitID", resourceCulture);
            }
        }
        
        internal static string UseAirGapVolume {
            get {
                return ResourceManager.GetString("UseAirGapVolume", resourceCulture);
            }
        }
        
        internal static string UseAutosampler {
            get {
                return ResourceManager.GetString("UseAutosampler", resourceCulture);
            }
        }
        
        internal static string ValveLoopVolume {
            get {
                return ResourceManager.GetString("ValveLoopVolume", resourceCulture);
            }
        }
        
        internal static string Volume {
            get {
                return ResourceManager.GetString("Volume", resourceCulture);
            }
        }
        
        internal static string Wash {
            get {
                return ResourceManager.GetString("Wash", resourceCulture);
            }
        }
        
        internal static string WashDuration {
            get {
                return ResourceManager.GetString("WashDuration", resourceCulture);
            }
        }
        
        internal static string WashMode {
            get {
                return ResourceManager.GetString("WashMode", resourceCulture);
            }
        }
        
        internal static string WashSpeed {
            get {
                return ResourceManager.GetString("WashSpeed", resourceCulture);
            }
        }
        
        internal static string WashVolume {
            get {
                return ResourceManager.GetString("WashVolume", resourceCulture);
            }
        }
    }
}

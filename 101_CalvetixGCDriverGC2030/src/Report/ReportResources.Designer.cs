namespace Calvetix.GCDriver.GC2030.Report {
    using System;
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは ResGen または Visual Studio のようなツールが ResX ファイルから
    // 自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ReportResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ReportResources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.GCDriver.GC2030.Report.ReportResources", typeof(ReportResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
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
        ///   Add Flow に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AddFlowTitle {
            get {
                return ResourceManager.GetString("AddFlowTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Heater に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AddHeaterTitle {
            get {
                return ResourceManager.GetString("AddHeaterTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   APC Port に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AFT_APCPort {
            get {
                return ResourceManager.GetString("AFT_APCPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Analytical Line に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AnalyticalLine {
            get {
                return ResourceManager.GetString("AnalyticalLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AOC20i ROM Version に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AOC20iRomVersion {
            get {
                return ResourceManager.GetString("AOC20iRomVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AOC20i Serial No に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AOC20iSerialNo {
            get {
                return ResourceManager.GetString("AOC20iSerialNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AOC20i Unit ID に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AOC20iUnitId {
            get {
                return ResourceManager.GetString("AOC20iUnitId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AOC20s ROM Version に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AOC20sRomVersion {
            get {
                return ResourceManager.GetString("AOC20sRomVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AOC20s Serial No に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AOC20sSerialNo {
            get {
                return ResourceManager.GetString("AOC20sSerialNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AOC20s Unit ID に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AOC20sUnitId {
            get {
                return ResourceManager.GetString("AOC20sUnitId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Aux Trace Settings に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Aux_TraceSettings {
            get {
                return ResourceManager.GetString("Aux_TraceSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Aux Trace Settingsに類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AUXTraceSettings {
            get {
                return ResourceManager.GetString("AUXTraceSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Backflush On に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BackFlash_On {
            get {
                return ResourceManager.GetString("BackFlash_On", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CRG Column Oven に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CRGColumnOven {
            get {
                return ResourceManager.GetString("CRGColumnOven", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CRG Coolant Column Oven に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CRGCoolantColumnOven {
            get {
                return ResourceManager.GetString("CRGCoolantColumnOven", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CRG Coolant INJ2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CRGCoolantINJ2 {
            get {
                return ResourceManager.GetString("CRGCoolantINJ2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CRG INJ2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CRGINJ2 {
            get {
                return ResourceManager.GetString("CRGINJ2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CRG Relay に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CRGRelay {
            get {
                return ResourceManager.GetString("CRGRelay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Detector Type に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Detector_Type {
            get {
                return ResourceManager.GetString("Detector_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Detector に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DetTitle {
            get {
                return ResourceManager.GetString("DetTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Event に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Event {
            get {
                return ResourceManager.GetString("Event", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Fan に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Fan {
            get {
                return ResourceManager.GetString("Fan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Fan Temp. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Fan_Temp {
            get {
                return ResourceManager.GetString("Fan_Temp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Fan On に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FanOn {
            get {
                return ResourceManager.GetString("FanOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Flow Ctrl に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FlowCtrlTitle {
            get {
                return ResourceManager.GetString("FlowCtrlTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   APC Type に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FlowUnit_APCType {
            get {
                return ResourceManager.GetString("FlowUnit_APCType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Discharge に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FlowUnit_Discharge {
            get {
                return ResourceManager.GetString("FlowUnit_Discharge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ECD GAS に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FlowUnit_ECDGas {
            get {
                return ResourceManager.GetString("FlowUnit_ECDGas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MAKEUP Gas に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FlowUnit_MakeupGas {
            get {
                return ResourceManager.GetString("FlowUnit_MakeupGas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Port に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FlowUnit_Port {
            get {
                return ResourceManager.GetString("FlowUnit_Port", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Primary Pressure に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FlowUnit_PrimaryPressure {
            get {
                return ResourceManager.GetString("FlowUnit_PrimaryPressure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Slot に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FlowUnit_Slot {
            get {
                return ResourceManager.GetString("FlowUnit_Slot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Type に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FlowUnit_Type {
            get {
                return ResourceManager.GetString("FlowUnit_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC General に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GCGeneral {
            get {
                return ResourceManager.GetString("GCGeneral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Max Temp に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Heater_MaxTemp {
            get {
                return ResourceManager.GetString("Heater_MaxTemp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Port に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Heater_Port {
            get {
                return ResourceManager.GetString("Heater_Port", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Type に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Heater_Type {
            get {
                return ResourceManager.GetString("Heater_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Unit Type に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Injection_UnitType {
            get {
                return ResourceManager.GetString("Injection_UnitType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Input に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Input {
            get {
                return ResourceManager.GetString("Input", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Insert Used Threshold に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InsertUsedThreshold {
            get {
                return ResourceManager.GetString("InsertUsedThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Line Info に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LineInfo {
            get {
                return ResourceManager.GetString("LineInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Line Setting に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LineSetting {
            get {
                return ResourceManager.GetString("LineSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Format not supported に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string No_Format {
            get {
                return ResourceManager.GetString("No_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Output に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Output {
            get {
                return ResourceManager.GetString("Output", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Overlap Time に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string OverlapTime {
            get {
                return ResourceManager.GetString("OverlapTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Overlap Type に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string OverlapType {
            get {
                return ResourceManager.GetString("OverlapType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ECD Flow に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PGM_ECDFlow {
            get {
                return ResourceManager.GetString("PGM_ECDFlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   H2 Flow に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PGM_H2Flow {
            get {
                return ResourceManager.GetString("PGM_H2Flow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Makeup Flow に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PGM_MkupFlow {
            get {
                return ResourceManager.GetString("PGM_MkupFlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reference Flow に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PGM_ReferenceFlow {
            get {
                return ResourceManager.GetString("PGM_ReferenceFlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reference GAS Flow に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PGM_ReferenceGasFlow {
            get {
                return ResourceManager.GetString("PGM_ReferenceGasFlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Split Ratio に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PGM_SplitRatio {
            get {
                return ResourceManager.GetString("PGM_SplitRatio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Column Flow (mL/min) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PGM_Value_ColumnFlow {
            get {
                return ResourceManager.GetString("PGM_Value_ColumnFlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Reference Flow (mL/min) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PGM_Value_RefFlow {
            get {
                return ResourceManager.GetString("PGM_Value_RefFlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Total Flow (mL/min) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PGM_Value_TotalFlow {
            get {
                return ResourceManager.GetString("PGM_Value_TotalFlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Polarity に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Polarity {
            get {
                return ResourceManager.GetString("Polarity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Max Temp に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Preheater_MaxTemp {
            get {
                return ResourceManager.GetString("Preheater_MaxTemp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Name に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Preheater_Name {
            get {
                return ResourceManager.GetString("Preheater_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Port に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Preheater_Port {
            get {
                return ResourceManager.GetString("Preheater_Port", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Type に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Preheater_Type {
            get {
                return ResourceManager.GetString("Preheater_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Relay に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Relay {
            get {
                return ResourceManager.GetString("Relay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Input Event に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Relay_InputEvent {
            get {
                return ResourceManager.GetString("Relay_InputEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Input Polarity に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Relay_InputPolarity {
            get {
                return ResourceManager.GetString("Relay_InputPolarity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Output Event に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Relay_OutputEvent {
            get {
                return ResourceManager.GetString("Relay_OutputEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Output Polarity に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Relay_OutputPolarity {
            get {
                return ResourceManager.GetString("Relay_OutputPolarity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Inner Diameter に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Restrictor_InnerDiameter {
            get {
                return ResourceManager.GetString("Restrictor_InnerDiameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Length に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Restrictor_Length {
            get {
                return ResourceManager.GetString("Restrictor_Length", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Restrictor に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Restrictor1 {
            get {
                return ResourceManager.GetString("Restrictor1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Second Column に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SecondColumn {
            get {
                return ResourceManager.GetString("SecondColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Septum Used Threshold に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SeptumUsedThreshold {
            get {
                return ResourceManager.GetString("SeptumUsedThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Solvent Flush Mode に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SolventFlushMode {
            get {
                return ResourceManager.GetString("SolventFlushMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Temperature に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Temperature {
            get {
                return ResourceManager.GetString("Temperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Auto Sampler Type に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_AutoSamplerType {
            get {
                return ResourceManager.GetString("Title_AutoSamplerType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Instrument Config に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Config {
            get {
                return ResourceManager.GetString("Title_Config", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Flow {0} Config に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Config_AddFlow_Format {
            get {
                return ResourceManager.GetString("Title_Config_AddFlow_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Heater {0} Config に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Config_AddHeater_Format {
            get {
                return ResourceManager.GetString("Title_Config_AddHeater_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AFT{0} Config に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Config_AFT_Format {
            get {
                return ResourceManager.GetString("Title_Config_AFT_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Auto Sampler Config に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Config_AutoSampler {
            get {
                return ResourceManager.GetString("Title_Config_AutoSampler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Detector {0} Config に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Config_Detector_Format {
            get {
                return ResourceManager.GetString("Title_Config_Detector_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC General Config に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Config_GCGeneral {
            get {
                return ResourceManager.GetString("Title_Config_GCGeneral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HS10 Config に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Config_HS10 {
            get {
                return ResourceManager.GetString("Title_Config_HS10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HS20 Config に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Config_HS20 {
            get {
                return ResourceManager.GetString("Title_Config_HS20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Injection Port {0} Config に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Config_InjectionPort_Format {
            get {
                return ResourceManager.GetString("Title_Config_InjectionPort_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Instrument Name に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_InstrumentName {
            get {
                return ResourceManager.GetString("Title_InstrumentName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Method に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method {
            get {
                return ResourceManager.GetString("Title_Method", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Flow {0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_AddFlow_Format {
            get {
                return ResourceManager.GetString("Title_Method_AddFlow_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Flow {0} Flow Program に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_AddFlowFlowProgram_Format {
            get {
                return ResourceManager.GetString("Title_Method_AddFlowFlowProgram_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Flow {0} Press Program に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_AddFlowPressProgram_Format {
            get {
                return ResourceManager.GetString("Title_Method_AddFlowPressProgram_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Heater {0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_AddHeater_Format {
            get {
                return ResourceManager.GetString("Title_Method_AddHeater_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add Heater {0} Temp Program に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_AddHeaterTempProgram_Format {
            get {
                return ResourceManager.GetString("Title_Method_AddHeaterTempProgram_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Additional Unit に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_AdditionalUnit {
            get {
                return ResourceManager.GetString("Title_Method_AdditionalUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AFT に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_AFT {
            get {
                return ResourceManager.GetString("Title_Method_AFT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AFT Switching Program に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_AftSwitchingProgram {
            get {
                return ResourceManager.GetString("Title_Method_AftSwitchingProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Auto Sampler に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_AutoSampler {
            get {
                return ResourceManager.GetString("Title_Method_AutoSampler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Column に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_Column {
            get {
                return ResourceManager.GetString("Title_Method_Column", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Column Oven に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_ColumnOven {
            get {
                return ResourceManager.GetString("Title_Method_ColumnOven", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Temp Program に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_ColumnOvenProgram {
            get {
                return ResourceManager.GetString("Title_Method_ColumnOvenProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Detector {0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_Detector_Format {
            get {
                return ResourceManager.GetString("Title_Method_Detector_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Detector {0} AirFlow Program に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_DetectorAirFlowProgram_Format {
            get {
                return ResourceManager.GetString("Title_Method_DetectorAirFlowProgram_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Detector {0} Discharge Gas Flow Program に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_DetectorDischargeGasFlowProgram_Format {
            get {
                return ResourceManager.GetString("Title_Method_DetectorDischargeGasFlowProgram_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Detector {0} ECD Gas Flow Program に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_DetectorECDGasFlowProgram_Format {
            get {
                return ResourceManager.GetString("Title_Method_DetectorECDGasFlowProgram_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Detector {0} H2 Flow Program に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_DetectorH2FlowProgram_Format {
            get {
                return ResourceManager.GetString("Title_Method_DetectorH2FlowProgram_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Detector {0} Make-up Gas Flow Program に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_DetectorMakeupGasFlowProgram_Format {
            get {
                return ResourceManager.GetString("Title_Method_DetectorMakeupGasFlowProgram_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Detector {0} Ref Gas Flow Program に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_DetectorRefGasFlowProgram_Format {
            get {
                return ResourceManager.GetString("Title_Method_DetectorRefGasFlowProgram_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   General に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_General {
            get {
                return ResourceManager.GetString("Title_Method_General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HS10 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_HS10 {
            get {
                return ResourceManager.GetString("Title_Method_HS10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HS20 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_HS20 {
            get {
                return ResourceManager.GetString("Title_Method_HS20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FIP に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_InjectionPort {
            get {
                return ResourceManager.GetString("Title_Method_InjectionPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Column Flow Program に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_InjectionPortColumnFlowProgram {
            get {
                return ResourceManager.GetString("Title_Method_InjectionPortColumnFlowProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Flow Program に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_InjectionPortFlowProgram {
            get {
                return ResourceManager.GetString("Title_Method_InjectionPortFlowProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Linear Flow Program に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_InjectionPortLinearProgram {
            get {
                return ResourceManager.GetString("Title_Method_InjectionPortLinearProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Press Program に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_InjectionPortPressProgram {
            get {
                return ResourceManager.GetString("Title_Method_InjectionPortPressProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Flow Sep Program に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_InjectionPortPurgeFlowProgram {
            get {
                return ResourceManager.GetString("Title_Method_InjectionPortPurgeFlowProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ref Flow Program に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_InjectionPortRefFlowProgram {
            get {
                return ResourceManager.GetString("Title_Method_InjectionPortRefFlowProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Split Ratio Program に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_InjectionPortSplitRatioProgram {
            get {
                return ResourceManager.GetString("Title_Method_InjectionPortSplitRatioProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Temp Program に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Title_Method_InjectionPortTempProgram {
            get {
                return ResourceManager.GetString("Title_Method_InjectionPortTempProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} / {1}(mL/min) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Type_Format {
            get {
                return ResourceManager.GetString("Type_Format", resourceCulture);
            }
        }
    }
}

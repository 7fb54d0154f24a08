namespace Calvetix.BELRARO.CBM20A.Pump.Resources {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して ResGen
    // を実行し直すか、または VS プロジェクトをビルドし直します。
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Pump.Resources.NamedStrings", typeof(NamedStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをすべてオーバーライドします。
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
        
        internal static string A {
            get {
                return ResourceManager.GetString("A", resourceCulture);
            }
        }
        
        internal static string B {
            get {
                return ResourceManager.GetString("B", resourceCulture);
            }
        }
        
        internal static string BGE {
            get {
                return ResourceManager.GetString("BGE", resourceCulture);
            }
        }
        
        internal static string BGEx2 {
            get {
                return ResourceManager.GetString("BGEx2", resourceCulture);
            }
        }
        
        internal static string C {
            get {
                return ResourceManager.GetString("C", resourceCulture);
            }
        }
        
        internal static string D {
            get {
                return ResourceManager.GetString("D", resourceCulture);
            }
        }
        
        internal static string DESC_CompressA_Value {
            get {
                return ResourceManager.GetString("DESC_CompressA_Value", resourceCulture);
            }
        }
        
        internal static string DESC_CompressB_Value {
            get {
                return ResourceManager.GetString("DESC_CompressB_Value", resourceCulture);
            }
        }
        
        internal static string DESC_CompressC_Value {
            get {
                return ResourceManager.GetString("DESC_CompressC_Value", resourceCulture);
            }
        }
        
        internal static string DESC_CompressD_Value {
            get {
                return ResourceManager.GetString("DESC_CompressD_Value", resourceCulture);
            }
        }
        
        internal static string DESC_CurveB {
            get {
                return ResourceManager.GetString("DESC_CurveB", resourceCulture);
            }
        }
        
        internal static string DESC_CurveC {
            get {
                return ResourceManager.GetString("DESC_CurveC", resourceCulture);
            }
        }
        
        internal static string DESC_CurveD {
            get {
                return ResourceManager.GetString("DESC_CurveD", resourceCulture);
            }
        }
        
        internal static string DESC_DegasPressure {
            get {
                return ResourceManager.GetString("DESC_DegasPressure", resourceCulture);
            }
        }
        
        internal static string DESC_ErrorState {
            get {
                return ResourceManager.GetString("DESC_ErrorState", resourceCulture);
            }
        }
        
        internal static string DESC_Flow {
            get {
                return ResourceManager.GetString("DESC_Flow", resourceCulture);
            }
        }
        
        internal static string DESC_FlowChannelValveType {
            get {
                return ResourceManager.GetString("DESC_FlowChannelValveType", resourceCulture);
            }
        }
        
        internal static string DESC_InitConcReplacement {
            get {
                return ResourceManager.GetString("DESC_InitConcReplacement", resourceCulture);
            }
        }
        
        internal static string DESC_InitConcReplacementTime {
            get {
                return ResourceManager.GetString("DESC_InitConcReplacementTime", resourceCulture);
            }
        }
        
        internal static string DESC_MaximumPressureLimit {
            get {
                return ResourceManager.GetString("DESC_MaximumPressureLimit", resourceCulture);
            }
        }
        
        internal static string DESC_MinimumPressureLimit {
            get {
                return ResourceManager.GetString("DESC_MinimumPressureLimit", resourceCulture);
            }
        }
        
        internal static string DESC_ModelName {
            get {
                return ResourceManager.GetString("DESC_ModelName", resourceCulture);
            }
        }
        
        internal static string DESC_ModulePort {
            get {
                return ResourceManager.GetString("DESC_ModulePort", resourceCulture);
            }
        }
        
        internal static string DESC_OperationMode {
            get {
                return ResourceManager.GetString("DESC_OperationMode", resourceCulture);
            }
        }
        
        internal static string DESC_PercentB {
            get {
                return ResourceManager.GetString("DESC_PercentB", resourceCulture);
            }
        }
        
        internal static string DESC_PercentC {
            get {
                return ResourceManager.GetString("DESC_PercentC", resourceCulture);
            }
        }
        
        internal static string DESC_PercentD {
            get {
                return ResourceManager.GetString("DESC_PercentD", resourceCulture);
            }
        }
        
        internal static string DESC_Pressure {
            get {
                return ResourceManager.GetString("DESC_Pressure", resourceCulture);
            }
        }
        
        internal static string DESC_PumpA_CompressA_Mode {
            get {
                return ResourceManager.GetString("DESC_PumpA_CompressA_Mode", resourceCulture);
            }
        }
        
        internal static string DESC_PumpA_CompressA_Value {
            get {
                return ResourceManager.GetString("DESC_PumpA_CompressA_Value", resourceCulture);
            }
        }
        
        internal static string DESC_PumpA_CompressB_Mode {
            get {
                return ResourceManager.GetString("DESC_PumpA_CompressB_Mode", resourceCulture);
            }
        }
        
        internal static string DESC_PumpA_CompressB_Value {
            get {
                return ResourceManager.GetString("DESC_PumpA_CompressB_Value", resourceCulture);
            }
        }
        
        internal static string DESC_PumpA_CompressC_Mode {
            get {
                return ResourceManager.GetString("DESC_PumpA_CompressC_Mode", resourceCulture);
            }
        }
        
        internal static string DESC_PumpA_CompressC_Value {
            get {
                return ResourceManager.GetString("DESC_PumpA_CompressC_Value", resourceCulture);
            }
        }
        
        internal static string DESC_PumpA_CompressD_Mode {
            get {
                return ResourceManager.GetString("DESC_PumpA_CompressD_Mode", resourceCulture);
            }
        }
        
        internal static string DESC_PumpA_CompressD_Value {
            get {
                return ResourceManager.GetString("DESC_PumpA_CompressD_Value", resourceCulture);
            }
        }
        
        internal static string DESC_PumpA_MixingPercentB {
            get {
                return ResourceManager.GetString("DESC_PumpA_MixingPercentB", resourceCulture);
            }
        }
        
        internal static string DESC_PumpA_MixingPercentC {
            get {
                return ResourceManager.GetString("DESC_PumpA_MixingPercentC", resourceCulture);
            }
        }
        
        internal static string DESC_PumpA_MixingPercentD {
            get {
                return ResourceManager.GetString("DESC_PumpA_MixingPercentD", resourceCulture);
            }
        }
        
        internal static string DESC_PumpB_CompressA_Mode {
            get {
                return ResourceManager.GetString("DESC_PumpB_CompressA_Mode", resourceCulture);
            }
        }
        
        internal static string DESC_PumpB_CompressA_Value {
            get {
                return ResourceManager.GetString("DESC_PumpB_CompressA_Value", resourceCulture);
            }
        }
        
        internal static string DESC_PumpB_CompressB_Mode {
            get {
                return ResourceManager.GetString("DESC_PumpB_CompressB_Mode", resourceCulture);
            }
        }
        
        internal static string DESC_PumpB_CompressB_Value {
            get {
                return ResourceManager.GetString("DESC_PumpB_CompressB_Value", resourceCulture);
            }
        }
        
        internal static string DESC_PumpB_CompressC_Mode {
            get {
                return ResourceManager.GetString("DESC_PumpB_CompressC_Mode", resourceCulture);
            }
        }
        
        internal static string DESC_PumpB_CompressC_Value {
            get {
                return ResourceManager.GetString("DESC_PumpB_CompressC_Value", resourceCulture);
            }
        }
        
        internal static string DESC_PumpB_CompressD_Mode {
            get {
                return ResourceManager.GetString("DESC_PumpB_CompressD_Mode", resourceCulture);
            }
        }
        
        internal static string DESC_PumpB_CompressD_Value {
            get {
                return ResourceManager.GetString("DESC_PumpB_CompressD_Value", resourceCulture);
            }
        }
        
        internal static string DESC_PumpB_MixingPercentB {
            get {
                return ResourceManager.GetString("DESC_PumpB_MixingPercentB", resourceCulture);
            }
        }
        
        internal static string DESC_PumpB_MixingPercentC {
            get {
                return ResourceManager.GetString("DESC_PumpB_MixingPercentC", resourceCulture);
            }
        }
        
        internal static string DESC_PumpB_MixingPercentD {
            get {
                return ResourceManager.GetString("DESC_PumpB_MixingPercentD", resourceCulture);
            }
        }
        
        internal static string DESC_PumpC_CompressA_Mode {
            get {
                return ResourceManager.GetString("DESC_PumpC_CompressA_Mode", resourceCulture);
            }
        }
        
        internal static string DESC_PumpC_CompressA_Value {
            get {
                return ResourceManager.GetString("DESC_PumpC_CompressA_Value", resourceCulture);
            }
        }
        
        internal static string DESC_PumpC_CompressB_Mode {
            get {
                return ResourceManager.GetString("DESC_PumpC_CompressB_Mode", resourceCulture);
            }
        }
        
        internal static string DESC_PumpC_CompressB_Value {
            get {
                return ResourceManager.GetString("DESC_PumpC_CompressB_Value", resourceCulture);
            }
        }
        
        internal static string DESC_PumpC_CompressC_Mode {
            get {
                return ResourceManager.GetString("DESC_PumpC_CompressC_Mode", resourceCulture);
            }
        }
        
        internal static string DESC_PumpC_CompressC_Value {
            get {
                return ResourceManager.GetString("DESC_PumpC_CompressC_Value", resourceCulture);
            }
        }
        
        internal static string DESC_PumpC_CompressD_Mode {
            get {
                return ResourceManager.GetString("DESC_PumpC_CompressD_Mode", resourceCulture);
            }
        }
        
        internal static string DESC_PumpC_CompressD_Value {
            get {
                return ResourceManager.GetString("DESC_PumpC_CompressD_Value", resourceCulture);
            }
        }
        
        internal static string DESC_PumpC_MixingPercentB {
            get {
                return ResourceManager.GetString("DESC_PumpC_MixingPercentB", resourceCulture);
            }
        }
        
        internal static string DESC_PumpC_MixingPercentC {
            get {
                return ResourceManager.GetString("DESC_PumpC_MixingPercentC", resourceCulture);
            }
        }
        
        internal static string DESC_PumpC_MixingPercentD {
            get {
                return ResourceManager.GetString("DESC_PumpC_MixingPercentD", resourceCulture);
            }
        }
        
        internal static string DESC_PurgeLine1st {
            get {
                return ResourceManager.GetString("DESC_PurgeLine1st", resourceCulture);
            }
        }
        
        internal static string DESC_PurgeLine2nd {
            get {
                return ResourceManager.GetString("DESC_PurgeLine2nd", resourceCulture);
            }
        }
        
        internal static string DESC_PurgeLine3rd {
            get {
                return ResourceManager.GetString("DESC_PurgeLine3rd", resourceCulture);
            }
        }
        
        internal static string DESC_PurgeLine4th {
            get {
                return ResourceManager.GetString("DESC_PurgeLine4th", resourceCulture);
            }
        }
        
        internal static string DESC_PurgeTime1st {
            get {
                return ResourceManager.GetString("DESC_PurgeTime1st", resourceCulture);
            }
        }
        
        internal static string DESC_PurgeTime2nd {
            get {
                return ResourceManager.GetString("DESC_PurgeTime2nd", resourceCulture);
            }
        }
        
        internal static string DESC_PurgeTime3rd {
            get {
                return ResourceManager.GetString("DESC_PurgeTime3rd", resourceCulture);
            }
        }
        
        internal static string DESC_PurgeTime4th {
            get {
                return ResourceManager.GetString("DESC_PurgeTime4th", resourceCulture);
            }
        }
        
        internal static string DESC_ReadyState {
            get {
                return ResourceManager.GetString("DESC_ReadyState", resourceCulture);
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
        
        internal static string DESC_SerialNumber {
            get {
                return ResourceManager.GetString("DESC_SerialNumber", resourceCulture);
            }
        }
        
        internal static string DESC_SolenoidValve {
            get {
                return ResourceManager.GetString("DESC_SolenoidValve", resourceCulture);
            }
        }
        
        internal static string DESC_SolenoidValveA {
            get {
                return ResourceManager.GetString("DESC_SolenoidValveA", resourceCulture);
            }
        }
        
        internal static string DESC_SolenoidValveB {
            get {
                return ResourceManager.GetString("DESC_SolenoidValveB", resourceCulture);
            }
        }
        
        internal static string DESC_SolenoidValveC {
            get {
                return ResourceManager.GetString("DESC_SolenoidValveC", resourceCulture);
            }
        }
        
        internal static string DESC_SolventA_Capacity {
            get {
                return ResourceManager.GetString("DESC_SolventA_Capacity", resourceCulture);
            }
        }
        
        internal static string DESC_SolventA_Remaining {
            get {
                return ResourceManager.GetString("DESC_SolventA_Remaining", resourceCulture);
            }
        }
        
        internal static string DESC_SolventB_Capacity {
            get {
                return ResourceManager.GetString("DESC_SolventB_Capacity", resourceCulture);
            }
        }
        
        internal static string DESC_SolventB_Remaining {
            get {
                return ResourceManager.GetString("DESC_SolventB_Remaining", resourceCulture);
            }
        }
        
        internal static string DESC_SolventC_Capacity {
            get {
                return ResourceManager.GetString("DESC_SolventC_Capacity", resourceCulture);
            }
        }
        
        internal static string DESC_SolventC_Remaining {
            get {
                return ResourceManager.GetString("DESC_SolventC_Remaining", resourceCulture);
            }
        }
        
        internal static string DESC_SolventD_Capacity {
            get {
                return ResourceManager.GetString("DESC_SolventD_Capacity", resourceCulture);
            }
        }
        
        internal static string DESC_SolventD_Remaining {
            get {
                return ResourceManager.GetString("DESC_SolventD_Remaining", resourceCulture);
            }
        }
        
        internal static string DESC_StopTime {
            get {
                return ResourceManager.GetString("DESC_StopTime", resourceCulture);
            }
        }
        
        internal static string DESC_SystemCheck_TotalDeliveredVolume {
            get {
                return ResourceManager.GetString("DESC_SystemCheck_TotalDeliveredVolume", resourceCulture);
            }
        }
        
        internal static string DESC_Time {
            get {
                return ResourceManager.GetString("DESC_Time", resourceCulture);
            }
        }
        
        internal static string DESC_TotalDeliveredVolumeL {
            get {
                return ResourceManager.GetString("DESC_TotalDeliveredVolumeL", resourceCulture);
            }
        }
        
        internal static string DESC_TotalDeliveredVolumeR {
            get {
                return ResourceManager.GetString("DESC_TotalDeliveredVolumeR", resourceCulture);
            }
        }
        
        internal static string DESC_UnitID {
            get {
                return ResourceManager.GetString("DESC_UnitID", resourceCulture);
            }
        }
        
        internal static string DESC_UseAdvancedGradientSetting {
            get {
                return ResourceManager.GetString("DESC_UseAdvancedGradientSetting", resourceCulture);
            }
        }
        
        internal static string DESC_UseCompressibilitySetting {
            get {
                return ResourceManager.GetString("DESC_UseCompressibilitySetting", resourceCulture);
            }
        }
        
        internal static string DESC_Valve_MobilePhaseMixingEnabled {
            get {
                return ResourceManager.GetString("DESC_Valve_MobilePhaseMixingEnabled", resourceCulture);
            }
        }
        
        internal static string DESC_Valve_Model {
            get {
                return ResourceManager.GetString("DESC_Valve_Model", resourceCulture);
            }
        }
        
        internal static string DESC_Valve_SerialNumber {
            get {
                return ResourceManager.GetString("DESC_Valve_SerialNumber", resourceCulture);
            }
        }
        
        internal static string DESC_Valve_UnitID {
            get {
                return ResourceManager.GetString("DESC_Valve_UnitID", resourceCulture);
            }
        }
        
        internal static string DESC_ValveInstalled {
            get {
                return ResourceManager.GetString("DESC_ValveInstalled", resourceCulture);
            }
        }
        
        internal static string FCV10AL {
            get {
                return ResourceManager.GetString("FCV10AL", resourceCulture);
            }
        }
        
        internal static string FCV10ALvp {
            get {
                return ResourceManager.GetString("FCV10ALvp", resourceCulture);
            }
        }
        
        internal static string FCV11AL {
            get {
                return ResourceManager.GetString("FCV11AL", resourceCulture);
            }
        }
        
        internal static string FCV11ALS {
            get {
                return ResourceManager.GetString("FCV11ALS", resourceCulture);
            }
        }
        
        internal static string FCV15AL {
            get {
                return ResourceManager.GetString("FCV15AL", resourceCulture);
            }
        }

        internal static string ISO {
            get {
                return ResourceManager.GetString("ISO", resourceCulture);
            }
        }
        
        internal static string LPGE {
            get {
                return ResourceManager.GetString("LPGE", resourceCulture);
            }
        }
        
        internal static string LPGEUnit {
            get {
                return ResourceManager.GetString("LPGEUnit", resourceCulture);
            }
        }
        
        internal static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        internal static string RSV30A {
            get {
                return ResourceManager.GetString("RSV30A", resourceCulture);
            }
        }
        
        internal static string TGE {
            get {
                return ResourceManager.GetString("TGE", resourceCulture);
            }
        }
    }
}

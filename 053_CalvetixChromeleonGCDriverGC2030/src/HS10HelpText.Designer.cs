namespace Calvetix.ChromeleonGCDriver.GC2030.Property {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルド
    // し直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class HS10HelpText {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal HS10HelpText() {}
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonGCDriver.GC2030.Property.HS10HelpText", typeof(HS10HelpText).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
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
        
        internal static string AbortRun {
            get {
                return ResourceManager.GetString("AbortRun", resourceCulture);
            }
        }
        
        internal static string AnalysisCount {
            get {
                return ResourceManager.GetString("AnalysisCount", resourceCulture);
            }
        }
        
        internal static string ClearNoVialError {
            get {
                return ResourceManager.GetString("ClearNoVialError", resourceCulture);
            }
        }
        
        internal static string Connect {
            get {
                return ResourceManager.GetString("Connect", resourceCulture);
            }
        }
        
        internal static string Connected {
            get {
                return ResourceManager.GetString("Connected", resourceCulture);
            }
        }
        
        internal static string Disconnect {
            get {
                return ResourceManager.GetString("Disconnect", resourceCulture);
            }
        }
        
        internal static string EnableOverlapInjection {
            get {
                return ResourceManager.GetString("EnableOverlapInjection", resourceCulture);
            }
        }
        
        internal static string EquilibratingTime {
            get {
                return ResourceManager.GetString("EquilibratingTime", resourceCulture);
            }
        }
        
        internal static string ErrorMessage {
            get {
                return ResourceManager.GetString("ErrorMessage", resourceCulture);
            }
        }
        
        internal static string FirmwareVersion {
            get {
                return ResourceManager.GetString("FirmwareVersion", resourceCulture);
            }
        }
        
        internal static string GCCycleTime {
            get {
                return ResourceManager.GetString("GCCycleTime", resourceCulture);
            }
        }
        
        internal static string GCReadyCheck {
            get {
                return ResourceManager.GetString("GCReadyCheck", resourceCulture);
            }
        }
        
        internal static string GCReadyLimit {
            get {
                return ResourceManager.GetString("GCReadyLimit", resourceCulture);
            }
        }
        
        internal static string Inject {
            get {
                return ResourceManager.GetString("Inject", resourceCulture);
            }
        }
        
        internal static string InjectionTime {
            get {
                return ResourceManager.GetString("InjectionTime", resourceCulture);
            }
        }
        
        internal static string Injector_Status {
            get {
                return ResourceManager.GetString("Injector_Status", resourceCulture);
            }
        }
        
        internal static string Injector_StatusMessage {
            get {
                return ResourceManager.GetString("Injector_StatusMessage", resourceCulture);
            }
        }
        
        internal static string Injector_WaitTime {
            get {
                return ResourceManager.GetString("Injector_WaitTime", resourceCulture);
            }
        }
        
        internal static string LoadEquilibTime {
            get {
                return ResourceManager.GetString("LoadEquilibTime", resourceCulture);
            }
        }
        
        internal static string LoadTime {
            get {
                return ResourceManager.GetString("LoadTime", resourceCulture);
            }
        }
        
        internal static string LoopUnitUsed {
            get {
                return ResourceManager.GetString("LoopUnitUsed", resourceCulture);
            }
        }
        
        internal static string LoopVolume {
            get {
                return ResourceManager.GetString("LoopVolume", resourceCulture);
            }
        }
        
        internal static string MaxSixValveV1Count {
            get {
                return ResourceManager.GetString("MaxSixValveV1Count", resourceCulture);
            }
        }
        
        internal static string NeedleUsed {
            get {
                return ResourceManager.GetString("NeedleUsed", resourceCulture);
            }
        }
        
        internal static string OvenTempCtrl {
            get {
                return ResourceManager.GetString("OvenTempCtrl", resourceCulture);
            }
        }
        
        internal static string OvenTemperature {
            get {
                return ResourceManager.GetString("OvenTemperature", resourceCulture);
            }
        }
        
        internal static string OvenTemperature_Nominal {
            get {
                return ResourceManager.GetString("OvenTemperature_Nominal", resourceCulture);
            }
        }
        
        internal static string OvenTemperature_Ready {
            get {
                return ResourceManager.GetString("OvenTemperature_Ready", resourceCulture);
            }
        }
        
        internal static string OvenTemperature_Value {
            get {
                return ResourceManager.GetString("OvenTemperature_Value", resourceCulture);
            }
        }
        
        internal static string Position {
            get {
                return ResourceManager.GetString("Position", resourceCulture);
            }
        }
        
        internal static string Pressure {
            get {
                return ResourceManager.GetString("Pressure", resourceCulture);
            }
        }
        
        internal static string PressureEquilibTime {
            get {
                return ResourceManager.GetString("PressureEquilibTime", resourceCulture);
            }
        }
        
        internal static string PressureValveSV2 {
            get {
                return ResourceManager.GetString("PressureValveSV2", resourceCulture);
            }
        }
        
        internal static string PressurizeGasPressure {
            get {
                return ResourceManager.GetString("PressurizeGasPressure", resourceCulture);
            }
        }
        
        internal static string PressurizingAPCPort {
            get {
                return ResourceManager.GetString("PressurizingAPCPort", resourceCulture);
            }
        }
        
        internal static string PressurizingTime {
            get {
                return ResourceManager.GetString("PressurizingTime", resourceCulture);
            }
        }
        
        internal static string Ready {
            get {
                return ResourceManager.GetString("Ready", resourceCulture);
            }
        }
        
        internal static string Reset {
            get {
                return ResourceManager.GetString("Reset", resourceCulture);
            }
        }
        
        internal static string ResetLoopUnitUsed {
            get {
                return ResourceManager.GetString("ResetLoopUnitUsed", resourceCulture);
            }
        }
        
        internal static string ResetNeedleUsed {
            get {
                return ResourceManager.GetString("ResetNeedleUsed", resourceCulture);
            }
        }
        
        internal static string ResetSV2Used {
            get {
                return ResourceManager.GetString("ResetSV2Used", resourceCulture);
            }
        }
        
        internal static string ResetSwitchingValve {
            get {
                return ResourceManager.GetString("ResetSwitchingValve", resourceCulture);
            }
        }
        
        internal static string ResetV1Used {
            get {
                return ResourceManager.GetString("ResetV1Used", resourceCulture);
            }
        }
        
        internal static string SampleLineTemp {
            get {
                return ResourceManager.GetString("SampleLineTemp", resourceCulture);
            }
        }
        
        internal static string SampleLineTemp_Nominal {
            get {
                return ResourceManager.GetString("SampleLineTemp_Nominal", resourceCulture);
            }
        }
        
        internal static string SampleLineTemp_Ready {
            get {
                return ResourceManager.GetString("SampleLineTemp_Ready", resourceCulture);
            }
        }
        
        internal static string SampleLineTemp_Value {
            get {
                return ResourceManager.GetString("SampleLineTemp_Value", resourceCulture);
            }
        }
        
        internal static string SerialNo {
            get {
                return ResourceManager.GetString("SerialNo", resourceCulture);
            }
        }
        
        internal static string ShakingEquilibTime {
            get {
                return ResourceManager.GetString("ShakingEquilibTime", resourceCulture);
            }
        }
        
        internal static string ShakingTime {
            get {
                return ResourceManager.GetString("ShakingTime", resourceCulture);
            }
        }
        
        internal static string ShakingVial {
            get {
                return ResourceManager.GetString("ShakingVial", resourceCulture);
            }
        }
        
        internal static string StatusMessage {
            get {
                return ResourceManager.GetString("StatusMessage", resourceCulture);
            }
        }
        
        internal static string StatusType {
            get {
                return ResourceManager.GetString("StatusType", resourceCulture);
            }
        }
        
        internal static string SV2Used {
            get {
                return ResourceManager.GetString("SV2Used", resourceCulture);
            }
        }
        
        internal static string SwitchingValveV1 {
            get {
                return ResourceManager.GetString("SwitchingValveV1", resourceCulture);
            }
        }
        
        internal static string SwitchingValveV1_Nominal {
            get {
                return ResourceManager.GetString("SwitchingValveV1_Nominal", resourceCulture);
            }
        }
        
        internal static string SwitchingValveV1_Value {
            get {
                return ResourceManager.GetString("SwitchingValveV1_Value", resourceCulture);
            }
        }
        
        internal static string SystemReadyCheck {
            get {
                return ResourceManager.GetString("SystemReadyCheck", resourceCulture);
            }
        }
        
        internal static string SystemReadyLimit {
            get {
                return ResourceManager.GetString("SystemReadyLimit", resourceCulture);
            }
        }
        
        internal static string TransferLine {
            get {
                return ResourceManager.GetString("TransferLine", resourceCulture);
            }
        }
        
        internal static string TransferLineTemp {
            get {
                return ResourceManager.GetString("TransferLineTemp", resourceCulture);
            }
        }
        
        internal static string TransferLineTemp_Nominal {
            get {
                return ResourceManager.GetString("TransferLineTemp_Nominal", resourceCulture);
            }
        }
        
        internal static string TransferLineTemp_Ready {
            get {
                return ResourceManager.GetString("TransferLineTemp_Ready", resourceCulture);
            }
        }
        
        internal static string TransferLineTemp_Value {
            get {
                return ResourceManager.GetString("TransferLineTemp_Value", resourceCulture);
            }
        }
        
        internal static string Transport_Status {
            get {
                return ResourceManager.GetString("Transport_Status", resourceCulture);
            }
        }
        
        internal static string Transport_StatusMessage {
            get {
                return ResourceManager.GetString("Transport_StatusMessage", resourceCulture);
            }
        }
        
        internal static string Transport_WaitTime {
            get {
                return ResourceManager.GetString("Transport_WaitTime", resourceCulture);
            }
        }
        
        internal static string TurnTray {
            get {
                return ResourceManager.GetString("TurnTray", resourceCulture);
            }
        }
        
        internal static string UnitID {
            get {
                return ResourceManager.GetString("UnitID", resourceCulture);
            }
        }
        
        internal static string V1Used {
            get {
                return ResourceManager.GetString("V1Used", resourceCulture);
            }
        }
        
        internal static string VentValveSV1 {
            get {
                return ResourceManager.GetString("VentValveSV1", resourceCulture);
            }
        }
        
        internal static string Vial1_No {
            get {
                return ResourceManager.GetString("Vial1_No", resourceCulture);
            }
        }
        
        internal static string Vial1_Status {
            get {
                return ResourceManager.GetString("Vial1_Status", resourceCulture);
            }
        }
        
        internal static string Vial1_StatusMessage {
            get {
                return ResourceManager.GetString("Vial1_StatusMessage", resourceCulture);
            }
        }
        
        internal static string Vial1_WaitTime {
            get {
                return ResourceManager.GetString("Vial1_WaitTime", resourceCulture);
            }
        }
        
        internal static string Vial2_No {
            get {
                return ResourceManager.GetString("Vial2_No", resourceCulture);
            }
        }
        
        internal static string Vial2_Status {
            get {
                return ResourceManager.GetString("Vial2_Status", resourceCulture);
            }
        }
        
        internal static string Vial2_StatusMessage {
            get {
                return ResourceManager.GetString("Vial2_StatusMessage", resourceCulture);
            }
        }
        
        internal static string Vial2_WaitTime {
            get {
                return ResourceManager.GetString("Vial2_WaitTime", resourceCulture);
            }
        }
        
        internal static string Vial3_No {
            get {
                return ResourceManager.GetString("Vial3_No", resourceCulture);
            }
        }
        
        internal static string Vial3_Status {
            get {
                return ResourceManager.GetString("Vial3_Status", resourceCulture);
            }
        }
        
        internal static string Vial3_StatusMessage {
            get {
                return ResourceManager.GetString("Vial3_StatusMessage", resourceCulture);
            }
        }
        
        internal static string Vial3_WaitTime {
            get {
                return ResourceManager.GetString("Vial3_WaitTime", resourceCulture);
            }
        }
        
        internal static string Vial4_No {
            get {
                return ResourceManager.GetString("Vial4_No", resourceCulture);
            }
        }
        
        internal static string Vial4_Status {
            get {
                return ResourceManager.GetString("Vial4_Status", resourceCulture);
            }
        }
        
        internal static string Vial4_StatusMessage {
            get {
                return ResourceManager.GetString("Vial4_StatusMessage", resourceCulture);
            }
        }
        
        internal static string Vial4_WaitTime {
            get {
                return ResourceManager.GetString("Vial4_WaitTime", resourceCulture);
            }
        }
        
        internal static string Vial5_No {
            get {
                return ResourceManager.GetString("Vial5_No", resourceCulture);
            }
        }
        
        internal static string Vial5_Status {
            get {
                return ResourceManager.GetString("Vial5_Status", resourceCulture);
            }
        }
        
        internal static string Vial5_StatusMessage {
            get {
                return ResourceManager.GetString("Vial5_StatusMessage", resourceCulture);
            }
        }
        
        internal static string Vial5_WaitTime {
            get {
                return ResourceManager.GetString("Vial5_WaitTime", resourceCulture);
            }
        }
        
        internal static string Vial6_No {
            get {
                return ResourceManager.GetString("Vial6_No", resourceCulture);
            }
        }
        
        internal static string Vial6_Status {
            get {
                return ResourceManager.GetString("Vial6_Status", resourceCulture);
            }
        }
        
        internal static string Vial6_StatusMessage {
            get {
                return ResourceManager.GetString("Vial6_StatusMessage", resourceCulture);
            }
        }
        
        internal static string Vial6_WaitTime {
            get {
                return ResourceManager.GetString("Vial6_WaitTime", resourceCulture);
            }
        }
        
        internal static string Volume {
            get {
                return ResourceManager.GetString("Volume", resourceCulture);
            }
        }
    }
}

namespace Calvetix.GCDriver.HS20Status {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class StatusResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StatusResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.GCDriver.HS20Status.StatusResource", typeof(StatusResource).Assembly);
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
        
        /// <summary>
        ///   Aborting に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Aborting {
            get {
                return ResourceManager.GetString("Aborting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HS-20 ({0}) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DeviceIdentificationDisplayString {
            get {
                return ResourceManager.GetString("DeviceIdentificationDisplayString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Error に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorGUID {
            get {
                return ResourceManager.GetString("ErrorGUID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add_Info1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorInfo1ID {
            get {
                return ResourceManager.GetString("ErrorInfo1ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Add_Info2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorInfo2ID {
            get {
                return ResourceManager.GetString("ErrorInfo2ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   --- に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EStatus_CarryIn {
            get {
                return ResourceManager.GetString("EStatus_CarryIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   --- に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EStatus_CarryOut {
            get {
                return ResourceManager.GetString("EStatus_CarryOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cool に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EStatus_Cool {
            get {
                return ResourceManager.GetString("EStatus_Cool", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Dry Purge に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EStatus_DryPurge {
            get {
                return ResourceManager.GetString("EStatus_DryPurge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Equilib に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EStatus_Equilib {
            get {
                return ResourceManager.GetString("EStatus_Equilib", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Equilib Carry に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EStatus_Equilib_Carry {
            get {
                return ResourceManager.GetString("EStatus_Equilib_Carry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Equilib GC Not Ready に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EStatus_Equilib_GCNotReady {
            get {
                return ResourceManager.GetString("EStatus_Equilib_GCNotReady", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Equilib Trap Not Ready に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EStatus_Equilib_TrapNotReady {
            get {
                return ResourceManager.GetString("EStatus_Equilib_TrapNotReady", resourceCulture);
            }
        }
        
        /// <summary>
        ///   --- に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EStatus_Idle {
            get {
                return ResourceManager.GetString("EStatus_Idle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Injecting に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EStatus_Injecting {
            get {
                return ResourceManager.GetString("EStatus_Injecting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Equilib:Load に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EStatus_LoadEquilib {
            get {
                return ResourceManager.GetString("EStatus_LoadEquilib", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Loading に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EStatus_Loading {
            get {
                return ResourceManager.GetString("EStatus_Loading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Moving Vial に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EStatus_MovingVial {
            get {
                return ResourceManager.GetString("EStatus_MovingVial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Equilib:Press に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EStatus_PressEquilib {
            get {
                return ResourceManager.GetString("EStatus_PressEquilib", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pressurize に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EStatus_Pressurize {
            get {
                return ResourceManager.GetString("EStatus_Pressurize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   --- に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EStatus_Return {
            get {
                return ResourceManager.GetString("EStatus_Return", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wait に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EStatus_Wait {
            get {
                return ResourceManager.GetString("EStatus_Wait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Aborted に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExecStates_Aborted {
            get {
                return ResourceManager.GetString("ExecStates_Aborted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Executing に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExecStates_Executing {
            get {
                return ResourceManager.GetString("ExecStates_Executing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Finished に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExecStates_Finished {
            get {
                return ResourceManager.GetString("ExecStates_Finished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Not Executed に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExecStates_NotExec {
            get {
                return ResourceManager.GetString("ExecStates_NotExec", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Stopped に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExecStates_Stopped {
            get {
                return ResourceManager.GetString("ExecStates_Stopped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Stopping に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExecStates_Stopping {
            get {
                return ResourceManager.GetString("ExecStates_Stopping", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ON に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string HeaterOn {
            get {
                return ResourceManager.GetString("HeaterOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consumables に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string HS20Consumables {
            get {
                return ResourceManager.GetString("HS20Consumables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Error に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string HS20Error {
            get {
                return ResourceManager.GetString("HS20Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Errors に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string HS20ErrorCollection {
            get {
                return ResourceManager.GetString("HS20ErrorCollection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Status に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string HS20Status {
            get {
                return ResourceManager.GetString("HS20Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Status Summary に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string HS20StatusSummary {
            get {
                return ResourceManager.GetString("HS20StatusSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System Check に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string HS20SystemCheckStatus {
            get {
                return ResourceManager.GetString("HS20SystemCheckStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Valve Position に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string HS20ValvePosition {
            get {
                return ResourceManager.GetString("HS20ValvePosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Warning に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string HS20Warning {
            get {
                return ResourceManager.GetString("HS20Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vial Injections に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InjectionCount {
            get {
                return ResourceManager.GetString("InjectionCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vial Injections Max に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InjectionCountMax {
            get {
                return ResourceManager.GetString("InjectionCountMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Injector Status に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InjectorStatus {
            get {
                return ResourceManager.GetString("InjectorStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Loop Injections に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LoopUnitCount {
            get {
                return ResourceManager.GetString("LoopUnitCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Loop Injections Max に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LoopUnitCountMax {
            get {
                return ResourceManager.GetString("LoopUnitCountMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Message ID に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageID {
            get {
                return ResourceManager.GetString("MessageID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Needle Count に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NeedleCount {
            get {
                return ResourceManager.GetString("NeedleCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Needle Count Max に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NeedleCountMax {
            get {
                return ResourceManager.GetString("NeedleCountMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Oven Status に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string OvenTempMonitor {
            get {
                return ResourceManager.GetString("OvenTempMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Oven Ready Status に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string OvenTempReady {
            get {
                return ResourceManager.GetString("OvenTempReady", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Oven Temp Settings に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string OvenTempSettings {
            get {
                return ResourceManager.GetString("OvenTempSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pressure Profile Status に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PressureProfileMonitor {
            get {
                return ResourceManager.GetString("PressureProfileMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   P Line (SV2) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PressureValveSV2Position {
            get {
                return ResourceManager.GetString("PressureValveSV2Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Purge Line (SV3) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PurgeValveSV3Position {
            get {
                return ResourceManager.GetString("PurgeValveSV3Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Home に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SixValvePosition_HomePosition_V1 {
            get {
                return ResourceManager.GetString("SixValvePosition_HomePosition_V1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Home に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SixValvePosition_HomePosition_V2 {
            get {
                return ResourceManager.GetString("SixValvePosition_HomePosition_V2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Inject に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SixValvePosition_InjectOrTrap_V1 {
            get {
                return ResourceManager.GetString("SixValvePosition_InjectOrTrap_V1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   --- に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SixValvePosition_InjectOrTrap_V2 {
            get {
                return ResourceManager.GetString("SixValvePosition_InjectOrTrap_V2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Load に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SixValvePosition_LoadOrLoop_V1 {
            get {
                return ResourceManager.GetString("SixValvePosition_LoadOrLoop_V1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   --- に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SixValvePosition_LoadOrLoop_V2 {
            get {
                return ResourceManager.GetString("SixValvePosition_LoadOrLoop_V2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SV4 Injections に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SixValveV1Count {
            get {
                return ResourceManager.GetString("SixValveV1Count", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SV4 Max に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SixValveV1CountMax {
            get {
                return ResourceManager.GetString("SixValveV1CountMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sample Loop Valve (SV4) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SixValveV1Position {
            get {
                return ResourceManager.GetString("SixValveV1Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SV5 Injections に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SixValveV2Count {
            get {
                return ResourceManager.GetString("SixValveV2Count", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SV5 Max に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SixValveV2CountMax {
            get {
                return ResourceManager.GetString("SixValveV2CountMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trap Valve Position (SV5) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SixValveV2Position {
            get {
                return ResourceManager.GetString("SixValveV2Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SV1 Injections に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SV1Count {
            get {
                return ResourceManager.GetString("SV1Count", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SV1 Max に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SV1CountMax {
            get {
                return ResourceManager.GetString("SV1CountMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SV2 Injections に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SV2Count {
            get {
                return ResourceManager.GetString("SV2Count", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SV2 Max に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SV2CountMax {
            get {
                return ResourceManager.GetString("SV2CountMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SV3 Injections に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SV3Count {
            get {
                return ResourceManager.GetString("SV3Count", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SV3 Max に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SV3CountMax {
            get {
                return ResourceManager.GetString("SV3CountMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Finished に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_Finished {
            get {
                return ResourceManager.GetString("SystemCheck_Finished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_ProgressPercent {
            get {
                return ResourceManager.GetString("SystemCheck_ProgressPercent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_RemainTimeInSec {
            get {
                return ResourceManager.GetString("SystemCheck_RemainTimeInSec", resourceCulture);
            }
        }
        
        /// <summary>
        ///   State に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_State {
            get {
                return ResourceManager.GetString("SystemCheck_State", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_TotalTime {
            get {
                return ResourceManager.GetString("SystemCheck_TotalTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Aborting に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemStatusID_Aborting {
            get {
                return ResourceManager.GetString("SystemStatusID_Aborting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cooling に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemStatusID_CoolingVial {
            get {
                return ResourceManager.GetString("SystemStatusID_CoolingVial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Dry Purging に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemStatusID_DryPurging {
            get {
                return ResourceManager.GetString("SystemStatusID_DryPurging", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Equilibration to AMS に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemStatusID_Equilib {
            get {
                return ResourceManager.GetString("SystemStatusID_Equilib", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Error に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemStatusID_Error {
            get {
                return ResourceManager.GetString("SystemStatusID_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Equilibration to AMS に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemStatusID_ExtendEquilibCooilngTrap {
            get {
                return ResourceManager.GetString("SystemStatusID_ExtendEquilibCooilngTrap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Equilibration to AMS に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemStatusID_ExtendEquilibWaitGCReady {
            get {
                return ResourceManager.GetString("SystemStatusID_ExtendEquilibWaitGCReady", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Equilibration to AMS に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemStatusID_ExtendEquilibWaitMoveVial {
            get {
                return ResourceManager.GetString("SystemStatusID_ExtendEquilibWaitMoveVial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Heater Off に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemStatusID_HeaterOff {
            get {
                return ResourceManager.GetString("SystemStatusID_HeaterOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Initializing Batch に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemStatusID_InitBatch {
            get {
                return ResourceManager.GetString("SystemStatusID_InitBatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Initializing に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemStatusID_Initializing {
            get {
                return ResourceManager.GetString("SystemStatusID_Initializing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Injecting に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemStatusID_Injecting {
            get {
                return ResourceManager.GetString("SystemStatusID_Injecting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Equilibration to Trap に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemStatusID_LoadEquilib {
            get {
                return ResourceManager.GetString("SystemStatusID_LoadEquilib", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Loading に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemStatusID_Loading {
            get {
                return ResourceManager.GetString("SystemStatusID_Loading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Moving Vial に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemStatusID_MovingVial {
            get {
                return ResourceManager.GetString("SystemStatusID_MovingVial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Not Connected に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemStatusID_NotConnected {
            get {
                return ResourceManager.GetString("SystemStatusID_NotConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Not Ready に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemStatusID_NotReady {
            get {
                return ResourceManager.GetString("SystemStatusID_NotReady", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Oven Carry In に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemStatusID_OvenCarryInVial {
            get {
                return ResourceManager.GetString("SystemStatusID_OvenCarryInVial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Oven Carry Out に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemStatusID_OvenCarryOutVial {
            get {
                return ResourceManager.GetString("SystemStatusID_OvenCarryOutVial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Oven Wait Carry Out に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemStatusID_OvenWaitCarryOutVial {
            get {
                return ResourceManager.GetString("SystemStatusID_OvenWaitCarryOutVial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Equilibration to Pressure に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemStatusID_PressEquilib {
            get {
                return ResourceManager.GetString("SystemStatusID_PressEquilib", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pressurizing に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemStatusID_Pressurizing {
            get {
                return ResourceManager.GetString("SystemStatusID_Pressurizing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ready に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemStatusID_Ready {
            get {
                return ResourceManager.GetString("SystemStatusID_Ready", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returning に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemStatusID_ReturningVial {
            get {
                return ResourceManager.GetString("SystemStatusID_ReturningVial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System Check に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemStatusID_SystemCheck {
            get {
                return ResourceManager.GetString("SystemStatusID_SystemCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Waiting に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemStatusID_Waiting {
            get {
                return ResourceManager.GetString("SystemStatusID_Waiting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ready に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemStatusID_WaitTempReady {
            get {
                return ResourceManager.GetString("SystemStatusID_WaitTempReady", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Waiting に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemStatusID_WaitVialIn {
            get {
                return ResourceManager.GetString("SystemStatusID_WaitVialIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Transfer Line Status に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TransferLineTempMonitor {
            get {
                return ResourceManager.GetString("TransferLineTempMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Transfer Line Ready Status に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TransferLineTempReady {
            get {
                return ResourceManager.GetString("TransferLineTempReady", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Transfer Line Temp Settings に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TransferLineTempSettings {
            get {
                return ResourceManager.GetString("TransferLineTempSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Transport に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TransportStatus {
            get {
                return ResourceManager.GetString("TransportStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trap Cool に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TrapCoolTemp {
            get {
                return ResourceManager.GetString("TrapCoolTemp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trap Heat に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TrapHeatTemp {
            get {
                return ResourceManager.GetString("TrapHeatTemp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trap に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TrapStatus {
            get {
                return ResourceManager.GetString("TrapStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trap Status に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TrapTempMonitor {
            get {
                return ResourceManager.GetString("TrapTempMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trap Ready Status に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TrapTempReady {
            get {
                return ResourceManager.GetString("TrapTempReady", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trap Temp Settings に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TrapTempSettings {
            get {
                return ResourceManager.GetString("TrapTempSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trap Count に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TrapUnitCount {
            get {
                return ResourceManager.GetString("TrapUnitCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trap Count Max に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TrapUnitCountMax {
            get {
                return ResourceManager.GetString("TrapUnitCountMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trap Wait Temp に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TrapWaitTemp {
            get {
                return ResourceManager.GetString("TrapWaitTemp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Valve Status に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValveTempMonitor {
            get {
                return ResourceManager.GetString("ValveTempMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Valve Ready Status に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValveTempReady {
            get {
                return ResourceManager.GetString("ValveTempReady", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Valve Temp Settings に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValveTempSettings {
            get {
                return ResourceManager.GetString("ValveTempSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vent (SV1) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string VentValveSV1Position {
            get {
                return ResourceManager.GetString("VentValveSV1Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vial No. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string VialNo {
            get {
                return ResourceManager.GetString("VialNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vial Status に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string VialStatus {
            get {
                return ResourceManager.GetString("VialStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Action Phase に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string VialStatus_ActionPhase {
            get {
                return ResourceManager.GetString("VialStatus_ActionPhase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Agitator Run Time に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string VialStatus_AgitateRunTime {
            get {
                return ResourceManager.GetString("VialStatus_AgitateRunTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Batch Line No. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string VialStatus_BatchLineNo {
            get {
                return ResourceManager.GetString("VialStatus_BatchLineNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vial に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string VialStatus_ID {
            get {
                return ResourceManager.GetString("VialStatus_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Injection Phase に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string VialStatus_InjectionPhase {
            get {
                return ResourceManager.GetString("VialStatus_InjectionPhase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Equilib Extended に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string VialStatus_OvenEquilExtendedReason {
            get {
                return ResourceManager.GetString("VialStatus_OvenEquilExtendedReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Oven Equilibration に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string VialStatus_OvenEquilTime {
            get {
                return ResourceManager.GetString("VialStatus_OvenEquilTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vial No. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string VialStatus_VialNo {
            get {
                return ResourceManager.GetString("VialStatus_VialNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vials に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string VialStatusCollection {
            get {
                return ResourceManager.GetString("VialStatusCollection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Transport に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string VialStatusSummaryTitle_TransportStatus {
            get {
                return ResourceManager.GetString("VialStatusSummaryTitle_TransportStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vial Status ({0}) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string VialStatusSummaryTitle_VialStatus {
            get {
                return ResourceManager.GetString("VialStatusSummaryTitle_VialStatus", resourceCulture);
            }
        }
    }
}

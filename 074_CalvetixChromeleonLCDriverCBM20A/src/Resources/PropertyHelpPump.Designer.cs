namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.Resources {
    /// <summary>
    ///   指定した型の厳密に型指定されたリソース クラスで、ローカライズされた文字列などを検索します。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    partial class PropertyHelpPump {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PropertyHelpPump() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonLCDriver.CBM20A.Property.Resources.PropertyHelpPump", typeof(PropertyHelpPump).Assembly);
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
        
        internal static string Autopurge_InitConcReplacement {
            get {
                return ResourceManager.GetString("Autopurge_InitConcReplacement", resourceCulture);
            }
        }
        
        internal static string Autopurge_InitConcReplacementTime {
            get {
                return ResourceManager.GetString("Autopurge_InitConcReplacementTime", resourceCulture);
            }
        }
        
        internal static string Autopurge_PurgeLine1st {
            get {
                return ResourceManager.GetString("Autopurge_PurgeLine1st", resourceCulture);
            }
        }
        
        internal static string Autopurge_PurgeLine2nd {
            get {
                return ResourceManager.GetString("Autopurge_PurgeLine2nd", resourceCulture);
            }
        }
        
        internal static string Autopurge_PurgeLine3rd {
            get {
                return ResourceManager.GetString("Autopurge_PurgeLine3rd", resourceCulture);
            }
        }
        
        internal static string Autopurge_PurgeLine4th {
            get {
                return ResourceManager.GetString("Autopurge_PurgeLine4th", resourceCulture);
            }
        }
        
        internal static string Autopurge_PurgeTime1st {
            get {
                return ResourceManager.GetString("Autopurge_PurgeTime1st", resourceCulture);
            }
        }
        
        internal static string Autopurge_PurgeTime2nd {
            get {
                return ResourceManager.GetString("Autopurge_PurgeTime2nd", resourceCulture);
            }
        }
        
        internal static string Autopurge_PurgeTime3rd {
            get {
                return ResourceManager.GetString("Autopurge_PurgeTime3rd", resourceCulture);
            }
        }
        
        internal static string Autopurge_PurgeTime4th {
            get {
                return ResourceManager.GetString("Autopurge_PurgeTime4th", resourceCulture);
            }
        }
        
        internal static string CompressibilityA_MobilePhaseA {
            get {
                return ResourceManager.GetString("CompressibilityA_MobilePhaseA", resourceCulture);
            }
        }
        
        internal static string CompressibilityA_MobilePhaseB {
            get {
                return ResourceManager.GetString("CompressibilityA_MobilePhaseB", resourceCulture);
            }
        }
        
        internal static string CompressibilityA_MobilePhaseC {
            get {
                return ResourceManager.GetString("CompressibilityA_MobilePhaseC", resourceCulture);
            }
        }
        
        internal static string CompressibilityA_MobilePhaseD {
            get {
                return ResourceManager.GetString("CompressibilityA_MobilePhaseD", resourceCulture);
            }
        }
        
        internal static string CompressibilityB_MobilePhaseA {
            get {
                return ResourceManager.GetString("CompressibilityB_MobilePhaseA", resourceCulture);
            }
        }
        
        internal static string CompressibilityB_MobilePhaseB {
            get {
                return ResourceManager.GetString("CompressibilityB_MobilePhaseB", resourceCulture);
            }
        }
        
        internal static string CompressibilityB_MobilePhaseC {
            get {
                return ResourceManager.GetString("CompressibilityB_MobilePhaseC", resourceCulture);
            }
        }
        
        internal static string CompressibilityB_MobilePhaseD {
            get {
                return ResourceManager.GetString("CompressibilityB_MobilePhaseD", resourceCulture);
            }
        }
        
        internal static string CompressibilityC_MobilePhaseA {
            get {
                return ResourceManager.GetString("CompressibilityC_MobilePhaseA", resourceCulture);
            }
        }
        
        internal static string CompressibilityC_MobilePhaseB {
            get {
                return ResourceManager.GetString("CompressibilityC_MobilePhaseB", resourceCulture);
            }
        }
        
        internal static string CompressibilityC_MobilePhaseC {
            get {
                return ResourceManager.GetString("CompressibilityC_MobilePhaseC", resourceCulture);
            }
        }
        
        internal static string CompressibilityC_MobilePhaseD {
            get {
                return ResourceManager.GetString("CompressibilityC_MobilePhaseD", resourceCulture);
            }
        }
        
        internal static string CompressibilityOnOff {
            get {
                return ResourceManager.GetString("CompressibilityOnOff", resourceCulture);
            }
        }
        
        internal static string FirmwareVersion_A {
            get {
                return ResourceManager.GetString("FirmwareVersion_A", resourceCulture);
            }
        }
        
        internal static string FirmwareVersion_B {
            get {
                return ResourceManager.GetString("FirmwareVersion_B", resourceCulture);
            }
        }
        
        internal static string FirmwareVersion_C {
            get {
                return ResourceManager.GetString("FirmwareVersion_C", resourceCulture);
            }
        }
        
        internal static string Flow {
            get {
                return ResourceManager.GetString("Flow", resourceCulture);
            }
        }
        
        internal static string FlowChannelValveType_A {
            get {
                return ResourceManager.GetString("FlowChannelValveType_A", resourceCulture);
            }
        }
        
        internal static string FlowChannelValveType_B {
            get {
                return ResourceManager.GetString("FlowChannelValveType_B", resourceCulture);
            }
        }
        
        internal static string FlowChannelValveType_C {
            get {
                return ResourceManager.GetString("FlowChannelValveType_C", resourceCulture);
            }
        }
        
        internal static string FlowProgram_Stop {
            get {
                return ResourceManager.GetString("FlowProgram_Stop", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpA_AlarmLevel {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpA_AlarmLevel", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpA_CapacityA {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpA_CapacityA", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpA_CapacityB {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpA_CapacityB", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpA_CapacityC {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpA_CapacityC", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpA_CapacityD {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpA_CapacityD", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpA_LevelCheck {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpA_LevelCheck", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpA_RemainingA {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpA_RemainingA", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpA_RemainingB {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpA_RemainingB", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpA_RemainingC {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpA_RemainingC", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpA_RemainingD {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpA_RemainingD", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpA_ResetA {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpA_ResetA", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpA_ResetB {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpA_ResetB", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpA_ResetC {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpA_ResetC", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpA_ResetD {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpA_ResetD", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpA_SolventNameA {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpA_SolventNameA", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpA_SolventNameB {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpA_SolventNameB", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpA_SolventNameC {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpA_SolventNameC", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpA_SolventNameD {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpA_SolventNameD", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpA_UnderAlarmLevelA {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpA_UnderAlarmLevelA", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpA_UnderAlarmLevelB {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpA_UnderAlarmLevelB", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpA_UnderAlarmLevelC {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpA_UnderAlarmLevelC", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpA_UnderAlarmLevelD {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpA_UnderAlarmLevelD", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpB_AlarmLevel {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpB_AlarmLevel", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpB_CapacityA {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpB_CapacityA", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpB_CapacityB {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpB_CapacityB", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpB_CapacityC {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpB_CapacityC", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpB_CapacityD {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpB_CapacityD", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpB_LevelCheck {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpB_LevelCheck", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpB_RemainingA {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpB_RemainingA", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpB_RemainingB {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpB_RemainingB", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpB_RemainingC {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpB_RemainingC", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpB_RemainingD {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpB_RemainingD", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpB_ResetA {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpB_ResetA", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpB_ResetB {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpB_ResetB", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpB_ResetC {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpB_ResetC", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpB_ResetD {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpB_ResetD", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpB_SolventNameA {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpB_SolventNameA", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpB_SolventNameB {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpB_SolventNameB", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpB_SolventNameC {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpB_SolventNameC", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpB_SolventNameD {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpB_SolventNameD", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpB_UnderAlarmLevelA {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpB_UnderAlarmLevelA", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpB_UnderAlarmLevelB {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpB_UnderAlarmLevelB", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpB_UnderAlarmLevelC {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpB_UnderAlarmLevelC", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpB_UnderAlarmLevelD {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpB_UnderAlarmLevelD", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpC_AlarmLevel {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpC_AlarmLevel", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpC_CapacityA {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpC_CapacityA", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpC_CapacityB {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpC_CapacityB", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpC_CapacityC {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpC_CapacityC", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpC_CapacityD {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpC_CapacityD", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpC_LevelCheck {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpC_LevelCheck", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpC_RemainingA {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpC_RemainingA", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpC_RemainingB {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpC_RemainingB", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpC_RemainingC {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpC_RemainingC", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpC_RemainingD {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpC_RemainingD", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpC_ResetA {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpC_ResetA", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpC_ResetB {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpC_ResetB", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpC_ResetC {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpC_ResetC", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpC_ResetD {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpC_ResetD", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpC_SolventNameA {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpC_SolventNameA", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpC_SolventNameB {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpC_SolventNameB", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpC_SolventNameC {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpC_SolventNameC", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpC_SolventNameD {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpC_SolventNameD", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpC_UnderAlarmLevelA {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpC_UnderAlarmLevelA", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpC_UnderAlarmLevelB {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpC_UnderAlarmLevelB", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpC_UnderAlarmLevelC {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpC_UnderAlarmLevelC", resourceCulture);
            }
        }
        
        internal static string MobilePhaseSettings_PumpC_UnderAlarmLevelD {
            get {
                return ResourceManager.GetString("MobilePhaseSettings_PumpC_UnderAlarmLevelD", resourceCulture);
            }
        }
        
        internal static string ModelNo {
            get {
                return ResourceManager.GetString("ModelNo", resourceCulture);
            }
        }
        
        internal static string ModelNo_A {
            get {
                return ResourceManager.GetString("ModelNo_A", resourceCulture);
            }
        }
        
        internal static string ModelNo_B {
            get {
                return ResourceManager.GetString("ModelNo_B", resourceCulture);
            }
        }
        
        internal static string ModelNo_C {
            get {
                return ResourceManager.GetString("ModelNo_C", resourceCulture);
            }
        }
        
        internal static string ModelVariant {
            get {
                return ResourceManager.GetString("ModelVariant", resourceCulture);
            }
        }
        
        internal static string Motor {
            get {
                return ResourceManager.GetString("Motor", resourceCulture);
            }
        }
        
        internal static string Percent_Curve {
            get {
                return ResourceManager.GetString("Percent_Curve", resourceCulture);
            }
        }
        
        internal static string PlungerSeal_L_A {
            get {
                return ResourceManager.GetString("PlungerSeal_L_A", resourceCulture);
            }
        }
        
        internal static string PlungerSeal_L_A_OK {
            get {
                return ResourceManager.GetString("PlungerSeal_L_A_OK", resourceCulture);
            }
        }
        
        internal static string PlungerSeal_L_B {
            get {
                return ResourceManager.GetString("PlungerSeal_L_B", resourceCulture);
            }
        }
        
        internal static string PlungerSeal_L_B_OK {
            get {
                return ResourceManager.GetString("PlungerSeal_L_B_OK", resourceCulture);
            }
        }
        
        internal static string PlungerSeal_L_C {
            get {
                return ResourceManager.GetString("PlungerSeal_L_C", resourceCulture);
            }
        }
        
        internal static string PlungerSeal_L_C_OK {
            get {
                return ResourceManager.GetString("PlungerSeal_L_C_OK", resourceCulture);
            }
        }
        
        internal static string PlungerSeal_Limit_A {
            get {
                return ResourceManager.GetString("PlungerSeal_Limit_A", resourceCulture);
            }
        }
        
        internal static string PlungerSeal_Limit_B {
            get {
                return ResourceManager.GetString("PlungerSeal_Limit_B", resourceCulture);
            }
        }
        
        internal static string PlungerSeal_Limit_C {
            get {
                return ResourceManager.GetString("PlungerSeal_Limit_C", resourceCulture);
            }
        }
        
        internal static string PlungerSeal_R_A {
            get {
                return ResourceManager.GetString("PlungerSeal_R_A", resourceCulture);
            }
        }
        
        internal static string PlungerSeal_R_A_OK {
            get {
                return ResourceManager.GetString("PlungerSeal_R_A_OK", resourceCulture);
            }
        }
        
        internal static string PlungerSeal_R_B {
            get {
                return ResourceManager.GetString("PlungerSeal_R_B", resourceCulture);
            }
        }
        
        internal static string PlungerSeal_R_B_OK {
            get {
                return ResourceManager.GetString("PlungerSeal_R_B_OK", resourceCulture);
            }
        }
        
        internal static string PlungerSeal_R_C {
            get {
                return ResourceManager.GetString("PlungerSeal_R_C", resourceCulture);
            }
        }
        
        internal static string PlungerSeal_R_C_OK {
            get {
                return ResourceManager.GetString("PlungerSeal_R_C_OK", resourceCulture);
            }
        }
        
        internal static string Pressure_LowerLimit {
            get {
                return ResourceManager.GetString("Pressure_LowerLimit", resourceCulture);
            }
        }
        
        internal static string Pressure_UpperLimit {
            get {
                return ResourceManager.GetString("Pressure_UpperLimit", resourceCulture);
            }
        }
        
        internal static string Pressure_Value {
            get {
                return ResourceManager.GetString("Pressure_Value", resourceCulture);
            }
        }
        
        internal static string PumpA_MixingPercentA {
            get {
                return ResourceManager.GetString("PumpA_MixingPercentA", resourceCulture);
            }
        }
        
        internal static string PumpA_MixingPercentB {
            get {
                return ResourceManager.GetString("PumpA_MixingPercentB", resourceCulture);
            }
        }
        
        internal static string PumpA_MixingPercentC {
            get {
                return ResourceManager.GetString("PumpA_MixingPercentC", resourceCulture);
            }
        }
        
        internal static string PumpA_MixingPercentD {
            get {
                return ResourceManager.GetString("PumpA_MixingPercentD", resourceCulture);
            }
        }
        
        internal static string PumpB_MixingPercentA {
            get {
                return ResourceManager.GetString("PumpB_MixingPercentA", resourceCulture);
            }
        }
        
        internal static string PumpB_MixingPercentB {
            get {
                return ResourceManager.GetString("PumpB_MixingPercentB", resourceCulture);
            }
        }
        
        internal static string PumpB_MixingPercentC {
            get {
                return ResourceManager.GetString("PumpB_MixingPercentC", resourceCulture);
            }
        }
        
        internal static string PumpB_MixingPercentD {
            get {
                return ResourceManager.GetString("PumpB_MixingPercentD", resourceCulture);
            }
        }
        
        internal static string PumpC_MixingPercentA {
            get {
                return ResourceManager.GetString("PumpC_MixingPercentA", resourceCulture);
            }
        }
        
        internal static string PumpC_MixingPercentB {
            get {
                return ResourceManager.GetString("PumpC_MixingPercentB", resourceCulture);
            }
        }
        
        internal static string PumpC_MixingPercentC {
            get {
                return ResourceManager.GetString("PumpC_MixingPercentC", resourceCulture);
            }
        }
        
        internal static string PumpC_MixingPercentD {
            get {
                return ResourceManager.GetString("PumpC_MixingPercentD", resourceCulture);
            }
        }
        
        internal static string PumpD_MixingPercentA {
            get {
                return ResourceManager.GetString("PumpD_MixingPercentA", resourceCulture);
            }
        }
        
        internal static string PumpD_MixingPercentB {
            get {
                return ResourceManager.GetString("PumpD_MixingPercentB", resourceCulture);
            }
        }
        
        internal static string PumpD_MixingPercentC {
            get {
                return ResourceManager.GetString("PumpD_MixingPercentC", resourceCulture);
            }
        }
        
        internal static string PumpD_MixingPercentD {
            get {
                return ResourceManager.GetString("PumpD_MixingPercentD", resourceCulture);
            }
        }
        
        internal static string SerialNo_A {
            get {
                return ResourceManager.GetString("SerialNo_A", resourceCulture);
            }
        }
        
        internal static string SerialNo_B {
            get {
                return ResourceManager.GetString("SerialNo_B", resourceCulture);
            }
        }
        
        internal static string SerialNo_C {
            get {
                return ResourceManager.GetString("SerialNo_C", resourceCulture);
            }
        }
        
        internal static string SolenoidValveA_Mode {
            get {
                return ResourceManager.GetString("SolenoidValveA_Mode", resourceCulture);
            }
        }
        
        internal static string SolenoidValveA_ModelNo {
            get {
                return ResourceManager.GetString("SolenoidValveA_ModelNo", resourceCulture);
            }
        }
        
        internal static string SolenoidValveA_SerialNumber {
            get {
                return ResourceManager.GetString("SolenoidValveA_SerialNumber", resourceCulture);
            }
        }
        
        internal static string SolenoidValveA_UnitID {
            get {
                return ResourceManager.GetString("SolenoidValveA_UnitID", resourceCulture);
            }
        }
        
        internal static string SolenoidValveB_Mode {
            get {
                return ResourceManager.GetString("SolenoidValveB_Mode", resourceCulture);
            }
        }
        
        internal static string SolenoidValveB_ModelNo {
            get {
                return ResourceManager.GetString("SolenoidValveB_ModelNo", resourceCulture);
            }
        }
        
        internal static string SolenoidValveB_SerialNumber {
            get {
                return ResourceManager.GetString("SolenoidValveB_SerialNumber", resourceCulture);
            }
        }
        
        internal static string SolenoidValveB_UnitID {
            get {
                return ResourceManager.GetString("SolenoidValveB_UnitID", resourceCulture);
            }
        }
        
        internal static string SolenoidValveC_Mode {
            get {
                return ResourceManager.GetString("SolenoidValveC_Mode", resourceCulture);
            }
        }
        
        internal static string SolenoidValveC_ModelNo {
            get {
                return ResourceManager.GetString("SolenoidValveC_ModelNo", resourceCulture);
            }
        }
        
        internal static string SolenoidValveC_SerialNumber {
            get {
                return ResourceManager.GetString("SolenoidValveC_SerialNumber", resourceCulture);
            }
        }
        
        internal static string SolenoidValveC_UnitID {
            get {
                return ResourceManager.GetString("SolenoidValveC_UnitID", resourceCulture);
            }
        }
        
        internal static string SolventA {
            get {
                return ResourceManager.GetString("SolventA", resourceCulture);
            }
        }
        
        internal static string SolventB {
            get {
                return ResourceManager.GetString("SolventB", resourceCulture);
            }
        }
        
        internal static string SolventC {
            get {
                return ResourceManager.GetString("SolventC", resourceCulture);
            }
        }
        
        internal static string UnitID_A {
            get {
                return ResourceManager.GetString("UnitID_A", resourceCulture);
            }
        }
        
        internal static string UnitID_B {
            get {
                return ResourceManager.GetString("UnitID_B", resourceCulture);
            }
        }
        
        internal static string UnitID_C {
            get {
                return ResourceManager.GetString("UnitID_C", resourceCulture);
            }
        }
        
        internal static string ValveInstalled_A {
            get {
                return ResourceManager.GetString("ValveInstalled_A", resourceCulture);
            }
        }
        
        internal static string ValveInstalled_B {
            get {
                return ResourceManager.GetString("ValveInstalled_B", resourceCulture);
            }
        }
        
        internal static string ValveInstalled_C {
            get {
                return ResourceManager.GetString("ValveInstalled_C", resourceCulture);
            }
        }
    }
}

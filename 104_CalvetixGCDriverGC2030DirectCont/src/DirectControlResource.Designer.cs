namespace Calvetix.GCDriver.GC2030DirectControl {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    ///   コマンドの表示名・リレー名はコマンドIDでも引かれます (GCZCommandNameProvider, GCZCommandProvider)。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DirectControlResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal DirectControlResource() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.GCDriver.GC2030DirectControl.DirectControlResource", typeof(DirectControlResource).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string AdjustFTD_Det {
            get {
                return ResourceManager.GetString("AdjustFTD_Det", resourceCulture);
            }
        }
        
        internal static string AirOnOff_Det {
            get {
                return ResourceManager.GetString("AirOnOff_Det", resourceCulture);
            }
        }
        
        internal static string CarrierGasOnOff_Inj {
            get {
                return ResourceManager.GetString("CarrierGasOnOff_Inj", resourceCulture);
            }
        }
        
        internal static string DeviceList {
            get {
                return ResourceManager.GetString("DeviceList", resourceCulture);
            }
        }
        
        internal static string DeviceSerialNo {
            get {
                return ResourceManager.GetString("DeviceSerialNo", resourceCulture);
            }
        }
        
        internal static string DischargeGasFlowOnOff_Det {
            get {
                return ResourceManager.GetString("DischargeGasFlowOnOff_Det", resourceCulture);
            }
        }
        
        internal static string ECDGasFlowOnOff_Det {
            get {
                return ResourceManager.GetString("ECDGasFlowOnOff_Det", resourceCulture);
            }
        }
        
        internal static string FlameOnOff_Det {
            get {
                return ResourceManager.GetString("FlameOnOff_Det", resourceCulture);
            }
        }
        
        internal static string FlowOnOff_AddFlow {
            get {
                return ResourceManager.GetString("FlowOnOff_AddFlow", resourceCulture);
            }
        }
        
        internal static string FreeZeroPointAdjustment_Det {
            get {
                return ResourceManager.GetString("FreeZeroPointAdjustment_Det", resourceCulture);
            }
        }
        
        internal static string H2OnOff_Det {
            get {
                return ResourceManager.GetString("H2OnOff_Det", resourceCulture);
            }
        }
        
        internal static string MakeupGasOnOff_Det {
            get {
                return ResourceManager.GetString("MakeupGasOnOff_Det", resourceCulture);
            }
        }
        
        internal static string PlasmaOnOff_Det {
            get {
                return ResourceManager.GetString("PlasmaOnOff_Det", resourceCulture);
            }
        }
        
        internal static string PowerControlOnOff_Det {
            get {
                return ResourceManager.GetString("PowerControlOnOff_Det", resourceCulture);
            }
        }
        
        internal static string PressureOfOff_AddFlow {
            get {
                return ResourceManager.GetString("PressureOfOff_AddFlow", resourceCulture);
            }
        }
        
        internal static string PressureOnOffBackflush_AFT {
            get {
                return ResourceManager.GetString("PressureOnOffBackflush_AFT", resourceCulture);
            }
        }
        
        internal static string PressureOnOffSplitting_AFT {
            get {
                return ResourceManager.GetString("PressureOnOffSplitting_AFT", resourceCulture);
            }
        }
        
        internal static string PressureOnOffSwitching_AFT {
            get {
                return ResourceManager.GetString("PressureOnOffSwitching_AFT", resourceCulture);
            }
        }
        
        internal static string ReferenceGasFlowOnOff_Det {
            get {
                return ResourceManager.GetString("ReferenceGasFlowOnOff_Det", resourceCulture);
            }
        }
        
        internal static string ResetConsumables_AOCSyringe {
            get {
                return ResourceManager.GetString("ResetConsumables_AOCSyringe", resourceCulture);
            }
        }
        
        internal static string ResetConsumables_InjCRG {
            get {
                return ResourceManager.GetString("ResetConsumables_InjCRG", resourceCulture);
            }
        }
        
        internal static string ResetConsumables_InjInsert {
            get {
                return ResourceManager.GetString("ResetConsumables_InjInsert", resourceCulture);
            }
        }
        
        internal static string ResetConsumables_InjSeptum {
            get {
                return ResourceManager.GetString("ResetConsumables_InjSeptum", resourceCulture);
            }
        }
        
        internal static string ResetConsumables_OvenCRG {
            get {
                return ResourceManager.GetString("ResetConsumables_OvenCRG", resourceCulture);
            }
        }
        
        internal static string SetAirFlow_Det {
            get {
                return ResourceManager.GetString("SetAirFlow_Det", resourceCulture);
            }
        }
        
        internal static string SetDischargeGasFlow_Det {
            get {
                return ResourceManager.GetString("SetDischargeGasFlow_Det", resourceCulture);
            }
        }
        
        internal static string SetECDGasFlow_Det {
            get {
                return ResourceManager.GetString("SetECDGasFlow_Det", resourceCulture);
            }
        }
        
        internal static string SetFlow_AddFlow {
            get {
                return ResourceManager.GetString("SetFlow_AddFlow", resourceCulture);
            }
        }
        
        internal static string SetH2Flow_Det {
            get {
                return ResourceManager.GetString("SetH2Flow_Det", resourceCulture);
            }
        }
        
        internal static string SetMakeupGasFlow_Det {
            get {
                return ResourceManager.GetString("SetMakeupGasFlow_Det", resourceCulture);
            }
        }
        
        internal static string SetPressureBackflush_AFT {
            get {
                return ResourceManager.GetString("SetPressureBackflush_AFT", resourceCulture);
            }
        }
        
        internal static string SetPressureSplitting_AFT {
            get {
                return ResourceManager.GetString("SetPressureSplitting_AFT", resourceCulture);
            }
        }
        
        internal static string SetPressureSwitching_AFT {
            get {
                return ResourceManager.GetString("SetPressureSwitching_AFT", resourceCulture);
            }
        }
        
        internal static string SetPressure_AddFlow {
            get {
                return ResourceManager.GetString("SetPressure_AddFlow", resourceCulture);
            }
        }
        
        internal static string SetReferenceGasFlow_Det {
            get {
                return ResourceManager.GetString("SetReferenceGasFlow_Det", resourceCulture);
            }
        }
        
        internal static string SetTemp_AddHeater {
            get {
                return ResourceManager.GetString("SetTemp_AddHeater", resourceCulture);
            }
        }
        
        internal static string SetTemp_Det {
            get {
                return ResourceManager.GetString("SetTemp_Det", resourceCulture);
            }
        }
        
        internal static string SetTemp_Inj {
            get {
                return ResourceManager.GetString("SetTemp_Inj", resourceCulture);
            }
        }
        
        internal static string SetTemp_Oven {
            get {
                return ResourceManager.GetString("SetTemp_Oven", resourceCulture);
            }
        }
        
        internal static string StartSystemCheckMessage {
            get {
                return ResourceManager.GetString("StartSystemCheckMessage", resourceCulture);
            }
        }
        
        internal static string StopSystemCheckMessage {
            get {
                return ResourceManager.GetString("StopSystemCheckMessage", resourceCulture);
            }
        }
        
        internal static string SystemCheckDAFC_SUB_Format {
            get {
                return ResourceManager.GetString("SystemCheckDAFC_SUB_Format", resourceCulture);
            }
        }
        
        internal static string SystemCheckPerformArg {
            get {
                return ResourceManager.GetString("SystemCheckPerformArg", resourceCulture);
            }
        }
        
        internal static string SystemCheckPerformArg_CPU {
            get {
                return ResourceManager.GetString("SystemCheckPerformArg_CPU", resourceCulture);
            }
        }
        
        internal static string SystemCheckPerformArg_Consumables {
            get {
                return ResourceManager.GetString("SystemCheckPerformArg_Consumables", resourceCulture);
            }
        }
        
        internal static string SystemCheckPerformArg_ConsumablesCRG {
            get {
                return ResourceManager.GetString("SystemCheckPerformArg_ConsumablesCRG", resourceCulture);
            }
        }
        
        internal static string SystemCheckPerformArg_ConsumablesFan {
            get {
                return ResourceManager.GetString("SystemCheckPerformArg_ConsumablesFan", resourceCulture);
            }
        }
        
        internal static string SystemCheckPerformArg_ConsumablesInsert {
            get {
                return ResourceManager.GetString("SystemCheckPerformArg_ConsumablesInsert", resourceCulture);
            }
        }
        
        internal static string SystemCheckPerformArg_ConsumablesLCD {
            get {
                return ResourceManager.GetString("SystemCheckPerformArg_ConsumablesLCD", resourceCulture);
            }
        }
        
        internal static string SystemCheckPerformArg_ConsumablesSeptum {
            get {
                return ResourceManager.GetString("SystemCheckPerformArg_ConsumablesSeptum", resourceCulture);
            }
        }
        
        internal static string SystemCheckPerformArg_ConsumablesSyringe {
            get {
                return ResourceManager.GetString("SystemCheckPerformArg_ConsumablesSyringe", resourceCulture);
            }
        }
        
        internal static string SystemCheckPerformArg_DC {
            get {
                return ResourceManager.GetString("SystemCheckPerformArg_DC", resourceCulture);
            }
        }
        
        internal static string SystemCheckPerformArg_DetAD {
            get {
                return ResourceManager.GetString("SystemCheckPerformArg_DetAD", resourceCulture);
            }
        }
        
        internal static string SystemCheckPerformArg_DetHighVoltage {
            get {
                return ResourceManager.GetString("SystemCheckPerformArg_DetHighVoltage", resourceCulture);
            }
        }
        
        internal static string SystemCheckPerformArg_DetIgnite {
            get {
                return ResourceManager.GetString("SystemCheckPerformArg_DetIgnite", resourceCulture);
            }
        }
        
        internal static string SystemCheckPerformArg_DetROM {
            get {
                return ResourceManager.GetString("SystemCheckPerformArg_DetROM", resourceCulture);
            }
        }
        
        internal static string SystemCheckPerformArg_ECDCell {
            get {
                return ResourceManager.GetString("SystemCheckPerformArg_ECDCell", resourceCulture);
            }
        }
        
        internal static string SystemCheckPerformArg_Environment {
            get {
                return ResourceManager.GetString("SystemCheckPerformArg_Environment", resourceCulture);
            }
        }
        
        internal static string SystemCheckPerformArg_FlowAD {
            get {
                return ResourceManager.GetString("SystemCheckPerformArg_FlowAD", resourceCulture);
            }
        }
        
        internal static string SystemCheckPerformArg_FlowControl {
            get {
                return ResourceManager.GetString("SystemCheckPerformArg_FlowControl", resourceCulture);
            }
        }
        
        internal static string SystemCheckPerformArg_FlowROM {
            get {
                return ResourceManager.GetString("SystemCheckPerformArg_FlowROM", resourceCulture);
            }
        }
        
        internal static string SystemCheckPerformArg_GC {
            get {
                return ResourceManager.GetString("SystemCheckPerformArg_GC", resourceCulture);
            }
        }
        
        internal static string SystemCheckPerformArg_HeatSensor {
            get {
                return ResourceManager.GetString("SystemCheckPerformArg_HeatSensor", resourceCulture);
            }
        }
        
        internal static string SystemCheckPerformArg_PrimePressure {
            get {
                return ResourceManager.GetString("SystemCheckPerformArg_PrimePressure", resourceCulture);
            }
        }
        
        internal static string SystemCheck_SystemInfo_AOC20dM {
            get {
                return ResourceManager.GetString("SystemCheck_SystemInfo_AOC20dM", resourceCulture);
            }
        }
        
        internal static string SystemCheck_SystemInfo_AOC20dS {
            get {
                return ResourceManager.GetString("SystemCheck_SystemInfo_AOC20dS", resourceCulture);
            }
        }
        
        internal static string System_Connect {
            get {
                return ResourceManager.GetString("System_Connect", resourceCulture);
            }
        }
        
        internal static string System_Disconnect {
            get {
                return ResourceManager.GetString("System_Disconnect", resourceCulture);
            }
        }
        
        internal static string System_GetDeviceList {
            get {
                return ResourceManager.GetString("System_GetDeviceList", resourceCulture);
            }
        }
        
        internal static string System_Off {
            get {
                return ResourceManager.GetString("System_Off", resourceCulture);
            }
        }
        
        internal static string System_On {
            get {
                return ResourceManager.GetString("System_On", resourceCulture);
            }
        }
        
        internal static string System_PowerOff {
            get {
                return ResourceManager.GetString("System_PowerOff", resourceCulture);
            }
        }
        
        internal static string System_PowerOn {
            get {
                return ResourceManager.GetString("System_PowerOn", resourceCulture);
            }
        }
        
        internal static string System_SetSystemCheckReady {
            get {
                return ResourceManager.GetString("System_SetSystemCheckReady", resourceCulture);
            }
        }
        
        internal static string System_SystemCheckMergeReport {
            get {
                return ResourceManager.GetString("System_SystemCheckMergeReport", resourceCulture);
            }
        }
        
        internal static string System_SystemCheckPerform {
            get {
                return ResourceManager.GetString("System_SystemCheckPerform", resourceCulture);
            }
        }
        
        internal static string System_SystemCheckPerformSilent {
            get {
                return ResourceManager.GetString("System_SystemCheckPerformSilent", resourceCulture);
            }
        }
        
        internal static string System_SystemCheckRequestResult {
            get {
                return ResourceManager.GetString("System_SystemCheckRequestResult", resourceCulture);
            }
        }
        
        internal static string System_SystemCheckStop {
            get {
                return ResourceManager.GetString("System_SystemCheckStop", resourceCulture);
            }
        }
        
        internal static string TempOnOff_AddHeater {
            get {
                return ResourceManager.GetString("TempOnOff_AddHeater", resourceCulture);
            }
        }
        
        internal static string UnitOnOff_Det {
            get {
                return ResourceManager.GetString("UnitOnOff_Det", resourceCulture);
            }
        }
        
        internal static string ZeroPointAdjustment_Det {
            get {
                return ResourceManager.GetString("ZeroPointAdjustment_Det", resourceCulture);
            }
        }
    }
}

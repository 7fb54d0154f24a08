namespace Calvetix.SystemCheck.GCResources {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class GCResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal GCResource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.SystemCheck.GCResources.GCResource", typeof(GCResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AnalysisCount {
            get {
                return ResourceManager.GetString("AnalysisCount", resourceCulture);
            }
        }
        
        internal static string Aoc {
            get {
                return ResourceManager.GetString("Aoc", resourceCulture);
            }
        }
        
        internal static string AOCSyringe {
            get {
                return ResourceManager.GetString("AOCSyringe", resourceCulture);
            }
        }
        
        internal static string AOCSyringe_e {
            get {
                return ResourceManager.GetString("AOCSyringe_e", resourceCulture);
            }
        }
        
        internal static string Apc {
            get {
                return ResourceManager.GetString("Apc", resourceCulture);
            }
        }
        
        internal static string Consumables {
            get {
                return ResourceManager.GetString("Consumables", resourceCulture);
            }
        }
        
        internal static string CPU {
            get {
                return ResourceManager.GetString("CPU", resourceCulture);
            }
        }
        
        internal static string CPU_e {
            get {
                return ResourceManager.GetString("CPU_e", resourceCulture);
            }
        }
        
        internal static string CRG {
            get {
                return ResourceManager.GetString("CRG", resourceCulture);
            }
        }
        
        internal static string CRG_e {
            get {
                return ResourceManager.GetString("CRG_e", resourceCulture);
            }
        }
        
        internal static string DateChecked {
            get {
                return ResourceManager.GetString("DateChecked", resourceCulture);
            }
        }
        
        internal static string DC {
            get {
                return ResourceManager.GetString("DC", resourceCulture);
            }
        }
        
        internal static string DC_e {
            get {
                return ResourceManager.GetString("DC_e", resourceCulture);
            }
        }
        
        internal static string Det {
            get {
                return ResourceManager.GetString("Det", resourceCulture);
            }
        }
        
        internal static string DetAD {
            get {
                return ResourceManager.GetString("DetAD", resourceCulture);
            }
        }
        
        internal static string DetAD_e {
            get {
                return ResourceManager.GetString("DetAD_e", resourceCulture);
            }
        }
        
        internal static string DetADReferenceVoltage {
            get {
                return ResourceManager.GetString("DetADReferenceVoltage", resourceCulture);
            }
        }
        
        internal static string DetADReferenceVoltage_e {
            get {
                return ResourceManager.GetString("DetADReferenceVoltage_e", resourceCulture);
            }
        }
        
        internal static string DetHighVoltage {
            get {
                return ResourceManager.GetString("DetHighVoltage", resourceCulture);
            }
        }
        
        internal static string DetHighVoltage_e {
            get {
                return ResourceManager.GetString("DetHighVoltage_e", resourceCulture);
            }
        }
        
        internal static string DetIgniteAction {
            get {
                return ResourceManager.GetString("DetIgniteAction", resourceCulture);
            }
        }
        
        internal static string DetIgniteAction_e {
            get {
                return ResourceManager.GetString("DetIgniteAction_e", resourceCulture);
            }
        }
        
        internal static string DetIgniteActionR {
            get {
                return ResourceManager.GetString("DetIgniteActionR", resourceCulture);
            }
        }
        
        internal static string DetIgniteActionR_e {
            get {
                return ResourceManager.GetString("DetIgniteActionR_e", resourceCulture);
            }
        }
        
        internal static string DetIgnitePulse {
            get {
                return ResourceManager.GetString("DetIgnitePulse", resourceCulture);
            }
        }
        
        internal static string DetIgnitePulse_e {
            get {
                return ResourceManager.GetString("DetIgnitePulse_e", resourceCulture);
            }
        }
        
        internal static string DetROM {
            get {
                return ResourceManager.GetString("DetROM", resourceCulture);
            }
        }
        
        internal static string DetROM_e {
            get {
                return ResourceManager.GetString("DetROM_e", resourceCulture);
            }
        }
        
        internal static string DriverPackageName {
            get {
                return ResourceManager.GetString("DriverPackageName", resourceCulture);
            }
        }
        
        internal static string DriverVersion {
            get {
                return ResourceManager.GetString("DriverVersion", resourceCulture);
            }
        }
        
        internal static string ECDCell {
            get {
                return ResourceManager.GetString("ECDCell", resourceCulture);
            }
        }
        
        internal static string ECDCell_e {
            get {
                return ResourceManager.GetString("ECDCell_e", resourceCulture);
            }
        }
        
        internal static string Environment {
            get {
                return ResourceManager.GetString("Environment", resourceCulture);
            }
        }
        
        internal static string Environment_AtomosphericPressure {
            get {
                return ResourceManager.GetString("Environment_AtomosphericPressure", resourceCulture);
            }
        }
        
        internal static string Environment_RoomTemperature {
            get {
                return ResourceManager.GetString("Environment_RoomTemperature", resourceCulture);
            }
        }
        
        internal static string Failed {
            get {
                return ResourceManager.GetString("Failed", resourceCulture);
            }
        }
        
        internal static string FlowAD {
            get {
                return ResourceManager.GetString("FlowAD", resourceCulture);
            }
        }
        
        internal static string FlowADonAMC_e {
            get {
                return ResourceManager.GetString("FlowADonAMC_e", resourceCulture);
            }
        }
        
        internal static string FlowADonAMCLR_None {
            get {
                return ResourceManager.GetString("FlowADonAMCLR_None", resourceCulture);
            }
        }
        
        internal static string FlowADonAPC_e {
            get {
                return ResourceManager.GetString("FlowADonAPC_e", resourceCulture);
            }
        }
        
        internal static string FlowADonDet_e {
            get {
                return ResourceManager.GetString("FlowADonDet_e", resourceCulture);
            }
        }
        
        internal static string FlowADonDetR_e {
            get {
                return ResourceManager.GetString("FlowADonDetR_e", resourceCulture);
            }
        }
        
        internal static string FlowADonInj_e {
            get {
                return ResourceManager.GetString("FlowADonInj_e", resourceCulture);
            }
        }
        
        internal static string FlowControl {
            get {
                return ResourceManager.GetString("FlowControl", resourceCulture);
            }
        }
        
        internal static string FlowControlOfAir_e {
            get {
                return ResourceManager.GetString("FlowControlOfAir_e", resourceCulture);
            }
        }
        
        internal static string FlowControlOfAirR_e {
            get {
                return ResourceManager.GetString("FlowControlOfAirR_e", resourceCulture);
            }
        }
        
        internal static string FlowControlOfAMC_e {
            get {
                return ResourceManager.GetString("FlowControlOfAMC_e", resourceCulture);
            }
        }
        
        internal static string FlowControlOfAMCLR_e {
            get {
                return ResourceManager.GetString("FlowControlOfAMCLR_e", resourceCulture);
            }
        }
        
        internal static string FlowControlOfAPC_e {
            get {
                return ResourceManager.GetString("FlowControlOfAPC_e", resourceCulture);
            }
        }
        
        internal static string FlowControlOfBID_e {
            get {
                return ResourceManager.GetString("FlowControlOfBID_e", resourceCulture);
            }
        }
        
        internal static string FlowControlOfCarrier_e {
            get {
                return ResourceManager.GetString("FlowControlOfCarrier_e", resourceCulture);
            }
        }
        
        internal static string FlowControlOfECDGas_e {
            get {
                return ResourceManager.GetString("FlowControlOfECDGas_e", resourceCulture);
            }
        }
        
        internal static string FlowControlOfH2_e {
            get {
                return ResourceManager.GetString("FlowControlOfH2_e", resourceCulture);
            }
        }
        
        internal static string FlowControlOfH2R_e {
            get {
                return ResourceManager.GetString("FlowControlOfH2R_e", resourceCulture);
            }
        }
        
        internal static string FlowControlOfMakeup_e {
            get {
                return ResourceManager.GetString("FlowControlOfMakeup_e", resourceCulture);
            }
        }
        
        internal static string FlowControlOfMakeupR_e {
            get {
                return ResourceManager.GetString("FlowControlOfMakeupR_e", resourceCulture);
            }
        }
        
        internal static string FlowControlOfPurge_e {
            get {
                return ResourceManager.GetString("FlowControlOfPurge_e", resourceCulture);
            }
        }
        
        internal static string FlowROM {
            get {
                return ResourceManager.GetString("FlowROM", resourceCulture);
            }
        }
        
        internal static string FlowROMonAMC_e {
            get {
                return ResourceManager.GetString("FlowROMonAMC_e", resourceCulture);
            }
        }
        
        internal static string FlowROMonAMCLR_None {
            get {
                return ResourceManager.GetString("FlowROMonAMCLR_None", resourceCulture);
            }
        }
        
        internal static string FlowROMonAPC_e {
            get {
                return ResourceManager.GetString("FlowROMonAPC_e", resourceCulture);
            }
        }
        
        internal static string FlowROMonDet_e {
            get {
                return ResourceManager.GetString("FlowROMonDet_e", resourceCulture);
            }
        }
        
        internal static string FlowROMonDetR_e {
            get {
                return ResourceManager.GetString("FlowROMonDetR_e", resourceCulture);
            }
        }
        
        internal static string FlowROMonInj_e {
            get {
                return ResourceManager.GetString("FlowROMonInj_e", resourceCulture);
            }
        }
        
        internal static string GCSystem {
            get {
                return ResourceManager.GetString("GCSystem", resourceCulture);
            }
        }
        
        internal static string Heater {
            get {
                return ResourceManager.GetString("Heater", resourceCulture);
            }
        }
        
        internal static string HeatSensor {
            get {
                return ResourceManager.GetString("HeatSensor", resourceCulture);
            }
        }
        
        internal static string HeatSensor_e {
            get {
                return ResourceManager.GetString("HeatSensor_e", resourceCulture);
            }
        }
        
        internal static string HeatSensorUsedTime {
            get {
                return ResourceManager.GetString("HeatSensorUsedTime", resourceCulture);
            }
        }
        
        internal static string HeatSensorUsedTime_e {
            get {
                return ResourceManager.GetString("HeatSensorUsedTime_e", resourceCulture);
            }
        }
        
        internal static string HS10SystemCheck {
            get {
                return ResourceManager.GetString("HS10SystemCheck", resourceCulture);
            }
        }
        
        internal static string HS10SystemCheckResults {
            get {
                return ResourceManager.GetString("HS10SystemCheckResults", resourceCulture);
            }
        }
        
        internal static string HS20SystemCheck {
            get {
                return ResourceManager.GetString("HS20SystemCheck", resourceCulture);
            }
        }
        
        internal static string HS20SystemCheckResults {
            get {
                return ResourceManager.GetString("HS20SystemCheckResults", resourceCulture);
            }
        }
        
        internal static string HSS {
            get {
                return ResourceManager.GetString("HSS", resourceCulture);
            }
        }
        
        internal static string Inj {
            get {
                return ResourceManager.GetString("Inj", resourceCulture);
            }
        }
        
        internal static string Insert {
            get {
                return ResourceManager.GetString("Insert", resourceCulture);
            }
        }
        
        internal static string Insert_e {
            get {
                return ResourceManager.GetString("Insert_e", resourceCulture);
            }
        }
        
        internal static string InsertR {
            get {
                return ResourceManager.GetString("InsertR", resourceCulture);
            }
        }
        
        internal static string InsertR_e {
            get {
                return ResourceManager.GetString("InsertR_e", resourceCulture);
            }
        }
        
        internal static string LCDAndFan {
            get {
                return ResourceManager.GetString("LCDAndFan", resourceCulture);
            }
        }
        
        internal static string LCDAndFan_e {
            get {
                return ResourceManager.GetString("LCDAndFan_e", resourceCulture);
            }
        }
        
        internal static string LoopCount {
            get {
                return ResourceManager.GetString("LoopCount", resourceCulture);
            }
        }
        
        internal static string Model {
            get {
                return ResourceManager.GetString("Model", resourceCulture);
            }
        }
        
        internal static string ModuleList {
            get {
                return ResourceManager.GetString("ModuleList", resourceCulture);
            }
        }
        
        internal static string NeedleCheck {
            get {
                return ResourceManager.GetString("NeedleCheck", resourceCulture);
            }
        }
        
        internal static string NeedleCount {
            get {
                return ResourceManager.GetString("NeedleCount", resourceCulture);
            }
        }
        
        internal static string NodeName {
            get {
                return ResourceManager.GetString("NodeName", resourceCulture);
            }
        }
        
        internal static string Operator {
            get {
                return ResourceManager.GetString("Operator", resourceCulture);
            }
        }
        
        internal static string OverallResult {
            get {
                return ResourceManager.GetString("OverallResult", resourceCulture);
            }
        }
        
        internal static string OverHeat {
            get {
                return ResourceManager.GetString("OverHeat", resourceCulture);
            }
        }
        
        internal static string OverHeat_e {
            get {
                return ResourceManager.GetString("OverHeat_e", resourceCulture);
            }
        }
        
        internal static string Passed {
            get {
                return ResourceManager.GetString("Passed", resourceCulture);
            }
        }
        
        internal static string PrimePressure {
            get {
                return ResourceManager.GetString("PrimePressure", resourceCulture);
            }
        }
        
        internal static string PrimePressure_e {
            get {
                return ResourceManager.GetString("PrimePressure_e", resourceCulture);
            }
        }
        
        internal static string ROMVersion {
            get {
                return ResourceManager.GetString("ROMVersion", resourceCulture);
            }
        }
        
        internal static string RowCurrent {
            get {
                return ResourceManager.GetString("RowCurrent", resourceCulture);
            }
        }
        
        internal static string RowRate {
            get {
                return ResourceManager.GetString("RowRate", resourceCulture);
            }
        }
        
        internal static string RowResult {
            get {
                return ResourceManager.GetString("RowResult", resourceCulture);
            }
        }
        
        internal static string RowThreshold {
            get {
                return ResourceManager.GetString("RowThreshold", resourceCulture);
            }
        }
        
        internal static string Septum {
            get {
                return ResourceManager.GetString("Septum", resourceCulture);
            }
        }
        
        internal static string Septum_e {
            get {
                return ResourceManager.GetString("Septum_e", resourceCulture);
            }
        }
        
        internal static string SeptumR {
            get {
                return ResourceManager.GetString("SeptumR", resourceCulture);
            }
        }
        
        internal static string SeptumR_e {
            get {
                return ResourceManager.GetString("SeptumR_e", resourceCulture);
            }
        }
        
        internal static string SerialNo {
            get {
                return ResourceManager.GetString("SerialNo", resourceCulture);
            }
        }
        
        internal static string CalvetixGC_SystemCheckReport {
            get {
                return ResourceManager.GetString("CalvetixGC_SystemCheckReport", resourceCulture);
            }
        }
        
        internal static string SV1Count {
            get {
                return ResourceManager.GetString("SV1Count", resourceCulture);
            }
        }
        
        internal static string SV2Count {
            get {
                return ResourceManager.GetString("SV2Count", resourceCulture);
            }
        }
        
        internal static string SV3Count {
            get {
                return ResourceManager.GetString("SV3Count", resourceCulture);
            }
        }
        
        internal static string SwitchingValveCount {
            get {
                return ResourceManager.GetString("SwitchingValveCount", resourceCulture);
            }
        }
        
        internal static string System {
            get {
                return ResourceManager.GetString("System", resourceCulture);
            }
        }
        
        internal static string SystemName {
            get {
                return ResourceManager.GetString("SystemName", resourceCulture);
            }
        }
        
        internal static string TrapCount {
            get {
                return ResourceManager.GetString("TrapCount", resourceCulture);
            }
        }
        
        internal static string Unit_Bar {
            get {
                return ResourceManager.GetString("Unit_Bar", resourceCulture);
            }
        }
        
        internal static string Unit_Kpa {
            get {
                return ResourceManager.GetString("Unit_Kpa", resourceCulture);
            }
        }
        
        internal static string Unit_Psi {
            get {
                return ResourceManager.GetString("Unit_Psi", resourceCulture);
            }
        }
        
        internal static string V1Count {
            get {
                return ResourceManager.GetString("V1Count", resourceCulture);
            }
        }
        
        internal static string V2Count {
            get {
                return ResourceManager.GetString("V2Count", resourceCulture);
            }
        }
    }
}

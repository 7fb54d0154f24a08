namespace Calvetix.GCDriver.GC2030Config {
    /// <summary>
    /// Display names and formats of the GC2030 configuration entries (ConfigResource.resx).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ConfigResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ConfigResource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.GCDriver.GC2030Config.ConfigResource", typeof(ConfigResource).Assembly);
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

        internal static string AFTModules {
            get {
                return ResourceManager.GetString("AFTModules", resourceCulture);
            }
        }

        internal static string AFTNo {
            get {
                return ResourceManager.GetString("AFTNo", resourceCulture);
            }
        }

        internal static string AFT_FORMAT {
            get {
                return ResourceManager.GetString("AFT_FORMAT", resourceCulture);
            }
        }

        internal static string AOC20dM {
            get {
                return ResourceManager.GetString("AOC20dM", resourceCulture);
            }
        }

        internal static string AOC20dS {
            get {
                return ResourceManager.GetString("AOC20dS", resourceCulture);
            }
        }

        internal static string AOC20i {
            get {
                return ResourceManager.GetString("AOC20i", resourceCulture);
            }
        }

        internal static string AOC20is {
            get {
                return ResourceManager.GetString("AOC20is", resourceCulture);
            }
        }

        internal static string APCModules {
            get {
                return ResourceManager.GetString("APCModules", resourceCulture);
            }
        }

        internal static string APCPort {
            get {
                return ResourceManager.GetString("APCPort", resourceCulture);
            }
        }

        internal static string AUXTraceSettings {
            get {
                return ResourceManager.GetString("AUXTraceSettings", resourceCulture);
            }
        }

        internal static string AddFlowUnitType {
            get {
                return ResourceManager.GetString("AddFlowUnitType", resourceCulture);
            }
        }

        internal static string AdditionalFlowFormat {
            get {
                return ResourceManager.GetString("AdditionalFlowFormat", resourceCulture);
            }
        }

        internal static string AftType {
            get {
                return ResourceManager.GetString("AftType", resourceCulture);
            }
        }

        internal static string AutoConfigInfo {
            get {
                return ResourceManager.GetString("AutoConfigInfo", resourceCulture);
            }
        }

        internal static string AutoSamplerModules {
            get {
                return ResourceManager.GetString("AutoSamplerModules", resourceCulture);
            }
        }

        internal static string BasePeriod {
            get {
                return ResourceManager.GetString("BasePeriod", resourceCulture);
            }
        }

        internal static string BoolExecution_DisplayFalse {
            get {
                return ResourceManager.GetString("BoolExecution_DisplayFalse", resourceCulture);
            }
        }

        internal static string BoolExecution_DisplayTrue {
            get {
                return ResourceManager.GetString("BoolExecution_DisplayTrue", resourceCulture);
            }
        }

        internal static string BoolState_DisplayFalse {
            get {
                return ResourceManager.GetString("BoolState_DisplayFalse", resourceCulture);
            }
        }

        internal static string BoolState_DisplayTrue {
            get {
                return ResourceManager.GetString("BoolState_DisplayTrue", resourceCulture);
            }
        }

        internal static string CRG {
            get {
                return ResourceManager.GetString("CRG", resourceCulture);
            }
        }

        internal static string CRGSystemCheckSettings {
            get {
                return ResourceManager.GetString("CRGSystemCheckSettings", resourceCulture);
            }
        }

        internal static string CRGSystemCheckSettingsColumnOven {
            get {
                return ResourceManager.GetString("CRGSystemCheckSettingsColumnOven", resourceCulture);
            }
        }

        internal static string CRGSystemCheckSettingsINJ2 {
            get {
                return ResourceManager.GetString("CRGSystemCheckSettingsINJ2", resourceCulture);
            }
        }

        internal static string CRGSystemCheckSettingsINJ2_FORMAT {
            get {
                return ResourceManager.GetString("CRGSystemCheckSettingsINJ2_FORMAT", resourceCulture);
            }
        }

        internal static string CarrierGasR {
            get {
                return ResourceManager.GetString("CarrierGasR", resourceCulture);
            }
        }

        internal static string CarrierGasType {
            get {
                return ResourceManager.GetString("CarrierGasType", resourceCulture);
            }
        }

        internal static string CleanUpAtStart {
            get {
                return ResourceManager.GetString("CleanUpAtStart", resourceCulture);
            }
        }

        internal static string CommunicationSettings {
            get {
                return ResourceManager.GetString("CommunicationSettings", resourceCulture);
            }
        }

        internal static string CommunicationType {
            get {
                return ResourceManager.GetString("CommunicationType", resourceCulture);
            }
        }

        internal static string Demomode {
            get {
                return ResourceManager.GetString("Demomode", resourceCulture);
            }
        }

        internal static string DetAPCType {
            get {
                return ResourceManager.GetString("DetAPCType", resourceCulture);
            }
        }

        internal static string DetConfigFormat {
            get {
                return ResourceManager.GetString("DetConfigFormat", resourceCulture);
            }
        }

        internal static string DetDualMode {
            get {
                return ResourceManager.GetString("DetDualMode", resourceCulture);
            }
        }

        internal static string DetFlowCtrl {
            get {
                return ResourceManager.GetString("DetFlowCtrl", resourceCulture);
            }
        }

        internal static string DetFlowCtrl_L {
            get {
                return ResourceManager.GetString("DetFlowCtrl_L", resourceCulture);
            }
        }

        internal static string DetFlowCtrl_R {
            get {
                return ResourceManager.GetString("DetFlowCtrl_R", resourceCulture);
            }
        }

        internal static string DetHeater {
            get {
                return ResourceManager.GetString("DetHeater", resourceCulture);
            }
        }

        internal static string DetModules {
            get {
                return ResourceManager.GetString("DetModules", resourceCulture);
            }
        }

        internal static string DetOnAtStart {
            get {
                return ResourceManager.GetString("DetOnAtStart", resourceCulture);
            }
        }

        internal static string DetPortNo {
            get {
                return ResourceManager.GetString("DetPortNo", resourceCulture);
            }
        }

        internal static string DetPreHeater {
            get {
                return ResourceManager.GetString("DetPreHeater", resourceCulture);
            }
        }

        internal static string DetUnitType {
            get {
                return ResourceManager.GetString("DetUnitType", resourceCulture);
            }
        }

        internal static string DeviceInformation {
            get {
                return ResourceManager.GetString("DeviceInformation", resourceCulture);
            }
        }

        internal static string DischargeGasType {
            get {
                return ResourceManager.GetString("DischargeGasType", resourceCulture);
            }
        }

        internal static string ECDFrequency {
            get {
                return ResourceManager.GetString("ECDFrequency", resourceCulture);
            }
        }

        internal static string ECDGasType {
            get {
                return ResourceManager.GetString("ECDGasType", resourceCulture);
            }
        }

        internal static string EnableAUXTraces {
            get {
                return ResourceManager.GetString("EnableAUXTraces", resourceCulture);
            }
        }

        internal static string EnableAtmComp {
            get {
                return ResourceManager.GetString("EnableAtmComp", resourceCulture);
            }
        }

        internal static string EnableAutoBacklightOff {
            get {
                return ResourceManager.GetString("EnableAutoBacklightOff", resourceCulture);
            }
        }

        internal static string EnableAutoPowerOff {
            get {
                return ResourceManager.GetString("EnableAutoPowerOff", resourceCulture);
            }
        }

        internal static string EnableInj2CRG {
            get {
                return ResourceManager.GetString("EnableInj2CRG", resourceCulture);
            }
        }

        internal static string EnableInj2CRG_FORMAT {
            get {
                return ResourceManager.GetString("EnableInj2CRG_FORMAT", resourceCulture);
            }
        }

        internal static string EnableOCIPTVFan {
            get {
                return ResourceManager.GetString("EnableOCIPTVFan", resourceCulture);
            }
        }

        internal static string EnableOvenCRG {
            get {
                return ResourceManager.GetString("EnableOvenCRG", resourceCulture);
            }
        }

        internal static string EnablePRGAB {
            get {
                return ResourceManager.GetString("EnablePRGAB", resourceCulture);
            }
        }

        internal static string EnablePRGAC {
            get {
                return ResourceManager.GetString("EnablePRGAC", resourceCulture);
            }
        }

        internal static string Exist {
            get {
                return ResourceManager.GetString("Exist", resourceCulture);
            }
        }

        internal static string FilterTimeConst {
            get {
                return ResourceManager.GetString("FilterTimeConst", resourceCulture);
            }
        }

        internal static string FlowControlMode {
            get {
                return ResourceManager.GetString("FlowControlMode", resourceCulture);
            }
        }

        internal static string FlowController1 {
            get {
                return ResourceManager.GetString("FlowController1", resourceCulture);
            }
        }

        internal static string FlowController2 {
            get {
                return ResourceManager.GetString("FlowController2", resourceCulture);
            }
        }

        internal static string FlowController3 {
            get {
                return ResourceManager.GetString("FlowController3", resourceCulture);
            }
        }

        internal static string FlowController4 {
            get {
                return ResourceManager.GetString("FlowController4", resourceCulture);
            }
        }

        internal static string FlowController5 {
            get {
                return ResourceManager.GetString("FlowController5", resourceCulture);
            }
        }

        internal static string FlowController6 {
            get {
                return ResourceManager.GetString("FlowController6", resourceCulture);
            }
        }

        internal static string FlowControllerInfo {
            get {
                return ResourceManager.GetString("FlowControllerInfo", resourceCulture);
            }
        }

        internal static string FlowCtrl {
            get {
                return ResourceManager.GetString("FlowCtrl", resourceCulture);
            }
        }

        internal static string FlowGasType {
            get {
                return ResourceManager.GetString("FlowGasType", resourceCulture);
            }
        }

        internal static string FlowOffTime {
            get {
                return ResourceManager.GetString("FlowOffTime", resourceCulture);
            }
        }

        internal static string FlowOffTimeOn {
            get {
                return ResourceManager.GetString("FlowOffTimeOn", resourceCulture);
            }
        }

        internal static string FlowPort {
            get {
                return ResourceManager.GetString("FlowPort", resourceCulture);
            }
        }

        internal static string FlowPriPressure {
            get {
                return ResourceManager.GetString("FlowPriPressure", resourceCulture);
            }
        }

        internal static string FlowSlot {
            get {
                return ResourceManager.GetString("FlowSlot", resourceCulture);
            }
        }

        internal static string FlowType {
            get {
                return ResourceManager.GetString("FlowType", resourceCulture);
            }
        }

        internal static string GCConfig {
            get {
                return ResourceManager.GetString("GCConfig", resourceCulture);
            }
        }

        internal static string GCRomVersion {
            get {
                return ResourceManager.GetString("GCRomVersion", resourceCulture);
            }
        }

        internal static string GCSerialNumber {
            get {
                return ResourceManager.GetString("GCSerialNumber", resourceCulture);
            }
        }

        internal static string GCUnitID {
            get {
                return ResourceManager.GetString("GCUnitID", resourceCulture);
            }
        }

        internal static string GCZSystemConfig {
            get {
                return ResourceManager.GetString("GCZSystemConfig", resourceCulture);
            }
        }

        internal static string GasPressureUnit {
            get {
                return ResourceManager.GetString("GasPressureUnit", resourceCulture);
            }
        }

        internal static string General {
            get {
                return ResourceManager.GetString("General", resourceCulture);
            }
        }

        internal static string HePurifier {
            get {
                return ResourceManager.GetString("HePurifier", resourceCulture);
            }
        }

        internal static string HePurifierNo1 {
            get {
                return ResourceManager.GetString("HePurifierNo1", resourceCulture);
            }
        }

        internal static string HePurifierNo2 {
            get {
                return ResourceManager.GetString("HePurifierNo2", resourceCulture);
            }
        }

        internal static string HePurifiers {
            get {
                return ResourceManager.GetString("HePurifiers", resourceCulture);
            }
        }

        internal static string HeaterAUX3 {
            get {
                return ResourceManager.GetString("HeaterAUX3", resourceCulture);
            }
        }

        internal static string HeaterAUX4 {
            get {
                return ResourceManager.GetString("HeaterAUX4", resourceCulture);
            }
        }

        internal static string HeaterDet1 {
            get {
                return ResourceManager.GetString("HeaterDet1", resourceCulture);
            }
        }

        internal static string HeaterDet2 {
            get {
                return ResourceManager.GetString("HeaterDet2", resourceCulture);
            }
        }

        internal static string HeaterInj1 {
            get {
                return ResourceManager.GetString("HeaterInj1", resourceCulture);
            }
        }

        internal static string HeaterInj2 {
            get {
                return ResourceManager.GetString("HeaterInj2", resourceCulture);
            }
        }

        internal static string HeaterModules {
            get {
                return ResourceManager.GetString("HeaterModules", resourceCulture);
            }
        }

        internal static string HeaterName {
            get {
                return ResourceManager.GetString("HeaterName", resourceCulture);
            }
        }

        internal static string HeaterPort {
            get {
                return ResourceManager.GetString("HeaterPort", resourceCulture);
            }
        }

        internal static string HeaterPortNo {
            get {
                return ResourceManager.GetString("HeaterPortNo", resourceCulture);
            }
        }

        internal static string HeaterSAT {
            get {
                return ResourceManager.GetString("HeaterSAT", resourceCulture);
            }
        }

        internal static string HeaterUnitMaxTemp {
            get {
                return ResourceManager.GetString("HeaterUnitMaxTemp", resourceCulture);
            }
        }

        internal static string HeaterUnitType {
            get {
                return ResourceManager.GetString("HeaterUnitType", resourceCulture);
            }
        }

        internal static string HeaterUsing {
            get {
                return ResourceManager.GetString("HeaterUsing", resourceCulture);
            }
        }

        internal static string IPAddress {
            get {
                return ResourceManager.GetString("IPAddress", resourceCulture);
            }
        }

        internal static string IdentifySerialNo {
            get {
                return ResourceManager.GetString("IdentifySerialNo", resourceCulture);
            }
        }

        internal static string InjBackflushAutoReturnTime {
            get {
                return ResourceManager.GetString("InjBackflushAutoReturnTime", resourceCulture);
            }
        }

        internal static string InjConfig_NoIndex {
            get {
                return ResourceManager.GetString("InjConfig_NoIndex", resourceCulture);
            }
        }

        internal static string InjControlMode {
            get {
                return ResourceManager.GetString("InjControlMode", resourceCulture);
            }
        }

        internal static string InjDualMode {
            get {
                return ResourceManager.GetString("InjDualMode", resourceCulture);
            }
        }

        internal static string InjHeater {
            get {
                return ResourceManager.GetString("InjHeater", resourceCulture);
            }
        }

        internal static string InjInsertThreshold {
            get {
                return ResourceManager.GetString("InjInsertThreshold", resourceCulture);
            }
        }

        internal static string InjModules {
            get {
                return ResourceManager.GetString("InjModules", resourceCulture);
            }
        }

        internal static string InjPortNo {
            get {
                return ResourceManager.GetString("InjPortNo", resourceCulture);
            }
        }

        internal static string InjSeptumThreshold {
            get {
                return ResourceManager.GetString("InjSeptumThreshold", resourceCulture);
            }
        }

        internal static string InjType {
            get {
                return ResourceManager.GetString("InjType", resourceCulture);
            }
        }

        internal static string Input1 {
            get {
                return ResourceManager.GetString("Input1", resourceCulture);
            }
        }

        internal static string Input2 {
            get {
                return ResourceManager.GetString("Input2", resourceCulture);
            }
        }

        internal static string InputRange {
            get {
                return ResourceManager.GetString("InputRange", resourceCulture);
            }
        }

        internal static string InterferenceFilter {
            get {
                return ResourceManager.GetString("InterferenceFilter", resourceCulture);
            }
        }

        internal static string LCDBackLight {
            get {
                return ResourceManager.GetString("LCDBackLight", resourceCulture);
            }
        }

        internal static string LineNo {
            get {
                return ResourceManager.GetString("LineNo", resourceCulture);
            }
        }

        internal static string MakeupGasType {
            get {
                return ResourceManager.GetString("MakeupGasType", resourceCulture);
            }
        }

        internal static string MaxkPa {
            get {
                return ResourceManager.GetString("MaxkPa", resourceCulture);
            }
        }

        internal static string Not_Exist {
            get {
                return ResourceManager.GetString("Not_Exist", resourceCulture);
            }
        }

        internal static string NumberOfLines {
            get {
                return ResourceManager.GetString("NumberOfLines", resourceCulture);
            }
        }

        internal static string NumberOfRestrictors {
            get {
                return ResourceManager.GetString("NumberOfRestrictors", resourceCulture);
            }
        }

        internal static string Polarity {
            get {
                return ResourceManager.GetString("Polarity", resourceCulture);
            }
        }

        internal static string PreColumnHeater {
            get {
                return ResourceManager.GetString("PreColumnHeater", resourceCulture);
            }
        }

        internal static string Preamplifier {
            get {
                return ResourceManager.GetString("Preamplifier", resourceCulture);
            }
        }

        internal static string PrepRunWaitTime {
            get {
                return ResourceManager.GetString("PrepRunWaitTime", resourceCulture);
            }
        }

        internal static string PressureDigits {
            get {
                return ResourceManager.GetString("PressureDigits", resourceCulture);
            }
        }

        internal static string PressureUnitSettings {
            get {
                return ResourceManager.GetString("PressureUnitSettings", resourceCulture);
            }
        }

        internal static string RackType {
            get {
                return ResourceManager.GetString("RackType", resourceCulture);
            }
        }

        internal static string RefGasType {
            get {
                return ResourceManager.GetString("RefGasType", resourceCulture);
            }
        }

        internal static string Relay1 {
            get {
                return ResourceManager.GetString("Relay1", resourceCulture);
            }
        }

        internal static string Relay2 {
            get {
                return ResourceManager.GetString("Relay2", resourceCulture);
            }
        }

        internal static string Relay3 {
            get {
                return ResourceManager.GetString("Relay3", resourceCulture);
            }
        }

        internal static string Relay4 {
            get {
                return ResourceManager.GetString("Relay4", resourceCulture);
            }
        }

        internal static string RelaySettings {
            get {
                return ResourceManager.GetString("RelaySettings", resourceCulture);
            }
        }

        internal static string RelayTrigger {
            get {
                return ResourceManager.GetString("RelayTrigger", resourceCulture);
            }
        }

        internal static string Restrictor {
            get {
                return ResourceManager.GetString("Restrictor", resourceCulture);
            }
        }

        internal static string Restrictor1 {
            get {
                return ResourceManager.GetString("Restrictor1", resourceCulture);
            }
        }

        internal static string Restrictor2 {
            get {
                return ResourceManager.GetString("Restrictor2", resourceCulture);
            }
        }

        internal static string Restrictor3 {
            get {
                return ResourceManager.GetString("Restrictor3", resourceCulture);
            }
        }

        internal static string RestrictorInnerDiameter {
            get {
                return ResourceManager.GetString("RestrictorInnerDiameter", resourceCulture);
            }
        }

        internal static string RestrictorLength {
            get {
                return ResourceManager.GetString("RestrictorLength", resourceCulture);
            }
        }

        internal static string SamplingPeriod {
            get {
                return ResourceManager.GetString("SamplingPeriod", resourceCulture);
            }
        }

        internal static string SleepTime {
            get {
                return ResourceManager.GetString("SleepTime", resourceCulture);
            }
        }

        internal static string SleepTimeOn {
            get {
                return ResourceManager.GetString("SleepTimeOn", resourceCulture);
            }
        }

        internal static string StartTime {
            get {
                return ResourceManager.GetString("StartTime", resourceCulture);
            }
        }

        internal static string StartTimeOn {
            get {
                return ResourceManager.GetString("StartTimeOn", resourceCulture);
            }
        }

        internal static string StopTime {
            get {
                return ResourceManager.GetString("StopTime", resourceCulture);
            }
        }

        internal static string SyringeCapacity {
            get {
                return ResourceManager.GetString("SyringeCapacity", resourceCulture);
            }
        }

        internal static string SyringeUsed {
            get {
                return ResourceManager.GetString("SyringeUsed", resourceCulture);
            }
        }

        internal static string SystemID {
            get {
                return ResourceManager.GetString("SystemID", resourceCulture);
            }
        }

        internal static string SystemStart {
            get {
                return ResourceManager.GetString("SystemStart", resourceCulture);
            }
        }

        internal static string SystemStop {
            get {
                return ResourceManager.GetString("SystemStop", resourceCulture);
            }
        }

        internal static string SystemTimeConfig {
            get {
                return ResourceManager.GetString("SystemTimeConfig", resourceCulture);
            }
        }

        internal static string TimeToBackLightOff {
            get {
                return ResourceManager.GetString("TimeToBackLightOff", resourceCulture);
            }
        }

        internal static string UnitName {
            get {
                return ResourceManager.GetString("UnitName", resourceCulture);
            }
        }

        internal static string UnitType {
            get {
                return ResourceManager.GetString("UnitType", resourceCulture);
            }
        }

        internal static string UseAOC20s {
            get {
                return ResourceManager.GetString("UseAOC20s", resourceCulture);
            }
        }

        internal static string UseBarcode {
            get {
                return ResourceManager.GetString("UseBarcode", resourceCulture);
            }
        }

        internal static string UsePowerControl {
            get {
                return ResourceManager.GetString("UsePowerControl", resourceCulture);
            }
        }

        internal static string VendorShortName {
            get {
                return ResourceManager.GetString("VendorShortName", resourceCulture);
            }
        }

        internal static string VialCapacity {
            get {
                return ResourceManager.GetString("VialCapacity", resourceCulture);
            }
        }

        internal static string WhenPowerOn {
            get {
                return ResourceManager.GetString("WhenPowerOn", resourceCulture);
            }
        }
    }
}

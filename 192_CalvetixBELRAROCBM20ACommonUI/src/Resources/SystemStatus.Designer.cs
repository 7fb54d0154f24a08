namespace Calvetix.BELRARO.CBM20A.CommonUI.Resources {
    using System;


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SystemStatus {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal SystemStatus() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.CommonUI.Resources.SystemStatus", typeof(SystemStatus).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string ChangingRack {
            get { return ResourceManager.GetString("ChangingRack", resourceCulture); }
        }

        internal static string CollectingFractions {
            get { return ResourceManager.GetString("CollectingFractions", resourceCulture); }
        }

        internal static string DetectingRack {
            get { return ResourceManager.GetString("DetectingRack", resourceCulture); }
        }

        internal static string Error {
            get { return ResourceManager.GetString("Error", resourceCulture); }
        }

        internal static string Format_AnalysisTime {
            get { return ResourceManager.GetString("Format_AnalysisTime", resourceCulture); }
        }

        internal static string Hold {
            get { return ResourceManager.GetString("Hold", resourceCulture); }
        }

        internal static string InitConcFlow {
            get { return ResourceManager.GetString("InitConcFlow", resourceCulture); }
        }

        internal static string InitializingChanger {
            get { return ResourceManager.GetString("InitializingChanger", resourceCulture); }
        }

        internal static string LocalMode {
            get { return ResourceManager.GetString("LocalMode", resourceCulture); }
        }

        internal static string ManualPrime {
            get { return ResourceManager.GetString("ManualPrime", resourceCulture); }
        }

        internal static string NoRack_CtlRack {
            get { return ResourceManager.GetString("NoRack_CtlRack", resourceCulture); }
        }

        internal static string NoRack_RackPlateL {
            get { return ResourceManager.GetString("NoRack_RackPlateL", resourceCulture); }
        }

        internal static string NoRack_RackPlateM {
            get { return ResourceManager.GetString("NoRack_RackPlateM", resourceCulture); }
        }

        internal static string NoRack_RackPlateR {
            get { return ResourceManager.GetString("NoRack_RackPlateR", resourceCulture); }
        }

        internal static string NotConnected {
            get { return ResourceManager.GetString("NotConnected", resourceCulture); }
        }

        internal static string Offline {
            get { return ResourceManager.GetString("Offline", resourceCulture); }
        }

        internal static string OpticalLinkOff {
            get { return ResourceManager.GetString("OpticalLinkOff", resourceCulture); }
        }

        internal static string OvenDoorOpen {
            get { return ResourceManager.GetString("OvenDoorOpen", resourceCulture); }
        }

        internal static string Pause {
            get { return ResourceManager.GetString("Pause", resourceCulture); }
        }

        internal static string PdaError {
            get { return ResourceManager.GetString("PdaError", resourceCulture); }
        }

        internal static string PdaNotAdjustExposureTime {
            get { return ResourceManager.GetString("PdaNotAdjustExposureTime", resourceCulture); }
        }

        internal static string PdaNotCalibrateWavelength {
            get { return ResourceManager.GetString("PdaNotCalibrateWavelength", resourceCulture); }
        }

        internal static string PdaNotConnectCell {
            get { return ResourceManager.GetString("PdaNotConnectCell", resourceCulture); }
        }

        internal static string PdaNotConnected {
            get { return ResourceManager.GetString("PdaNotConnected", resourceCulture); }
        }

        internal static string PdaNotRegisterCell {
            get { return ResourceManager.GetString("PdaNotRegisterCell", resourceCulture); }
        }

        internal static string PdaStandby {
            get { return ResourceManager.GetString("PdaStandby", resourceCulture); }
        }

        internal static string PdaTurnOnOffLamp {
            get { return ResourceManager.GetString("PdaTurnOnOffLamp", resourceCulture); }
        }

        internal static string PdaWaitFlowCellThermostat {
            get { return ResourceManager.GetString("PdaWaitFlowCellThermostat", resourceCulture); }
        }

        internal static string PerformingSystemCheck {
            get { return ResourceManager.GetString("PerformingSystemCheck", resourceCulture); }
        }

        internal static string PerformingTimeProgram {
            get { return ResourceManager.GetString("PerformingTimeProgram", resourceCulture); }
        }

        internal static string Plot {
            get { return ResourceManager.GetString("Plot", resourceCulture); }
        }

        internal static string Posttreatment {
            get { return ResourceManager.GetString("Posttreatment", resourceCulture); }
        }

        internal static string Pretreatment {
            get { return ResourceManager.GetString("Pretreatment", resourceCulture); }
        }

        internal static string PumpPurgeA {
            get { return ResourceManager.GetString("PumpPurgeA", resourceCulture); }
        }

        internal static string PumpPurgeB {
            get { return ResourceManager.GetString("PumpPurgeB", resourceCulture); }
        }

        internal static string PumpPurgeC {
            get { return ResourceManager.GetString("PumpPurgeC", resourceCulture); }
        }

        internal static string PumpPurgeD {
            get { return ResourceManager.GetString("PumpPurgeD", resourceCulture); }
        }

        internal static string Purge {
            get { return ResourceManager.GetString("Purge", resourceCulture); }
        }

        internal static string PurgeMeasuringLineWithR0 {
            get { return ResourceManager.GetString("PurgeMeasuringLineWithR0", resourceCulture); }
        }

        internal static string PurgeRinsePortWithR0 {
            get { return ResourceManager.GetString("PurgeRinsePortWithR0", resourceCulture); }
        }

        internal static string PurgeRinsePortWithR1 {
            get { return ResourceManager.GetString("PurgeRinsePortWithR1", resourceCulture); }
        }

        internal static string PurgeRinsePortWithR2 {
            get { return ResourceManager.GetString("PurgeRinsePortWithR2", resourceCulture); }
        }

        internal static string Ready {
            get { return ResourceManager.GetString("Ready", resourceCulture); }
        }

        internal static string Rinsing {
            get { return ResourceManager.GetString("Rinsing", resourceCulture); }
        }

        internal static string Running {
            get { return ResourceManager.GetString("Running", resourceCulture); }
        }

        internal static string SILDoorOpen {
            get { return ResourceManager.GetString("SILDoorOpen", resourceCulture); }
        }

        internal static string SILDoorOpen_CtrlRack {
            get { return ResourceManager.GetString("SILDoorOpen_CtrlRack", resourceCulture); }
        }

        internal static string SILDoorOpen_FrontPanel {
            get { return ResourceManager.GetString("SILDoorOpen_FrontPanel", resourceCulture); }
        }

        internal static string SILDoorOpen_SafetyLock {
            get { return ResourceManager.GetString("SILDoorOpen_SafetyLock", resourceCulture); }
        }

        internal static string SILNeedleZHome {
            get { return ResourceManager.GetString("SILNeedleZHome", resourceCulture); }
        }

        internal static string Scannig {
            get { return ResourceManager.GetString("Scannig", resourceCulture); }
        }

        internal static string StackOpen {
            get { return ResourceManager.GetString("StackOpen", resourceCulture); }
        }

        internal static string Stopping {
            get { return ResourceManager.GetString("Stopping", resourceCulture); }
        }

        internal static string Transmitting {
            get { return ResourceManager.GetString("Transmitting", resourceCulture); }
        }

        internal static string WaitFlowCellThermostat {
            get { return ResourceManager.GetString("WaitFlowCellThermostat", resourceCulture); }
        }

        internal static string WaitOven {
            get { return ResourceManager.GetString("WaitOven", resourceCulture); }
        }

        internal static string WaitOvenA {
            get { return ResourceManager.GetString("WaitOvenA", resourceCulture); }
        }

        internal static string WaitOvenB {
            get { return ResourceManager.GetString("WaitOvenB", resourceCulture); }
        }

        internal static string WaitOvenC {
            get { return ResourceManager.GetString("WaitOvenC", resourceCulture); }
        }

        internal static string WaitOvenD {
            get { return ResourceManager.GetString("WaitOvenD", resourceCulture); }
        }

        internal static string WaitSIL {
            get { return ResourceManager.GetString("WaitSIL", resourceCulture); }
        }

        internal static string WaitSampleCooler {
            get { return ResourceManager.GetString("WaitSampleCooler", resourceCulture); }
        }

        internal static string WaitSuppressor {
            get { return ResourceManager.GetString("WaitSuppressor", resourceCulture); }
        }

        internal static string WaitingDP {
            get { return ResourceManager.GetString("WaitingDP", resourceCulture); }
        }

        internal static string WaitingForStartSignal {
            get { return ResourceManager.GetString("WaitingForStartSignal", resourceCulture); }
        }
    }
}

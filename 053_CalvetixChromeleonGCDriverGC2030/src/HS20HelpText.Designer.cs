namespace Calvetix.ChromeleonGCDriver.GC2030.Property {
    using System;
    
    
    /// <summary>
    ///   Provides the help text
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class HS20HelpText {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal HS20HelpText() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonGCDriver.GC2030.Property.HS20HelpText", typeof(HS20HelpText).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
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
        ///   Looks up a localized string similar to Aborts a run in process..
        /// </summary>
        internal static string AbortRun {
            get {
                return ResourceManager.GetString("AbortRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates the number of sample analyses that have been performed. Reset to 0 by command..
        /// </summary>
        internal static string AnalysisCount {
            get {
                return ResourceManager.GetString("AnalysisCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changes to “Connected” state..
        /// </summary>
        internal static string Connect {
            get {
                return ResourceManager.GetString("Connect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the connection status of instrument (True if “Connected”).
        /// </summary>
        internal static string Connected {
            get {
                return ResourceManager.GetString("Connected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changes to “Disconnected” state..
        /// </summary>
        internal static string Disconnect {
            get {
                return ResourceManager.GetString("Disconnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates whether or not the dry purge gas is switched (APC port selecting).
        /// </summary>
        internal static string DryPurgeAPCPort {
            get {
                return ResourceManager.GetString("DryPurgeAPCPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies the gas pressure for dry purging by Ar/He (Gas 4).
        ///                When overlap analysis setting is set to “On”, this setting is automatically set to 110 kPa (constant) and can’t be changed..
        /// </summary>
        internal static string DryPurgeGasPressure {
            get {
                return ResourceManager.GetString("DryPurgeGasPressure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies the dry purge time for needle..
        /// </summary>
        internal static string DryPurgeTime {
            get {
                return ResourceManager.GetString("DryPurgeTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies whether or not to enable Overlap Analysis function (Dual loader only)..
        /// </summary>
        internal static string EnableOverlapInjection {
            get {
                return ResourceManager.GetString("EnableOverlapInjection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies the equilibration time for needle pressurizing..
        /// </summary>
        internal static string EquilibratingTime {
            get {
                return ResourceManager.GetString("EquilibratingTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the GC error (Overheat error, Oven fan stop error, 2nd column overheat error and repeatedly restart error) and the COM communication error occurred. This error is reset by properly execute Reset command after recovering..
        /// </summary>
        internal static string ErrorMessage {
            get {
                return ResourceManager.GetString("ErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The version number of system firmware..
        /// </summary>
        internal static string FirmwareVersion {
            get {
                return ResourceManager.GetString("FirmwareVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates the number of counts from present time of cool trap temperature going up and down between a setting temperature for just an hour..
        /// </summary>
        internal static string GCCycleTime {
            get {
                return ResourceManager.GetString("GCCycleTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates whether abort, transfer and analyzing of a run are started or not according to the status of GC..
        /// </summary>
        internal static string GCReadyCheck {
            get {
                return ResourceManager.GetString("GCReadyCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies the indication time for normal GC ready state. The ready state is indicated only when the conditions are kept over this time. Also, specifies the time until ready is indicated while Ready Check is being executed..
        /// </summary>
        internal static string GCReadyLimit {
            get {
                return ResourceManager.GetString("GCReadyLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Performs injection.
        ///
        ///An error is generated in the following states. “You cannot perform injecting because the system is not ready”.
        ///
        ///•	Injector Status is Locked
        ///•	Instrument is not ready
        ///•	SystemReadyCheck is Check on off and GCReadyCheck is Check off.
        ///•	Trap Temperature is not ready
        ///•	Heater Alarm, 2nd column Alarm, Acquisition Alarm, Fan, Oven Fan Alarm is occurred. *Oven Fan Alarm does not occur  in GCReady.
        ///•	Another GC analysis is running..
        /// </summary>
        internal static string Inject {
            get {
                return ResourceManager.GetString("Inject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies the time of injection operation..
        /// </summary>
        internal static string InjectionTime {
            get {
                return ResourceManager.GetString("InjectionTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Displays the status of movement action or analysis of injector unit (typically 8 kinds of status).
        ///
        ///•	Idle: Indicates a state before starting the operation.
        ///•	Ready: Indicates a state of ready to start the operation / ready state before injection. To inject a sample, it is necessary to open the GC analysis  wizard of Chromeleon and change to the state “Prepared”. After sample injection, it changes to the “Finished” state..
        /// </summary>
        internal static string Injector_Status {
            get {
                return ResourceManager.GetString("Injector_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates the result or stop cause for torce cessation of the operation when displaying status is “Aborted” (94), “Pressure Equilibration Error” (78), and “Interlock Error” (83) are corresponded to.
        ///
        ///•	0:Normal conclusion
        ///•	7:An error occurred with the system and the error was forced to end.
        ///  Subject to reset state: A/D board hardware error
        ///•	52:An error occurred with the system and the error was forced to end.
        ///  Subject to reset state: Hardware error
        ///•	71:No error
        ///•	72:No error
        ///•	74:No error
        ///•	78:The results of HE pressure equilibrium check have exceeded the set range.
        ///•	79:No error
        ///•	80:An error occurred with the system and the error was forced to end.
        ///•	81:An error occurred with the system and the error was forced to end.
        ///  Subject to reset state: Hardware error
        ///•	82:No error
        ///•	83:The needle slider was detected to be halted for a predetermined length of time or longer during operation.
        ///  Subject to reset state: Hardware error
        ///•	85:An error occurred with the system and the error was forced to end.
        ///•	88:An error occurred with the system and the error was forced to end.
        ///  Subject to reset state: Communication error
        ///•	89:An error occurred with the system and the error was forced to end.
        ///  Subject to reset state: Communication error
        ///•	90:An error occurred with the system and the error was forced to end.
        ///  Subject to reset state: Communication error
        ///•	91:An error occurred with the system and the error was forced to end.
        ///  Subject to reset state: Communication error
        ///•	92:An [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string Injector_StatusMessage {
            get {
                return ResourceManager.GetString("Injector_StatusMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the wait time of GC Ready corresponded to the operating status of the Injector (remaining time from the current operating status to the next operating status).
        ///Remain time is not added up to time when analyzing is ended..
        /// </summary>
        internal static string Injector_WaitTime {
            get {
                return ResourceManager.GetString("Injector_WaitTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies the operation that GC performs when leak check abort error during Leak Test..
        /// </summary>
        internal static string LeakCheckErrorAction {
            get {
                return ResourceManager.GetString("LeakCheckErrorAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies threshold of Leak check (Pressure drop volume rate).
        ///Leak Test will be ended with error when pressure drop volume rate of vial for 30 seconds exceeds threshold during Needle Check..
        /// </summary>
        internal static string LeakTestThreshold {
            get {
                return ResourceManager.GetString("LeakTestThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies the time for equilibrating loader and loop pressure..
        /// </summary>
        internal static string LoadEquilibTime {
            get {
                return ResourceManager.GetString("LoadEquilibTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies time for loading sample to loop or trap..
        /// </summary>
        internal static string LoadTime {
            get {
                return ResourceManager.GetString("LoadTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies whether you use LOOP Mode or TRAP Mode..
        /// </summary>
        internal static string LoopOrTrapMode {
            get {
                return ResourceManager.GetString("LoopOrTrapMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the amount of sample loop substitution (Always 1 (sampling count is 0) in TRAP Mode)..
        /// </summary>
        internal static string LoopUnitUsed {
            get {
                return ResourceManager.GetString("LoopUnitUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies the capacity of sampling loop (displays sampling loop only if loop is mounted). Cannot be specified in TRAP Mode..
        /// </summary>
        internal static string LoopVolume {
            get {
                return ResourceManager.GetString("LoopVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the number of analysis until GC error.
        ///The number that analysis (including multi-injection) attempted value+0.5 will be displayed..
        /// </summary>
        internal static string MaxAnalysisCount {
            get {
                return ResourceManager.GetString("MaxAnalysisCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the remained sample analyzing time of the SV1 (Indicates the requrired number of time for the next maintenance). Reset to 0  by the maintenance..
        /// </summary>
        internal static string MaxSixValveV1Count {
            get {
                return ResourceManager.GetString("MaxSixValveV1Count", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the remained sample analyzing time of the SS2 (2nd six way valve)  (Indicates the requrired number of time for the next maintenance).Reset to 0 by the maintenance..
        /// </summary>
        internal static string MaxSixValveV2Count {
            get {
                return ResourceManager.GetString("MaxSixValveV2Count", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the model type of GC.
        /// </summary>
        internal static string ModelType {
            get {
                return ResourceManager.GetString("ModelType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates number of MULTI INJECTION..
        /// </summary>
        internal static string MultiInjCount {
            get {
                return ResourceManager.GetString("MultiInjCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies whether or not to perform NEEDLE CHECK..
        /// </summary>
        internal static string NeedleCheck {
            get {
                return ResourceManager.GetString("NeedleCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies time to flush needle with dry purge gas..
        /// </summary>
        internal static string NeedleFlushTime {
            get {
                return ResourceManager.GetString("NeedleFlushTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies the gas pressure for Leak test..
        /// </summary>
        internal static string NeedleTestPressure {
            get {
                return ResourceManager.GetString("NeedleTestPressure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies threshold of Needle test (Difference of drop volume rate during pressurization / Difference of drop volume rate during equilibration).
        ///Threshold can be differed by the valve. Needle Check will be ended with error when difference of drop volume rate exceeds threshold..
        /// </summary>
        internal static string NeedleTestThreshold {
            get {
                return ResourceManager.GetString("NeedleTestThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the amount of needle substitution..
        /// </summary>
        internal static string NeedleUsed {
            get {
                return ResourceManager.GetString("NeedleUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Oven temperature control (ON or OFF).
        ///
        ///When overlap analysis will be set to “On”, this is automatically turned off and can’t be changed..
        /// </summary>
        internal static string OvenTempCtrl {
            get {
                return ResourceManager.GetString("OvenTempCtrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the current oven temperature and indicates whether or not to reach a setting temperature..
        /// </summary>
        internal static string OvenTemperature {
            get {
                return ResourceManager.GetString("OvenTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to The setting value of oven temperature..
        /// </summary>
        internal static string OvenTemperature_Nominal {
            get {
                return ResourceManager.GetString("OvenTemperature_Nominal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates whether or not oven reaches a setting temperature..
        /// </summary>
        internal static string OvenTemperature_Ready {
            get {
                return ResourceManager.GetString("OvenTemperature_Ready", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current oven temperature..
        /// </summary>
        internal static string OvenTemperature_Value {
            get {
                return ResourceManager.GetString("OvenTemperature_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies move position of injector..
        /// </summary>
        internal static string Position {
            get {
                return ResourceManager.GetString("Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies the gas pressure for Pressurize mode..
        /// </summary>
        internal static string Pressure {
            get {
                return ResourceManager.GetString("Pressure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Specifies the  equilibration time of gas pressure..
        /// </summary>
        internal static string PressureEquilibTime {
            get {
                return ResourceManager.GetString("PressureEquilibTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies the unit of pressure..
        /// </summary>
        internal static string PressureUnit {
            get {
                return ResourceManager.GetString("PressureUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies whether or not to open SV2 (pressure input) valve. Also, displays the open/close status of the valve..
        /// </summary>
        internal static string PressureValveSV2 {
            get {
                return ResourceManager.GetString("PressureValveSV2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates the gas pressure for pressurizing APC port..
        /// </summary>
        internal static string PressurizeGasPressure {
            get {
                return ResourceManager.GetString("PressurizeGasPressure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates whether or not the pressurizing gas is switched (APC port selecting).
        /// </summary>
        internal static string PressurizingAPCPort {
            get {
                return ResourceManager.GetString("PressurizingAPCPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies pressurizing time..
        /// </summary>
        internal static string PressurizingTime {
            get {
                return ResourceManager.GetString("PressurizingTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies whether or not to open SV3 (APC port selecting) valve. Also, displays the open/close status of the valve..
        /// </summary>
        internal static string PurgeValveSV3 {
            get {
                return ResourceManager.GetString("PurgeValveSV3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changes to “Ready” state..
        /// </summary>
        internal static string Ready {
            get {
                return ResourceManager.GetString("Ready", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resets GC error and communication error (unlocking)..
        /// </summary>
        internal static string Reset {
            get {
                return ResourceManager.GetString("Reset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resets the value of Analysis Count..
        /// </summary>
        internal static string ResetAnalysisCount {
            get {
                return ResourceManager.GetString("ResetAnalysisCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resets the storage value of the number of loop uses..
        /// </summary>
        internal static string ResetLoopUnitUsed {
            get {
                return ResourceManager.GetString("ResetLoopUnitUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resets the storage value of the number of needle uses..
        /// </summary>
        internal static string ResetNeedleUsed {
            get {
                return ResourceManager.GetString("ResetNeedleUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resets the storage value of SV1 used count..
        /// </summary>
        internal static string ResetSV1Used {
            get {
                return ResourceManager.GetString("ResetSV1Used", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resets the storage value of SV2 used count..
        /// </summary>
        internal static string ResetSV2Used {
            get {
                return ResourceManager.GetString("ResetSV2Used", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resets the storage value of SV3 used count..
        /// </summary>
        internal static string ResetSV3Used {
            get {
                return ResourceManager.GetString("ResetSV3Used", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Command to reset the number of times you use the switching valve..
        /// </summary>
        internal static string ResetSwitchingValve {
            get {
                return ResourceManager.GetString("ResetSwitchingValve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resets the storage value of the number of trap uses..
        /// </summary>
        internal static string ResetTrapUnitUsed {
            get {
                return ResourceManager.GetString("ResetTrapUnitUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resets the storage value of the SV1 switching valve used count..
        /// </summary>
        internal static string ResetV1Used {
            get {
                return ResourceManager.GetString("ResetV1Used", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resets the storage value of the SV2 switching valve used count..
        /// </summary>
        internal static string ResetV2Used {
            get {
                return ResourceManager.GetString("ResetV2Used", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transfer line temperature (ON or OFF).
        ///
        ///When overlap analysis setting is set to “On”, this is automatically turns on and can’t be changed..
        /// </summary>
        internal static string SampleLineTemp {
            get {
                return ResourceManager.GetString("SampleLineTemp", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to The setting value of sample introduction part..
        /// </summary>
        internal static string SampleLineTemp_Nominal {
            get {
                return ResourceManager.GetString("SampleLineTemp_Nominal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates whether or not sample introduction part reaches a setting temperature..
        /// </summary>
        internal static string SampleLineTemp_Ready {
            get {
                return ResourceManager.GetString("SampleLineTemp_Ready", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current sample introduction part temperature..
        /// </summary>
        internal static string SampleLineTemp_Value {
            get {
                return ResourceManager.GetString("SampleLineTemp_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the serial No. of GC main body..
        /// </summary>
        internal static string SerialNo {
            get {
                return ResourceManager.GetString("SerialNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies whether or not to shaking vial before Injecting..
        /// </summary>
        internal static string ShakingVial {
            get {
                return ResourceManager.GetString("ShakingVial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the content according to the occurrence of those errors: heater error (an open circuit error or a short circuit error is occurred for the received signal from thermocouple or temperature sensor.), 2nd column error (normal hardware error occurred), acquisition error (hardware error occurred (valid when the data sending function of GC4 is turned ON)), fan error (cooling fans of the control boards stop) and oven fan alarm..
        /// </summary>
        internal static string StatusMessage {
            get {
                return ResourceManager.GetString("StatusMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the type of status information (ready or running, etc.) of GC..
        /// </summary>
        internal static string StatusType {
            get {
                return ResourceManager.GetString("StatusType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the quantity of life of the SV1 switching valve (Indicate the required number of time until next maintenance) .Reset to 0 by maintenance..
        /// </summary>
        internal static string SV1Used {
            get {
                return ResourceManager.GetString("SV1Used", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the quantity of life of the SV2 (2nd six way) switching valve (Indicate the required number of time until next maintenance) .Reset to 0 by maintenance..
        /// </summary>
        internal static string SV2Used {
            get {
                return ResourceManager.GetString("SV2Used", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the quantity of life of the SV3 (reference gas) switching valve (Indicate the required number of time until next maintenance) .Reset to 0 by maintenance..
        /// </summary>
        internal static string SV3Used {
            get {
                return ResourceManager.GetString("SV3Used", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies the position of SV1 switching valve (Flow path is switched)..
        /// </summary>
        internal static string SwitchingValveV1 {
            get {
                return ResourceManager.GetString("SwitchingValveV1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the setting value of SV1 switching valve..
        /// </summary>
        internal static string SwitchingValveV1_Nominal {
            get {
                return ResourceManager.GetString("SwitchingValveV1_Nominal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the current position of SV1 switching valve..
        /// </summary>
        internal static string SwitchingValveV1_Value {
            get {
                return ResourceManager.GetString("SwitchingValveV1_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies the position of SV2 switching valve (Flow path is switched)..
        /// </summary>
        internal static string SwitchingValveV2 {
            get {
                return ResourceManager.GetString("SwitchingValveV2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the setting value of SV2 switching valve..
        /// </summary>
        internal static string SwitchingValveV2_Nominal {
            get {
                return ResourceManager.GetString("SwitchingValveV2_Nominal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the current position of SV2 switching valve..
        /// </summary>
        internal static string SwitchingValveV2_Value {
            get {
                return ResourceManager.GetString("SwitchingValveV2_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Looks up a localized string similar to Stops the current checking.
        ///
        ///Causes an error in the following states.
        ///If anything other than the above is detected, the state is “Not Ready.”.
        /// </summary>
        internal static string SystemCheck_Abort {
            get {
                return ResourceManager.GetString("SystemCheck_Abort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Performs System Check..
        ///
        ///Causes an error in the following states.
        ///Operation cannot be performed during an Analysis cycle and while the injector is performing the operation..
        /// </summary>
        internal static string SystemCheck_Run {
            get {
                return ResourceManager.GetString("SystemCheck_Run", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates if a system check is performed.
        ///			Setting this to On enables Need Check checking when preparing to inject. Only as part of the check processing, if this is Off, the analyzer is set to “Not Ready”..
        /// </summary>
        internal static string SystemCheckOption {
            get {
                return ResourceManager.GetString("SystemCheckOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies the Need Check checking mode.
        ///			For consumables, provide a warning to the operation.
        ///			・Stop: If even one consumable requires replacement, the analyzer is switched to a “Not Ready” state.
        ///			・Warning: If even one consumable requires replacement, they are shown in the dialog box, but the analyzer remains “Ready”.
        ///			For operators, provide a warning to the operation.
        ///			・Stop: The analyzer is switched to a “Not Ready” state.
        ///			・Warning: Provide a warning message if at least one item does not pass the check, but the analyzer remains “Ready”..
        /// </summary>
        internal static string SystemCheckOption_Consumable {
            get {
                return ResourceManager.GetString("SystemCheckOption_Consumable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies if a Needle Check is performed.
        ///		Change this setting to On to add Needle Check to the System Check operation..
        /// </summary>
        internal static string SystemCheckOption_NeedleCheck {
            get {
                return ResourceManager.GetString("SystemCheckOption_NeedleCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies if an operator must be available in order to run a check..
        /// </summary>
        internal static string SystemCheckOption_Operator {
            get {
                return ResourceManager.GetString("SystemCheckOption_Operator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the analysis result of System Check..
        /// </summary>
        internal static string SystemCheckResult {
            get {
                return ResourceManager.GetString("SystemCheckResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the date and time at which the System Check analysis was performed..
        /// </summary>
        internal static string SystemCheckResult_DateChecked {
            get {
                return ResourceManager.GetString("SystemCheckResult_DateChecked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays InstrumentName..
        /// </summary>
        internal static string SystemCheckResult_InstrumentName {
            get {
                return ResourceManager.GetString("SystemCheckResult_InstrumentName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the inspection item value of System Check..
        /// </summary>
        internal static string SystemCheckResult_Key {
            get {
                return ResourceManager.GetString("SystemCheckResult_Key", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the model name of analyzer..
        /// </summary>
        internal static string SystemCheckResult_Model {
            get {
                return ResourceManager.GetString("SystemCheckResult_Model", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the operator’s name that performed System Check..
        /// </summary>
        internal static string SystemCheckResult_Operator {
            get {
                return ResourceManager.GetString("SystemCheckResult_Operator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates the pass or fail of all System Check items..
        /// </summary>
        internal static string SystemCheckResult_OverallResult {
            get {
                return ResourceManager.GetString("SystemCheckResult_OverallResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the ROM version of analyzer..
        /// </summary>
        internal static string SystemCheckResult_ROMVersion {
            get {
                return ResourceManager.GetString("SystemCheckResult_ROMVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the serial No. of analyzer..
        /// </summary>
        internal static string SystemCheckResult_SerialNo {
            get {
                return ResourceManager.GetString("SystemCheckResult_SerialNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the date and time at which the totaling started for number of uses of the consumable arm , or number of time units..
        /// </summary>
        internal static string SystemCheckResult_SummaryDateChecked {
            get {
                return ResourceManager.GetString("SystemCheckResult_SummaryDateChecked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the result (pass or fail ) for each System Check item..
        /// </summary>
        internal static string SystemCheckResult_TotalResult {
            get {
                return ResourceManager.GetString("SystemCheckResult_TotalResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates the value that was used in System Check..
        /// </summary>
        internal static string SystemCheckResult_Value {
            get {
                return ResourceManager.GetString("SystemCheckResult_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the status of the System Check process.
        ///
        ///The status contents can be any one of the following conditions.
        ///・Idle
        ///・Preparation
        ///・Progress
        ///・Success
        ///・Failed..
        /// </summary>
        internal static string SystemCheckStatus {
            get {
                return ResourceManager.GetString("SystemCheckStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the result.
        ///
        ///The inspection mode is indicated with “(1)System Check (2)Needle Check (3)System Check and Needle Check.”.
        ///
        ///Example of displaying (a) Check Start states,   (b) Check ended states, (c) Check Stop states, and  (d) Check Error states..
        /// </summary>
        internal static string SystemCheckStatus_Message {
            get {
                return ResourceManager.GetString("SystemCheckStatus_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates whether the system is getting ready to process a sample..
        /// </summary>
        internal static string SystemCheckStatus_Panel_IsPreparing {
            get {
                return ResourceManager.GetString("SystemCheckStatus_Panel_IsPreparing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the check progress (%) ..
        /// </summary>
        internal static string SystemCheckStatus_Progress {
            get {
                return ResourceManager.GetString("SystemCheckStatus_Progress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the remaining execution time (seconds) for the analyzer as  “x min to Ready”..
        /// </summary>
        internal static string SystemCheckStatus_RemainTime {
            get {
                return ResourceManager.GetString("SystemCheckStatus_RemainTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the total execution time  (minutes) of the analyzer..
        /// </summary>
        internal static string SystemCheckStatus_TotalTime {
            get {
                return ResourceManager.GetString("SystemCheckStatus_TotalTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates whether abort, transfer and analyzing of a run are started or not according to the status of CarouselDriver..
        /// </summary>
        internal static string SystemReadyCheck {
            get {
                return ResourceManager.GetString("SystemReadyCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies the indication time for normal GC ready state. The ready state is indicated only when the conditions are kept over this time. Also, specifies the time until ready is indicated while Ready Check is being executed..
        /// </summary>
        internal static string SystemReadyLimit {
            get {
                return ResourceManager.GetString("SystemReadyLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transfer line temperature (ON or OFF).
        ///
        ///When overlap analysis setting is set to “On”, this is automatically turns on and can’t be changed..
        /// </summary>
        internal static string TransferLine {
            get {
                return ResourceManager.GetString("TransferLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the current transfer line temperature and indicates whether or not to reach a setting temperature..
        /// </summary>
        internal static string TransferLineTemp {
            get {
                return ResourceManager.GetString("TransferLineTemp", resourceCulture);
            }
        }
        
        /// <summary>
        ///    Looks up a localized string similar to The setting value of transfer line temperature..
        /// </summary>
        internal static string TransferLineTemp_Nominal {
            get {
                return ResourceManager.GetString("TransferLineTemp_Nominal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates whether or not transfer line temperature reaches a setting temperature..
        /// </summary>
        internal static string TransferLineTemp_Ready {
            get {
                return ResourceManager.GetString("TransferLineTemp_Ready", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current transfer line temperature..
        /// </summary>
        internal static string TransferLineTemp_Value {
            get {
                return ResourceManager.GetString("TransferLineTemp_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 
        ///Displays the status of movement action or analysis of transport unit (typically 4 kinds of status).
        ///
        ///•	Idle: Indicates a state before starting the operation.
        ///•	Ready: Indicates a state of ready to start the operation. Operation can be started via instructions which contain the LineNo: to move the transport mechanism to the specified injection port.
        ///•	Busy: Indicates a state to start the operation. For injectors, the Busy state covers the timeframe after the operator presses the Inject button, through moving the needle to the vial position, and concluding with the needle being moved to the grip position..
        /// </summary>
        internal static string Transport_Status {
            get {
                return ResourceManager.GetString("Transport_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates the condition of movement action or analysis of the unit..
        /// </summary>
        internal static string Transport_StatusMessage {
            get {
                return ResourceManager.GetString("Transport_StatusMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the wait time of GC ready corresponded to the operating status of the Transport unit (remaining time from the current operating status to the next operating status).
        ///Remain time is not added up to time when analyzing is ended..
        /// </summary>
        internal static string Transport_WaitTime {
            get {
                return ResourceManager.GetString("Transport_WaitTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates whether abort, transfer and analyzing of a run are started or not according to the status of CarouselDriver..
        /// </summary>
        internal static string TrapCoolingReadyCheck {
            get {
                return ResourceManager.GetString("TrapCoolingReadyCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies the indication time for normal GC ready state. The ready state is indicated only when the conditions are kept over this time..
        /// </summary>
        internal static string TrapCoolingReadyLimit {
            get {
                return ResourceManager.GetString("TrapCoolingReadyLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the current temperature of cool trap..
        /// </summary>
        internal static string TrapCoolingTemp {
            get {
                return ResourceManager.GetString("TrapCoolingTemp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The setting value of cool trap cooling temperature..
        /// </summary>
        internal static string TrapCoolingTemp_Nominal {
            get {
                return ResourceManager.GetString("TrapCoolingTemp_Nominal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current cool trap temperature..
        /// </summary>
        internal static string TrapCoolingTemp_Value {
            get {
                return ResourceManager.GetString("TrapCoolingTemp_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays current desorb temperature of cool trap..
        /// </summary>
        internal static string TrapDesorbTemp {
            get {
                return ResourceManager.GetString("TrapDesorbTemp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The setting value of cool trap desorb temperature..
        /// </summary>
        internal static string TrapDesorbTemp_Nominal {
            get {
                return ResourceManager.GetString("TrapDesorbTemp_Nominal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current cool trap desorb temperature..
        /// </summary>
        internal static string TrapDesorbTemp_Value {
            get {
                return ResourceManager.GetString("TrapDesorbTemp_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays current equilibrate temperature of cool trap..
        /// </summary>
        internal static string TrapEquilibTemp {
            get {
                return ResourceManager.GetString("TrapEquilibTemp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The setting value of cool trap equilibrate temperature..
        /// </summary>
        internal static string TrapEquilibTemp_Nominal {
            get {
                return ResourceManager.GetString("TrapEquilibTemp_Nominal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current cool trap equilibrate temperature..
        /// </summary>
        internal static string TrapEquilibTemp_Value {
            get {
                return ResourceManager.GetString("TrapEquilibTemp_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LOOP Mode: Indicates the operation condition of loader itself..
        /// </summary>
        internal static string TrapStatus {
            get {
                return ResourceManager.GetString("TrapStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the current temperature of cool trap and indicates whether or not to reach a setting temperature..
        /// </summary>
        internal static string TrapTemperature {
            get {
                return ResourceManager.GetString("TrapTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current cool trap temperature..
        /// </summary>
        internal static string TrapTemperature_Monitor {
            get {
                return ResourceManager.GetString("TrapTemperature_Monitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates whether or not the cool trap reaches a setting temperature..
        /// </summary>
        internal static string TrapTemperature_Ready {
            get {
                return ResourceManager.GetString("TrapTemperature_Ready", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays amount of trap substitution..
        /// </summary>
        internal static string TrapUnitUsed {
            get {
                return ResourceManager.GetString("TrapUnitUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates the unit ID of transport unit..
        /// </summary>
        internal static string UnitID {
            get {
                return ResourceManager.GetString("UnitID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the quantity of life of the SV1 switching valve (Indicate the required number of time until next maintenance) .  SV1 switching valve can be used only in the normal analysis process. Reset to 0 by maintenance..
        /// </summary>
        internal static string V1Used {
            get {
                return ResourceManager.GetString("V1Used", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the quantity of life of the SV2 switching valve (Indicate the required number of time until next maintenance) .  SV2 (2nd six way) switching valve can be used only in the normal and pressurize analysis process. Reset to 0 by maintenance..
        /// </summary>
        internal static string V2Used {
            get {
                return ResourceManager.GetString("V2Used", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the kind of 2 types of six-way switching valve..
        /// </summary>
        internal static string ValveType {
            get {
                return ResourceManager.GetString("ValveType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies whether or not to open SV1 (vent) valve. Also, displays the open/close status of the valve..
        /// </summary>
        internal static string VentValveSV1 {
            get {
                return ResourceManager.GetString("VentValveSV1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the number of CH1 vial..
        /// </summary>
        internal static string Vial1_No {
            get {
                return ResourceManager.GetString("Vial1_No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the injection status of CH1 vial..
        /// </summary>
        internal static string Vial1_Status {
            get {
                return ResourceManager.GetString("Vial1_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the result status of CH1 vial analysis..
        /// </summary>
        internal static string Vial1_StatusMessage {
            get {
                return ResourceManager.GetString("Vial1_StatusMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the remained time of the CH1 vial (Time required for injection to end, provisional)..
        /// </summary>
        internal static string Vial1_WaitTime {
            get {
                return ResourceManager.GetString("Vial1_WaitTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the number of CH10 vial..
        /// </summary>
        internal static string Vial10_No {
            get {
                return ResourceManager.GetString("Vial10_No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the injection status of CH10 vial..
        /// </summary>
        internal static string Vial10_Status {
            get {
                return ResourceManager.GetString("Vial10_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the result status of CH10 vial analysis..
        /// </summary>
        internal static string Vial10_StatusMessage {
            get {
                return ResourceManager.GetString("Vial10_StatusMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the remained time of the CH10  trap (Time required for injection to end, provisional)..
        /// </summary>
        internal static string Vial10_WaitTime {
            get {
                return ResourceManager.GetString("Vial10_WaitTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the number of CH11 vial..
        /// </summary>
        internal static string Vial11_No {
            get {
                return ResourceManager.GetString("Vial11_No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the injection status of CH11 vial..
        /// </summary>
        internal static string Vial11_Status {
            get {
                return ResourceManager.GetString("Vial11_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the result status of CH11 vial analysis..
        /// </summary>
        internal static string Vial11_StatusMessage {
            get {
                return ResourceManager.GetString("Vial11_StatusMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the remained time of the CH11 vial (Time required for injection to end, provisional)..
        /// </summary>
        internal static string Vial11_WaitTime {
            get {
                return ResourceManager.GetString("Vial11_WaitTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the number of CH12 vial..
        /// </summary>
        internal static string Vial12_No {
            get {
                return ResourceManager.GetString("Vial12_No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the injection status of CH12 vial..
        /// </summary>
        internal static string Vial12_Status {
            get {
                return ResourceManager.GetString("Vial12_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the result status of CH12 vial analysis..
        /// </summary>
        internal static string Vial12_StatusMessage {
            get {
                return ResourceManager.GetString("Vial12_StatusMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the remained time of the CH12 vial (Time required for injection to end, provisional)..
        /// </summary>
        internal static string Vial12_WaitTime {
            get {
                return ResourceManager.GetString("Vial12_WaitTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the number of CH2 vial..
        /// </summary>
        internal static string Vial2_No {
            get {
                return ResourceManager.GetString("Vial2_No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the injection status of CH2 vial..
        /// </summary>
        internal static string Vial2_Status {
            get {
                return ResourceManager.GetString("Vial2_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the result status of CH2 vial analysis..
        /// </summary>
        internal static string Vial2_StatusMessage {
            get {
                return ResourceManager.GetString("Vial2_StatusMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the remained time of the CH12 trap (Time required for injection to end, provisional)..
        /// </summary>
        internal static string Vial2_WaitTime {
            get {
                return ResourceManager.GetString("Vial2_WaitTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the number of CH3 vial..
        /// </summary>
        internal static string Vial3_No {
            get {
                return ResourceManager.GetString("Vial3_No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the injection status of CH3 vial..
        /// </summary>
        internal static string Vial3_Status {
            get {
                return ResourceManager.GetString("Vial3_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the result status of CH3 vial analysis..
        /// </summary>
        internal static string Vial3_StatusMessage {
            get {
                return ResourceManager.GetString("Vial3_StatusMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the remained time of the CH3 trap (Time required for injection to end, provisional)..
        /// </summary>
        internal static string Vial3_WaitTime {
            get {
                return ResourceManager.GetString("Vial3_WaitTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the number of CH4 vial..
        /// </summary>
        internal static string Vial4_No {
            get {
                return ResourceManager.GetString("Vial4_No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the injection status of CH4 vial..
        /// </summary>
        internal static string Vial4_Status {
            get {
                return ResourceManager.GetString("Vial4_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the result status of CH4 vial analysis..
        /// </summary>
        internal static string Vial4_StatusMessage {
            get {
                return ResourceManager.GetString("Vial4_StatusMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the remained time of the CH4 trap (Time required for injection to end, provisional)..
        /// </summary>
        internal static string Vial4_WaitTime {
            get {
                return ResourceManager.GetString("Vial4_WaitTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the number of CH5 vial..
        /// </summary>
        internal static string Vial5_No {
            get {
                return ResourceManager.GetString("Vial5_No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the injection status of CH5 vial..
        /// </summary>
        internal static string Vial5_Status {
            get {
                return ResourceManager.GetString("Vial5_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the result status of CH5 vial analysis..
        /// </summary>
        internal static string Vial5_StatusMessage {
            get {
                return ResourceManager.GetString("Vial5_StatusMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the remained time of the CH5  trap (Time required for injection to end, provisional)..
        /// </summary>
        internal static string Vial5_WaitTime {
            get {
                return ResourceManager.GetString("Vial5_WaitTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the number of CH6 vial..
        /// </summary>
        internal static string Vial6_No {
            get {
                return ResourceManager.GetString("Vial6_No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the injection status of CH6 vial..
        /// </summary>
        internal static string Vial6_Status {
            get {
                return ResourceManager.GetString("Vial6_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the result status of CH6 vial analysis..
        /// </summary>
        internal static string Vial6_StatusMessage {
            get {
                return ResourceManager.GetString("Vial6_StatusMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the remained time of the CH6  trap (Time required for injection to end, provisional)..
        /// </summary>
        internal static string Vial6_WaitTime {
            get {
                return ResourceManager.GetString("Vial6_WaitTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the number of CH7 vial..
        /// </summary>
        internal static string Vial7_No {
            get {
                return ResourceManager.GetString("Vial7_No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the injection status of CH7 vial..
        /// </summary>
        internal static string Vial7_Status {
            get {
                return ResourceManager.GetString("Vial7_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the result status of CH7 vial analysis..
        /// </summary>
        internal static string Vial7_StatusMessage {
            get {
                return ResourceManager.GetString("Vial7_StatusMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the remained time of the CH7 trap (Time required for injection to end, provisional)..
        /// </summary>
        internal static string Vial7_WaitTime {
            get {
                return ResourceManager.GetString("Vial7_WaitTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the number of CH8 vial..
        /// </summary>
        internal static string Vial8_No {
            get {
                return ResourceManager.GetString("Vial8_No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the injection status of CH8 vial..
        /// </summary>
        internal static string Vial8_Status {
            get {
                return ResourceManager.GetString("Vial8_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the result status of CH8 vial analysis..
        /// </summary>
        internal static string Vial8_StatusMessage {
            get {
                return ResourceManager.GetString("Vial8_StatusMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the remained time of the CH8   (Time required for injection to end, provisional)..
        /// </summary>
        internal static string Vial8_WaitTime {
            get {
                return ResourceManager.GetString("Vial8_WaitTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the number of CH9 vial..
        /// </summary>
        internal static string Vial9_No {
            get {
                return ResourceManager.GetString("Vial9_No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the injection status of CH9 vial..
        /// </summary>
        internal static string Vial9_Status {
            get {
                return ResourceManager.GetString("Vial9_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the result status of CH9 vial analysis..
        /// </summary>
        internal static string Vial9_StatusMessage {
            get {
                return ResourceManager.GetString("Vial9_StatusMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays the remained time of the CH9. vial (Time required for injection to end, provisional)..
        /// </summary>
        internal static string Vial9_WaitTime {
            get {
                return ResourceManager.GetString("Vial9_WaitTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specifies injection amount..
        /// </summary>
        internal static string Volume {
            get {
                return ResourceManager.GetString("Volume", resourceCulture);
            }
        }
    }
}

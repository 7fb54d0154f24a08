namespace Calvetix.ChromeleonLCDriver.LCiCustomValidators.Resources {
    using System;
    
    
    /// <summary>
    ///   Strongly-typed and parameterized string resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ValidateMessage {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ValidateMessage() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonLCDriver.LCiCustomValidators.Resources.ValidateMessage", typeof(ValidateMessage).Assembly);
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
        ///   Looks up a localized string similar to {0}.{1}.{2}.
        /// </summary>
        internal static string DDKID_Format {
            get {
                return ResourceManager.GetString("DDKID_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A property or command which cannot be set is set. (UnitID:&apos;{0}&apos; ParameterString:&apos;{1}&apos;).
        /// </summary>
        internal static string InvalidPropertyOrCommandIsSet {
            get {
                return ResourceManager.GetString("InvalidPropertyOrCommandIsSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One of the values {0} should be 0 when value {1} is {2}.
        /// </summary>
        internal static string Sampler_PretreatInvalidRange {
            get {
                return ResourceManager.GetString("Sampler_PretreatInvalidRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Acq. On/Off for Detector is not contained in the valid range between BeginAcq and EndAcq. Please enter a value within the range from BeginAcq to EndAcq..
        /// </summary>
        internal static string ValidateError_AcqOffInvalidRange {
            get {
                return ResourceManager.GetString("ValidateError_AcqOffInvalidRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Acq. Off for Detector is missing. Please set value..
        /// </summary>
        internal static string ValidateError_AcqOffIsMissing {
            get {
                return ResourceManager.GetString("ValidateError_AcqOffIsMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Acq. Off for Detector does not correspond to the Acq. On for Detector. Please enter the same time.
        /// </summary>
        internal static string ValidateError_AcqOffNotSameTime {
            get {
                return ResourceManager.GetString("ValidateError_AcqOffNotSameTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Acq. Off for Detector needs to follow a previous Acq. On for Detector. Please enter AcqOff after AcqOn..
        /// </summary>
        internal static string ValidateError_AcqOffWithoutPreviousAcqOn {
            get {
                return ResourceManager.GetString("ValidateError_AcqOffWithoutPreviousAcqOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Acq. On for Detector does not correspond to the Begin Acq time. Please enter the same time..
        /// </summary>
        internal static string ValidateError_AcqOnNotStartTime {
            get {
                return ResourceManager.GetString("ValidateError_AcqOnNotStartTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Range Error of specified value..
        /// </summary>
        internal static string ValidateError_RangeError {
            get {
                return ResourceManager.GetString("ValidateError_RangeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wavelength must be less than or equal to 800 nm during kinetic measurements..
        /// </summary>
        internal static string ValidateError_WavelengthMaxLimit {
            get {
                return ResourceManager.GetString("ValidateError_WavelengthMaxLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wavelength must be greater than or equal to 320 nm during kinetic measurements..
        /// </summary>
        internal static string ValidateError_WavelengthMinLimit {
            get {
                return ResourceManager.GetString("ValidateError_WavelengthMinLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not be able to get the value.
        /// </summary>
        internal static string ValidateMessage_Error {
            get {
                return ResourceManager.GetString("ValidateMessage_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do not output inject time on Analog Output. It is not possible to save it in Offline mode..
        /// </summary>
        internal static string ValidateMessage_InjectOnStandAlone {
            get {
                return ResourceManager.GetString("ValidateMessage_InjectOnStandAlone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value does not exist..
        /// </summary>
        internal static string ValidateMessage_Missing {
            get {
                return ResourceManager.GetString("ValidateMessage_Missing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Acq. On/Off for Detector should be used because Multiple Wavelength Detection Mode is set..
        /// </summary>
        internal static string ValidateMessage_NeedAcqOnOff {
            get {
                return ResourceManager.GetString("ValidateMessage_NeedAcqOnOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Because of the kind of detector, Acq. On/Off for Detector cannot be used while Multiple Wavelength Detection Mode is not over 2..
        /// </summary>
        internal static string ValidateMessage_NoUseAcqOnOff {
            get {
                return ResourceManager.GetString("ValidateMessage_NoUseAcqOnOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This parameter cannot be used while {0} only.. .
        /// </summary>
        internal static string ValidateMessage_NoUseParameter {
            get {
                return ResourceManager.GetString("ValidateMessage_NoUseParameter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Bunch Width must be at least {0} nm..
        /// </summary>
        internal static string ValidateMessage_PDABunchWidthRange {
            get {
                return ResourceManager.GetString("ValidateMessage_PDABunchWidthRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The same line cannot be selected for Line1 and Line2..
        /// </summary>
        internal static string ValidateMessage_Pump_AutopurgeLineDuplication {
            get {
                return ResourceManager.GetString("ValidateMessage_Pump_AutopurgeLineDuplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The program item for Pump must be set at the time point of in End..
        /// </summary>
        internal static string ValidateMessage_Pump_FlowProgramStop {
            get {
                return ResourceManager.GetString("ValidateMessage_Pump_FlowProgramStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pressure Max refers to the pressure limit value of each solvent line..
        /// </summary>
        internal static string ValidateMessage_Pump_PressureMinMax {
            get {
                return ResourceManager.GetString("ValidateMessage_Pump_PressureMinMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Pump&apos;s analysis channel does not support the setting of the B Composition flow. Please set it to 0..
        /// </summary>
        internal static string ValidateMessage_PumpConc {
            get {
                return ResourceManager.GetString("ValidateMessage_PumpConc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The sum of A Line Composition and B Line Composition cannot exceed 100.0 %..
        /// </summary>
        internal static string ValidateMessage_PumpConcSum {
            get {
                return ResourceManager.GetString("ValidateMessage_PumpConcSum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For this analog output mode, the qualitative analysis mode is not available.
        ///Do not select [Qualitative Analysis (High Speed)] or [Qualitative Analysis (High S/N)] mode..
        /// </summary>
        internal static string ValidateMessage_RF_AnalogOutputMode {
            get {
                return ResourceManager.GetString("ValidateMessage_RF_AnalogOutputMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Line{0} can accept only analytical samples..
        /// </summary>
        internal static string ValidateMessage_SamplerCoInjectionAdvanceInvalidFormat {
            get {
                return ResourceManager.GetString("ValidateMessage_SamplerCoInjectionAdvanceInvalidFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Line{0} Volume should be 0 since No sample is entered..
        /// </summary>
        internal static string ValidateMessage_SamplerCoInjectionAdvanceNoneAnalyticalSample {
            get {
                return ResourceManager.GetString("ValidateMessage_SamplerCoInjectionAdvanceNoneAnalyticalSample", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You cannot specify Line{0} as it exceeds the maximum value..
        /// </summary>
        internal static string ValidateMessage_SamplerCoInjectionAdvanceOverLines {
            get {
                return ResourceManager.GetString("ValidateMessage_SamplerCoInjectionAdvanceOverLines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Line{0} Vial Position should be 0 since the Line{0} Volume is 0..
        /// </summary>
        internal static string ValidateMessage_SamplerCoInjectionAdvanceVialError {
            get {
                return ResourceManager.GetString("ValidateMessage_SamplerCoInjectionAdvanceVialError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Line{0} Volume should be larger than 0..
        /// </summary>
        internal static string ValidateMessage_SamplerCoInjectionAdvanceVolumeError {
            get {
                return ResourceManager.GetString("ValidateMessage_SamplerCoInjectionAdvanceVolumeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The total volume per injection cannot be exceeded..
        /// </summary>
        internal static string ValidateMessage_SamplerCoInjectionOverTotalVolumeError {
            get {
                return ResourceManager.GetString("ValidateMessage_SamplerCoInjectionOverTotalVolumeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (At time:&apos;{0}&apos;).
        /// </summary>
        internal static string ValidateMessage_TimeFormat {
            get {
                return ResourceManager.GetString("ValidateMessage_TimeFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Program cannot be set in Initial..
        /// </summary>
        internal static string ValidateMessage_TimeProgramInInitial {
            get {
                return ResourceManager.GetString("ValidateMessage_TimeProgramInInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wavelength must be a lower value than 370 nm. Please enter a value within the range of 190 to 364 nm..
        /// </summary>
        internal static string ValidateMessage_UV_WavelengthLessThan {
            get {
                return ResourceManager.GetString("ValidateMessage_UV_WavelengthLessThan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wavelength must be a higher value than 370 nm. Please enter a value within the range of 371 to 600 nm..
        /// </summary>
        internal static string ValidateMessage_UV_WavelengthmoreThan {
            get {
                return ResourceManager.GetString("ValidateMessage_UV_WavelengthmoreThan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sampling Rate is {0}. . The sampling rate is high and the detection sensitivity may decrease..
        /// </summary>
        internal static string ValidateMessage_UVRF_SamplingRate {
            get {
                return ResourceManager.GetString("ValidateMessage_UVRF_SamplingRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sampling Rate is {0}. 
        ///The sampling rate is high and the detection sensitivity may decrease.
        ///Slow down the Sampling Rate to {1} or less..
        /// </summary>
        internal static string ValidateMessage_UVRF_SamplingRateMulti {
            get {
                return ResourceManager.GetString("ValidateMessage_UVRF_SamplingRateMulti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wavelength must be less than or equal to the maximum wavelength for selected lamps. ({0} nm).
        /// </summary>
        internal static string ValidateMessage_WavelengthMaxLimit {
            get {
                return ResourceManager.GetString("ValidateMessage_WavelengthMaxLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wavelength must be greater than or equal to the minimum wavelength for selected lamps. ({0} nm).
        /// </summary>
        internal static string ValidateMessage_WavelengthMinLimit {
            get {
                return ResourceManager.GetString("ValidateMessage_WavelengthMinLimit", resourceCulture);
            }
        }
    }
}

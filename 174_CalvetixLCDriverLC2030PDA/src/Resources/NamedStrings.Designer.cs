namespace Calvetix.LCDriver.LC2030.PDA.Resources {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class NamedStrings {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal NamedStrings() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.PDA.Resources.NamedStrings", typeof(NamedStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string DESC_ModelName {
            get {
                return ResourceManager.GetString("DESC_ModelName", resourceCulture);
            }
        }

        internal static string DESC_SerialNumber {
            get {
                return ResourceManager.GetString("DESC_SerialNumber", resourceCulture);
            }
        }

        internal static string DESC_ROMVersion {
            get {
                return ResourceManager.GetString("DESC_ROMVersion", resourceCulture);
            }
        }

        internal static string DESC_WLampInstalled {
            get {
                return ResourceManager.GetString("DESC_WLampInstalled", resourceCulture);
            }
        }

        internal static string DESC_SystemCheck_D2LampChangeInterval {
            get {
                return ResourceManager.GetString("DESC_SystemCheck_D2LampChangeInterval", resourceCulture);
            }
        }

        internal static string DESC_SystemCheck_WLampChangeInterval {
            get {
                return ResourceManager.GetString("DESC_SystemCheck_WLampChangeInterval", resourceCulture);
            }
        }

        internal static string DESC_UseAcquisitionStopTime {
            get {
                return ResourceManager.GetString("DESC_UseAcquisitionStopTime", resourceCulture);
            }
        }

        internal static string DESC_AcquisitionStopTime {
            get {
                return ResourceManager.GetString("DESC_AcquisitionStopTime", resourceCulture);
            }
        }

        internal static string DESC_SamplingRateSelectMode {
            get {
                return ResourceManager.GetString("DESC_SamplingRateSelectMode", resourceCulture);
            }
        }

        internal static string DESC_SamplingPeriod {
            get {
                return ResourceManager.GetString("DESC_SamplingPeriod", resourceCulture);
            }
        }

        internal static string DESC_TimeConstant_NoFilter {
            get {
                return ResourceManager.GetString("DESC_TimeConstant_NoFilter", resourceCulture);
            }
        }

        internal static string DESC_TimeConstantType {
            get {
                return ResourceManager.GetString("DESC_TimeConstantType", resourceCulture);
            }
        }

        internal static string DESC_TimeConstant {
            get {
                return ResourceManager.GetString("DESC_TimeConstant", resourceCulture);
            }
        }

        internal static string DESC_UseTemperatureControl {
            get {
                return ResourceManager.GetString("DESC_UseTemperatureControl", resourceCulture);
            }
        }

        internal static string DESC_CellTemperature {
            get {
                return ResourceManager.GetString("DESC_CellTemperature", resourceCulture);
            }
        }

        internal static string DESC_CellTemperature_Actual {
            get {
                return ResourceManager.GetString("DESC_CellTemperature_Actual", resourceCulture);
            }
        }

        internal static string DESC_Acquire3D {
            get {
                return ResourceManager.GetString("DESC_Acquire3D", resourceCulture);
            }
        }

        internal static string DESC_FromWavelength3D {
            get {
                return ResourceManager.GetString("DESC_FromWavelength3D", resourceCulture);
            }
        }

        internal static string DESC_ToWavelength3D {
            get {
                return ResourceManager.GetString("DESC_ToWavelength3D", resourceCulture);
            }
        }

        internal static string DESC_Step {
            get {
                return ResourceManager.GetString("DESC_Step", resourceCulture);
            }
        }

        internal static string DESC_ReferenceWavelength {
            get {
                return ResourceManager.GetString("DESC_ReferenceWavelength", resourceCulture);
            }
        }

        internal static string DESC_ReferenceBandwidth {
            get {
                return ResourceManager.GetString("DESC_ReferenceBandwidth", resourceCulture);
            }
        }

        internal static string DESC_OutputReferenceChannel {
            get {
                return ResourceManager.GetString("DESC_OutputReferenceChannel", resourceCulture);
            }
        }

        internal static string DESC_AnalogUseReference {
            get {
                return ResourceManager.GetString("DESC_AnalogUseReference", resourceCulture);
            }
        }

        internal static string DESC_Lamp {
            get {
                return ResourceManager.GetString("DESC_Lamp", resourceCulture);
            }
        }

        internal static string DESC_SlitWidth {
            get {
                return ResourceManager.GetString("DESC_SlitWidth", resourceCulture);
            }
        }

        internal static string DESC_Polarity {
            get {
                return ResourceManager.GetString("DESC_Polarity", resourceCulture);
            }
        }

        internal static string DESC_Acquire {
            get {
                return ResourceManager.GetString("DESC_Acquire", resourceCulture);
            }
        }

        internal static string DESC_ChromatogramType {
            get {
                return ResourceManager.GetString("DESC_ChromatogramType", resourceCulture);
            }
        }

        internal static string DESC_FromWavelength {
            get {
                return ResourceManager.GetString("DESC_FromWavelength", resourceCulture);
            }
        }

        internal static string DESC_ToWavelength {
            get {
                return ResourceManager.GetString("DESC_ToWavelength", resourceCulture);
            }
        }

        internal static string DESC_Wavelength {
            get {
                return ResourceManager.GetString("DESC_Wavelength", resourceCulture);
            }
        }

        internal static string DESC_Bandwidth {
            get {
                return ResourceManager.GetString("DESC_Bandwidth", resourceCulture);
            }
        }

        internal static string DESC_UseReference {
            get {
                return ResourceManager.GetString("DESC_UseReference", resourceCulture);
            }
        }

        internal static string DESC_OutputRange {
            get {
                return ResourceManager.GetString("DESC_OutputRange", resourceCulture);
            }
        }

        internal static string DESC_ReferenceSignal {
            get {
                return ResourceManager.GetString("DESC_ReferenceSignal", resourceCulture);
            }
        }

        internal static string DESC_RunTime {
            get {
                return ResourceManager.GetString("DESC_RunTime", resourceCulture);
            }
        }

        internal static string DESC_StopTime {
            get {
                return ResourceManager.GetString("DESC_StopTime", resourceCulture);
            }
        }

        internal static string DESC_D2LampOperatingTime {
            get {
                return ResourceManager.GetString("DESC_D2LampOperatingTime", resourceCulture);
            }
        }

        internal static string DESC_WLampOperatingTime {
            get {
                return ResourceManager.GetString("DESC_WLampOperatingTime", resourceCulture);
            }
        }

        internal static string DESC_SystemCheckLastResult {
            get {
                return ResourceManager.GetString("DESC_SystemCheckLastResult", resourceCulture);
            }
        }

        internal static string DESC_SystemCheckLastDateChecked {
            get {
                return ResourceManager.GetString("DESC_SystemCheckLastDateChecked", resourceCulture);
            }
        }

        internal static string DESC_Signal1 {
            get {
                return ResourceManager.GetString("DESC_Signal1", resourceCulture);
            }
        }

        internal static string DESC_WavelengthSetting2D_Ch1 {
            get {
                return ResourceManager.GetString("DESC_WavelengthSetting2D_Ch1", resourceCulture);
            }
        }

        internal static string DESC_Signal2 {
            get {
                return ResourceManager.GetString("DESC_Signal2", resourceCulture);
            }
        }

        internal static string DESC_WavelengthSetting2D_Ch2 {
            get {
                return ResourceManager.GetString("DESC_WavelengthSetting2D_Ch2", resourceCulture);
            }
        }

        internal static string DESC_Signal3 {
            get {
                return ResourceManager.GetString("DESC_Signal3", resourceCulture);
            }
        }

        internal static string DESC_WavelengthSetting2D_Ch3 {
            get {
                return ResourceManager.GetString("DESC_WavelengthSetting2D_Ch3", resourceCulture);
            }
        }

        internal static string DESC_Signal4 {
            get {
                return ResourceManager.GetString("DESC_Signal4", resourceCulture);
            }
        }

        internal static string DESC_WavelengthSetting2D_Ch4 {
            get {
                return ResourceManager.GetString("DESC_WavelengthSetting2D_Ch4", resourceCulture);
            }
        }

        internal static string DESC_Signal5 {
            get {
                return ResourceManager.GetString("DESC_Signal5", resourceCulture);
            }
        }

        internal static string DESC_WavelengthSetting2D_Ch5 {
            get {
                return ResourceManager.GetString("DESC_WavelengthSetting2D_Ch5", resourceCulture);
            }
        }

        internal static string DESC_Signal6 {
            get {
                return ResourceManager.GetString("DESC_Signal6", resourceCulture);
            }
        }

        internal static string DESC_WavelengthSetting2D_Ch6 {
            get {
                return ResourceManager.GetString("DESC_WavelengthSetting2D_Ch6", resourceCulture);
            }
        }

        internal static string DESC_Signal7 {
            get {
                return ResourceManager.GetString("DESC_Signal7", resourceCulture);
            }
        }

        internal static string DESC_WavelengthSetting2D_Ch7 {
            get {
                return ResourceManager.GetString("DESC_WavelengthSetting2D_Ch7", resourceCulture);
            }
        }

        internal static string DESC_Signal8 {
            get {
                return ResourceManager.GetString("DESC_Signal8", resourceCulture);
            }
        }

        internal static string DESC_WavelengthSetting2D_Ch8 {
            get {
                return ResourceManager.GetString("DESC_WavelengthSetting2D_Ch8", resourceCulture);
            }
        }

        internal static string DESC_WavelengthSettingAnalog_Ch1 {
            get {
                return ResourceManager.GetString("DESC_WavelengthSettingAnalog_Ch1", resourceCulture);
            }
        }

        internal static string DESC_WavelengthSettingAnalog_Ch2 {
            get {
                return ResourceManager.GetString("DESC_WavelengthSettingAnalog_Ch2", resourceCulture);
            }
        }

        internal static string DESC_WavelengthSettingAnalog_Ch3 {
            get {
                return ResourceManager.GetString("DESC_WavelengthSettingAnalog_Ch3", resourceCulture);
            }
        }

        internal static string DESC_WavelengthSettingAnalog_Ch4 {
            get {
                return ResourceManager.GetString("DESC_WavelengthSettingAnalog_Ch4", resourceCulture);
            }
        }

        internal static string Absorbance {
            get {
                return ResourceManager.GetString("Absorbance", resourceCulture);
            }
        }

        internal static string MaxPlot {
            get {
                return ResourceManager.GetString("MaxPlot", resourceCulture);
            }
        }

        internal static string Average {
            get {
                return ResourceManager.GetString("Average", resourceCulture);
            }
        }

        internal static string Off {
            get {
                return ResourceManager.GetString("Off", resourceCulture);
            }
        }

        internal static string D2 {
            get {
                return ResourceManager.GetString("D2", resourceCulture);
            }
        }

        internal static string W {
            get {
                return ResourceManager.GetString("W", resourceCulture);
            }
        }

        internal static string D2_W {
            get {
                return ResourceManager.GetString("D2_W", resourceCulture);
            }
        }

        internal static string Positive {
            get {
                return ResourceManager.GetString("Positive", resourceCulture);
            }
        }

        internal static string Reversed {
            get {
                return ResourceManager.GetString("Reversed", resourceCulture);
            }
        }

        internal static string Narrow {
            get {
                return ResourceManager.GetString("Narrow", resourceCulture);
            }
        }

        internal static string Wide {
            get {
                return ResourceManager.GetString("Wide", resourceCulture);
            }
        }

        internal static string Fast {
            get {
                return ResourceManager.GetString("Fast", resourceCulture);
            }
        }

        internal static string Standard {
            get {
                return ResourceManager.GetString("Standard", resourceCulture);
            }
        }

        internal static string Slow {
            get {
                return ResourceManager.GetString("Slow", resourceCulture);
            }
        }

        internal static string Other {
            get {
                return ResourceManager.GetString("Other", resourceCulture);
            }
        }
    }
}

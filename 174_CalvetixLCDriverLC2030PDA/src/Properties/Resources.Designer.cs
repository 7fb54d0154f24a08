namespace Calvetix.LCDriver.LC2030.PDA.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.PDA.Properties.Resources", typeof(Resources).Assembly);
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

        internal static string TabLabel {
            get {
                return ResourceManager.GetString("TabLabel", resourceCulture);
            }
        }

        internal static string ChannelFormat {
            get {
                return ResourceManager.GetString("ChannelFormat", resourceCulture);
            }
        }

        internal static string CellFunctionString_None {
            get {
                return ResourceManager.GetString("CellFunctionString_None", resourceCulture);
            }
        }

        internal static string CellFunctionString_TemperatureControl {
            get {
                return ResourceManager.GetString("CellFunctionString_TemperatureControl", resourceCulture);
            }
        }

        internal static string CellFunctionString_VariableOpticalPathLength {
            get {
                return ResourceManager.GetString("CellFunctionString_VariableOpticalPathLength", resourceCulture);
            }
        }

        internal static string CellFunctionFormat_Extra {
            get {
                return ResourceManager.GetString("CellFunctionFormat_Extra", resourceCulture);
            }
        }

        internal static string D2LampChangeInterval {
            get {
                return ResourceManager.GetString("D2LampChangeInterval", resourceCulture);
            }
        }

        internal static string WLampChangeInterval {
            get {
                return ResourceManager.GetString("WLampChangeInterval", resourceCulture);
            }
        }

        internal static string DataAuditTrailFormat_InstInfo {
            get {
                return ResourceManager.GetString("DataAuditTrailFormat_InstInfo", resourceCulture);
            }
        }

        internal static string DataAuditTrailFormat_D2OperatingTime {
            get {
                return ResourceManager.GetString("DataAuditTrailFormat_D2OperatingTime", resourceCulture);
            }
        }

        internal static string DataAuditTrailFormat_WOperatingTime {
            get {
                return ResourceManager.GetString("DataAuditTrailFormat_WOperatingTime", resourceCulture);
            }
        }

        internal static string ErrorMessage_BandwidthInvalidRange {
            get {
                return ResourceManager.GetString("ErrorMessage_BandwidthInvalidRange", resourceCulture);
            }
        }

        internal static string ErrorMessage_InvalidLowerWavelengthSetting {
            get {
                return ResourceManager.GetString("ErrorMessage_InvalidLowerWavelengthSetting", resourceCulture);
            }
        }

        internal static string ErrorMessage_InvalidUpperWavelengthSetting {
            get {
                return ResourceManager.GetString("ErrorMessage_InvalidUpperWavelengthSetting", resourceCulture);
            }
        }

        internal static string ErrorMessage_WavelengthInvalidRange {
            get {
                return ResourceManager.GetString("ErrorMessage_WavelengthInvalidRange", resourceCulture);
            }
        }

        internal static string MethodUI_DataRate {
            get {
                return ResourceManager.GetString("MethodUI_DataRate", resourceCulture);
            }
        }

        internal static string MethodUI_DataRateKB {
            get {
                return ResourceManager.GetString("MethodUI_DataRateKB", resourceCulture);
            }
        }

        internal static string MethodUI_DataRateMB {
            get {
                return ResourceManager.GetString("MethodUI_DataRateMB", resourceCulture);
            }
        }

        internal static string MethodUI_OutputRange {
            get {
                return ResourceManager.GetString("MethodUI_OutputRange", resourceCulture);
            }
        }

        internal static string SignalIdFormat_Absorbance {
            get {
                return ResourceManager.GetString("SignalIdFormat_Absorbance", resourceCulture);
            }
        }

        internal static string SignalIdFormat_AbsorbanceNoRef {
            get {
                return ResourceManager.GetString("SignalIdFormat_AbsorbanceNoRef", resourceCulture);
            }
        }

        internal static string SignalIdFormat_MaxPlot {
            get {
                return ResourceManager.GetString("SignalIdFormat_MaxPlot", resourceCulture);
            }
        }

        internal static string SignalIdFormat_MaxPlotNoRef {
            get {
                return ResourceManager.GetString("SignalIdFormat_MaxPlotNoRef", resourceCulture);
            }
        }

        internal static string SignalIdFormat_Average {
            get {
                return ResourceManager.GetString("SignalIdFormat_Average", resourceCulture);
            }
        }

        internal static string SignalIdFormat_AverageNoRef {
            get {
                return ResourceManager.GetString("SignalIdFormat_AverageNoRef", resourceCulture);
            }
        }

        internal static string SignalIdFormat_Reference {
            get {
                return ResourceManager.GetString("SignalIdFormat_Reference", resourceCulture);
            }
        }

        internal static string StatusUI_AbsorbanceFormatUseReference {
            get {
                return ResourceManager.GetString("StatusUI_AbsorbanceFormatUseReference", resourceCulture);
            }
        }

        internal static string StatusUI_AbsorbanceFormatNoRerefence {
            get {
                return ResourceManager.GetString("StatusUI_AbsorbanceFormatNoRerefence", resourceCulture);
            }
        }

        internal static string StatusUI_MaxPlotFormat {
            get {
                return ResourceManager.GetString("StatusUI_MaxPlotFormat", resourceCulture);
            }
        }

        internal static string StatusUI_AverageFormat {
            get {
                return ResourceManager.GetString("StatusUI_AverageFormat", resourceCulture);
            }
        }

        internal static string TraceNameFormat_2DTrace {
            get {
                return ResourceManager.GetString("TraceNameFormat_2DTrace", resourceCulture);
            }
        }

        internal static string TraceNameFormat_2DMonitorTrace {
            get {
                return ResourceManager.GetString("TraceNameFormat_2DMonitorTrace", resourceCulture);
            }
        }

        internal static string TraceNameFormat_Reference {
            get {
                return ResourceManager.GetString("TraceNameFormat_Reference", resourceCulture);
            }
        }

        internal static string TraceNameFormat_ReferenceMonitor {
            get {
                return ResourceManager.GetString("TraceNameFormat_ReferenceMonitor", resourceCulture);
            }
        }

        internal static string TraceNameFormat_Spectrum {
            get {
                return ResourceManager.GetString("TraceNameFormat_Spectrum", resourceCulture);
            }
        }

        internal static string TraceNameFormat_SpectrumMonitor {
            get {
                return ResourceManager.GetString("TraceNameFormat_SpectrumMonitor", resourceCulture);
            }
        }

        internal static string TraceSettingFormat_Absorbance {
            get {
                return ResourceManager.GetString("TraceSettingFormat_Absorbance", resourceCulture);
            }
        }

        internal static string TraceSettingFormat_AbsorbanceNoRef {
            get {
                return ResourceManager.GetString("TraceSettingFormat_AbsorbanceNoRef", resourceCulture);
            }
        }

        internal static string TraceSettingFormat_MaxPlot {
            get {
                return ResourceManager.GetString("TraceSettingFormat_MaxPlot", resourceCulture);
            }
        }

        internal static string TraceSettingFormat_MaxPlotNoRef {
            get {
                return ResourceManager.GetString("TraceSettingFormat_MaxPlotNoRef", resourceCulture);
            }
        }

        internal static string TraceSettingFormat_Average {
            get {
                return ResourceManager.GetString("TraceSettingFormat_Average", resourceCulture);
            }
        }

        internal static string TraceSettingFormat_AverageNoRef {
            get {
                return ResourceManager.GetString("TraceSettingFormat_AverageNoRef", resourceCulture);
            }
        }

        internal static string TraceSettingFormat_Reference {
            get {
                return ResourceManager.GetString("TraceSettingFormat_Reference", resourceCulture);
            }
        }

        internal static string TraceSettingFormat_Spectrum {
            get {
                return ResourceManager.GetString("TraceSettingFormat_Spectrum", resourceCulture);
            }
        }

        internal static string Action_Name_About {
            get {
                return ResourceManager.GetString("Action_Name_About", resourceCulture);
            }
        }

        internal static string Action_Desc_About {
            get {
                return ResourceManager.GetString("Action_Desc_About", resourceCulture);
            }
        }

        internal static string Caption_AboutUI {
            get {
                return ResourceManager.GetString("Caption_AboutUI", resourceCulture);
            }
        }

        internal static string StatusUI_CellTemperatureOff {
            get {
                return ResourceManager.GetString("StatusUI_CellTemperatureOff", resourceCulture);
            }
        }

        internal static string StatusUI_2dSignalsCaption {
            get {
                return ResourceManager.GetString("StatusUI_2dSignalsCaption", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap Previous {
            get {
                object obj = ResourceManager.GetObject("Previous", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Next {
            get {
                object obj = ResourceManager.GetObject("Next", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MethodUI_PDA {
            get {
                object obj = ResourceManager.GetObject("MethodUI_PDA", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Line_H_M {
            get {
                object obj = ResourceManager.GetObject("Line_H_M", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Temperature_N {
            get {
                object obj = ResourceManager.GetObject("Temperature_N", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Temperature_S {
            get {
                object obj = ResourceManager.GetObject("Temperature_S", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Lamp_Off {
            get {
                object obj = ResourceManager.GetObject("Lamp_Off", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Lamp_D2 {
            get {
                object obj = ResourceManager.GetObject("Lamp_D2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Lamp_W {
            get {
                object obj = ResourceManager.GetObject("Lamp_W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Lamp_D2W {
            get {
                object obj = ResourceManager.GetObject("Lamp_D2W", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}

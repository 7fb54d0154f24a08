namespace Calvetix.BELRARO.CBM20A.PDA.Properties {
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.PDA.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、
        ///   すべての検索リソースの現在のスレッドの CurrentUICulture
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
        
        internal static string Action_Desc_About {
            get {
                return ResourceManager.GetString("Action_Desc_About", resourceCulture);
            }
        }
        
        internal static string Action_Desc_CancelSystemCheck {
            get {
                return ResourceManager.GetString("Action_Desc_CancelSystemCheck", resourceCulture);
            }
        }
        
        internal static string Action_Desc_ClearError {
            get {
                return ResourceManager.GetString("Action_Desc_ClearError", resourceCulture);
            }
        }
        
        internal static string Action_Desc_Connect {
            get {
                return ResourceManager.GetString("Action_Desc_Connect", resourceCulture);
            }
        }
        
        internal static string Action_Desc_Disconnect {
            get {
                return ResourceManager.GetString("Action_Desc_Disconnect", resourceCulture);
            }
        }
        
        internal static string Action_Desc_DoSystemCheck {
            get {
                return ResourceManager.GetString("Action_Desc_DoSystemCheck", resourceCulture);
            }
        }
        
        internal static string Action_Desc_SystemCheckUI {
            get {
                return ResourceManager.GetString("Action_Desc_SystemCheckUI", resourceCulture);
            }
        }
        
        internal static string Action_Desc_Zero {
            get {
                return ResourceManager.GetString("Action_Desc_Zero", resourceCulture);
            }
        }
        
        internal static string Action_Name_About {
            get {
                return ResourceManager.GetString("Action_Name_About", resourceCulture);
            }
        }
        
        internal static string Action_Name_CancelSystemCheck {
            get {
                return ResourceManager.GetString("Action_Name_CancelSystemCheck", resourceCulture);
            }
        }
        
        internal static string Action_Name_ClearError {
            get {
                return ResourceManager.GetString("Action_Name_ClearError", resourceCulture);
            }
        }
        
        internal static string Action_Name_Connect {
            get {
                return ResourceManager.GetString("Action_Name_Connect", resourceCulture);
            }
        }
        
        internal static string Action_Name_Disconnect {
            get {
                return ResourceManager.GetString("Action_Name_Disconnect", resourceCulture);
            }
        }
        
        internal static string Action_Name_DoSystemCheck {
            get {
                return ResourceManager.GetString("Action_Name_DoSystemCheck", resourceCulture);
            }
        }
        
        internal static string Action_Name_SystemCheckUI {
            get {
                return ResourceManager.GetString("Action_Name_SystemCheckUI", resourceCulture);
            }
        }
        
        internal static string Action_Name_Zero {
            get {
                return ResourceManager.GetString("Action_Name_Zero", resourceCulture);
            }
        }
        
        internal static string Caption_AboutUI {
            get {
                return ResourceManager.GetString("Caption_AboutUI", resourceCulture);
            }
        }
        
        internal static string Caption_SystemCheckUI {
            get {
                return ResourceManager.GetString("Caption_SystemCheckUI", resourceCulture);
            }
        }
        
        internal static string CellFunctionFormat_Extra {
            get {
                return ResourceManager.GetString("CellFunctionFormat_Extra", resourceCulture);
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
        
        internal static string ChannelFormat {
            get {
                return ResourceManager.GetString("ChannelFormat", resourceCulture);
            }
        }
        
        internal static string ConfigUI_NotCongigured {
            get {
                return ResourceManager.GetString("ConfigUI_NotCongigured", resourceCulture);
            }
        }
        
        internal static string DataAuditTrailFormat_CellFunction {
            get {
                return ResourceManager.GetString("DataAuditTrailFormat_CellFunction", resourceCulture);
            }
        }
        
        internal static string DataAuditTrailFormat_CellOptLength {
            get {
                return ResourceManager.GetString("DataAuditTrailFormat_CellOptLength", resourceCulture);
            }
        }
        
        internal static string DataAuditTrailFormat_CellSerialNo {
            get {
                return ResourceManager.GetString("DataAuditTrailFormat_CellSerialNo", resourceCulture);
            }
        }
        
        internal static string DataAuditTrailFormat_CellType {
            get {
                return ResourceManager.GetString("DataAuditTrailFormat_CellType", resourceCulture);
            }
        }
        
        internal static string DataAuditTrailFormat_CellVolume {
            get {
                return ResourceManager.GetString("DataAuditTrailFormat_CellVolume", resourceCulture);
            }
        }
        
        internal static string DataAuditTrailFormat_CellVolume_nL {
            get {
                return ResourceManager.GetString("DataAuditTrailFormat_CellVolume_nL", resourceCulture);
            }
        }
        
        internal static string DataAuditTrailFormat_D2OperatingTime {
            get {
                return ResourceManager.GetString("DataAuditTrailFormat_D2OperatingTime", resourceCulture);
            }
        }
        
        internal static string DataAuditTrailFormat_InstInfo {
            get {
                return ResourceManager.GetString("DataAuditTrailFormat_InstInfo", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Det_Lamp_D2_D {
            get {
                object obj = ResourceManager.GetObject("Det_Lamp_D2_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Det_Lamp_D2_N {
            get {
                object obj = ResourceManager.GetObject("Det_Lamp_D2_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Det_Lamp_D2_N1 {
            get {
                object obj = ResourceManager.GetObject("Det_Lamp_D2_N1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Det_Lamp_D2_S {
            get {
                object obj = ResourceManager.GetObject("Det_Lamp_D2_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Det_Lamp_OFF_D {
            get {
                object obj = ResourceManager.GetObject("Det_Lamp_OFF_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Det_Lamp_OFF_N {
            get {
                object obj = ResourceManager.GetObject("Det_Lamp_OFF_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Det_Lamp_OFF_S {
            get {
                object obj = ResourceManager.GetObject("Det_Lamp_OFF_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ErrorMessage_BandwidthInvalidRange {
            get {
                return ResourceManager.GetString("ErrorMessage_BandwidthInvalidRange", resourceCulture);
            }
        }
        
        internal static string ErrorMessage_FailedToGetConfiguration {
            get {
                return ResourceManager.GetString("ErrorMessage_FailedToGetConfiguration", resourceCulture);
            }
        }
        
        internal static string ErrorMessage_InvalidLowerWavelengthSetting {
            get {
                return ResourceManager.GetString("ErrorMessage_InvalidLowerWavelengthSetting", resourceCulture);
            }
        }
        
        internal static string ErrorMessage_InvalidRange {
            get {
                return ResourceManager.GetString("ErrorMessage_InvalidRange", resourceCulture);
            }
        }
        
        internal static string ErrorMessage_InvalidUpperWavelengthSetting {
            get {
                return ResourceManager.GetString("ErrorMessage_InvalidUpperWavelengthSetting", resourceCulture);
            }
        }
        
        internal static string ErrorMessage_PdaSetMasterServer {
            get {
                return ResourceManager.GetString("ErrorMessage_PdaSetMasterServer", resourceCulture);
            }
        }
        
        internal static string ErrorMessage_TextLength {
            get {
                return ResourceManager.GetString("ErrorMessage_TextLength", resourceCulture);
            }
        }
        
        internal static string ErrorMessage_WavelengthInvalidRange {
            get {
                return ResourceManager.GetString("ErrorMessage_WavelengthInvalidRange", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap icon_detector {
            get {
                object obj = ResourceManager.GetObject("icon_detector", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L_Det_Lamp_D2_D {
            get {
                object obj = ResourceManager.GetObject("L_Det_Lamp_D2_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L_Det_Lamp_D2_N {
            get {
                object obj = ResourceManager.GetObject("L_Det_Lamp_D2_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L_Det_Lamp_D2_S {
            get {
                object obj = ResourceManager.GetObject("L_Det_Lamp_D2_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L_Det_Lamp_OFF_D {
            get {
                object obj = ResourceManager.GetObject("L_Det_Lamp_OFF_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L_Det_Lamp_OFF_N {
            get {
                object obj = ResourceManager.GetObject("L_Det_Lamp_OFF_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L_Det_Lamp_OFF_S {
            get {
                object obj = ResourceManager.GetObject("L_Det_Lamp_OFF_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L_Min_ChangeUnit_N {
            get {
                object obj = ResourceManager.GetObject("L_Min_ChangeUnit_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L_Sys_Check_D {
            get {
                object obj = ResourceManager.GetObject("L_Sys_Check_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L_Sys_Check_N {
            get {
                object obj = ResourceManager.GetObject("L_Sys_Check_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L_Sys_Error_D {
            get {
                object obj = ResourceManager.GetObject("L_Sys_Error_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L_Sys_Error_N {
            get {
                object obj = ResourceManager.GetObject("L_Sys_Error_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L_Sys_Help_D {
            get {
                object obj = ResourceManager.GetObject("L_Sys_Help_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L_Sys_Help_N {
            get {
                object obj = ResourceManager.GetObject("L_Sys_Help_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L_Temperature_N {
            get {
                object obj = ResourceManager.GetObject("L_Temperature_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L_Temperature_S {
            get {
                object obj = ResourceManager.GetObject("L_Temperature_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Line_H_M {
            get {
                object obj = ResourceManager.GetObject("Line_H_M", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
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
        
        internal static System.Drawing.Bitmap Next {
            get {
                object obj = ResourceManager.GetObject("Next", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Previous {
            get {
                object obj = ResourceManager.GetObject("Previous", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string StatusUI_AbsorbanceFormatNoRerefence {
            get {
                return ResourceManager.GetString("StatusUI_AbsorbanceFormatNoRerefence", resourceCulture);
            }
        }
        
        internal static string StatusUI_AbsorbanceFormatUseReference {
            get {
                return ResourceManager.GetString("StatusUI_AbsorbanceFormatUseReference", resourceCulture);
            }
        }
        
        internal static string StatusUI_AverageFormat {
            get {
                return ResourceManager.GetString("StatusUI_AverageFormat", resourceCulture);
            }
        }
        
        internal static string StatusUI_CaptionSignal {
            get {
                return ResourceManager.GetString("StatusUI_CaptionSignal", resourceCulture);
            }
        }
        
        internal static string StatusUI_CaptionSignalWavelength {
            get {
                return ResourceManager.GetString("StatusUI_CaptionSignalWavelength", resourceCulture);
            }
        }
        
        internal static string StatusUI_MaxPlotFormat {
            get {
                return ResourceManager.GetString("StatusUI_MaxPlotFormat", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Sys_Check_D {
            get {
                object obj = ResourceManager.GetObject("Sys_Check_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sys_Check_N {
            get {
                object obj = ResourceManager.GetObject("Sys_Check_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sys_Error_D {
            get {
                object obj = ResourceManager.GetObject("Sys_Error_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sys_Error_N {
            get {
                object obj = ResourceManager.GetObject("Sys_Error_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sys_Help_D {
            get {
                object obj = ResourceManager.GetObject("Sys_Help_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Sys_Help_N {
            get {
                object obj = ResourceManager.GetObject("Sys_Help_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Temperature_N {
            get {
                object obj = ResourceManager.GetObject("Temperature_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Temperature_S {
            get {
                object obj = ResourceManager.GetObject("Temperature_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string TraceNameFormat_2DMonitorTrace {
            get {
                return ResourceManager.GetString("TraceNameFormat_2DMonitorTrace", resourceCulture);
            }
        }
        
        internal static string TraceNameFormat_2DTrace {
            get {
                return ResourceManager.GetString("TraceNameFormat_2DTrace", resourceCulture);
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
    }
}

namespace Calvetix.LCDriver.CBM20A.PDA.Properties {
    using System;
    
    
    /// <summary>
    ///   指定された言語と地域に対して、文字列、ローカライズされた文字列などを検索する既定の厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.PDA.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての resource lookup に
        ///   対する現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   'Version Information' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Action_Desc_About {
            get {
                return ResourceManager.GetString("Action_Desc_About", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'System Check Stop' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Action_Desc_CancelSystemCheck {
            get {
                return ResourceManager.GetString("Action_Desc_CancelSystemCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'Clear the error of the instrument (only SCSI-II connect).' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Action_Desc_ClearError {
            get {
                return ResourceManager.GetString("Action_Desc_ClearError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'Connect to the instrument.' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Action_Desc_Connect {
            get {
                return ResourceManager.GetString("Action_Desc_Connect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'Disconnect from the instrument.' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Action_Desc_Disconnect {
            get {
                return ResourceManager.GetString("Action_Desc_Disconnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'System Check Start' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Action_Desc_DoSystemCheck {
            get {
                return ResourceManager.GetString("Action_Desc_DoSystemCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'Display System Check UI' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Action_Desc_SystemCheckUI {
            get {
                return ResourceManager.GetString("Action_Desc_SystemCheckUI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'Set Zero Absorbance' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Action_Desc_Zero {
            get {
                return ResourceManager.GetString("Action_Desc_Zero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'About Version Information' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Action_Name_About {
            get {
                return ResourceManager.GetString("Action_Name_About", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'System Check Stop' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Action_Name_CancelSystemCheck {
            get {
                return ResourceManager.GetString("Action_Name_CancelSystemCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'Clear Error' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Action_Name_ClearError {
            get {
                return ResourceManager.GetString("Action_Name_ClearError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'Connect' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Action_Name_Connect {
            get {
                return ResourceManager.GetString("Action_Name_Connect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'Disconnect' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Action_Name_Disconnect {
            get {
                return ResourceManager.GetString("Action_Name_Disconnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'System Check' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Action_Name_DoSystemCheck {
            get {
                return ResourceManager.GetString("Action_Name_DoSystemCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'System Check' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Action_Name_SystemCheckUI {
            get {
                return ResourceManager.GetString("Action_Name_SystemCheckUI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'Set Zero' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Action_Name_Zero {
            get {
                return ResourceManager.GetString("Action_Name_Zero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'About Version Information' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Caption_AboutUI {
            get {
                return ResourceManager.GetString("Caption_AboutUI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'System Check' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string Caption_SystemCheckUI {
            get {
                return ResourceManager.GetString("Caption_SystemCheckUI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   '{0} ({1})' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string CellFunctionFormat_Extra {
            get {
                return ResourceManager.GetString("CellFunctionFormat_Extra", resourceCulture);
            }
        }
        
        /// <summary>
        ///   '-----' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string CellFunctionString_None {
            get {
                return ResourceManager.GetString("CellFunctionString_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'TEMPERATURE CONTROL' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string CellFunctionString_TemperatureControl {
            get {
                return ResourceManager.GetString("CellFunctionString_TemperatureControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'VARIABLE OPTICAL PATH LENGTH' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string CellFunctionString_VariableOpticalPathLength {
            get {
                return ResourceManager.GetString("CellFunctionString_VariableOpticalPathLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   '({0})' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string ChannelFormat {
            get {
                return ResourceManager.GetString("ChannelFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;not configured&gt; に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string ConfigUI_NotCongigured {
            get {
                return ResourceManager.GetString("ConfigUI_NotCongigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'C.F.: ({0})' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string DataAuditTrailFormat_CellFunction {
            get {
                return ResourceManager.GetString("DataAuditTrailFormat_CellFunction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'PathL: ({0} mm)' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string DataAuditTrailFormat_CellOptLength {
            get {
                return ResourceManager.GetString("DataAuditTrailFormat_CellOptLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'Cell Serial No.: {0}' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string DataAuditTrailFormat_CellSerialNo {
            get {
                return ResourceManager.GetString("DataAuditTrailFormat_CellSerialNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'CSN: {0}' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string DataAuditTrailFormat_CellType {
            get {
                return ResourceManager.GetString("DataAuditTrailFormat_CellType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'vol: ({0} uL)' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string DataAuditTrailFormat_CellVolume {
            get {
                return ResourceManager.GetString("DataAuditTrailFormat_CellVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'vol: ({0} nL)' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string DataAuditTrailFormat_CellVolume_nL {
            get {
                return ResourceManager.GetString("DataAuditTrailFormat_CellVolume_nL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'D2 Op. Time: ({0} h)' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string DataAuditTrailFormat_D2OperatingTime {
            get {
                return ResourceManager.GetString("DataAuditTrailFormat_D2OperatingTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'SPD-M20A, {0}, Sft Ver: {1}' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string DataAuditTrailFormat_InstInfo {
            get {
                return ResourceManager.GetString("DataAuditTrailFormat_InstInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'W Op. Time: ({0} h)' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string DataAuditTrailFormat_WOperatingTime {
            get {
                return ResourceManager.GetString("DataAuditTrailFormat_WOperatingTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Det_Lamp_D2_D {
            get {
                object obj = ResourceManager.GetObject("Det_Lamp_D2_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Det_Lamp_D2_N {
            get {
                object obj = ResourceManager.GetObject("Det_Lamp_D2_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Det_Lamp_D2_S {
            get {
                object obj = ResourceManager.GetObject("Det_Lamp_D2_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Det_Lamp_D2W_D {
            get {
                object obj = ResourceManager.GetObject("Det_Lamp_D2W_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Det_Lamp_D2W_N {
            get {
                object obj = ResourceManager.GetObject("Det_Lamp_D2W_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Det_Lamp_D2W_S {
            get {
                object obj = ResourceManager.GetObject("Det_Lamp_D2W_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Det_Lamp_OFF_D {
            get {
                object obj = ResourceManager.GetObject("Det_Lamp_OFF_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Det_Lamp_OFF_N {
            get {
                object obj = ResourceManager.GetObject("Det_Lamp_OFF_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Det_Lamp_OFF_S {
            get {
                object obj = ResourceManager.GetObject("Det_Lamp_OFF_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Det_Lamp_W_D {
            get {
                object obj = ResourceManager.GetObject("Det_Lamp_W_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Det_Lamp_W_N {
            get {
                object obj = ResourceManager.GetObject("Det_Lamp_W_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Det_Lamp_W_S {
            get {
                object obj = ResourceManager.GetObject("Det_Lamp_W_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   'Bandwidth should be specified between 0.5 and 100.' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string ErrorMessage_BandwidthInvalidRange {
            get {
                return ResourceManager.GetString("ErrorMessage_BandwidthInvalidRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'Failed to get configuration' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string ErrorMessage_FailedToGetConfiguration {
            get {
                return ResourceManager.GetString("ErrorMessage_FailedToGetConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'Lower wavelength value should be specified between {0} and {1} and must be less than the upper value.' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string ErrorMessage_InvalidLowerWavelengthSetting {
            get {
                return ResourceManager.GetString("ErrorMessage_InvalidLowerWavelengthSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'Specify a value with in {0} - {1}' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string ErrorMessage_InvalidRange {
            get {
                return ResourceManager.GetString("ErrorMessage_InvalidRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'Upper wavelength value should be specified between {0} and {1} and must be greater than the lower value.' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string ErrorMessage_InvalidUpperWavelengthSetting {
            get {
                return ResourceManager.GetString("ErrorMessage_InvalidUpperWavelengthSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'Failed to set master server' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string ErrorMessage_PdaSetMasterServer {
            get {
                return ResourceManager.GetString("ErrorMessage_PdaSetMasterServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'Specify {0} or less characters.' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string ErrorMessage_TextLength {
            get {
                return ResourceManager.GetString("ErrorMessage_TextLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'Wavelength should be specified between {0} and {1}.' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string ErrorMessage_WavelengthInvalidRange {
            get {
                return ResourceManager.GetString("ErrorMessage_WavelengthInvalidRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap icon_detector {
            get {
                object obj = ResourceManager.GetObject("icon_detector", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap L_Det_Lamp_D2_D {
            get {
                object obj = ResourceManager.GetObject("L_Det_Lamp_D2_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap L_Det_Lamp_D2_N {
            get {
                object obj = ResourceManager.GetObject("L_Det_Lamp_D2_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap L_Det_Lamp_D2_S {
            get {
                object obj = ResourceManager.GetObject("L_Det_Lamp_D2_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap L_Det_Lamp_D2W_D {
            get {
                object obj = ResourceManager.GetObject("L_Det_Lamp_D2W_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap L_Det_Lamp_D2W_N {
            get {
                object obj = ResourceManager.GetObject("L_Det_Lamp_D2W_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap L_Det_Lamp_D2W_S {
            get {
                object obj = ResourceManager.GetObject("L_Det_Lamp_D2W_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap L_Det_Lamp_OFF_D {
            get {
                object obj = ResourceManager.GetObject("L_Det_Lamp_OFF_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap L_Det_Lamp_OFF_N {
            get {
                object obj = ResourceManager.GetObject("L_Det_Lamp_OFF_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap L_Det_Lamp_OFF_S {
            get {
                object obj = ResourceManager.GetObject("L_Det_Lamp_OFF_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap L_Det_Lamp_W_D {
            get {
                object obj = ResourceManager.GetObject("L_Det_Lamp_W_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap L_Det_Lamp_W_N {
            get {
                object obj = ResourceManager.GetObject("L_Det_Lamp_W_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap L_Det_Lamp_W_S {
            get {
                object obj = ResourceManager.GetObject("L_Det_Lamp_W_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap L_Min_ChangeUnit_N {
            get {
                object obj = ResourceManager.GetObject("L_Min_ChangeUnit_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap L_Sys_Check_D {
            get {
                object obj = ResourceManager.GetObject("L_Sys_Check_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap L_Sys_Check_N {
            get {
                object obj = ResourceManager.GetObject("L_Sys_Check_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap L_Sys_Error_D {
            get {
                object obj = ResourceManager.GetObject("L_Sys_Error_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap L_Sys_Error_N {
            get {
                object obj = ResourceManager.GetObject("L_Sys_Error_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap L_Sys_Help_D {
            get {
                object obj = ResourceManager.GetObject("L_Sys_Help_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap L_Sys_Help_N {
            get {
                object obj = ResourceManager.GetObject("L_Sys_Help_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap L_Temperature_N {
            get {
                object obj = ResourceManager.GetObject("L_Temperature_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap L_Temperature_S {
            get {
                object obj = ResourceManager.GetObject("L_Temperature_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Line_H_M {
            get {
                object obj = ResourceManager.GetObject("Line_H_M", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   'Data Rate' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MethodUI_DataRate {
            get {
                return ResourceManager.GetString("MethodUI_DataRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'kB / min' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MethodUI_DataRateKB {
            get {
                return ResourceManager.GetString("MethodUI_DataRateKB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'MB / min' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MethodUI_DataRateMB {
            get {
                return ResourceManager.GetString("MethodUI_DataRateMB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'Range' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string MethodUI_OutputRange {
            get {
                return ResourceManager.GetString("MethodUI_OutputRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Next {
            get {
                object obj = ResourceManager.GetObject("Next", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Previous {
            get {
                object obj = ResourceManager.GetObject("Previous", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   '{0}, {1}' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SignalIdFormat_Absorbance {
            get {
                return ResourceManager.GetString("SignalIdFormat_Absorbance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   '{0}' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SignalIdFormat_AbsorbanceNoRef {
            get {
                return ResourceManager.GetString("SignalIdFormat_AbsorbanceNoRef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   '{0}, {1}' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SignalIdFormat_Average {
            get {
                return ResourceManager.GetString("SignalIdFormat_Average", resourceCulture);
            }
        }
        
        /// <summary>
        ///   '{0}' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SignalIdFormat_AverageNoRef {
            get {
                return ResourceManager.GetString("SignalIdFormat_AverageNoRef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   '{0}, {1}' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SignalIdFormat_MaxPlot {
            get {
                return ResourceManager.GetString("SignalIdFormat_MaxPlot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   '{0}' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SignalIdFormat_MaxPlotNoRef {
            get {
                return ResourceManager.GetString("SignalIdFormat_MaxPlotNoRef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   '{0}, {1}' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string SignalIdFormat_Reference {
            get {
                return ResourceManager.GetString("SignalIdFormat_Reference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'A:  {0}' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string StatusUI_AbsorbanceFormatNoRerefence {
            get {
                return ResourceManager.GetString("StatusUI_AbsorbanceFormatNoRerefence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'A:  {0}   Ref: {1}' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string StatusUI_AbsorbanceFormatUseReference {
            get {
                return ResourceManager.GetString("StatusUI_AbsorbanceFormatUseReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'A:  {0}   W: {1} - {2} nm' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string StatusUI_AverageFormat {
            get {
                return ResourceManager.GetString("StatusUI_AverageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'Detection' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string StatusUI_CaptionSignal {
            get {
                return ResourceManager.GetString("StatusUI_CaptionSignal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   '{0} nm' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string StatusUI_CaptionSignalWavelength {
            get {
                return ResourceManager.GetString("StatusUI_CaptionSignalWavelength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'A:  {0}    W: {1} - {2} nm' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string StatusUI_MaxPlotFormat {
            get {
                return ResourceManager.GetString("StatusUI_MaxPlotFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Sys_Check_D {
            get {
                object obj = ResourceManager.GetObject("Sys_Check_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Sys_Check_N {
            get {
                object obj = ResourceManager.GetObject("Sys_Check_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Sys_Error_D {
            get {
                object obj = ResourceManager.GetObject("Sys_Error_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Sys_Error_N {
            get {
                object obj = ResourceManager.GetObject("Sys_Error_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Sys_Help_D {
            get {
                object obj = ResourceManager.GetObject("Sys_Help_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Sys_Help_N {
            get {
                object obj = ResourceManager.GetObject("Sys_Help_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Temperature_N {
            get {
                object obj = ResourceManager.GetObject("Temperature_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap Temperature_S {
            get {
                object obj = ResourceManager.GetObject("Temperature_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   '{0} - {1} nm' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TraceNameFormat_2DMonitorTrace {
            get {
                return ResourceManager.GetString("TraceNameFormat_2DMonitorTrace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   '{0} - {1} nm' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TraceNameFormat_2DTrace {
            get {
                return ResourceManager.GetString("TraceNameFormat_2DTrace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   '{0} nm' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TraceNameFormat_Reference {
            get {
                return ResourceManager.GetString("TraceNameFormat_Reference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'SpecificMonitor' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TraceNameFormat_ReferenceMonitor {
            get {
                return ResourceManager.GetString("TraceNameFormat_ReferenceMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   '{0} nm' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TraceNameFormat_Spectrum {
            get {
                return ResourceManager.GetString("TraceNameFormat_Spectrum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'SpecificMonitor' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TraceNameFormat_SpectrumMonitor {
            get {
                return ResourceManager.GetString("TraceNameFormat_SpectrumMonitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'Abs,{0} nm' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TraceSettingFormat_Absorbance {
            get {
                return ResourceManager.GetString("TraceSettingFormat_Absorbance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'Abs,{0} nm' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TraceSettingFormat_AbsorbanceNoRef {
            get {
                return ResourceManager.GetString("TraceSettingFormat_AbsorbanceNoRef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'Avg,{0}-{1} nm' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TraceSettingFormat_Average {
            get {
                return ResourceManager.GetString("TraceSettingFormat_Average", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'Avg,{0}-{1} nm' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TraceSettingFormat_AverageNoRef {
            get {
                return ResourceManager.GetString("TraceSettingFormat_AverageNoRef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'Max,{0}-{1} nm' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TraceSettingFormat_MaxPlot {
            get {
                return ResourceManager.GetString("TraceSettingFormat_MaxPlot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'Max,{0}-{1} nm' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TraceSettingFormat_MaxPlotNoRef {
            get {
                return ResourceManager.GetString("TraceSettingFormat_MaxPlotNoRef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   'Ref: {0} nm' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TraceSettingFormat_Reference {
            get {
                return ResourceManager.GetString("TraceSettingFormat_Reference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   '{0} nm' に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string TraceSettingFormat_Spectrum {
            get {
                return ResourceManager.GetString("TraceSettingFormat_Spectrum", resourceCulture);
            }
        }
    }
}

namespace Calvetix.BELRARO.CBM20A.UVD.Properties {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.UVD.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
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
        
        internal static string Action_Desc_Zero {
            get {
                return ResourceManager.GetString("Action_Desc_Zero", resourceCulture);
            }
        }
        
        internal static string Action_Name_Zero {
            get {
                return ResourceManager.GetString("Action_Name_Zero", resourceCulture);
            }
        }
        
        internal static string AUXRange_0_5 {
            get {
                return ResourceManager.GetString("AUXRange_0_5", resourceCulture);
            }
        }
        
        internal static string AUXRange_1_0 {
            get {
                return ResourceManager.GetString("AUXRange_1_0", resourceCulture);
            }
        }
        
        internal static string AUXRange_1_25 {
            get {
                return ResourceManager.GetString("AUXRange_1_25", resourceCulture);
            }
        }
        
        internal static string AUXRange_2_0 {
            get {
                return ResourceManager.GetString("AUXRange_2_0", resourceCulture);
            }
        }
        
        internal static string AUXRange_2_5 {
            get {
                return ResourceManager.GetString("AUXRange_2_5", resourceCulture);
            }
        }
        
        internal static string AUXRange_4_0 {
            get {
                return ResourceManager.GetString("AUXRange_4_0", resourceCulture);
            }
        }
        
        internal static string CellTempCtrl_Off {
            get {
                return ResourceManager.GetString("CellTempCtrl_Off", resourceCulture);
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
        
        internal static System.Drawing.Bitmap Det_Lamp_D2_S {
            get {
                object obj = ResourceManager.GetObject("Det_Lamp_D2_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Det_Lamp_D2W_D {
            get {
                object obj = ResourceManager.GetObject("Det_Lamp_D2W_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Det_Lamp_D2W_N {
            get {
                object obj = ResourceManager.GetObject("Det_Lamp_D2W_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Det_Lamp_D2W_S {
            get {
                object obj = ResourceManager.GetObject("Det_Lamp_D2W_S", resourceCulture);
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
        
        internal static System.Drawing.Bitmap Det_Lamp_W_D {
            get {
                object obj = ResourceManager.GetObject("Det_Lamp_W_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Det_Lamp_W_N {
            get {
                object obj = ResourceManager.GetObject("Det_Lamp_W_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Det_Lamp_W_S {
            get {
                object obj = ResourceManager.GetObject("Det_Lamp_W_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Det_Mode1_D {
            get {
                object obj = ResourceManager.GetObject("Det_Mode1_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Det_Mode1_N {
            get {
                object obj = ResourceManager.GetObject("Det_Mode1_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Det_Mode1_S {
            get {
                object obj = ResourceManager.GetObject("Det_Mode1_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Det_Mode2_D {
            get {
                object obj = ResourceManager.GetObject("Det_Mode2_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Det_Mode2_N {
            get {
                object obj = ResourceManager.GetObject("Det_Mode2_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Det_Mode2_S {
            get {
                object obj = ResourceManager.GetObject("Det_Mode2_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Det_SPD_N {
            get {
                object obj = ResourceManager.GetObject("Det_SPD_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Det_Zero_D {
            get {
                object obj = ResourceManager.GetObject("Det_Zero_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Det_Zero_N {
            get {
                object obj = ResourceManager.GetObject("Det_Zero_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Det_Zero_S {
            get {
                object obj = ResourceManager.GetObject("Det_Zero_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ErrorMessage_InvalidRange {
            get {
                return ResourceManager.GetString("ErrorMessage_InvalidRange", resourceCulture);
            }
        }
        
        internal static string ExpectedTraceInfo_Wavelength {
            get {
                return ResourceManager.GetString("ExpectedTraceInfo_Wavelength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap icon_detector {
            get {
                object obj = ResourceManager.GetObject("icon_detector", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap icon_expand_down {
            get {
                object obj = ResourceManager.GetObject("icon_expand_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap icon_expand_right {
            get {
                object obj = ResourceManager.GetObject("icon_expand_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string IntensityUnit_AU {
            get {
                return ResourceManager.GetString("IntensityUnit_AU", resourceCulture);
            }
        }
        
        internal static string IntensityUnit_Volt {
            get {
                return ResourceManager.GetString("IntensityUnit_Volt", resourceCulture);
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
        
        internal static System.Drawing.Bitmap L_Det_Lamp_D2W_D {
            get {
                object obj = ResourceManager.GetObject("L_Det_Lamp_D2W_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L_Det_Lamp_D2W_N {
            get {
                object obj = ResourceManager.GetObject("L_Det_Lamp_D2W_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L_Det_Lamp_D2W_S {
            get {
                object obj = ResourceManager.GetObject("L_Det_Lamp_D2W_S", resourceCulture);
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
        
        internal static System.Drawing.Bitmap L_Det_Lamp_W_D {
            get {
                object obj = ResourceManager.GetObject("L_Det_Lamp_W_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L_Det_Lamp_W_N {
            get {
                object obj = ResourceManager.GetObject("L_Det_Lamp_W_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L_Det_Lamp_W_S {
            get {
                object obj = ResourceManager.GetObject("L_Det_Lamp_W_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L_Det_Mode1_D {
            get {
                object obj = ResourceManager.GetObject("L_Det_Mode1_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L_Det_Mode1_N {
            get {
                object obj = ResourceManager.GetObject("L_Det_Mode1_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L_Det_Mode1_S {
            get {
                object obj = ResourceManager.GetObject("L_Det_Mode1_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L_Det_Mode2_D {
            get {
                object obj = ResourceManager.GetObject("L_Det_Mode2_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L_Det_Mode2_N {
            get {
                object obj = ResourceManager.GetObject("L_Det_Mode2_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L_Det_Mode2_S {
            get {
                object obj = ResourceManager.GetObject("L_Det_Mode2_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L_Det_SPD_N {
            get {
                object obj = ResourceManager.GetObject("L_Det_SPD_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L_Det_Zero_D {
            get {
                object obj = ResourceManager.GetObject("L_Det_Zero_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L_Det_Zero_N {
            get {
                object obj = ResourceManager.GetObject("L_Det_Zero_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap L_Det_Zero_S {
            get {
                object obj = ResourceManager.GetObject("L_Det_Zero_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap L_Line_H_S {
            get {
                object obj = ResourceManager.GetObject("L_Line_H_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap L_S_Cooler_D {
            get {
                object obj = ResourceManager.GetObject("L_S_Cooler_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap L_S_Cooler_N {
            get {
                object obj = ResourceManager.GetObject("L_S_Cooler_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap L_S_Cooler_S {
            get {
                object obj = ResourceManager.GetObject("L_S_Cooler_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string LampType_D2 {
            get {
                return ResourceManager.GetString("LampType_D2", resourceCulture);
            }
        }
        
        internal static string LampType_D2_W {
            get {
                return ResourceManager.GetString("LampType_D2_W", resourceCulture);
            }
        }
        
        internal static string LampType_Off {
            get {
                return ResourceManager.GetString("LampType_Off", resourceCulture);
            }
        }
        
        internal static string LampType_W {
            get {
                return ResourceManager.GetString("LampType_W", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Line_H_S {
            get {
                object obj = ResourceManager.GetObject("Line_H_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ModelType_SPD_20A {
            get {
                return ResourceManager.GetString("ModelType_SPD_20A", resourceCulture);
            }
        }
        
        internal static string ModelType_SPD_20AV {
            get {
                return ResourceManager.GetString("ModelType_SPD_20AV", resourceCulture);
            }
        }
        
        internal static string Polarity_Minus {
            get {
                return ResourceManager.GetString("Polarity_Minus", resourceCulture);
            }
        }
        
        internal static string Polarity_Plus {
            get {
                return ResourceManager.GetString("Polarity_Plus", resourceCulture);
            }
        }
        
        internal static string PropertyID_SamplingRate {
            get {
                return ResourceManager.GetString("PropertyID_SamplingRate", resourceCulture);
            }
        }
        
        internal static string PropertyID_Wavelength1 {
            get {
                return ResourceManager.GetString("PropertyID_Wavelength1", resourceCulture);
            }
        }
        
        internal static string PropertyID_Wavelength2 {
            get {
                return ResourceManager.GetString("PropertyID_Wavelength2", resourceCulture);
            }
        }
        
        internal static string RecoderMode_CellTemprerature {
            get {
                return ResourceManager.GetString("RecoderMode_CellTemprerature", resourceCulture);
            }
        }
        
        internal static string RecoderMode_Ch1 {
            get {
                return ResourceManager.GetString("RecoderMode_Ch1", resourceCulture);
            }
        }
        
        internal static string RecoderMode_Ch2 {
            get {
                return ResourceManager.GetString("RecoderMode_Ch2", resourceCulture);
            }
        }
        
        internal static string RecoderMode_RATIO_Chromatopac {
            get {
                return ResourceManager.GetString("RecoderMode_RATIO_Chromatopac", resourceCulture);
            }
        }
        
        internal static string RecoderMode_RATIO_Recoder {
            get {
                return ResourceManager.GetString("RecoderMode_RATIO_Recoder", resourceCulture);
            }
        }
        
        internal static string RecycleMode_Drain {
            get {
                return ResourceManager.GetString("RecycleMode_Drain", resourceCulture);
            }
        }
        
        internal static string RecycleMode_Recycle {
            get {
                return ResourceManager.GetString("RecycleMode_Recycle", resourceCulture);
            }
        }
        
        internal static string RecycleMode_RecycleDrain {
            get {
                return ResourceManager.GetString("RecycleMode_RecycleDrain", resourceCulture);
            }
        }
        
        internal static string Response_0_05 {
            get {
                return ResourceManager.GetString("Response_0_05", resourceCulture);
            }
        }
        
        internal static string Response_0_1 {
            get {
                return ResourceManager.GetString("Response_0_1", resourceCulture);
            }
        }
        
        internal static string Response_0_5 {
            get {
                return ResourceManager.GetString("Response_0_5", resourceCulture);
            }
        }
        
        internal static string Response_1_0 {
            get {
                return ResourceManager.GetString("Response_1_0", resourceCulture);
            }
        }
        
        internal static string Response_1_5 {
            get {
                return ResourceManager.GetString("Response_1_5", resourceCulture);
            }
        }
        
        internal static string Response_10_0 {
            get {
                return ResourceManager.GetString("Response_10_0", resourceCulture);
            }
        }
        
        internal static string Response_2_0 {
            get {
                return ResourceManager.GetString("Response_2_0", resourceCulture);
            }
        }
        
        internal static string Response_3_0 {
            get {
                return ResourceManager.GetString("Response_3_0", resourceCulture);
            }
        }
        
        internal static string Response_6_0 {
            get {
                return ResourceManager.GetString("Response_6_0", resourceCulture);
            }
        }
        
        internal static string Response_8_0 {
            get {
                return ResourceManager.GetString("Response_8_0", resourceCulture);
            }
        }
        
        internal static string Response_NoFilter {
            get {
                return ResourceManager.GetString("Response_NoFilter", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap S_Cooler_D {
            get {
                object obj = ResourceManager.GetObject("S_Cooler_D", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S_Cooler_N {
            get {
                object obj = ResourceManager.GetObject("S_Cooler_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap S_Cooler_S {
            get {
                object obj = ResourceManager.GetObject("S_Cooler_S", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Sampling_1000msec {
            get {
                return ResourceManager.GetString("Sampling_1000msec", resourceCulture);
            }
        }
        
        internal static string Sampling_100Hz {
            get {
                return ResourceManager.GetString("Sampling_100Hz", resourceCulture);
            }
        }
        
        internal static string Sampling_100msec {
            get {
                return ResourceManager.GetString("Sampling_100msec", resourceCulture);
            }
        }
        
        internal static string Sampling_10Hz {
            get {
                return ResourceManager.GetString("Sampling_10Hz", resourceCulture);
            }
        }
        
        internal static string Sampling_10msec {
            get {
                return ResourceManager.GetString("Sampling_10msec", resourceCulture);
            }
        }
        
        internal static string Sampling_1Hz {
            get {
                return ResourceManager.GetString("Sampling_1Hz", resourceCulture);
            }
        }
        
        internal static string Sampling_20msec {
            get {
                return ResourceManager.GetString("Sampling_20msec", resourceCulture);
            }
        }
        
        internal static string Sampling_50Hz {
            get {
                return ResourceManager.GetString("Sampling_50Hz", resourceCulture);
            }
        }
        
        internal static string StatusUI_Parameter_Ch1 {
            get {
                return ResourceManager.GetString("StatusUI_Parameter_Ch1", resourceCulture);
            }
        }
        
        internal static string StatusUI_Parameter_Ch2 {
            get {
                return ResourceManager.GetString("StatusUI_Parameter_Ch2", resourceCulture);
            }
        }
        
        internal static string TabLabel_Format {
            get {
                return ResourceManager.GetString("TabLabel_Format", resourceCulture);
            }
        }
        
        internal static string TimeProgram_CellTemp {
            get {
                return ResourceManager.GetString("TimeProgram_CellTemp", resourceCulture);
            }
        }
        
        internal static string TimeProgram_Lamp {
            get {
                return ResourceManager.GetString("TimeProgram_Lamp", resourceCulture);
            }
        }
        
        internal static string TimeProgram_Mark {
            get {
                return ResourceManager.GetString("TimeProgram_Mark", resourceCulture);
            }
        }
        
        internal static string TimeProgram_Module_DetA {
            get {
                return ResourceManager.GetString("TimeProgram_Module_DetA", resourceCulture);
            }
        }
        
        internal static string TimeProgram_Module_DetB {
            get {
                return ResourceManager.GetString("TimeProgram_Module_DetB", resourceCulture);
            }
        }
        
        internal static string TimeProgram_Module_Detector {
            get {
                return ResourceManager.GetString("TimeProgram_Module_Detector", resourceCulture);
            }
        }
        
        internal static string TimeProgram_Polarity {
            get {
                return ResourceManager.GetString("TimeProgram_Polarity", resourceCulture);
            }
        }
        
        internal static string TimeProgram_RecorderRange {
            get {
                return ResourceManager.GetString("TimeProgram_RecorderRange", resourceCulture);
            }
        }
        
        internal static string TimeProgram_Response {
            get {
                return ResourceManager.GetString("TimeProgram_Response", resourceCulture);
            }
        }
        
        internal static string TimeProgram_SPD_Plot {
            get {
                return ResourceManager.GetString("TimeProgram_SPD_Plot", resourceCulture);
            }
        }
        
        internal static string TimeProgram_Waste {
            get {
                return ResourceManager.GetString("TimeProgram_Waste", resourceCulture);
            }
        }
        
        internal static string TimeProgram_Wevelength_1Ch {
            get {
                return ResourceManager.GetString("TimeProgram_Wevelength_1Ch", resourceCulture);
            }
        }
        
        internal static string TimeProgram_Wevelength_2Ch {
            get {
                return ResourceManager.GetString("TimeProgram_Wevelength_2Ch", resourceCulture);
            }
        }
        
        internal static string TimeProgram_Zero {
            get {
                return ResourceManager.GetString("TimeProgram_Zero", resourceCulture);
            }
        }
        
        internal static string TraceName_CellTemperature_Format {
            get {
                return ResourceManager.GetString("TraceName_CellTemperature_Format", resourceCulture);
            }
        }
        
        internal static string TraceName_Signal_Format {
            get {
                return ResourceManager.GetString("TraceName_Signal_Format", resourceCulture);
            }
        }
    }
}

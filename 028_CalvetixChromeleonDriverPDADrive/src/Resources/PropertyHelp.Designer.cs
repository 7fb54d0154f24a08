namespace Calvetix.ChromeleonDriver.PDA.Driver.Resources {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して ResGen
    // を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PropertyHelp {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PropertyHelp() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonDriver.PDA.Driver.Resources.PropertyHelp", typeof(PropertyHelp).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします
        ///   (この厳密に型指定されたリソース クラスを使用して、すべてのリソース ルックアップを実行します)。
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
        
        internal static string AcqTime {
            get {
                return ResourceManager.GetString("AcqTime", resourceCulture);
            }
        }
        
        internal static string Analog_1_Bandwidth {
            get {
                return ResourceManager.GetString("Analog_1_Bandwidth", resourceCulture);
            }
        }
        
        internal static string Analog_1_ChromatogramType {
            get {
                return ResourceManager.GetString("Analog_1_ChromatogramType", resourceCulture);
            }
        }
        
        internal static string Analog_1_MaxWavelength {
            get {
                return ResourceManager.GetString("Analog_1_MaxWavelength", resourceCulture);
            }
        }
        
        internal static string Analog_1_MinWavelength {
            get {
                return ResourceManager.GetString("Analog_1_MinWavelength", resourceCulture);
            }
        }
        
        internal static string Analog_1_OutputRange {
            get {
                return ResourceManager.GetString("Analog_1_OutputRange", resourceCulture);
            }
        }
        
        internal static string Analog_1_Wavelength {
            get {
                return ResourceManager.GetString("Analog_1_Wavelength", resourceCulture);
            }
        }
        
        internal static string Analog_2_Bandwidth {
            get {
                return ResourceManager.GetString("Analog_2_Bandwidth", resourceCulture);
            }
        }
        
        internal static string Analog_2_ChromatogramType {
            get {
                return ResourceManager.GetString("Analog_2_ChromatogramType", resourceCulture);
            }
        }
        
        internal static string Analog_2_MaxWavelength {
            get {
                return ResourceManager.GetString("Analog_2_MaxWavelength", resourceCulture);
            }
        }
        
        internal static string Analog_2_MinWavelength {
            get {
                return ResourceManager.GetString("Analog_2_MinWavelength", resourceCulture);
            }
        }
        
        internal static string Analog_2_OutputRange {
            get {
                return ResourceManager.GetString("Analog_2_OutputRange", resourceCulture);
            }
        }
        
        internal static string Analog_2_Wavelength {
            get {
                return ResourceManager.GetString("Analog_2_Wavelength", resourceCulture);
            }
        }
        
        internal static string Analog_3_Bandwidth {
            get {
                return ResourceManager.GetString("Analog_3_Bandwidth", resourceCulture);
            }
        }
        
        internal static string Analog_3_ChromatogramType {
            get {
                return ResourceManager.GetString("Analog_3_ChromatogramType", resourceCulture);
            }
        }
        
        internal static string Analog_3_MaxWavelength {
            get {
                return ResourceManager.GetString("Analog_3_MaxWavelength", resourceCulture);
            }
        }
        
        internal static string Analog_3_MinWavelength {
            get {
                return ResourceManager.GetString("Analog_3_MinWavelength", resourceCulture);
            }
        }
        
        internal static string Analog_3_OutputRange {
            get {
                return ResourceManager.GetString("Analog_3_OutputRange", resourceCulture);
            }
        }
        
        internal static string Analog_3_Wavelength {
            get {
                return ResourceManager.GetString("Analog_3_Wavelength", resourceCulture);
            }
        }
        
        internal static string Analog_4_Bandwidth {
            get {
                return ResourceManager.GetString("Analog_4_Bandwidth", resourceCulture);
            }
        }
        
        internal static string Analog_4_ChromatogramType {
            get {
                return ResourceManager.GetString("Analog_4_ChromatogramType", resourceCulture);
            }
        }
        
        internal static string Analog_4_MaxWavelength {
            get {
                return ResourceManager.GetString("Analog_4_MaxWavelength", resourceCulture);
            }
        }
        
        internal static string Analog_4_MinWavelength {
            get {
                return ResourceManager.GetString("Analog_4_MinWavelength", resourceCulture);
            }
        }
        
        internal static string Analog_4_OutputRange {
            get {
                return ResourceManager.GetString("Analog_4_OutputRange", resourceCulture);
            }
        }
        
        internal static string Analog_4_Wavelength {
            get {
                return ResourceManager.GetString("Analog_4_Wavelength", resourceCulture);
            }
        }
        
        internal static string AnalogUseReference {
            get {
                return ResourceManager.GetString("AnalogUseReference", resourceCulture);
            }
        }
        
        internal static string Channel_Reference {
            get {
                return ResourceManager.GetString("Channel_Reference", resourceCulture);
            }
        }
        
        internal static string Channel_Signal1 {
            get {
                return ResourceManager.GetString("Channel_Signal1", resourceCulture);
            }
        }
        
        internal static string Channel_Signal2 {
            get {
                return ResourceManager.GetString("Channel_Signal2", resourceCulture);
            }
        }
        
        internal static string Channel_Signal3 {
            get {
                return ResourceManager.GetString("Channel_Signal3", resourceCulture);
            }
        }
        
        internal static string Channel_Signal4 {
            get {
                return ResourceManager.GetString("Channel_Signal4", resourceCulture);
            }
        }
        
        internal static string Channel_Signal5 {
            get {
                return ResourceManager.GetString("Channel_Signal5", resourceCulture);
            }
        }
        
        internal static string Channel_Signal6 {
            get {
                return ResourceManager.GetString("Channel_Signal6", resourceCulture);
            }
        }
        
        internal static string Channel_Signal7 {
            get {
                return ResourceManager.GetString("Channel_Signal7", resourceCulture);
            }
        }
        
        internal static string Channel_Signal8 {
            get {
                return ResourceManager.GetString("Channel_Signal8", resourceCulture);
            }
        }
        
        internal static string Channel_Spectrum {
            get {
                return ResourceManager.GetString("Channel_Spectrum", resourceCulture);
            }
        }
        
        internal static string ClearError {
            get {
                return ResourceManager.GetString("ClearError", resourceCulture);
            }
        }
        
        internal static string Data_Collection_Rate {
            get {
                return ResourceManager.GetString("Data_Collection_Rate", resourceCulture);
            }
        }
        
        internal static string DetectorName {
            get {
                return ResourceManager.GetString("DetectorName", resourceCulture);
            }
        }
        
        internal static string Device_PDA {
            get {
                return ResourceManager.GetString("Device_PDA", resourceCulture);
            }
        }
        
        internal static string FirmwareVersion {
            get {
                return ResourceManager.GetString("FirmwareVersion", resourceCulture);
            }
        }
        
        internal static string FlowCellFunction {
            get {
                return ResourceManager.GetString("FlowCellFunction", resourceCulture);
            }
        }
        
        internal static string FlowCellID {
            get {
                return ResourceManager.GetString("FlowCellID", resourceCulture);
            }
        }
        
        internal static string FlowCellInletVolume {
            get {
                return ResourceManager.GetString("FlowCellInletVolume", resourceCulture);
            }
        }
        
        internal static string FlowCellOpticalPathLength {
            get {
                return ResourceManager.GetString("FlowCellOpticalPathLength", resourceCulture);
            }
        }
        
        internal static string FlowCellOutletVolume {
            get {
                return ResourceManager.GetString("FlowCellOutletVolume", resourceCulture);
            }
        }
        
        internal static string FlowCellType {
            get {
                return ResourceManager.GetString("FlowCellType", resourceCulture);
            }
        }
        
        internal static string FlowCellVolume {
            get {
                return ResourceManager.GetString("FlowCellVolume", resourceCulture);
            }
        }
        
        internal static string IPAddress {
            get {
                return ResourceManager.GetString("IPAddress", resourceCulture);
            }
        }
        
        internal static string KeyLock {
            get {
                return ResourceManager.GetString("KeyLock", resourceCulture);
            }
        }
        
        internal static string Lamp {
            get {
                return ResourceManager.GetString("Lamp", resourceCulture);
            }
        }
        
        internal static string LampMode {
            get {
                return ResourceManager.GetString("LampMode", resourceCulture);
            }
        }
        
        internal static string ModelNo {
            get {
                return ResourceManager.GetString("ModelNo", resourceCulture);
            }
        }
        
        internal static string ModelVariant {
            get {
                return ResourceManager.GetString("ModelVariant", resourceCulture);
            }
        }
        
        internal static string Polarity {
            get {
                return ResourceManager.GetString("Polarity", resourceCulture);
            }
        }
        
        internal static string Ready {
            get {
                return ResourceManager.GetString("Ready", resourceCulture);
            }
        }
        
        internal static string Response {
            get {
                return ResourceManager.GetString("Response", resourceCulture);
            }
        }
        
        internal static string SamplingTime {
            get {
                return ResourceManager.GetString("SamplingTime", resourceCulture);
            }
        }
        
        internal static string SerialNo {
            get {
                return ResourceManager.GetString("SerialNo", resourceCulture);
            }
        }
        
        internal static string Signal_Reference_Bandwidth {
            get {
                return ResourceManager.GetString("Signal_Reference_Bandwidth", resourceCulture);
            }
        }
        
        internal static string Signal_Reference_Wavelength {
            get {
                return ResourceManager.GetString("Signal_Reference_Wavelength", resourceCulture);
            }
        }
        
        internal static string Signal_Signal1_Bandwidth {
            get {
                return ResourceManager.GetString("Signal_Signal1_Bandwidth", resourceCulture);
            }
        }
        
        internal static string Signal_Signal1_ChromatogramType {
            get {
                return ResourceManager.GetString("Signal_Signal1_ChromatogramType", resourceCulture);
            }
        }
        
        internal static string Signal_Signal1_MaxWavelength {
            get {
                return ResourceManager.GetString("Signal_Signal1_MaxWavelength", resourceCulture);
            }
        }
        
        internal static string Signal_Signal1_MinWavelength {
            get {
                return ResourceManager.GetString("Signal_Signal1_MinWavelength", resourceCulture);
            }
        }
        
        internal static string Signal_Signal1_UseReferenc {
            get {
                return ResourceManager.GetString("Signal_Signal1_UseReferenc", resourceCulture);
            }
        }
        
        internal static string Signal_Signal1_UseReference {
            get {
                return ResourceManager.GetString("Signal_Signal1_UseReference", resourceCulture);
            }
        }
        
        internal static string Signal_Signal1_Wavelength {
            get {
                return ResourceManager.GetString("Signal_Signal1_Wavelength", resourceCulture);
            }
        }
        
        internal static string Signal_Signal2_Bandwidth {
            get {
                return ResourceManager.GetString("Signal_Signal2_Bandwidth", resourceCulture);
            }
        }
        
        internal static string Signal_Signal2_ChromatogramType {
            get {
                return ResourceManager.GetString("Signal_Signal2_ChromatogramType", resourceCulture);
            }
        }
        
        internal static string Signal_Signal2_MaxWavelength {
            get {
                return ResourceManager.GetString("Signal_Signal2_MaxWavelength", resourceCulture);
            }
        }
        
        internal static string Signal_Signal2_MinWavelength {
            get {
                return ResourceManager.GetString("Signal_Signal2_MinWavelength", resourceCulture);
            }
        }
        
        internal static string Signal_Signal2_UseReference {
            get {
                return ResourceManager.GetString("Signal_Signal2_UseReference", resourceCulture);
            }
        }
        
        internal static string Signal_Signal2_Wavelength {
            get {
                return ResourceManager.GetString("Signal_Signal2_Wavelength", resourceCulture);
            }
        }
        
        internal static string Signal_Signal3_Bandwidth {
            get {
                return ResourceManager.GetString("Signal_Signal3_Bandwidth", resourceCulture);
            }
        }
        
        internal static string Signal_Signal3_ChromatogramType {
            get {
                return ResourceManager.GetString("Signal_Signal3_ChromatogramType", resourceCulture);
            }
        }
        
        internal static string Signal_Signal3_MaxWavelength {
            get {
                return ResourceManager.GetString("Signal_Signal3_MaxWavelength", resourceCulture);
            }
        }
        
        internal static string Signal_Signal3_MinWavelength {
            get {
                return ResourceManager.GetString("Signal_Signal3_MinWavelength", resourceCulture);
            }
        }
        
        internal static string Signal_Signal3_UseReference {
            get {
                return ResourceManager.GetString("Signal_Signal3_UseReference", resourceCulture);
            }
        }
        
        internal static string Signal_Signal3_Wavelength {
            get {
                return ResourceManager.GetString("Signal_Signal3_Wavelength", resourceCulture);
            }
        }
        
        internal static string Signal_Signal4_Bandwidth {
            get {
                return ResourceManager.GetString("Signal_Signal4_Bandwidth", resourceCulture);
            }
        }
        
        internal static string Signal_Signal4_ChromatogramType {
            get {
                return ResourceManager.GetString("Signal_Signal4_ChromatogramType", resourceCulture);
            }
        }
        
        internal static string Signal_Signal4_MaxWavelength {
            get {
                return ResourceManager.GetString("Signal_Signal4_MaxWavelength", resourceCulture);
            }
        }
        
        internal static string Signal_Signal4_MinWavelength {
            get {
                return ResourceManager.GetString("Signal_Signal4_MinWavelength", resourceCulture);
            }
        }
        
        internal static string Signal_Signal4_UseReference {
            get {
                return ResourceManager.GetString("Signal_Signal4_UseReference", resourceCulture);
            }
        }
        
        internal static string Signal_Signal4_Wavelength {
            get {
                return ResourceManager.GetString("Signal_Signal4_Wavelength", resourceCulture);
            }
        }
        
        internal static string Signal_Signal5_Bandwidth {
            get {
                return ResourceManager.GetString("Signal_Signal5_Bandwidth", resourceCulture);
            }
        }
        
        internal static string Signal_Signal5_ChromatogramType {
            get {
                return ResourceManager.GetString("Signal_Signal5_ChromatogramType", resourceCulture);
            }
        }
        
        internal static string Signal_Signal5_MaxWavelength {
            get {
                return ResourceManager.GetString("Signal_Signal5_MaxWavelength", resourceCulture);
            }
        }
        
        internal static string Signal_Signal5_MinWavelength {
            get {
                return ResourceManager.GetString("Signal_Signal5_MinWavelength", resourceCulture);
            }
        }
        
        internal static string Signal_Signal5_UseReference {
            get {
                return ResourceManager.GetString("Signal_Signal5_UseReference", resourceCulture);
            }
        }
        
        internal static string Signal_Signal5_Wavelength {
            get {
                return ResourceManager.GetString("Signal_Signal5_Wavelength", resourceCulture);
            }
        }
        
        internal static string Signal_Signal6_Bandwidth {
            get {
                return ResourceManager.GetString("Signal_Signal6_Bandwidth", resourceCulture);
            }
        }
        
        internal static string Signal_Signal6_ChromatogramType {
            get {
                return ResourceManager.GetString("Signal_Signal6_ChromatogramType", resourceCulture);
            }
        }
        
        internal static string Signal_Signal6_MaxWavelength {
            get {
                return ResourceManager.GetString("Signal_Signal6_MaxWavelength", resourceCulture);
            }
        }
        
        internal static string Signal_Signal6_MinWavelength {
            get {
                return ResourceManager.GetString("Signal_Signal6_MinWavelength", resourceCulture);
            }
        }
        
        internal static string Signal_Signal6_UseReference {
            get {
                return ResourceManager.GetString("Signal_Signal6_UseReference", resourceCulture);
            }
        }
        
        internal static string Signal_Signal6_Wavelength {
            get {
                return ResourceManager.GetString("Signal_Signal6_Wavelength", resourceCulture);
            }
        }
        
        internal static string Signal_Signal7_Bandwidth {
            get {
                return ResourceManager.GetString("Signal_Signal7_Bandwidth", resourceCulture);
            }
        }
        
        internal static string Signal_Signal7_ChromatogramType {
            get {
                return ResourceManager.GetString("Signal_Signal7_ChromatogramType", resourceCulture);
            }
        }
        
        internal static string Signal_Signal7_MaxWavelength {
            get {
                return ResourceManager.GetString("Signal_Signal7_MaxWavelength", resourceCulture);
            }
        }
        
        internal static string Signal_Signal7_MinWavelength {
            get {
                return ResourceManager.GetString("Signal_Signal7_MinWavelength", resourceCulture);
            }
        }
        
        internal static string Signal_Signal7_UseReference {
            get {
                return ResourceManager.GetString("Signal_Signal7_UseReference", resourceCulture);
            }
        }
        
        internal static string Signal_Signal7_Wavelength {
            get {
                return ResourceManager.GetString("Signal_Signal7_Wavelength", resourceCulture);
            }
        }
        
        internal static string Signal_Signal8_Bandwidth {
            get {
                return ResourceManager.GetString("Signal_Signal8_Bandwidth", resourceCulture);
            }
        }
        
        internal static string Signal_Signal8_ChromatogramType {
            get {
                return ResourceManager.GetString("Signal_Signal8_ChromatogramType", resourceCulture);
            }
        }
        
        internal static string Signal_Signal8_MaxWavelength {
            get {
                return ResourceManager.GetString("Signal_Signal8_MaxWavelength", resourceCulture);
            }
        }
        
        internal static string Signal_Signal8_MinWavelength {
            get {
                return ResourceManager.GetString("Signal_Signal8_MinWavelength", resourceCulture);
            }
        }
        
        internal static string Signal_Signal8_UseReference {
            get {
                return ResourceManager.GetString("Signal_Signal8_UseReference", resourceCulture);
            }
        }
        
        internal static string Signal_Signal8_Wavelength {
            get {
                return ResourceManager.GetString("Signal_Signal8_Wavelength", resourceCulture);
            }
        }
        
        internal static string Signal_Spectrum_BunchWidth {
            get {
                return ResourceManager.GetString("Signal_Spectrum_BunchWidth", resourceCulture);
            }
        }
        
        internal static string Signal_Spectrum_MaxWavelength {
            get {
                return ResourceManager.GetString("Signal_Spectrum_MaxWavelength", resourceCulture);
            }
        }
        
        internal static string Signal_Spectrum_MinWavelength {
            get {
                return ResourceManager.GetString("Signal_Spectrum_MinWavelength", resourceCulture);
            }
        }
        
        internal static string SlitWidth {
            get {
                return ResourceManager.GetString("SlitWidth", resourceCulture);
            }
        }
        
        internal static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        internal static string UseAcquisitionStopTime {
            get {
                return ResourceManager.GetString("UseAcquisitionStopTime", resourceCulture);
            }
        }
        
        internal static string UVLampOnTime {
            get {
                return ResourceManager.GetString("UVLampOnTime", resourceCulture);
            }
        }
        
        internal static string ValidationDate {
            get {
                return ResourceManager.GetString("ValidationDate", resourceCulture);
            }
        }
        
        internal static string ValidationResult {
            get {
                return ResourceManager.GetString("ValidationResult", resourceCulture);
            }
        }
    }
}

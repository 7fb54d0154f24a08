namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.Resources {
    using System;
    
    
    /// <summary>
    ///   厳密に型指定されたリソース クラスです。文字列を検索するなどのために使用します。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder という 
    // ツールが ResGen またはビジュアル スタジオという 
    // ツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class PropertyHelpPDA {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PropertyHelpPDA() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonLCDriver.CBM20A.Property.Resources.PropertyHelpPDA", typeof(PropertyHelpPDA).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   すべて同じ大文字しないリソース ルックアップを使用してこの厳密に型付けされたリソース クラスを上書きします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            [param: global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Acquisition Stop Time に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string AcquisitionStopTime {
            get {
                return ResourceManager.GetString("AcquisitionStopTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Analog に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Analog {
            get {
                return ResourceManager.GetString("Analog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Bandwidth に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Analog_Bandwidth {
            get {
                return ResourceManager.GetString("Analog_Bandwidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Chromatogram Type に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Analog_ChromatogramType {
            get {
                return ResourceManager.GetString("Analog_ChromatogramType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Max Wavelength に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Analog_MaxWavelength {
            get {
                return ResourceManager.GetString("Analog_MaxWavelength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Min Wavelength に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Analog_MinWavelength {
            get {
                return ResourceManager.GetString("Analog_MinWavelength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Output Range に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Analog_OutputRange {
            get {
                return ResourceManager.GetString("Analog_OutputRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wavelength に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Analog_Wavelength {
            get {
                return ResourceManager.GetString("Analog_Wavelength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Use Ref. Signal に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string AnalogUseReference {
            get {
                return ResourceManager.GetString("AnalogUseReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cell Temperature (deg.C) に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string CellTemperature {
            get {
                return ResourceManager.GetString("CellTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Nominal に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string CellTemperature_Nominal {
            get {
                return ResourceManager.GetString("CellTemperature_Nominal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Value に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string CellTemperature_Value {
            get {
                return ResourceManager.GetString("CellTemperature_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Clear Error に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ClearError {
            get {
                return ResourceManager.GetString("ClearError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Connect に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Connect {
            get {
                return ResourceManager.GetString("Connect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Connected に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Connected {
            get {
                return ResourceManager.GetString("Connected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Data Collection Rate に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Data_Collection_Rate {
            get {
                return ResourceManager.GetString("Data_Collection_Rate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Detector Name に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string DetectorName {
            get {
                return ResourceManager.GetString("DetectorName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Disconnect に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Disconnect {
            get {
                return ResourceManager.GetString("Disconnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Firmware Version に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FirmwareVersion {
            get {
                return ResourceManager.GetString("FirmwareVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Flow Cell Function に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FlowCellFunction {
            get {
                return ResourceManager.GetString("FlowCellFunction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Flow Cell No に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FlowCellID {
            get {
                return ResourceManager.GetString("FlowCellID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Flow Cell Inlet Volume に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FlowCellInletVolume {
            get {
                return ResourceManager.GetString("FlowCellInletVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Flow Cell Optical Path Length に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FlowCellOpticalPathLength {
            get {
                return ResourceManager.GetString("FlowCellOpticalPathLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Flow Cell Outlet Volume に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FlowCellOutletVolume {
            get {
                return ResourceManager.GetString("FlowCellOutletVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Flow Cell Type に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FlowCellType {
            get {
                return ResourceManager.GetString("FlowCellType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Flow Cell Volume に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FlowCellVolume {
            get {
                return ResourceManager.GetString("FlowCellVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   IP Address に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string IPAddress {
            get {
                return ResourceManager.GetString("IPAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Lamp に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Lamp {
            get {
                return ResourceManager.GetString("Lamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Lamp Mode に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string LampMode {
            get {
                return ResourceManager.GetString("LampMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Min. UV Lamp Energy [μW/cm2]に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MinUVLampEnergy {
            get {
                return ResourceManager.GetString("MinUVLampEnergy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Min. VIS Lamp Energy [μW/cm2]に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MinVISLampEnergy {
            get {
                return ResourceManager.GetString("MinVISLampEnergy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Model No に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ModelNo {
            get {
                return ResourceManager.GetString("ModelNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Polarity に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Polarity {
            get {
                return ResourceManager.GetString("Polarity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ready に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Ready {
            get {
                return ResourceManager.GetString("Ready", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Response に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Response {
            get {
                return ResourceManager.GetString("Response", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sampling Time に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SamplingTime {
            get {
                return ResourceManager.GetString("SamplingTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Serial No に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SerialNo {
            get {
                return ResourceManager.GetString("SerialNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Bandwidth に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal_Reference_Bandwidth {
            get {
                return ResourceManager.GetString("Signal_Reference_Bandwidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wavelength に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal_Reference_Wavelength {
            get {
                return ResourceManager.GetString("Signal_Reference_Wavelength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Bandwidth に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal_Signal_Bandwidth {
            get {
                return ResourceManager.GetString("Signal_Signal_Bandwidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Chromatogram Type に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal_Signal_ChromatogramType {
            get {
                return ResourceManager.GetString("Signal_Signal_ChromatogramType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Max Wavelength に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal_Signal_MaxWavelength {
            get {
                return ResourceManager.GetString("Signal_Signal_MaxWavelength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Min Wavelength に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal_Signal_MinWavelength {
            get {
                return ResourceManager.GetString("Signal_Signal_MinWavelength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Retention Time (min) に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal_Signal_Retention {
            get {
                return ResourceManager.GetString("Signal_Signal_Retention", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Use Ref. Signal に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal_Signal_UseReference {
            get {
                return ResourceManager.GetString("Signal_Signal_UseReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wavelength に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal_Signal_Wavelength {
            get {
                return ResourceManager.GetString("Signal_Signal_Wavelength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Bunch Width に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal_Spectrum_BunchWidth {
            get {
                return ResourceManager.GetString("Signal_Spectrum_BunchWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Max Wavelength に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal_Spectrum_MaxWavelength {
            get {
                return ResourceManager.GetString("Signal_Spectrum_MaxWavelength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Min Wavelength に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal_Spectrum_MinWavelength {
            get {
                return ResourceManager.GetString("Signal_Spectrum_MinWavelength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Retention Time (min) に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal_Spectrum_Retention {
            get {
                return ResourceManager.GetString("Signal_Spectrum_Retention", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Signal[1] に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal1 {
            get {
                return ResourceManager.GetString("Signal1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Signal[2] に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal2 {
            get {
                return ResourceManager.GetString("Signal2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Signal[3] に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal3 {
            get {
                return ResourceManager.GetString("Signal3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Signal[4] に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal4 {
            get {
                return ResourceManager.GetString("Signal4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Signal[5] に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal5 {
            get {
                return ResourceManager.GetString("Signal5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Signal[6] に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal6 {
            get {
                return ResourceManager.GetString("Signal6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Signal[7] に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal7 {
            get {
                return ResourceManager.GetString("Signal7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Signal[8] に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Signal8 {
            get {
                return ResourceManager.GetString("Signal8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Slit Width に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SlitWidth {
            get {
                return ResourceManager.GetString("SlitWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Spectrum に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Spectrum {
            get {
                return ResourceManager.GetString("Spectrum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Status に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Type に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string StatusType {
            get {
                return ResourceManager.GetString("StatusType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System Check Abortに類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_Abort {
            get {
                return ResourceManager.GetString("SystemCheck_Abort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   D2-Lamp Change Interval [Days] に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_D2LampChangeInterval {
            get {
                return ResourceManager.GetString("SystemCheck_D2LampChangeInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Consumable Check に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_Option_Consumable {
            get {
                return ResourceManager.GetString("SystemCheck_Option_Consumable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Item Detail に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_Option_Detail {
            get {
                return ResourceManager.GetString("SystemCheck_Option_Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Detector Wavelength に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_Option_DetectorWavelength {
            get {
                return ResourceManager.GetString("SystemCheck_Option_DetectorWavelength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LC Check に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_Option_LCCheck {
            get {
                return ResourceManager.GetString("SystemCheck_Option_LCCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Log に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_Option_Log {
            get {
                return ResourceManager.GetString("SystemCheck_Option_Log", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Operator に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_Option_Operator {
            get {
                return ResourceManager.GetString("SystemCheck_Option_Operator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Date Checked に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_Result_DateChecked {
            get {
                return ResourceManager.GetString("SystemCheck_Result_DateChecked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Instrument Name に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_Result_InstumentName {
            get {
                return ResourceManager.GetString("SystemCheck_Result_InstumentName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Key に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_Result_Key {
            get {
                return ResourceManager.GetString("SystemCheck_Result_Key", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Link Address に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_Result_LinkAddress {
            get {
                return ResourceManager.GetString("SystemCheck_Result_LinkAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Next に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_Result_Next {
            get {
                return ResourceManager.GetString("SystemCheck_Result_Next", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Operator に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_Result_Operator {
            get {
                return ResourceManager.GetString("SystemCheck_Result_Operator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Previous に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_Result_Previous {
            get {
                return ResourceManager.GetString("SystemCheck_Result_Previous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ROM Version に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_Result_ROMVersion {
            get {
                return ResourceManager.GetString("SystemCheck_Result_ROMVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Serial No に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_Result_SerialNo {
            get {
                return ResourceManager.GetString("SystemCheck_Result_SerialNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Summary Date Checked に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_Result_SummaryDateChecked {
            get {
                return ResourceManager.GetString("SystemCheck_Result_SummaryDateChecked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Total Result に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_Result_TotalResult {
            get {
                return ResourceManager.GetString("SystemCheck_Result_TotalResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Unit ID に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_Result_UnitID {
            get {
                return ResourceManager.GetString("SystemCheck_Result_UnitID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Value に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_Result_Value {
            get {
                return ResourceManager.GetString("SystemCheck_Result_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System Check Runに類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_Run {
            get {
                return ResourceManager.GetString("SystemCheck_Run", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Key に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_Status_Key {
            get {
                return ResourceManager.GetString("SystemCheck_Status_Key", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Message に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_Status_Message {
            get {
                return ResourceManager.GetString("SystemCheck_Status_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Remain Time に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_Status_RemainTime {
            get {
                return ResourceManager.GetString("SystemCheck_Status_RemainTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Total Progress に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_Status_TotalProgress {
            get {
                return ResourceManager.GetString("SystemCheck_Status_TotalProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Total Time に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_Status_TotalTime {
            get {
                return ResourceManager.GetString("SystemCheck_Status_TotalTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Value に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_Status_Value {
            get {
                return ResourceManager.GetString("SystemCheck_Status_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   W-Lamp Change Interval [Days] に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck_WLampChangeInterval {
            get {
                return ResourceManager.GetString("SystemCheck_WLampChangeInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Temp Ctrl に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TempCtrl {
            get {
                return ResourceManager.GetString("TempCtrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Unit ID に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UnitID {
            get {
                return ResourceManager.GetString("UnitID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MAXTIME REACHED EVENT に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UseAcquisitionStopTime {
            get {
                return ResourceManager.GetString("UseAcquisitionStopTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   UV Lamp On Time に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UVLampOnTime {
            get {
                return ResourceManager.GetString("UVLampOnTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   UV Lamp Replace Time [OK] に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UVLampReplaceTime {
            get {
                return ResourceManager.GetString("UVLampReplaceTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Validation Date に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValidationDate {
            get {
                return ResourceManager.GetString("ValidationDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Validation Result に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValidationResult {
            get {
                return ResourceManager.GetString("ValidationResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   VIS Lamp On Time に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string VISLampOnTime {
            get {
                return ResourceManager.GetString("VISLampOnTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   VIS Lamp Replace Time [OK] に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string VISLampReplaceTime {
            get {
                return ResourceManager.GetString("VISLampReplaceTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   W-Lamp Installed に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string WLampInstalled {
            get {
                return ResourceManager.GetString("WLampInstalled", resourceCulture);
            }
        }
    }
}

namespace Calvetix.LCDriver.LCBase.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class NamedStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal NamedStrings() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LCBase.Resources.NamedStrings", typeof(NamedStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをすべて使用して、厳密に型指定されたこの
        ///   リソース クラスを使用してリソースを検索します。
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
        ///   &lt;Analog Output 1 Range&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_AnalogOutput1Range {
            get {
                return ResourceManager.GetString("DESC_AnalogOutput1Range", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Analog Output 2 Range&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_AnalogOutput2Range {
            get {
                return ResourceManager.GetString("DESC_AnalogOutput2Range", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Balance&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Balance {
            get {
                return ResourceManager.GetString("DESC_Balance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Cell Temperature&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_CellTemperature {
            get {
                return ResourceManager.GetString("DESC_CellTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Comment&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Comment {
            get {
                return ResourceManager.GetString("DESC_Comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Degassing Unit Mode&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_DegassingUnitMode {
            get {
                return ResourceManager.GetString("DESC_DegassingUnitMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Emission Wavelength 1&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_EmissionWavelength1 {
            get {
                return ResourceManager.GetString("DESC_EmissionWavelength1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Emission Wavelength 2&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_EmissionWavelength2 {
            get {
                return ResourceManager.GetString("DESC_EmissionWavelength2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Emission Wavelength 3&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_EmissionWavelength3 {
            get {
                return ResourceManager.GetString("DESC_EmissionWavelength3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Emission Wavelength 4&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_EmissionWavelength4 {
            get {
                return ResourceManager.GetString("DESC_EmissionWavelength4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Event&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Event {
            get {
                return ResourceManager.GetString("DESC_Event", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Excitation Wavelength 1&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ExcitationWavelength1 {
            get {
                return ResourceManager.GetString("DESC_ExcitationWavelength1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Excitation Wavelength 2&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ExcitationWavelength2 {
            get {
                return ResourceManager.GetString("DESC_ExcitationWavelength2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Excitation Wavelength 3&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ExcitationWavelength3 {
            get {
                return ResourceManager.GetString("DESC_ExcitationWavelength3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Excitation Wavelength 4&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ExcitationWavelength4 {
            get {
                return ResourceManager.GetString("DESC_ExcitationWavelength4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Gain&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Gain {
            get {
                return ResourceManager.GetString("DESC_Gain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Inject&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Inject {
            get {
                return ResourceManager.GetString("DESC_Inject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Linear Temperature&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_LinearTemperature {
            get {
                return ResourceManager.GetString("DESC_LinearTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Mark&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Mark {
            get {
                return ResourceManager.GetString("DESC_Mark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Oven Off&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_OvenOff {
            get {
                return ResourceManager.GetString("DESC_OvenOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Polarity&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Polarity {
            get {
                return ResourceManager.GetString("DESC_Polarity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Power&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Power {
            get {
                return ResourceManager.GetString("DESC_Power", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Purge&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Purge {
            get {
                return ResourceManager.GetString("DESC_Purge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Purge End&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_PurgeEnd {
            get {
                return ResourceManager.GetString("DESC_PurgeEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Purge Start&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_PurgeStart {
            get {
                return ResourceManager.GetString("DESC_PurgeStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Recorder Output Range&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_RecorderOutputRange {
            get {
                return ResourceManager.GetString("DESC_RecorderOutputRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Response&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Response {
            get {
                return ResourceManager.GetString("DESC_Response", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Response 1&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Response1 {
            get {
                return ResourceManager.GetString("DESC_Response1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;RF Lamp&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_RF_Lamp {
            get {
                return ResourceManager.GetString("DESC_RF_Lamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;RF Plot&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_RF_Plot {
            get {
                return ResourceManager.GetString("DESC_RF_Plot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Rinse&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Rinse {
            get {
                return ResourceManager.GetString("DESC_Rinse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Sensitivity&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Sensitivity {
            get {
                return ResourceManager.GetString("DESC_Sensitivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Solenoid Valve Position&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_SolenoidValve_Position {
            get {
                return ResourceManager.GetString("DESC_SolenoidValve_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Solenoid Valve A&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_SolenoidValveA {
            get {
                return ResourceManager.GetString("DESC_SolenoidValveA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Solenoid Valve B&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_SolenoidValveB {
            get {
                return ResourceManager.GetString("DESC_SolenoidValveB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Solenoid Valve C&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_SolenoidValveC {
            get {
                return ResourceManager.GetString("DESC_SolenoidValveC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Solenoid Valve D&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_SolenoidValveD {
            get {
                return ResourceManager.GetString("DESC_SolenoidValveD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Spurge&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Spurge {
            get {
                return ResourceManager.GetString("DESC_Spurge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Start&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Start {
            get {
                return ResourceManager.GetString("DESC_Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Stop&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Stop {
            get {
                return ResourceManager.GetString("DESC_Stop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Temperature&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Temperature {
            get {
                return ResourceManager.GetString("DESC_Temperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Threshold Level&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ThresholdLevel {
            get {
                return ResourceManager.GetString("DESC_ThresholdLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Time&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Time {
            get {
                return ResourceManager.GetString("DESC_Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Use Temperature Control&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_UseTemperatureControl {
            get {
                return ResourceManager.GetString("DESC_UseTemperatureControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;UV Lamp&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_UV_Lamp {
            get {
                return ResourceManager.GetString("DESC_UV_Lamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;UV Plot&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_UV_Plot {
            get {
                return ResourceManager.GetString("DESC_UV_Plot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Valve A Position&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveA_Position {
            get {
                return ResourceManager.GetString("DESC_ValveA_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Valve B Position&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveB_Position {
            get {
                return ResourceManager.GetString("DESC_ValveB_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Valve C Position&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveC_Position {
            get {
                return ResourceManager.GetString("DESC_ValveC_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Valve D Position&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveD_Position {
            get {
                return ResourceManager.GetString("DESC_ValveD_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Valve L Position&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveL_Position {
            get {
                return ResourceManager.GetString("DESC_ValveL_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Valve R Position&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveR_Position {
            get {
                return ResourceManager.GetString("DESC_ValveR_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Waste&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Waste {
            get {
                return ResourceManager.GetString("DESC_Waste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Wavelength 1&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Wavelength1 {
            get {
                return ResourceManager.GetString("DESC_Wavelength1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Wavelength 2&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Wavelength2 {
            get {
                return ResourceManager.GetString("DESC_Wavelength2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &lt;Zero&gt;
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Zero {
            get {
                return ResourceManager.GetString("DESC_Zero", resourceCulture);
            }
        }
    }
}

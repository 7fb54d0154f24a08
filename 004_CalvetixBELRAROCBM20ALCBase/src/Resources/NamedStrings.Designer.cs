namespace Calvetix.BELRARO.CBM20A.LCBase.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // この種のクラスは StronglyTypedResourceBuilder
    // クラスによって、ResGen または Visual Studio のようなツールを使用して自動生成されました。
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
        ///   このクラスで使用されているキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.LCBase.Resources.NamedStrings", typeof(NamedStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、現在のスレッドの CurrentUICulture
        ///   プロパティをすべてのリソース参照に対してオーバーライドします。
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
        ///   DESC_AnalogOutput1Range に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_AnalogOutput1Range {
            get {
                return ResourceManager.GetString("DESC_AnalogOutput1Range", resourceCulture);
            }
        }
        
        /// <summary>
        ///    DESC_AnalogOutput2Range に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_AnalogOutput2Range {
            get {
                return ResourceManager.GetString("DESC_AnalogOutput2Range", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DESC_CellTemperature に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_CellTemperature {
            get {
                return ResourceManager.GetString("DESC_CellTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DESC_Comment に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Comment {
            get {
                return ResourceManager.GetString("DESC_Comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DESC_DegassingUnitMode に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_DegassingUnitMode {
            get {
                return ResourceManager.GetString("DESC_DegassingUnitMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DESC_EmissionWavelength1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_EmissionWavelength1 {
            get {
                return ResourceManager.GetString("DESC_EmissionWavelength1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DESC_EmissionWavelength2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_EmissionWavelength2 {
            get {
                return ResourceManager.GetString("DESC_EmissionWavelength2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DESC_EmissionWavelength3 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_EmissionWavelength3 {
            get {
                return ResourceManager.GetString("DESC_EmissionWavelength3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DESC_EmissionWavelength4 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_EmissionWavelength4 {
            get {
                return ResourceManager.GetString("DESC_EmissionWavelength4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DESC_Event に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Event {
            get {
                return ResourceManager.GetString("DESC_Event", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DESC_ExcitationWavelength1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ExcitationWavelength1 {
            get {
                return ResourceManager.GetString("DESC_ExcitationWavelength1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DESC_ExcitationWavelength2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ExcitationWavelength2 {
            get {
                return ResourceManager.GetString("DESC_ExcitationWavelength2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DESC_ExcitationWavelength3 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ExcitationWavelength3 {
            get {
                return ResourceManager.GetString("DESC_ExcitationWavelength3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DESC_ExcitationWavelength4 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ExcitationWavelength4 {
            get {
                return ResourceManager.GetString("DESC_ExcitationWavelength4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DESC_Gain に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Gain {
            get {
                return ResourceManager.GetString("DESC_Gain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DESC_Inject に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Inject {
            get {
                return ResourceManager.GetString("DESC_Inject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DESC_LinearTemperature に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_LinearTemperature {
            get {
                return ResourceManager.GetString("DESC_LinearTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DESC_Mark に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Mark {
            get {
                return ResourceManager.GetString("DESC_Mark", resourceCulture);
            }
        }

        /// <summary>
        ///   DESC_OvenOff に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_OvenOff {
            get {
                return ResourceManager.GetString("DESC_OvenOff", resourceCulture);
            }
        }

        /// <summary>
        ///   DESC_Polarity に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Polarity {
            get {
                return ResourceManager.GetString("DESC_Polarity", resourceCulture);
            }
        }

        /// <summary>
        ///   DESC_Power に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Power {
            get {
                return ResourceManager.GetString("DESC_Power", resourceCulture);
            }
        }

        /// <summary>
        ///   DESC_Purge に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Purge {
            get {
                return ResourceManager.GetString("DESC_Purge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DESC_RecorderOutputRange に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_RecorderOutputRange {
            get {
                return ResourceManager.GetString("DESC_RecorderOutputRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DESC_Response に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Response {
            get {
                return ResourceManager.GetString("DESC_Response", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DESC_Response1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Response1 {
            get {
                return ResourceManager.GetString("DESC_Response1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DESC_RF_Lamp に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_RF_Lamp {
            get {
                return ResourceManager.GetString("DESC_RF_Lamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DESC_RF_Plot に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_RF_Plot {
            get {
                return ResourceManager.GetString("DESC_RF_Plot", resourceCulture);
            }
        }
        
        /// <summary>
        ///    DESC_Rinse に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Rinse {
            get {
                return ResourceManager.GetString("DESC_Rinse", resourceCulture);
            }
        }
        
        /// <summary>
        ///    DESC_Sensitivity に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Sensitivity {
            get {
                return ResourceManager.GetString("DESC_Sensitivity", resourceCulture);
            }
        }

        /// <summary>
        ///   DESC_SolenoidValve_Position に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_SolenoidValve_Position {
            get {
                return ResourceManager.GetString("DESC_SolenoidValve_Position", resourceCulture);
            }
        }

        /// <summary>
        ///    DESC_SolenoidValveA に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_SolenoidValveA {
            get {
                return ResourceManager.GetString("DESC_SolenoidValveA", resourceCulture);
            }
        }
        
        /// <summary>
        ///    DESC_SolenoidValveB に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_SolenoidValveB {
            get {
                return ResourceManager.GetString("DESC_SolenoidValveB", resourceCulture);
            }
        }
        
        /// <summary>
        ///    DESC_SolenoidValveC に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_SolenoidValveC {
            get {
                return ResourceManager.GetString("DESC_SolenoidValveC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DESC_SolenoidValveD に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_SolenoidValveD {
            get {
                return ResourceManager.GetString("DESC_SolenoidValveD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DESC_Spurge に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Spurge {
            get {
                return ResourceManager.GetString("DESC_Spurge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DESC_Start に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Start {
            get {
                return ResourceManager.GetString("DESC_Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DESC_Stop に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Stop {
            get {
                return ResourceManager.GetString("DESC_Stop", resourceCulture);
            }
        }
        
        /// <summary>
        ///    DESC_Temperature に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Temperature {
            get {
                return ResourceManager.GetString("DESC_Temperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DESC_Time に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Time {
            get {
                return ResourceManager.GetString("DESC_Time", resourceCulture);
            }
        }

        /// <summary>
        ///   DESC_UseTemperatureControl に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_UseTemperatureControl {
            get {
                return ResourceManager.GetString("DESC_UseTemperatureControl", resourceCulture);
            }
        }

        /// <summary>
        ///    DESC_UV_Lamp に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_UV_Lamp {
            get {
                return ResourceManager.GetString("DESC_UV_Lamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///    DESC_UV_Plot に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_UV_Plot {
            get {
                return ResourceManager.GetString("DESC_UV_Plot", resourceCulture);
            }
        }
        
        /// <summary>
        ///    DESC_ValveA_Position に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveA_Position {
            get {
                return ResourceManager.GetString("DESC_ValveA_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///    DESC_ValveB_Position に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveB_Position {
            get {
                return ResourceManager.GetString("DESC_ValveB_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///    DESC_ValveC_Position に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveC_Position {
            get {
                return ResourceManager.GetString("DESC_ValveC_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///    DESC_ValveD_Position に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveD_Position {
            get {
                return ResourceManager.GetString("DESC_ValveD_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///    DESC_ValveL_Position に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveL_Position {
            get {
                return ResourceManager.GetString("DESC_ValveL_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///    DESC_ValveR_Position に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveR_Position {
            get {
                return ResourceManager.GetString("DESC_ValveR_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///    DESC_Waste に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Waste {
            get {
                return ResourceManager.GetString("DESC_Waste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DESC_Wavelength1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Wavelength1 {
            get {
                return ResourceManager.GetString("DESC_Wavelength1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DESC_Wavelength2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Wavelength2 {
            get {
                return ResourceManager.GetString("DESC_Wavelength2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DESC_Zero に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Zero {
            get {
                return ResourceManager.GetString("DESC_Zero", resourceCulture);
            }
        }
    }
}

namespace Calvetix.BELRARO.CBM20A.LCBase.ValDat {
    using System;
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、
    // /str オプションと共に resgen を実行し直すか、または VS プロジェクトをビルド
    // し直してください。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class TP_Fld {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TP_Fld() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.LCBase.ValDat.TP_Fld", typeof(TP_Fld).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   このリソース クラスを使用するすべての検索に対し、現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   Analog output1 Range に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string AnalogOutput1Range {
            get {
                return ResourceManager.GetString("AnalogOutput1Range", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Analog output2 Range に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string AnalogOutput2Range {
            get {
                return ResourceManager.GetString("AnalogOutput2Range", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Emission1 Wavelength に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string EmissionWavelength1 {
            get {
                return ResourceManager.GetString("EmissionWavelength1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Emission2 Wavelength に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string EmissionWavelength2 {
            get {
                return ResourceManager.GetString("EmissionWavelength2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Emission3 Wavelength に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string EmissionWavelength3 {
            get {
                return ResourceManager.GetString("EmissionWavelength3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Emission4 Wavelength に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string EmissionWavelength4 {
            get {
                return ResourceManager.GetString("EmissionWavelength4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Excitation1 Wavelength に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExcitationWavelength1 {
            get {
                return ResourceManager.GetString("ExcitationWavelength1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Excitation2 Wavelength に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExcitationWavelength2 {
            get {
                return ResourceManager.GetString("ExcitationWavelength2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Excitation3 Wavelength に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExcitationWavelength3 {
            get {
                return ResourceManager.GetString("ExcitationWavelength3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Excitation4 Wavelength に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExcitationWavelength4 {
            get {
                return ResourceManager.GetString("ExcitationWavelength4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Gain に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Gain {
            get {
                return ResourceManager.GetString("Gain", resourceCulture);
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
        ///   Mark に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Mark {
            get {
                return ResourceManager.GetString("Mark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Plot に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Plot {
            get {
                return ResourceManager.GetString("Plot", resourceCulture);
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
        ///   Sensitivity に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Sensitivity {
            get {
                return ResourceManager.GetString("Sensitivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Use temperature control に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string UseTemperatureControl {
            get {
                return ResourceManager.GetString("UseTemperatureControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zero に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Zero {
            get {
                return ResourceManager.GetString("Zero", resourceCulture);
            }
        }
    }
}

namespace Calvetix.BELRARO.CBM20A.FLD.ValDat {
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
    internal class FldA_MethodParamMap {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FldA_MethodParamMap() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.FLD.ValDat.FldA_MethodParamMap", typeof(FldA_MethodParamMap).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        /// AnalogOutput1Mode に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AnalogOutput1Mode {
            get {
                return ResourceManager.GetString("AnalogOutput1Mode", resourceCulture);
            }
        }
        
        /// <summary>
        /// AnalogOutput1Range に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AnalogOutput1Range {
            get {
                return ResourceManager.GetString("AnalogOutput1Range", resourceCulture);
            }
        }
        
        /// <summary>
        /// AnalogOutput2Mode に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AnalogOutput2Mode {
            get {
                return ResourceManager.GetString("AnalogOutput2Mode", resourceCulture);
            }
        }
        
        /// <summary>
        /// AnalogOutput2Range に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AnalogOutput2Range {
            get {
                return ResourceManager.GetString("AnalogOutput2Range", resourceCulture);
            }
        }
        
        /// <summary>
        /// EmissionWavelength2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EmissionWavelength2 {
            get {
                return ResourceManager.GetString("EmissionWavelength2", resourceCulture);
            }
        }
        
        /// <summary>
        /// EmissionWavelength3 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EmissionWavelength3 {
            get {
                return ResourceManager.GetString("EmissionWavelength3", resourceCulture);
            }
        }
        
        /// <summary>
        /// EmissionWavelength4 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EmissionWavelength4 {
            get {
                return ResourceManager.GetString("EmissionWavelength4", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExcitationWavelength1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExcitationWavelength1 {
            get {
                return ResourceManager.GetString("ExcitationWavelength1", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExcitationWavelength2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExcitationWavelength2 {
            get {
                return ResourceManager.GetString("ExcitationWavelength2", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExcitationWavelength3 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExcitationWavelength3 {
            get {
                return ResourceManager.GetString("ExcitationWavelength3", resourceCulture);
            }
        }
        
        /// <summary>
        /// ExcitationWavelength4 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExcitationWavelength4 {
            get {
                return ResourceManager.GetString("ExcitationWavelength4", resourceCulture);
            }
        }
        
        /// <summary>
        /// Gain に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Gain {
            get {
                return ResourceManager.GetString("Gain", resourceCulture);
            }
        }
        
        /// <summary>
        /// Lamp に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Lamp {
            get {
                return ResourceManager.GetString("Lamp", resourceCulture);
            }
        }
        
        /// <summary>
        /// Response に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Response {
            get {
                return ResourceManager.GetString("Response", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sensitivity に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Sensitivity {
            get {
                return ResourceManager.GetString("Sensitivity", resourceCulture);
            }
        }
        
        /// <summary>
        /// WavelengthMode に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WavelengthMode {
            get {
                return ResourceManager.GetString("WavelengthMode", resourceCulture);
            }
        }
    }
}

namespace Calvetix.BELRARO.CBM20A.Analog.Resources {
    /// <summary>
    ///   厳密に型指定されたリソース クラスなどを検索するためのキー付きのリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder という、StronglyTypedResourceBuilder
    // クラスを ResGen または Visual Studio のようなツールを使用して自動生成されました。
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Analog.Resources.NamedStrings", typeof(NamedStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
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
        ///   Acquisition Stop Time に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_AcquisitionStopTime {
            get {
                return ResourceManager.GetString("DESC_AcquisitionStopTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Data Acquisition に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_DataAcquisition {
            get {
                return ResourceManager.GetString("DESC_DataAcquisition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Error に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ErrorState {
            get {
                return ResourceManager.GetString("DESC_ErrorState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Model に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ModelName {
            get {
                return ResourceManager.GetString("DESC_ModelName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ready に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ReadyState {
            get {
                return ResourceManager.GetString("DESC_ReadyState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Run に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_RunState {
            get {
                return ResourceManager.GetString("DESC_RunState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sampling Rate に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_SamplingRate {
            get {
                return ResourceManager.GetString("DESC_SamplingRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sampling Rate Select Mode に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_SamplingRateSelectMode {
            get {
                return ResourceManager.GetString("DESC_SamplingRateSelectMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Signal に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Signal {
            get {
                return ResourceManager.GetString("DESC_Signal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Unit ID に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_UnitID {
            get {
                return ResourceManager.GetString("DESC_UnitID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Use Acquisition Stop Time (for multiple instructions) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_UseAcquisitionStopTime {
            get {
                return ResourceManager.GetString("DESC_UseAcquisitionStopTime", resourceCulture);
            }
        }
    }
}

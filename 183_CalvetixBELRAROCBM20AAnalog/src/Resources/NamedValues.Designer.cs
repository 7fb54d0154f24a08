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
    internal class NamedValues {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal NamedValues() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Analog.Resources.NamedValues", typeof(NamedValues).Assembly);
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
        ///   OFF に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DataAcquisition_False {
            get {
                return ResourceManager.GetString("DataAcquisition_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ON に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DataAcquisition_True {
            get {
                return ResourceManager.GetString("DataAcquisition_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1Hz に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SamplingRate_1 {
            get {
                return ResourceManager.GetString("SamplingRate_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   10Hz に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SamplingRate_2 {
            get {
                return ResourceManager.GetString("SamplingRate_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   50Hz に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SamplingRate_3 {
            get {
                return ResourceManager.GetString("SamplingRate_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1000msec に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SamplingRate_MS_1 {
            get {
                return ResourceManager.GetString("SamplingRate_MS_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   100msec に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SamplingRate_MS_2 {
            get {
                return ResourceManager.GetString("SamplingRate_MS_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   20msec に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SamplingRate_MS_3 {
            get {
                return ResourceManager.GetString("SamplingRate_MS_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OFF に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string UseAcquisitionStopTime_False {
            get {
                return ResourceManager.GetString("UseAcquisitionStopTime_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ON に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string UseAcquisitionStopTime_True {
            get {
                return ResourceManager.GetString("UseAcquisitionStopTime_True", resourceCulture);
            }
        }
    }
}

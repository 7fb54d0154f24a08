namespace Calvetix.LCDriver.LC2030.UVD.ValDat {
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
    internal class LC2030_UvdMethod {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LC2030_UvdMethod() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.UVD.ValDat.LC2030_UvdMethod", typeof(LC2030_UvdMethod).Assembly);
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
        ///   AcquisitionStopTime に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AcquisitionStopTime {
            get {
                return ResourceManager.GetString("AcquisitionStopTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AutoZero に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AutoZero {
            get {
                return ResourceManager.GetString("AutoZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AuxRange1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AuxRange1 {
            get {
                return ResourceManager.GetString("AuxRange1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AuxRange2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AuxRange2 {
            get {
                return ResourceManager.GetString("AuxRange2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CellTemperature に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CellTemperature {
            get {
                return ResourceManager.GetString("CellTemperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DataAcquisition に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DataAcquisition {
            get {
                return ResourceManager.GetString("DataAcquisition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Lamp に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Lamp {
            get {
                return ResourceManager.GetString("Lamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Polarity に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Polarity {
            get {
                return ResourceManager.GetString("Polarity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Response に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Response {
            get {
                return ResourceManager.GetString("Response", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SamplingRateSelectMode に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SamplingRateSelectMode {
            get {
                return ResourceManager.GetString("SamplingRateSelectMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   UseAcquisitionStopTime に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string UseAcquisitionStopTime {
            get {
                return ResourceManager.GetString("UseAcquisitionStopTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   UseTemperatureControl に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string UseTemperatureControl {
            get {
                return ResourceManager.GetString("UseTemperatureControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WavelengthMode に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WavelengthMode {
            get {
                return ResourceManager.GetString("WavelengthMode", resourceCulture);
            }
        }
    }
}

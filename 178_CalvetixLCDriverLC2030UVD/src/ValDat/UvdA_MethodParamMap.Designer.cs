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
    internal class UvdA_MethodParamMap {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UvdA_MethodParamMap() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.UVD.ValDat.UvdA_MethodParamMap", typeof(UvdA_MethodParamMap).Assembly);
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
        ///   RecorderMode に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RecorderMode {
            get {
                return ResourceManager.GetString("RecorderMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RecorderOutputRange に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RecorderOutputRange {
            get {
                return ResourceManager.GetString("RecorderOutputRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RecorderRatioRange に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RecorderRatioRange {
            get {
                return ResourceManager.GetString("RecorderRatioRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RecorderRatioThreshold に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RecorderRatioThreshold {
            get {
                return ResourceManager.GetString("RecorderRatioThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RecycleValveDelayTime に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RecycleValveDelayTime {
            get {
                return ResourceManager.GetString("RecycleValveDelayTime", resourceCulture);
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
        ///   Wavelength1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Wavelength1 {
            get {
                return ResourceManager.GetString("Wavelength1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wavelength2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Wavelength2 {
            get {
                return ResourceManager.GetString("Wavelength2", resourceCulture);
            }
        }
    }
}

namespace Calvetix.GCDriver.GC2030Config {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは ResGen または Visual Studio のようなツールを使用して StronglyTypedResourceBuilder
    // クラスから自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に ResGen を
    // 実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class VialVolumeResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal VialVolumeResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.GCDriver.GC2030Config.VialVolumeResource", typeof(VialVolumeResource).Assembly);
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
        ///   ローカライズされた DefaultVolume に類似した文字列を検索します。
        /// </summary>
        internal static string DefaultVolume {
            get {
                return ResourceManager.GetString("DefaultVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた MaxVolume に類似した文字列を検索します。
        /// </summary>
        internal static string MaxVolume {
            get {
                return ResourceManager.GetString("MaxVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた MinVolume に類似した文字列を検索します。
        /// </summary>
        internal static string MinVolume {
            get {
                return ResourceManager.GetString("MinVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた VialDefault に類似した文字列を検索します。
        /// </summary>
        internal static string VialDefault {
            get {
                return ResourceManager.GetString("VialDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた VialMax に類似した文字列を検索します。
        /// </summary>
        internal static string VialMax {
            get {
                return ResourceManager.GetString("VialMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた VialMin に類似した文字列を検索します。
        /// </summary>
        internal static string VialMin {
            get {
                return ResourceManager.GetString("VialMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた VialVolumeData に類似した文字列を検索します。
        /// </summary>
        internal static string VialVolumeData {
            get {
                return ResourceManager.GetString("VialVolumeData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた VolumeStep に類似した文字列を検索します。
        /// </summary>
        internal static string VolumeStep {
            get {
                return ResourceManager.GetString("VolumeStep", resourceCulture);
            }
        }
    }
}

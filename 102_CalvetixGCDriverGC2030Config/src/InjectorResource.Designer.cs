namespace Calvetix.GCDriver.GC2030Config {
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
    internal class InjectorResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal InjectorResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.GCDriver.GC2030Config.InjectorResource", typeof(InjectorResource).Assembly);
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
        ///   Both に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Both {
            get {
                return ResourceManager.GetString("Both", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Line 1 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Line1 {
            get {
                return ResourceManager.GetString("Line1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Line 2 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Line2 {
            get {
                return ResourceManager.GetString("Line2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CalvetixGC に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string CalvetixGC {
            get {
                return ResourceManager.GetString("CalvetixGC", resourceCulture);
            }
        }

        /// <summary>
        ///   バイアルレンジ : {0}-{1} に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string VialRangeFormat {
            get {
                return ResourceManager.GetString("VialRangeFormat", resourceCulture);
            }
        }

        /// <summary>
        ///   サンプル注入量 : {0} ～ {1} {2} に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string VolumeRangeFormat {
            get {
                return ResourceManager.GetString("VolumeRangeFormat", resourceCulture);
            }
        }

        /// <summary>
        ///   サンプル注入量 : {0} {1} 超 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string VolumeRangeInfinitFormat {
            get {
                return ResourceManager.GetString("VolumeRangeInfinitFormat", resourceCulture);
            }
        }
    }
}

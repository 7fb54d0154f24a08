namespace Calvetix.GCDriver.SupportedDevices {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class NamesResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal NamesResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.GCDriver.SupportedDevices.NamesResource", typeof(NamesResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   すべて同じリソース ファイルに同じ名前のリソースがある場合、厳密に型指定された
        ///   リソース クラスを使用して現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   GC2014 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GC2014 {
            get {
                return ResourceManager.GetString("GC2014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC2025 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GC2025 {
            get {
                return ResourceManager.GetString("GC2025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GCX に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GCX {
            get {
                return ResourceManager.GetString("GCX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GCZ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GCZ {
            get {
                return ResourceManager.GetString("GCZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HS10 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string HS10 {
            get {
                return ResourceManager.GetString("HS10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   HS20 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string HS20 {
            get {
                return ResourceManager.GetString("HS20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   None に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NoUse {
            get {
                return ResourceManager.GetString("NoUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   None に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Other {
            get {
                return ResourceManager.GetString("Other", resourceCulture);
            }
        }
    }
}

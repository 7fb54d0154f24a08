namespace Calvetix.ChromeleonGCDriver.Configuration {
    /// <summary>
    ///   厳密に型指定されたリソース クラスなどを処理するためのクラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、ResGen を実行し直すか、
    // または VC++ プロジェクトをリビルドしてください。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CMConfigResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CMConfigResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonGCDriver.Configuration.CMConfigResource", typeof(CMConfigResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   このリソース クラスを使用して、すべての資源検索に関する現在のスレッドの CurrentUICulture
        ///   プロパティを上書きします。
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
        ///   Both line1 &amp; 2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InstrumentInfo_BothLine {
            get {
                return ResourceManager.GetString("InstrumentInfo_BothLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Line1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InstrumentInfo_Line1 {
            get {
                return ResourceManager.GetString("InstrumentInfo_Line1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Line2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InstrumentInfo_Line2 {
            get {
                return ResourceManager.GetString("InstrumentInfo_Line2", resourceCulture);
            }
        }
    }
}

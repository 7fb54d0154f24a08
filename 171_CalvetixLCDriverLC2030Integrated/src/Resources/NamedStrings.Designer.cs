namespace Calvetix.LCDriver.LC2030.IntegratedBaseData.Resources {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、型付きリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class NamedStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal NamedStrings() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.IntegratedBaseData.Resources.NamedStrings", typeof(NamedStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   型付きリソース クラスを使用して、すべてのリソース検索に対し現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Invalid range {0}-{1} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ErrorMessage_InvalidRange {
            get {
                return ResourceManager.GetString("ErrorMessage_InvalidRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid string length {0}-{1} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string ErrorMessage_InvalidStringLength {
            get {
                return ResourceManager.GetString("ErrorMessage_InvalidStringLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Control valve A に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PortNameA {
            get {
                return ResourceManager.GetString("PortNameA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Control valve B に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PortNameB {
            get {
                return ResourceManager.GetString("PortNameB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Control valve C に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PortNameC {
            get {
                return ResourceManager.GetString("PortNameC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Control valve D に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PortNameD {
            get {
                return ResourceManager.GetString("PortNameD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Check に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string TitleSystemCheckDialog {
            get {
                return ResourceManager.GetString("TitleSystemCheckDialog", resourceCulture);
            }
        }
    }
}

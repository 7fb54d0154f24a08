namespace Calvetix.BELRARO.CBM20A.SystemController.ValDat {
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
    internal class SysconConfig_Complex {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SysconConfig_Complex() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.SystemController.ValDat.SysconConfig_Complex", typeof(SysconConfig_Complex).Assembly);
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
        ///   -- に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemPMaxAutoValue_0 {
            get {
                return ResourceManager.GetString("SystemPMaxAutoValue_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   -- に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemPMaxAutoValue_1 {
            get {
                return ResourceManager.GetString("SystemPMaxAutoValue_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   -- に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemPMaxAutoValue_2 {
            get {
                return ResourceManager.GetString("SystemPMaxAutoValue_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   -- に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemPMaxAutoValue_3 {
            get {
                return ResourceManager.GetString("SystemPMaxAutoValue_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   18 MPa (2,610.0) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemPMaxValue_0 {
            get {
                return ResourceManager.GetString("SystemPMaxValue_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   42 MPa (6,092.0) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemPMaxValue_1 {
            get {
                return ResourceManager.GetString("SystemPMaxValue_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   83 MPa (12,000.0) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemPMaxValue_2 {
            get {
                return ResourceManager.GetString("SystemPMaxValue_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   117 MPa (17,000.0) に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemPMaxValue_3 {
            get {
                return ResourceManager.GetString("SystemPMaxValue_3", resourceCulture);
            }
        }
    }
}

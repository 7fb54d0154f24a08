namespace Calvetix.LCDriver.LC2030.Autosampler.Report {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは ResGen または Visual Studio のようなツールから StronglyTypedResourceBuilder
    // クラスを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ConfigReportSection {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ConfigReportSection() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.Autosampler.Report.ConfigReportSection", typeof(ConfigReportSection).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、現在のスレッドの CurrentUICulture
        ///   プロパティをすべてのリソース検索に対してオーバーライドします。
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
        ///   構成|ASM 情報_メンバー に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string General_Member {
            get {
                return ResourceManager.GetString("General_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   一般情報|ASM 情報_名称 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string General_Name {
            get {
                return ResourceManager.GetString("General_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   構成|システムチェック_メンバー に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheckSettings_Member {
            get {
                return ResourceManager.GetString("SystemCheckSettings_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システムチェック|システムチェック_名称 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheckSettings_Name {
            get {
                return ResourceManager.GetString("SystemCheckSettings_Name", resourceCulture);
            }
        }
    }
}

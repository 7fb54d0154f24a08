namespace Calvetix.LCDriver.CBM20A.Autosampler.Report {
    /// <summary>
    ///   指定された言語などに依存するローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder です
    // (このクラスは ResGen または Visual Studio などのツールを使用して、.resx ファイルから自動生成されました)、
    // メンバーを追加または削除するには .ResX ファイルを編集して、/str オプションを指定してツールを再実行するか、
    // または VS プロジェクトを再ビルドしてください。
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
        ///   このクラスが使用する、キャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.Autosampler.Report.ConfigReportSection", typeof(ConfigReportSection).Assembly);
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
        ///   メンバー に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string General_Member {
            get {
                return ResourceManager.GetString("General_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   項目 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string General_Name {
            get {
                return ResourceManager.GetString("General_Name", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_Member {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_Member", resourceCulture);
            }
        }
        
        internal static string NeedleStrokeSettings_Name {
            get {
                return ResourceManager.GetString("NeedleStrokeSettings_Name", resourceCulture);
            }
        }
        
        internal static string RackChanger_Member {
            get {
                return ResourceManager.GetString("RackChanger_Member", resourceCulture);
            }
        }
        
        internal static string RackChanger_Name {
            get {
                return ResourceManager.GetString("RackChanger_Name", resourceCulture);
            }
        }
        
        internal static string SystemCheckSettings_Member {
            get {
                return ResourceManager.GetString("SystemCheckSettings_Member", resourceCulture);
            }
        }
        
        internal static string SystemCheckSettings_Name {
            get {
                return ResourceManager.GetString("SystemCheckSettings_Name", resourceCulture);
            }
        }
    }
}

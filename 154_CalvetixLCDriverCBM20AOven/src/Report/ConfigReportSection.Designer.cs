namespace Calvetix.LCDriver.CBM20A.Oven.Report {
    /// <summary>
    ///   厳密に型指定されたリソース クラスです。文字列を検索したりします。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して ResGen
    // を実行し直すか、または VS プロジェクトをビルドし直します。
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.CBM20A.Oven.Report.ConfigReportSection", typeof(ConfigReportSection).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての資料の現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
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

        internal static string ColumnSettings_Member {
            get {
                return ResourceManager.GetString("ColumnSettings_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CBM-20A(オーブン) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ColumnSettings_Name {
            get {
                return ResourceManager.GetString("ColumnSettings_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CBM-20A(オーブン) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string General_Member {
            get {
                return ResourceManager.GetString("General_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CBM-20A(オーブン) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string General_Name {
            get {
                return ResourceManager.GetString("General_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システムチェック設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheckSettings_Member {
            get {
                return ResourceManager.GetString("SystemCheckSettings_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CBM-20A(オーブン) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheckSettings_Name {
            get {
                return ResourceManager.GetString("SystemCheckSettings_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バルブL に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValveL_Member {
            get {
                return ResourceManager.GetString("ValveL_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バルブL に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValveL_Name {
            get {
                return ResourceManager.GetString("ValveL_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バルブR に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValveR_Member {
            get {
                return ResourceManager.GetString("ValveR_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バルブR に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ValveR_Name {
            get {
                return ResourceManager.GetString("ValveR_Name", resourceCulture);
            }
        }
    }
}

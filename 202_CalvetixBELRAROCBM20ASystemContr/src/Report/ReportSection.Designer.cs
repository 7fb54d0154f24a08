namespace Calvetix.BELRARO.CBM20A.SystemController.Report {
    /// <summary>
    ///   ローカライズされた文字列を検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ReportSection {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ReportSection() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.SystemController.Report.ReportSection", typeof(ReportSection).Assembly);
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
        ///   Member のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Autopurge_Member {
            get {
                return ResourceManager.GetString("Autopurge_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Name のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Autopurge_Name {
            get {
                return ResourceManager.GetString("Autopurge_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Member のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExecuteAfterAutopurge_Member {
            get {
                return ResourceManager.GetString("ExecuteAfterAutopurge_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Name のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExecuteAfterAutopurge_Name {
            get {
                return ResourceManager.GetString("ExecuteAfterAutopurge_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Member のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExternalOutputSettings_Member {
            get {
                return ResourceManager.GetString("ExternalOutputSettings_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Name のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExternalOutputSettings_Name {
            get {
                return ResourceManager.GetString("ExternalOutputSettings_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Member のローカライズされた文字列を検索します。
        /// </summary>
        internal static string General_Member {
            get {
                return ResourceManager.GetString("General_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Name のローカライズされた文字列を検索します。
        /// </summary>
        internal static string General_Name {
            get {
                return ResourceManager.GetString("General_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Member のローカライズされた文字列を検索します。
        /// </summary>
        internal static string WarmUp_Member {
            get {
                return ResourceManager.GetString("WarmUp_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Name のローカライズされた文字列を検索します。
        /// </summary>
        internal static string WarmUp_Name {
            get {
                return ResourceManager.GetString("WarmUp_Name", resourceCulture);
            }
        }
    }
}

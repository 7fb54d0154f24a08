namespace Calvetix.LCDriver.LC2030.SystemController.Report {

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
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.SystemController.Report.ReportSection", typeof(ReportSection).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての資源検索に対し、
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
        /// 項目 &apos;AnalogSettings_Member&apos; のローカライズされた文字列を検索します。
        /// </summary>
        internal static string AnalogSettings_Member {
            get {
                return ResourceManager.GetString("AnalogSettings_Member", resourceCulture);
            }
        }
        
        /// <summary>
        /// 項目 &apos;AnalogSettings_Name&apos; のローカライズされた文字列を検索します。
        /// </summary>
        internal static string AnalogSettings_Name {
            get {
                return ResourceManager.GetString("AnalogSettings_Name", resourceCulture);
            }
        }

        /// <summary>
        /// 項目 &apos;Autopurge_Member&apos; のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Autopurge_Member {
            get {
                return ResourceManager.GetString("Autopurge_Member", resourceCulture);
            }
        }
        
        /// <summary>
        /// 項目 &apos;Autopurge_Name&apos; のローカライズされた文字列を検索します。
        /// </summary>
        internal static string Autopurge_Name {
            get {
                return ResourceManager.GetString("Autopurge_Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// 項目 &apos;ExecuteAfterAutopurge_Member&apos; のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExecuteAfterAutopurge_Member {
            get {
                return ResourceManager.GetString("ExecuteAfterAutopurge_Member", resourceCulture);
            }
        }
        
        /// <summary>
        /// 項目 &apos;ExecuteAfterAutopurge_Name&apos; のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExecuteAfterAutopurge_Name {
            get {
                return ResourceManager.GetString("ExecuteAfterAutopurge_Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// 項目 &apos;ExternalOutputSettings_Member&apos; のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExternalOutputSettings_Member {
            get {
                return ResourceManager.GetString("ExternalOutputSettings_Member", resourceCulture);
            }
        }
        
        /// <summary>
        /// 項目 &apos;ExternalOutputSettings_Name&apos; のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExternalOutputSettings_Name {
            get {
                return ResourceManager.GetString("ExternalOutputSettings_Name", resourceCulture);
            }
        }
        
        /// <summary>
        /// 項目 &apos;ShutdownSettings_Member&apos; のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ShutdownSettings_Member {
            get {
                return ResourceManager.GetString("ShutdownSettings_Member", resourceCulture);
            }
        }
        
        /// <summary>
        /// 項目 &apos;ShutdownSettings_Name&apos; のローカライズされた文字列を検索します。
        /// </summary>
        internal static string ShutdownSettings_Name {
            get {
                return ResourceManager.GetString("ShutdownSettings_Name", resourceCulture);
            }
        }

        /// <summary>
        /// 項目 &apos;WarmUp_Member&apos; のローカライズされた文字列を検索します。
        /// </summary>
        internal static string WarmUp_Member {
            get {
                return ResourceManager.GetString("WarmUp_Member", resourceCulture);
            }
        }
        
        /// <summary>
        /// 項目 &apos;WarmUp_Name&apos; のローカライズされた文字列を検索します。
        /// </summary>
        internal static string WarmUp_Name {
            get {
                return ResourceManager.GetString("WarmUp_Name", resourceCulture);
            }
        }
    }
}

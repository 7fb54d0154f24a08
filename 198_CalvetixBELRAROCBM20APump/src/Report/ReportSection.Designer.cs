namespace Calvetix.BELRARO.CBM20A.Pump.Report {
    
    
    /// <summary>
    ///   指定された型の厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Pump.Report.ReportSection", typeof(ReportSection).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   すべて厳密に型指定されたリソース クラスを使用して、現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   Autopurge 設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AutopurgeSettings_Member {
            get {
                return ResourceManager.GetString("AutopurgeSettings_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   オートパージ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AutopurgeSettings_Name {
            get {
                return ResourceManager.GetString("AutopurgeSettings_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Compressibility に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Compressibility_Member {
            get {
                return ResourceManager.GetString("Compressibility_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   圧縮性 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Compressibility_Name {
            get {
                return ResourceManager.GetString("Compressibility_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   General に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string General_Member {
            get {
                return ResourceManager.GetString("General_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   一般 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string General_Name {
            get {
                return ResourceManager.GetString("General_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Initial flow Rate に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InitConc_Member {
            get {
                return ResourceManager.GetString("InitConc_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   の初期化 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InitConc_Name {
            get {
                return ResourceManager.GetString("InitConc_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Valve Position に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SolenoidValve_Member {
            get {
                return ResourceManager.GetString("SolenoidValve_Member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Valve Position に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SolenoidValve_Name {
            get {
                return ResourceManager.GetString("SolenoidValve_Name", resourceCulture);
            }
        }
    }
}

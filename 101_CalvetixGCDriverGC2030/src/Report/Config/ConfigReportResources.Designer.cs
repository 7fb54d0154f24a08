namespace Calvetix.GCDriver.GC2030.Report.Config {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは ResGen または Visual Studio のようなツールが ResX ファイルから
    // 自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ConfigReportResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ConfigReportResources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.GCDriver.GC2030.Report.Config.ConfigReportResources", typeof(ConfigReportResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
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
        
        /// <summary>
        ///   Aoc20i Device Info に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AOC_GroupCaption_Aoc20iDeviceInfo {
            get {
                return ResourceManager.GetString("AOC_GroupCaption_Aoc20iDeviceInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Device Info に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AOC_GroupCaption_DeviceInfo {
            get {
                return ResourceManager.GetString("AOC_GroupCaption_DeviceInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Configuration に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Config {
            get {
                return ResourceManager.GetString("Config", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Analytical Line に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MainTreeNode_AnalyticalLine {
            get {
                return ResourceManager.GetString("MainTreeNode_AnalyticalLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System Check に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemCheck {
            get {
                return ResourceManager.GetString("SystemCheck", resourceCulture);
            }
        }
    }
}

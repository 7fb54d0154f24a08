namespace Calvetix.ChromeleonLCDriver.ConfigurationUI {
    
    
    /// <summary>
    ///   ローカライズされた文字列等を検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder により自動的に生成されました
    // クラスを再生成するには、resgen またはビルド環境を使用してください。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // resgen を実行し直すか、または VS プロジェクトを再ビルドします。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ReportResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ReportResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.ChromeleonLCDriver.ConfigurationUI.ReportResource", typeof(ReportResource).Assembly);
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
        
        internal static string ConfigReportConmponents {
            get {
                return ResourceManager.GetString("ConfigReportConmponents", resourceCulture);
            }
        }
        
        internal static string ConfigReportConmponentsID {
            get {
                return ResourceManager.GetString("ConfigReportConmponentsID", resourceCulture);
            }
        }
        
        internal static string ConfigReportDemoMode {
            get {
                return ResourceManager.GetString("ConfigReportDemoMode", resourceCulture);
            }
        }
        
        internal static string ConfigReportDemoModeID {
            get {
                return ResourceManager.GetString("ConfigReportDemoModeID", resourceCulture);
            }
        }
        
        internal static string ConfigReportDeviceName {
            get {
                return ResourceManager.GetString("ConfigReportDeviceName", resourceCulture);
            }
        }
        
        internal static string ConfigReportDeviceNameID {
            get {
                return ResourceManager.GetString("ConfigReportDeviceNameID", resourceCulture);
            }
        }
        
        internal static string ConfigReportID {
            get {
                return ResourceManager.GetString("ConfigReportID", resourceCulture);
            }
        }
        
        internal static string ConfigReportROMVersion {
            get {
                return ResourceManager.GetString("ConfigReportROMVersion", resourceCulture);
            }
        }
        
        internal static string ConfigReportROMVersionID {
            get {
                return ResourceManager.GetString("ConfigReportROMVersionID", resourceCulture);
            }
        }
        
        internal static string ConfigReportSectionID {
            get {
                return ResourceManager.GetString("ConfigReportSectionID", resourceCulture);
            }
        }
        
        internal static string ConfigReportSerialNumber {
            get {
                return ResourceManager.GetString("ConfigReportSerialNumber", resourceCulture);
            }
        }
        
        internal static string ConfigReportSerialNumberID {
            get {
                return ResourceManager.GetString("ConfigReportSerialNumberID", resourceCulture);
            }
        }
        
        internal static string ConfigReportSignal {
            get {
                return ResourceManager.GetString("ConfigReportSignal", resourceCulture);
            }
        }
        
        internal static string ConfigReportSignalDevice {
            get {
                return ResourceManager.GetString("ConfigReportSignalDevice", resourceCulture);
            }
        }
        
        internal static string ConfigReportSignalDeviceID {
            get {
                return ResourceManager.GetString("ConfigReportSignalDeviceID", resourceCulture);
            }
        }
        
        internal static string ConfigReportSignalFactor {
            get {
                return ResourceManager.GetString("ConfigReportSignalFactor", resourceCulture);
            }
        }
        
        internal static string ConfigReportSignalFactorID {
            get {
                return ResourceManager.GetString("ConfigReportSignalFactorID", resourceCulture);
            }
        }
        
        internal static string ConfigReportSignalID {
            get {
                return ResourceManager.GetString("ConfigReportSignalID", resourceCulture);
            }
        }
        
        internal static string ConfigReportSignalUnitID {
            get {
                return ResourceManager.GetString("ConfigReportSignalUnitID", resourceCulture);
            }
        }
        
        internal static string ConfigReportSignalUnitIDID {
            get {
                return ResourceManager.GetString("ConfigReportSignalUnitIDID", resourceCulture);
            }
        }
        
        internal static string DemoModeOFF {
            get {
                return ResourceManager.GetString("DemoModeOFF", resourceCulture);
            }
        }
        
        internal static string DemoModeOn {
            get {
                return ResourceManager.GetString("DemoModeOn", resourceCulture);
            }
        }
    }
}

namespace Calvetix.LCDriver.LC2030.AutoConfiguration.Properties {
    /// <summary>
    ///   指定された型が厳密に型指定されたリソース クラスであり、リソースの検索など各リソースの 
    ///   Resources プロパティにアクセスするためのものです。手動による編集はしないでください。
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        /// <summary>
        ///   リソースと設定されている System.Resources.ResourceManager が格納されます。
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.LCDriver.LC2030.AutoConfiguration.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべてのリソース検索に対し、現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        
        internal static string ConnctionType_TCPIP {
            get {
                return ResourceManager.GetString("ConnctionType_TCPIP", resourceCulture);
            }
        }
        
        internal static string Message_InstNotConnected {
            get {
                return ResourceManager.GetString("Message_InstNotConnected", resourceCulture);
            }
        }
        
        internal static string Message_InstNotSupported {
            get {
                return ResourceManager.GetString("Message_InstNotSupported", resourceCulture);
            }
        }
        
        internal static string Message_OldRomVersion_RF20A {
            get {
                return ResourceManager.GetString("Message_OldRomVersion_RF20A", resourceCulture);
            }
        }
        
        internal static string Message_UnsupportedModule {
            get {
                return ResourceManager.GetString("Message_UnsupportedModule", resourceCulture);
            }
        }
    }
}

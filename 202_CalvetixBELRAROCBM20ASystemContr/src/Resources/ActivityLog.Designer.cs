namespace Calvetix.BELRARO.CBM20A.SystemController.Resources {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラス。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ActivityLog {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ActivityLog() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.SystemController.Resources.ActivityLog", typeof(ActivityLog).Assembly);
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
        ///   Logging of Rapid control Turn-On Instrument (Controller).
        /// </summary>
        internal static string InstrumentActivated {
            get {
                return ResourceManager.GetString("InstrumentActivated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Logging of Rapid control Connect to RuleServer.
        /// </summary>
        internal static string InstrumentConnected {
            get {
                return ResourceManager.GetString("InstrumentConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Logging of Rapid control Turn-Off Instrument (Controller).
        /// </summary>
        internal static string InstrumentDeactivated {
            get {
                return ResourceManager.GetString("InstrumentDeactivated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Logging of Rapid control Disconnect to RuleServer.
        /// </summary>
        internal static string InstrumentDisconnected {
            get {
                return ResourceManager.GetString("InstrumentDisconnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Logging of Rapid control LC Stop.
        /// </summary>
        internal static string InstrumentLCStop {
            get {
                return ResourceManager.GetString("InstrumentLCStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Logging of Rapid control Power OFF Oven (Controller).
        /// </summary>
        internal static string InstrumentOvenOff {
            get {
                return ResourceManager.GetString("InstrumentOvenOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Logging of Rapid control Power ON Oven (Controller).
        /// </summary>
        internal static string InstrumentOvenOn {
            get {
                return ResourceManager.GetString("InstrumentOvenOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Logging of Rapid control Power OFF Pump (Controller).
        /// </summary>
        internal static string InstrumentPumpOff {
            get {
                return ResourceManager.GetString("InstrumentPumpOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Logging of Rapid control Power ON Pump (Controller).
        /// </summary>
        internal static string InstrumentPumpOn {
            get {
                return ResourceManager.GetString("InstrumentPumpOn", resourceCulture);
            }
        }
    }
}

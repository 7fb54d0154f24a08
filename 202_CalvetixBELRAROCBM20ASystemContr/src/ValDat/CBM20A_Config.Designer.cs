namespace Calvetix.BELRARO.CBM20A.SystemController.ValDat {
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
    internal class CBM20A_Config {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CBM20A_Config() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.SystemController.ValDat.CBM20A_Config", typeof(CBM20A_Config).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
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
        ///   FastLC 156S_Q1 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FastLC {
            get {
                return ResourceManager.GetString("FastLC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Enabled に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FireStartRelayOn {
            get {
                return ResourceManager.GetString("FireStartRelayOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CBM-20A に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ModelName {
            get {
                return ResourceManager.GetString("ModelName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   psi に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PressureUnit {
            get {
                return ResourceManager.GetString("PressureUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Constant pressure control に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string PumpOperationMode {
            get {
                return ResourceManager.GetString("PumpOperationMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Remote External Start に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Relay1 {
            get {
                return ResourceManager.GetString("Relay1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Remote External Stop に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Relay2 {
            get {
                return ResourceManager.GetString("Relay2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Remote External Command に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Relay3 {
            get {
                return ResourceManager.GetString("Relay3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Fire Start に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Relay4 {
            get {
                return ResourceManager.GetString("Relay4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   M30u14 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ROMVersion {
            get {
                return ResourceManager.GetString("ROMVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   201XXXXXXX に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string SerialNumber {
            get {
                return ResourceManager.GetString("SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   -- に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemPMaxMode {
            get {
                return ResourceManager.GetString("SystemPMaxMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   -- に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemProtectionEnabled {
            get {
                return ResourceManager.GetString("SystemProtectionEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Turn off connected relays に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string TurnOffRelaysOnError {
            get {
                return ResourceManager.GetString("TurnOffRelaysOnError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   1 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string UnitID {
            get {
                return ResourceManager.GetString("UnitID", resourceCulture);
            }
        }
    }
}

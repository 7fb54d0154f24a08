namespace Calvetix.BELRARO.CBM20A.Oven.Resources {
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
    internal class NamedValues {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal NamedValues() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Oven.Resources.NamedValues", typeof(NamedValues).Assembly);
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
        
        /// <summary>
        ///   AUTO に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string HeatCompensationMode_0 {
            get {
                return ResourceManager.GetString("HeatCompensationMode_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MANUAL に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string HeatCompensationMode_1 {
            get {
                return ResourceManager.GetString("HeatCompensationMode_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   オーブンヒータオフ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string OvenOff_0 {
            get {
                return ResourceManager.GetString("OvenOff_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   オーブンヒータオン に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string OvenOff_1 {
            get {
                return ResourceManager.GetString("OvenOff_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カラム設定しない に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string UseColumnSettings_False {
            get {
                return ResourceManager.GetString("UseColumnSettings_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カラム設定する に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string UseColumnSettings_True {
            get {
                return ResourceManager.GetString("UseColumnSettings_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   温度制御しない に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string UseTemperatureControl_False {
            get {
                return ResourceManager.GetString("UseTemperatureControl_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   温度制御する に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string UseTemperatureControl_True {
            get {
                return ResourceManager.GetString("UseTemperatureControl_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   12αS に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Valve_Model_FCV12AH {
            get {
                return ResourceManager.GetString("Valve_Model_FCV12AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   14αS に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Valve_Model_FCV14AH {
            get {
                return ResourceManager.GetString("Valve_Model_FCV14AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   20αF に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Valve_Model_FCV32AH {
            get {
                return ResourceManager.GetString("Valve_Model_FCV32AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   24αF に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Valve_Model_FCV34AH {
            get {
                return ResourceManager.GetString("Valve_Model_FCV34AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   20αL に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Valve_Model_FCV36AH {
            get {
                return ResourceManager.GetString("Valve_Model_FCV36AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   なし に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Valve_Model_None {
            get {
                return ResourceManager.GetString("Valve_Model_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   次の実験開始前温度制御→完了しない に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WaitOven_False {
            get {
                return ResourceManager.GetString("WaitOven_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   次の実験開始前温度制御→完了する に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WaitOven_True {
            get {
                return ResourceManager.GetString("WaitOven_True", resourceCulture);
            }
        }
    }
}

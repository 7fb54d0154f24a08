namespace Calvetix.BELRARO.CBM20A.SystemController.Resources {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.SystemController.Resources.NamedValues", typeof(NamedValues).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対して、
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
        ///   なし に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Event_False {
            get {
                return ResourceManager.GetString("Event_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   あり に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Event_True {
            get {
                return ResourceManager.GetString("Event_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   なし に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Event2_False {
            get {
                return ResourceManager.GetString("Event2_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   あり に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Event2_True {
            get {
                return ResourceManager.GetString("Event2_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   なし に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Event3_False {
            get {
                return ResourceManager.GetString("Event3_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   あり に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Event3_True {
            get {
                return ResourceManager.GetString("Event3_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   なし に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Event4_False {
            get {
                return ResourceManager.GetString("Event4_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   あり に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Event4_True {
            get {
                return ResourceManager.GetString("Event4_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   なし に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExecuteAutoPurge_False {
            get {
                return ResourceManager.GetString("ExecuteAutoPurge_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   あり に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExecuteAutoPurge_True {
            get {
                return ResourceManager.GetString("ExecuteAutoPurge_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   なし に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FastLC_False {
            get {
                return ResourceManager.GetString("FastLC_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   あり に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FastLC_True {
            get {
                return ResourceManager.GetString("FastLC_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OFF に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FireStartRelayOn_0 {
            get {
                return ResourceManager.GetString("FireStartRelayOn_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ON に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FireStartRelayOn_1 {
            get {
                return ResourceManager.GetString("FireStartRelayOn_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ON Whenever Cool に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FireStartRelayOn_2 {
            get {
                return ResourceManager.GetString("FireStartRelayOn_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   なし に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string OvenTurnOnAfterPurge_False {
            get {
                return ResourceManager.GetString("OvenTurnOnAfterPurge_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   あり に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string OvenTurnOnAfterPurge_True {
            get {
                return ResourceManager.GetString("OvenTurnOnAfterPurge_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OFF に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Power_0 {
            get {
                return ResourceManager.GetString("Power_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ON に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Power_1 {
            get {
                return ResourceManager.GetString("Power_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   なし に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Power_False {
            get {
                return ResourceManager.GetString("Power_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   あり に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Power_True {
            get {
                return ResourceManager.GetString("Power_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   なし に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ReccoveryPumpState_False {
            get {
                return ResourceManager.GetString("ReccoveryPumpState_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   あり に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ReccoveryPumpState_True {
            get {
                return ResourceManager.GetString("ReccoveryPumpState_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   無視 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Relay_0 {
            get {
                return ResourceManager.GetString("Relay_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   常時ON に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Relay_1 {
            get {
                return ResourceManager.GetString("Relay_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RunState 中 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Relay_2 {
            get {
                return ResourceManager.GetString("Relay_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   READY 中 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Relay_3 {
            get {
                return ResourceManager.GetString("Relay_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OFF に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Start_0 {
            get {
                return ResourceManager.GetString("Start_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ON に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Start_1 {
            get {
                return ResourceManager.GetString("Start_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   固定設定値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemPMaxMode_1 {
            get {
                return ResourceManager.GetString("SystemPMaxMode_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GC感度設定に同期 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemPMaxMode_2 {
            get {
                return ResourceManager.GetString("SystemPMaxMode_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   第一カラムに同期 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemPMaxMode_3 {
            get {
                return ResourceManager.GetString("SystemPMaxMode_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   なし に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemProtectionEnabled_False {
            get {
                return ResourceManager.GetString("SystemProtectionEnabled_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   あり に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemProtectionEnabled_True {
            get {
                return ResourceManager.GetString("SystemProtectionEnabled_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   なし に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TurnOffRelaysOnError_False {
            get {
                return ResourceManager.GetString("TurnOffRelaysOnError_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   あり に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TurnOffRelaysOnError_True {
            get {
                return ResourceManager.GetString("TurnOffRelaysOnError_True", resourceCulture);
            }
        }
    }
}

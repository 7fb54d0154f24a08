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
    internal class NamedStrings {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal NamedStrings() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.SystemController.Resources.NamedStrings", typeof(NamedStrings).Assembly);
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
        ///   BGE に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BGE {
            get {
                return ResourceManager.GetString("BGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BGEx2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BGEx2 {
            get {
                return ResourceManager.GetString("BGEx2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Activate に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Activate {
            get {
                return ResourceManager.GetString("DESC_Activate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AutoPurge Run State に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_AutoPurgeRunState {
            get {
                return ResourceManager.GetString("DESC_AutoPurgeRunState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー状態 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ErrorState {
            get {
                return ResourceManager.GetString("DESC_ErrorState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラーステータス に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ErrorStatus {
            get {
                return ResourceManager.GetString("DESC_ErrorStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   イベント に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Event {
            get {
                return ResourceManager.GetString("DESC_Event", resourceCulture);
            }
        }
        
        /// <summary>
        ///   自動パージ実行の有無設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ExecuteAutoPurge {
            get {
                return ResourceManager.GetString("DESC_ExecuteAutoPurge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Fast LC に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_FastLC {
            get {
                return ResourceManager.GetString("DESC_FastLC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ハイドロジェン ON に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_FireStartRelayOn {
            get {
                return ResourceManager.GetString("DESC_FireStartRelayOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   機種名 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ModelName {
            get {
                return ResourceManager.GetString("DESC_ModelName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   準備中のステータス に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_NotReadyStatus {
            get {
                return ResourceManager.GetString("DESC_NotReadyStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   オーブン ON に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_OvenOn {
            get {
                return ResourceManager.GetString("DESC_OvenOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パージ後にオーブン昇温有無 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_OvenTurnOnAfterPurge {
            get {
                return ResourceManager.GetString("DESC_OvenTurnOnAfterPurge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   電源 ON に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Power {
            get {
                return ResourceManager.GetString("DESC_Power", resourceCulture);
            }
        }
        
        /// <summary>
        ///   圧力単位 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_PressureUnit {
            get {
                return ResourceManager.GetString("DESC_PressureUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ポンプ ON に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_PumpOn {
            get {
                return ResourceManager.GetString("DESC_PumpOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   調整設定(ベントモード/ポンプモード) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_PumpOperationMode {
            get {
                return ResourceManager.GetString("DESC_PumpOperationMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   準備完了のステータス に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ReadyState {
            get {
                return ResourceManager.GetString("DESC_ReadyState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リカバリーポンプ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ReccoveryPumpState {
            get {
                return ResourceManager.GetString("DESC_ReccoveryPumpState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リレー１ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Relay1 {
            get {
                return ResourceManager.GetString("DESC_Relay1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リレー２ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Relay2 {
            get {
                return ResourceManager.GetString("DESC_Relay2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リレー３ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Relay3 {
            get {
                return ResourceManager.GetString("DESC_Relay3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リレー４ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Relay4 {
            get {
                return ResourceManager.GetString("DESC_Relay4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ROMバージョン に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ROMVersion {
            get {
                return ResourceManager.GetString("DESC_ROMVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WarmUpWaitTimeRunState に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_RunState {
            get {
                return ResourceManager.GetString("DESC_RunState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RunTime に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_RunTime {
            get {
                return ResourceManager.GetString("DESC_RunTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   シリアル番号 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_SerialNumber {
            get {
                return ResourceManager.GetString("DESC_SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Status1 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Status1 {
            get {
                return ResourceManager.GetString("DESC_Status1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Status2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Status2 {
            get {
                return ResourceManager.GetString("DESC_Status2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Status3 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Status3 {
            get {
                return ResourceManager.GetString("DESC_Status3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Status4 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Status4 {
            get {
                return ResourceManager.GetString("DESC_Status4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Status5 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Status5 {
            get {
                return ResourceManager.GetString("DESC_Status5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Status6 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Status6 {
            get {
                return ResourceManager.GetString("DESC_Status6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Stop Time に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_StopTime {
            get {
                return ResourceManager.GetString("DESC_StopTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SystemCheckRunState に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_SystemCheckRunState {
            get {
                return ResourceManager.GetString("DESC_SystemCheckRunState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   固定設定値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_SystemPMaxAutoValue {
            get {
                return ResourceManager.GetString("DESC_SystemPMaxAutoValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定方式 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_SystemPMaxMode {
            get {
                return ResourceManager.GetString("DESC_SystemPMaxMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   制御値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_SystemPMaxValue {
            get {
                return ResourceManager.GetString("DESC_SystemPMaxValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム保護設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_SystemProtectionEnabled {
            get {
                return ResourceManager.GetString("DESC_SystemProtectionEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー時のリレーOFF に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_TurnOffRelaysOnError {
            get {
                return ResourceManager.GetString("DESC_TurnOffRelaysOnError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Unit ID に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_UnitID {
            get {
                return ResourceManager.GetString("DESC_UnitID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   拡張制御フロー new に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_WarmUpFlow {
            get {
                return ResourceManager.GetString("DESC_WarmUpFlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   拡張制御フローB new に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_WarmUpFlowB {
            get {
                return ResourceManager.GetString("DESC_WarmUpFlowB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   拡張制御フローC new に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_WarmUpFlowC {
            get {
                return ResourceManager.GetString("DESC_WarmUpFlowC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   拡張制御フローD new に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_WarmUpFlowD {
            get {
                return ResourceManager.GetString("DESC_WarmUpFlowD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Warm-up-Wait time に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_WarmUpWaitTime {
            get {
                return ResourceManager.GetString("DESC_WarmUpWaitTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ISO に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ISO {
            get {
                return ResourceManager.GetString("ISO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LPGE に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LPGE {
            get {
                return ResourceManager.GetString("LPGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TGE に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string TGE {
            get {
                return ResourceManager.GetString("TGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   制御フロー に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WarmUpFlow_FlowLabel {
            get {
                return ResourceManager.GetString("WarmUpFlow_FlowLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   流路No. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string WarmUpFlow_Numbering {
            get {
                return ResourceManager.GetString("WarmUpFlow_Numbering", resourceCulture);
            }
        }
    }
}

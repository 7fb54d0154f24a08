namespace Calvetix.BELRARO.CBM20A.Oven.Resources {
    using System;
    
    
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calvetix.BELRARO.CBM20A.Oven.Resources.NamedStrings", typeof(NamedStrings).Assembly);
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
        ///   Column1のニックネーム に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Column1_Nickname {
            get {
                return ResourceManager.GetString("DESC_Column1_Nickname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Column2のニックネーム に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Column2_Nickname {
            get {
                return ResourceManager.GetString("DESC_Column2_Nickname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Column3のニックネーム に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Column3_Nickname {
            get {
                return ResourceManager.GetString("DESC_Column3_Nickname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Column4のニックネーム に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Column4_Nickname {
            get {
                return ResourceManager.GetString("DESC_Column4_Nickname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Column5のニックネーム に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Column5_Nickname {
            get {
                return ResourceManager.GetString("DESC_Column5_Nickname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Column6のニックネーム に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Column6_Nickname {
            get {
                return ResourceManager.GetString("DESC_Column6_Nickname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   オーブンの異常状態(ReadyErrorフラグ)
        ///0:Ready
        ///1:Error
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ErrorState {
            get {
                return ResourceManager.GetString("DESC_ErrorState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ヒート コンペネーション フロー　に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_HeatCompensationFlow {
            get {
                return ResourceManager.GetString("DESC_HeatCompensationFlow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ヒートコンペネーションモード　に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_HeatCompensationMode {
            get {
                return ResourceManager.GetString("DESC_HeatCompensationMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   最大温度リミット　に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_MaximumTemperatureLimit {
            get {
                return ResourceManager.GetString("DESC_MaximumTemperatureLimit", resourceCulture);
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
        ///   モジュールポート　
        ///
        ///Range=1001-1004
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ModulePort {
            get {
                return ResourceManager.GetString("DESC_ModulePort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   オーブンの運転状態
        ///0:Off
        ///1:On
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_OvenOn {
            get {
                return ResourceManager.GetString("DESC_OvenOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   オーブンの運転準備状態(ReadyErrorフラグ)
        ///0:Not Ready
        ///1:Ready
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ReadyState {
            get {
                return ResourceManager.GetString("DESC_ReadyState", resourceCulture);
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
        ///   室温　に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_RoomTemp {
            get {
                return ResourceManager.GetString("DESC_RoomTemp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ロータリーバルブL回転数 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_RotaryValveL_Rotations {
            get {
                return ResourceManager.GetString("DESC_RotaryValveL_Rotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ロータリーバルブR回転数 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_RotaryValveR_Rotations {
            get {
                return ResourceManager.GetString("DESC_RotaryValveR_Rotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   オーブンの運転状態
        ///0:Stopped
        ///1:Running
        /// に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_RunState {
            get {
                return ResourceManager.GetString("DESC_RunState", resourceCulture);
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
        ///   ロータリーバルブL回転数 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_SystemCheck_RotaryValveL_Rotations {
            get {
                return ResourceManager.GetString("DESC_SystemCheck_RotaryValveL_Rotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ロータリーバルブR回転数 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_SystemCheck_RotaryValveR_Rotations {
            get {
                return ResourceManager.GetString("DESC_SystemCheck_RotaryValveR_Rotations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カラムオーブン温度(PV) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Temperature {
            get {
                return ResourceManager.GetString("DESC_Temperature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在温度　に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_Temperature_Actual {
            get {
                return ResourceManager.GetString("DESC_Temperature_Actual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイスＩＤ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_UnitID {
            get {
                return ResourceManager.GetString("DESC_UnitID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カラム設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_UseColumnSettings {
            get {
                return ResourceManager.GetString("DESC_UseColumnSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   温度制御　に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_UseTemperatureControl {
            get {
                return ResourceManager.GetString("DESC_UseTemperatureControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   取り付け状態　に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveL_Installed {
            get {
                return ResourceManager.GetString("DESC_ValveL_Installed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バルブ型式 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveL_Model {
            get {
                return ResourceManager.GetString("DESC_ValveL_Model", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バルブ位置 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveL_Position {
            get {
                return ResourceManager.GetString("DESC_ValveL_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   シリアル番号 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveL_SerialNumber {
            get {
                return ResourceManager.GetString("DESC_ValveL_SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイスＩＤ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveL_UnitID {
            get {
                return ResourceManager.GetString("DESC_ValveL_UnitID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   取り付け状態　に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveR_Installed {
            get {
                return ResourceManager.GetString("DESC_ValveR_Installed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バルブ型式 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveR_Model {
            get {
                return ResourceManager.GetString("DESC_ValveR_Model", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バルブ位置 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveR_Position {
            get {
                return ResourceManager.GetString("DESC_ValveR_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   シリアル番号 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveR_SerialNumber {
            get {
                return ResourceManager.GetString("DESC_ValveR_SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイスＩＤ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_ValveR_UnitID {
            get {
                return ResourceManager.GetString("DESC_ValveR_UnitID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   オーブン温度制御→完了 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DESC_WaitOven {
            get {
                return ResourceManager.GetString("DESC_WaitOven", resourceCulture);
            }
        }
        
        /// <summary>
        ///   12αS に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FCV12AH {
            get {
                return ResourceManager.GetString("FCV12AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   14αS に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FCV14AH {
            get {
                return ResourceManager.GetString("FCV14AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   20αF に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FCV32AH {
            get {
                return ResourceManager.GetString("FCV32AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   24αF に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FCV34AH {
            get {
                return ResourceManager.GetString("FCV34AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   20αL に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FCV36AH {
            get {
                return ResourceManager.GetString("FCV36AH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   なし に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
    }
}

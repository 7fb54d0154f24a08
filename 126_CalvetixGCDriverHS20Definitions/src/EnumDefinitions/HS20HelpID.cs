namespace Calvetix.GCDriver.HS20Definitions.EnumDefinitions
{
    /// <summary>
    /// HS-20の各画面に対応するヘルプIDを定義します。
    /// </summary>
    public enum HS20HelpID : int
    {
        /// <summary>
        /// ヘルプなし
        /// </summary>
        None = -1,
        /// <summary>
        /// はじめに
        /// </summary>
        Introduction = 0x30001,
        /// <summary>
        /// 自動構成
        /// </summary>
        AutoConfig = 0x40004,
        /// <summary>
        /// 構成のメイン画面
        /// </summary>
        Config_Main = 0x40058,
        /// <summary>
        /// 構成の動作設定
        /// </summary>
        Config_ActionSettings = 0x4005A,
        /// <summary>
        /// 構成のシステムチェック
        /// </summary>
        Config_SystemCheck = 0x40059,
        /// <summary>
        /// 構成のソフトウェア設定
        /// </summary>
        Config_SoftConfig = 0x4005B,
        /// <summary>
        /// メソッドのメイン画面
        /// </summary>
        Method_Main = 0x160017,
        /// <summary>
        /// メソッドの動作設定
        /// </summary>
        Method_ActionSettings = 0x160018,
        /// <summary>
        /// 統合ステータスのメイン画面
        /// </summary>
        UnifiedStatus_Main = 0x5000F,
        /// <summary>
        /// 統合ステータスのメニュー
        /// </summary>
        UnifiedStatus_Menus = 0x5002D,
        /// <summary>
        /// 統合ステータスのシステムチェック
        /// </summary>
        UnifiedStatus_SystemCheck = 0x130003,
    }
}

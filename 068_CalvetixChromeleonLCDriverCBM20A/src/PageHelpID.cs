namespace Calvetix.ChromeleonLCDriver.CBM20A.Configuration
{
    /// <summary>
    /// ヘルプ画面の ID。
    /// </summary>
    internal enum PageHelpID
    {
        /// <summary>
        /// Zero means no help page. Members without an explicit value count up from the previous
        /// one, so DDK_Config_General is 0x140012 and DDK_config_Signals is 0x140016; inserting a
        /// member in that block shifts every later ID.
        /// </summary>
        Unknown = 0x000000,
        #region ドキュメント
        /// <summary>
        /// 導入 > ドライバーの設定 > ヘルプ
        /// </summary>
        Introduction = 0x100001,
        #endregion

        #region UserControl
        /// <summary>
        /// AutoConfiguration
        /// </summary>
        UC_Config_General_AutoConfiguration = 0x120004,
        #endregion

        #region ConfigWizard
        /// <summary>
        /// ConfigWizard
        /// </summary>
        DDK_Config_Wizard = 0x140011,
        /// <summary>
        /// General
        /// </summary>
        DDK_Config_General,
        /// <summary>
        /// ドライバーの構成: インスツルメント
        /// </summary>
        DDK_Config_Instruments,
        /// <summary>
        /// ドライバーの構成: モジュール
        /// </summary>
        DDK_Config_Modules,
        /// <summary>
        /// ドライバーの構成: ラック
        /// </summary>
        DDK_Config_Rack,
        /// <summary>
        /// ドライバーの構成: 信号
        /// </summary>
        DDK_config_Signals,
        #endregion
    }
}

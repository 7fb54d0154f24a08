namespace Calvetix.LCDriver.LC2030.SystemController.Action
{
    using Calvetix;
    using Calvetix.LCDriver;
    using Calvetix.LCDriver.CBM20A.CommonData;
    using Calvetix.LCDriver.CBM20A.CommonUI;
    using Calvetix.LCDriver.LC2030.IntegratedBaseData;
    using Calvetix.UniversalControl;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// オートパージUI
    /// </summary>
    public partial class AutoPurgeUI : UserControl, IUCIFBase
    {
        #region ========== 定数 ==========

        /// <summary>
        /// GroupBoxの開始位置のデフォルト値(Y)
        /// </summary>
        private static readonly int GROUPBOX_DEFAULT_LOC_Y = 32;

        /// <summary>
        /// GroupBoxの開始位置の初期位置区分オフセット値
        /// </summary>
        private static readonly int GROUPBOX_LOC_OFFSET = 4;

        /// <summary>
        /// GroupBoxのサイズオフセット値
        /// </summary>
        private static readonly int GROUPBOX_SIZE_OFFSET = 32;

        /// <summary>
        /// 1行当たりのサイズ(Height)
        /// </summary>
        private static readonly int LINE_SIZE_HEIGHT = 23;

        /// <summary>
        /// 1行当たりのサイズの幅オフセット値
        /// </summary>
        private static readonly int LINE_SIZE_HEIGHT_OFFSET = 2;

        /// <summary>
        /// Panelの開始位置のデフォルト値(Y)
        /// </summary>
        private static readonly int PANEL_DEFAULT_LOC_Y = 27;

        /// <summary>
        /// Panelの開始位置のオフセット値
        /// </summary>
        private static readonly int PANEL_LOC_OFFSET = 1;
        
        #endregion
    }
}

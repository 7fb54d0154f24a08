/*
 * Turns clicks on the tile's child controls into calls on _statusUI; the layout and data bindings
 * come from InitializeComponent. Each handler checks _statusUI for null and then makes one call.
 * The lamp, Zero and channel clicks each go to their own method. The cell-temperature button and
 * the temperature field both go to buttonCellTemp_Click. The two wavelength fields instead go to
 * Wave1_Click and Wave2_Click.
 */
using System;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.LCDriver.LC2030.UVD.Tiles
{
    /// <summary>
    /// 紫外可視吸光度検出器メイン画面のタイル用のコントロール
    /// </summary>
    public partial class UvdTallDetailTile : TileBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UvdTallDetailTile()
        {
            // InitializeComponent creates the child controls, binds them to bindingSource and
            // attaches the click handlers below, so it must run before any handler can fire.
            InitializeComponent();
        }

        #region UIのイベントハンドラ

        #region ランプON/OFF
        private void lampControl_Click(object sender, EventArgs e)
        {
            // While _statusUI is null, a click does nothing instead of throwing.
            if (_statusUI != null)
            {
                _statusUI.lampControl_Click();
            }
        }
        #endregion

        #region Zeroボタン
        private void ultraButtonZero_Click(object sender, EventArgs e)
        {
            if ( _statusUI != null )
            {
                _statusUI.buttonZero_Click();
            }
        }
        #endregion

        #region Ch 表記

        /// <summary>
        /// Ch 表記クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void channelControl_Click(object sender, EventArgs e)
        {
            if (_statusUI != null)
            {
                _statusUI.channelControl_Click();
            }
        }
        #endregion

        #region セルクーラー
        private void statusButtonTemp_Click(object sender, EventArgs e)
        {
            // ステータスボタンのクリック処理に飛ばす
            if (_statusUI != null)
            {
                _statusUI.buttonCellTemp_Click();
            }
        }
        #endregion

        #region 測定波長

        /// <summary>
        /// Chanel1の測定波長クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void paramWave1_Click(object sender, EventArgs e)
        {
            // Unlike most handlers here, this one has no null check of its own; it passes sender
            // and e on to Wave1_Click.
            Wave1_Click(sender, e);
        }

        /// <summary>
        /// Chanel2の測定波長クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void paramWave2_Click(object sender, EventArgs e)
        {
            Wave2_Click(sender, e);
        }

        #endregion

        #region セル温度

        /// <summary>
        /// セル温度設定クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void paramCellTemp_Click(object sender, EventArgs e)
        {
            if (_statusUI != null)
            {
                // This calls the same method as statusButtonTemp_Click, so clicking the set
                // temperature acts the same as clicking the cooler button.
                _statusUI.buttonCellTemp_Click();
            }
        }

        #endregion

        #endregion
    }
}

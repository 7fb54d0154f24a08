/*
 * Turns clicks on the tile's controls into actions. Concentration and pump-on clicks go to
 * _statusUI when it is set. Flow and pressure-limit clicks are passed on to ControlFlow_Click,
 * PMin_Click and PMax_Click.
 */
using System;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.Pump.Tiles
{
    /// <summary>
    /// ポンプ詳細タイル
    /// </summary>
    /// <remarks>
    /// 四液グラジエントポンプの詳細タイルです。
    /// </remarks>
    public partial class L_QgeDetailTile : TileBase
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public L_QgeDetailTile()
        {
            // Creates the child controls, binds their values to bindingSource and attaches the
            // click handlers below.
            InitializeComponent();
        }

        #region イベント

        private void concControl_Click(object sender, EventArgs e)
        {
            // If no _statusUI is set, the click does nothing.
            if (_statusUI != null)
            {
                _statusUI.concControl_Click();
            }
        }

        /// <summary>
        /// Passes on the original sender and event arguments.
        /// </summary>
        private void paramControlFlow_Click(object sender, EventArgs e)
        {
            this.ControlFlow_Click(sender, e);
        }

        private void paramPMin_Click(object sender, EventArgs e)
        {
            this.PMin_Click(sender, e);
        }

        private void paramPMax_Click(object sender, EventArgs e)
        {
            this.PMax_Click(sender, e);
        }

        private void statusButtonPumpOn_Click(object sender, EventArgs e)
        {
            if (_statusUI != null)
            {
                _statusUI.statusPumpOn_Click();
            }
        }

        #endregion
    }
}

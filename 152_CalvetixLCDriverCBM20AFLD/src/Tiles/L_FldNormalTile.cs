using System;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.FLD.Properties;

namespace Calvetix.LCDriver.CBM20A.FLD.Tiles
{
    /// <summary>
    /// 蛍光検出器用レイアウトクラス
    /// </summary>
    public partial class L_FldNormalTile : TileBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public L_FldNormalTile() : base()
        {
            // The base constructor has already created bindingSource and toolTip, which this
            // InitializeComponent binds to and sets the zero button's tooltip on.
            InitializeComponent();
        }

        /// <summary>
        /// ランプ状態コントロールクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lampControl_Click(object sender, EventArgs e)
        {
            // Clicks before SetStatusUI has been called are ignored; the other two handlers use
            // the same check.
            if (_statusUI != null)
                _statusUI.lampControl_Click();
        }

        /// <summary>
        /// ゼロ点調整クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraButtonZero_Click(object sender, EventArgs e)
        {
            if (_statusUI != null)
                _statusUI.buttonZero_Click();
        }

        /// <summary>
        /// 波長コントロールクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wavelengthControl1_Click(object sender, EventArgs e)
        {
            if (_statusUI != null)
                _statusUI.wavelength1_Click();
        }
    }
}

/*
 * Forwards clicks from the lamp, zero and single wavelength controls to _statusUI, skipping the
 * call while _statusUI is null. The designer part binds the tile's display to bindingSource.
 */
using System;

namespace Calvetix.LCDriver.CBM20A.FLD.Tiles
{
    /// <summary>
    /// FLD 標準タイル
    /// </summary>
    public partial class FldNormalTile : TileBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FldNormalTile()
        {
            this.InitializeComponent();
        }

        private void lampControl_Click(object sender, EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.lampControl_Click();
            }
        }

        private void ultraButtonZero_Click(object sender, EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.buttonZero_Click();
            }
        }

        /// <summary>
        /// This tile has only the first wavelength, so its click goes to wavelength1_Click, the
        /// same method the detail tile uses for wavelength 1.
        /// </summary>
        private void wavelengthControl1_Click(object sender, EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.wavelength1_Click();
            }
        }
    }
}

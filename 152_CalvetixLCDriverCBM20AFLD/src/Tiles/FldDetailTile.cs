/*
 * Relays clicks from the detail tile's lamp, zero, channel and cell-temperature controls, and from
 * its four wavelength controls, to matching methods on _statusUI. The designer part binds those
 * controls' values, enabled state and visibility to bindingSource. Each handler checks _statusUI
 * for null first, so a click while it is unset does nothing.
 */
using System;

namespace Calvetix.LCDriver.CBM20A.FLD.Tiles
{
    /// <summary>
    /// FLD 詳細タイル
    /// </summary>
    public partial class FldDetailTile : TileBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FldDetailTile()
        {
            // Builds the child controls and their bindings, and wires the handlers below to their
            // click events.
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

        private void channelControl_Click(object sender, EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.channelControl_Click();
            }
        }

        /// <summary>
        /// Shares buttonCellTemp_Click with paramCellTemp_Click, so the status button and the
        /// parameter field act alike.
        /// </summary>
        private void statusButtonTemp_Click(object sender, EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.buttonCellTemp_Click();
            }
        }

        /// <summary>
        /// The four wavelength handlers map one to one onto wavelength1_Click through
        /// wavelength4_Click, matching the signal control's Wavelength1_Click to Wavelength4_Click
        /// events.
        /// </summary>
        private void signalControl_Wavelength1_Click(object sender, EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.wavelength1_Click();
            }
        }

        private void signalControl_Wavelength2_Click(object sender, EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.wavelength2_Click();
            }
        }

        private void signalControl_Wavelength3_Click(object sender, EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.wavelength3_Click();
            }
        }

        private void signalControl_Wavelength4_Click(object sender, EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.wavelength4_Click();
            }
        }

        private void paramCellTemp_Click(object sender, EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.buttonCellTemp_Click();
            }
        }
    }
}

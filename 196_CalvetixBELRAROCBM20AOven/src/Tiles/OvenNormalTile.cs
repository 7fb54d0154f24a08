using System;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Oven.Tiles
{
    /// <summary>
    /// O-Ven       W^ Class
    /// </summary>
    public partial class OvenNormalTile : TileBase
    {
        /// <summary>
        /// T錺 
        /// </summary>
        public OvenNormalTile()
        {
            // Creates the controls, their bindings and the click wiring; this layout has no
            // maximum or room temperature controls.
            InitializeComponent();
        }

        #region ■V[Cxg

        /// <summary>
        /// J烿ɥȂReHTg[J烿vClickCxg
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void valveControl_Column_Click(object sender, EventArgs e)
        {
            // Clicks that arrive while no status handler is set are ignored.
            if (_statusUI != null)
            {
                _statusUI.valveControl_Column_Click();
            }
        }

        /// <summary>
        /// J烿ɥȂR[hł܂B(REHTgp)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void valveControl_ValveL_Click(object sender, EventArgs e)
        {
            if (_statusUI != null)
            {
                _statusUI.valveControl_ValveL_Click();
            }
        }

        /// <summary>
        /// J烿ɥȂR[hł܂B(ʐϕێp)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void valveControl_ValveR_Click(object sender, EventArgs e)
        {
            if (_statusUI != null)
            {
                _statusUI.valveControl_ValveR_Click();
            }
        }

        /// <summary>
        /// Oven A Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void paramOvenTemp_Click(object sender, EventArgs e)
        {
            // Forwards to the same base handler as the detail tile, keeping the sender.
            this.OvenTemp_Click(sender, e);
        }

        /// <summary>
        /// OvenڑXCb`N
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void statusButtonOvenOn_Click(object sender, EventArgs e)
        {
            // Runs only while OvenOn_Enabled keeps the button enabled.
            if (_statusUI != null)
            {
                _statusUI.statusOvenOn_Click();
            }
        }
        #endregion
    }
}

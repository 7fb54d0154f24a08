using System;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Oven.Tiles
{
    /// <summary>
    /// O-Ven       ⑸ 戠 
    /// </summary>
    public partial class OvenDetailTile : TileBase
    {
        /// <summary>
        /// T錺 
        /// </summary>
        public OvenDetailTile()
        {
            // Builds the child controls and their bindings to bindingSource, and wires the click
            // handlers below; without this call no click reaches the status handler.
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
            // With no status handler set, the click is dropped instead of raising
            // NullReferenceException.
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
            // The original sender is passed on, so the base handler sees the ParamControl that was
            // clicked.
            this.OvenTemp_Click(sender, e);
        }

        /// <summary>
        /// Max A Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void paramMaxTemp_Click(object sender, EventArgs e)
        {
            this.MaxTemp_Click(sender, e);
        }

        /// <summary>
        /// OvenڑXCb`N
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void statusButtonOvenOn_Click(object sender, EventArgs e)
        {
            // Enabled is bound to OvenOn_Enabled, and a disabled control raises no Click, so this
            // only runs while that flag is true.
            if (_statusUI != null)
            {
                _statusUI.statusOvenOn_Click();
            }
        }
        #endregion
    }
}

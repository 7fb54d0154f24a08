/*
 * A sampler tile that shows vial, volume and cooler controls, all bound to the binding source
 * inherited from TileBase. Left and right cooler clicks are passed on to the StatusUI set through
 * SetStatusUI, and are ignored while none is set.
 */
using System;
using System.Windows.Forms;

using Calvetix.LCDriver.LC2030.IntegratedBaseData;


namespace Calvetix.LCDriver.LC2030.Autosampler.Tiles
{
    public partial class SamplerNormalTile : TileBase
    {
        public SamplerNormalTile()
        {
            InitializeComponent();
        }



        #region ・Control's Event

        // クーラボタン左
        private void coolerControl_ClickL(object sender, EventArgs e)
        {
            // Checks for null so that a click arriving before SetStatusUI has been called does
            // nothing instead of throwing.
            if (_statusUI != null) _statusUI.coolerControlL_Click();
        }

        // クーラボタン右
        private void coolerControl_ClickR(object sender, EventArgs e)
        {
            if (_statusUI != null) _statusUI.coolerControlR_Click();
        }
        #endregion
    }
}

/*
 * Tile that binds a signal display and a lamp button to the shared binding source. A lamp click is
 * passed to the StatusUI set through SetStatusUI. Next and previous clicks step the channel on the
 * bound StatusUIData.
 */
using System;
using System.Windows.Forms;

namespace Calvetix.LCDriver.LC2030.PDA.Tiles
{
    public partial class PdaNormalTile : TileBase
    {
        public PdaNormalTile()
        {
            InitializeComponent();
        }

        private void _statusButtonLamp_Click(object sender, EventArgs e)
        {
            // Nothing happens until SetStatusUI has been called, so early clicks are ignored.
            if (_statusUI != null)
            {
                _statusUI.LampControl_Click();
            }
        }

        private void _signalChangeControl_NextButtonClick(object sender, EventArgs e)
        {
            var data = _tileDataBindingSource.DataSource as StatusUIData;
            // The data source starts as typeof(StatusUIData), a Type object, so the cast gives
            // null until a real instance is assigned.
            if (data == null)
            {
                return;
            }

            data.NextChannel();
        }

        private void _signalChangeControl_PreviousButtonClick(object sender, EventArgs e)
        {
            var data = _tileDataBindingSource.DataSource as StatusUIData;
            if (data == null)
            {
                return;
            }

            data.PreviousChannel();
        }
    }
}

using System;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.Pump.Tiles
{
    public partial class TgeDetailTile : TileBase
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public TgeDetailTile()
        {
            // Builds the child controls and binds them to bindingSource. Each valve's Visible
            // follows its line's ValveInstalled flag.
            InitializeComponent();
        }

        /// <summary>
        /// Handles the Click event of the concControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void concControl_Click(object sender, EventArgs e)
        {
            // With no status UI attached, a click on the concentration display is ignored; every
            // handler that goes through _statusUI has the same guard.
            if (_statusUI != null)
            {
                _statusUI.concControl_Click();
            }
        }

        /// <summary>
        /// Handles the Click event of the valveA control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void valveA_Click(object sender, EventArgs e)
        {
            if (_statusUI != null)
            {
                _statusUI.svIconA_Click();
            }
        }

        /// <summary>
        /// Handles the Click event of the valveB control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void valveB_Click(object sender, EventArgs e)
        {
            if (_statusUI != null)
            {
                _statusUI.svIconB_Click();
            }
        }

        /// <summary>
        /// Handles the Click event of the valveC control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void valveC_Click(object sender, EventArgs e)
        {
            if (_statusUI != null)
            {
                _statusUI.svIconC_Click();
            }
        }

        /// <summary>
        /// Blending clicks come from a ValveControl's Blending_Click event, which is separate from
        /// its Valve_Click event. Each of the lines A, B and C has its own handler.
        /// </summary>
        private void blendingA_Click(object sender, System.EventArgs e)
        {
            if (_statusUI != null)
            {
                _statusUI.blendingA_Click();
            }
        }

        private void blendingB_Click(object sender, System.EventArgs e)
        {
            if (_statusUI != null)
            {
                _statusUI.blendingB_Click();
            }
        }

        private void blendingC_Click(object sender, System.EventArgs e)
        {
            if (_statusUI != null)
            {
                _statusUI.blendingC_Click();
            }
        }

        /// <summary>
        /// The flow and pressure-limit clicks are passed on with their sender and arguments
        /// unchanged, and with no null check here.
        /// </summary>
        private void paramControlFlow_Click(object sender, System.EventArgs e)
        {
            ControlFlow_Click(sender, e);
        }

        private void paramPMin_Click(object sender, System.EventArgs e)
        {
            PMin_Click(sender, e);
        }

        private void paramPMax_Click(object sender, System.EventArgs e)
        {
            PMax_Click(sender, e);
        }

        /// <summary>
        /// Pumpオンボタンのクリックイベント
        /// </summary>
        private void statusButtonPumpOn_Click(object sender, EventArgs e)
        {
            // This button's Enabled is bound to CanDirectControl, so a disabled button raises no
            // Click. Only the PumpOn binding changes the shown on or off state.
            if (_statusUI != null)
            {
                _statusUI.statusPumpOn_Click();
            }
        }
    }
}

/*
 * Shows a single image button whose picture follows the wavelength mode, and re-raises the
 * button's click as this control's own Click event, which is also its default event in the
 * designer.
 */
using Infragistics.Win;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.LCDriver.LC2030.UVD
{
    /// <summary>
    /// Represents a Channel UI for UVD.
    /// </summary>
    [DefaultEvent("Click")]
    public partial class ChannelControl : UserControl
    {
        /// <summary>
        /// Starts at 1; the constructor applies its image because the Mode setter reacts only to a
        /// change.
        /// </summary>
        private int _mode = 1;

        /// <summary>
        /// Gets or sets the mode.
        /// </summary>
        /// <value>
        /// The mode.
        /// 1 : WL#1
        /// 2 : WL#1/2
        /// </value>
        public int Mode
        {
            get
            {
                return _mode;
            }
            set
            {
                if (_mode != value)
                {
                    _mode = value;
                    OnWavelengthModeChanged();
                }
            }
        }

        public ChannelControl()
        {
            InitializeComponent();
            OnWavelengthModeChanged();
        }

        /// <summary>
        /// Only modes 1 and 2 pick an image; any other value leaves the last image in place.
        /// </summary>
        private void OnWavelengthModeChanged()
        {
            switch (_mode)
            {
                case 1:
                    ultraButton.Appearance.Image = Properties.Resources.Det_Mode1_N;
                    break;

                case 2:
                    ultraButton.Appearance.Image = Properties.Resources.Det_Mode2_N;
                    break;
            }
        }

        private void ultraButton_Click(object sender, EventArgs e)
        {
            // Forwards the click so subscribers to the control's Click see presses on the inner
            // button.
            this.OnClick(e);
        }
    }
}

/*
 * Draws a lamp button using the same logic as L_LampControl, but with its own resource images.
 * Mode picks the image: 0 is off and 1 is D2, and any other value leaves the image unchanged.
 * StatusOn switches the background between the normal and status colours. Both setters do nothing
 * when the value is unchanged. StatusOn is held false while Mode is 0. Button clicks surface as
 * this control's Click event.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    [DefaultEvent("Click")]
    public partial class LampControl : UserControl
    {
        public int Mode
        {
            get { return _mode; }
            set {
                if (_mode != value)
                {
                    _mode = value;
                    OnLampModeChanged();
                }
            }
        }

        public bool StatusOn
        {
            get { return _statusOn; }
            set {
                // For example, with Mode 0, setting StatusOn to true stores false. This keeps the
                // status colour from showing on an off lamp.
                if (_mode == 0)
                    value = false;
                if (_statusOn != value)
                {
                    _statusOn = value;
                    OnLampStatusChanged();
                }
            }
        }

        private int _mode;
        private bool _statusOn;

        private Color _normalColor = Color.FromArgb(222, 224, 227);
        private Color _statusColor = Color.FromArgb(63, 171, 255);

        public LampControl()
        {
            InitializeComponent();
            // Applies the mode-0 appearance at startup, because the Mode setter never fires for
            // the initial value of 0.
            OnLampModeChanged();
        }

        private void OnLampModeChanged()
        {
            switch (_mode)
            {
                case 0:
                    ultraButton.Appearance.Image = Properties.Resources.Det_Lamp_OFF_N;
                    this.BackColor = _normalColor;
                    break;

                case 1:
                    ultraButton.Appearance.Image = Properties.Resources.Det_Lamp_D2_S;
                    this.BackColor = _normalColor;
                    break;
            }
        }

        private void OnLampStatusChanged()
        {
            // Changing status does not touch the button image. Only a mode change updates the
            // image.
            this.BackColor = _statusOn ? _statusColor : _normalColor;
        }

        private void ultraButton_Click(object sender, System.EventArgs e)
        {
            // Forwards the inner button's click so handlers attached to this control's default
            // Click event run.
            this.OnClick(e);
        }
    }
}

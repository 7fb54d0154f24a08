/*
 * Shows one flat button whose image depends on a mode number and re-raises the button's clicks as
 * this control's own Click, its default event. Mode starts at 1, the constructor applies the
 * matching image, and later Mode changes redraw only when the value differs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.LCDriver.CBM20A.UVD
{

    /// <summary>
    /// チャネルコントロール
    /// </summary>
    [DefaultEvent("Click")]
    public partial class ChannelControl : UserControl
    {
        private int _mode = 1;

        /// <summary>
        /// 波長モード
        /// </summary>
        public int Mode
        {
            get { return _mode; }
            set
            {
                if (_mode != value)
                {
                    _mode = value;
                    OnWavelengthModeChanged();
                }
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ChannelControl()
        {
            InitializeComponent();

            OnWavelengthModeChanged();
        }

        /// <summary>
        /// Only modes 1 and 2 have images; any other value leaves the button's current image in
        /// place.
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
                default:
                    break;
            }
        }

        private void ultraButton_Click(object sender, EventArgs e)
        {
            // Passes the click on, so handlers attached to this control's Click run when the inner
            // button is pressed.
            OnClick(e);
        }
    }
}

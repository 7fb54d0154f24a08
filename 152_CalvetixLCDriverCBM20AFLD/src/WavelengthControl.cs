/*
 * Shows two text values either side of a slash as a small selectable tile, coloured light blue
 * when selected and white when not. Clicks on any inner label are re-raised as this control's own
 * Click, its default event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.LCDriver.CBM20A.FLD
{
    [DefaultEvent("Click")]
    public partial class WavelengthControl : UserControl
    {
        private bool _selected;

        /// <summary>
        /// Assigning the current value again does nothing, so colours are repainted only when the
        /// state actually flips.
        /// </summary>
        public bool Selected
        {
            get { return _selected; }
            set
            {
                if (_selected != value)
                {
                    _selected = value;
                    OnSelectedChanged();
                }
            }
        }

        /// <summary>
        /// Passes straight through to the left label, which starts as "000".
        /// </summary>
        public string ExText
        {
            get { return ultraLabelEx.Text; }
            set { ultraLabelEx.Text = value; }
        }

        public string EmText
        {
            get { return ultraLabelEm.Text; }
            set { ultraLabelEm.Text = value; }
        }
        private Color _selectedColor = Color.FromArgb(117, 191, 249);

        public WavelengthControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Recolours the outer frame's fill and border plus all three panels; the white branch
        /// matches the designer's starting colours, so a new unselected tile needs no call.
        /// </summary>
        private void OnSelectedChanged()
        {
            if (_selected)
            {
                ultraLabelOuter.Appearance.BackColor = _selectedColor;
                ultraLabelOuter.Appearance.BorderColor = _selectedColor;
                ultraPanelInner.Appearance.BackColor = _selectedColor;
                ultraPanelEx.Appearance.BackColor = _selectedColor;
                ultraPanelEm.Appearance.BackColor = _selectedColor;
            }
            else
            {
                ultraLabelOuter.Appearance.BackColor = Color.White;
                ultraLabelOuter.Appearance.BorderColor = Color.White;
                ultraPanelInner.Appearance.BackColor = Color.White;
                ultraPanelEx.Appearance.BackColor = Color.White;
                ultraPanelEm.Appearance.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Without this, clicks landing on a child label would not reach handlers attached to this
        /// control.
        /// </summary>
        private void OnChildClick(object sender, EventArgs e)
        {
            OnClick(e);
        }
    }
}

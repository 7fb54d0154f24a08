/*
 * Shows a valve state as two label-and-image pairs, one reading A or B and the other Off or On.
 * The ValvePosition setter accepts only a few codes and then calls OnValvePositionChanged. That
 * method turns the code into one index per pair through ListIndex1 and ListIndex3, and each index
 * selects both the text and the image. Selected swaps the background between white and a highlight
 * blue, and clicks on child controls are raised as this control's own Click.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Layout;

namespace Calvetix.LCDriver.CBM20A.CommonUI
{
    [DefaultEvent("Click")]
    public partial class L_SVIconControl_15AL : UserControl
    {
        #region Static member variables
        /// <summary>
        /// The order must match the key order of imageListPictureBox1Image (A, B, E); index 2, used
        /// for -1, shows the error image with no text.
        /// </summary>
        private static readonly string[] LABELTEXTLIST1 = { "A", "B", string.Empty };
        private static readonly string[] LABELTEXTLIST3 = { "Off", "On", string.Empty };
        #endregion
        public L_SVIconControl_15AL()
        {
            InitializeComponent();

            // Must follow InitializeComponent; _valvePosition starts at 0, so the control opens
            // showing "A" and "Off" with their index-0 images.
            this.OnValvePositionChanged();
        }

        private bool _selected;
        /// <summary>
        /// Gets or sets a value to decide the color of this UserControl
        /// </summary>
        public bool Selected
        {
            get { return _selected; }
            set
            {
                // Only a real change repaints, and the field's false default matches the white set
                // in the designer.
                if (_selected != value)
                {
                    _selected = value;
                    OnSelectedChanged();
                }
            }
        }

        private int _valvePosition;
        /// <summary>
        /// Gets or sets the valve position.
        /// </summary>
        public int ValvePosition
        {
            get { return _valvePosition; }
            set
            {
                // Any other value is ignored, so the field always holds a code the index
                // properties map; setting 2 leaves the display unchanged.
                if (value == -1 || value == 0 || value == 1 || value == 3 || value == 13)
                {
                    if (_valvePosition != value)
                    {
                        _valvePosition = value;
                        this.OnValvePositionChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Updates the labels and images for the valve position.
        /// </summary>
        private void OnValvePositionChanged()
        {
            // For 13 both indexes are 1, giving "B" and "On"; for -1 both are 2, giving blank text
            // and the error images.
            this.ultraLabelPosition1.Text = LABELTEXTLIST1[this.ListIndex1];
            this.ultraLabelPosition3.Text = LABELTEXTLIST3[this.ListIndex3];
            this.ultraPictureBox1.Image = this.imageListPictureBox1Image.Images[this.ListIndex1];
            this.ultraPictureBox3.Image = this.imageListPictureBox3Image.Images[this.ListIndex3];
        }

        private readonly Color _selectedColor = Color.FromArgb(117, 191, 249);
        /// <summary>
        /// Applies the colors for _selected.
        /// </summary>
        private void OnSelectedChanged()
        {
            if (_selected)
            {
                // The outer label and the inner panel are both recolored, so the 1-pixel rim
                // around the panel matches it.
                this.ultraLabelOuter.Appearance.BackColor = _selectedColor;
                this.ultraLabelOuter.Appearance.BorderColor = _selectedColor;
                this.ultraPanelInner.Appearance.BackColor = _selectedColor;
            }
            else
            {
                this.ultraLabelOuter.Appearance.BackColor = Color.White;
                this.ultraLabelOuter.Appearance.BorderColor = Color.White;
                this.ultraPanelInner.Appearance.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Get imageListPictureBox1Image ListIndex.
        /// </summary>
        private int ListIndex1
        {
            get
            {
                // For 3 this returns 0 ("A"), because only 1 and 13 select B.
                switch (this._valvePosition)
                {
                    case 1:
                    case 13:
                        return 1;
                    case -1:
                        return 2;
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// Get imageListPictureBox3Image ListIndex.
        /// </summary>
        private int ListIndex3
        {
            get
            {
                switch (this._valvePosition)
                {
                    case 3:
                    case 13:
                        return 1;
                    case -1:
                        return 2;
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// Click event of child control.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventHandler event</param>
        private void OnChildClick(object sender, EventArgs e)
        {
            // Lets handlers on this control's default Click event run when any child control is
            // clicked.
            this.OnClick(e);
        }
    }
}

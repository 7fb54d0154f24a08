/*
 * A clickable column icon showing a position label, an image and a nickname. ValveType and
 * ValvePosition together choose one index through ListIndex, used for both LABELTEXTLIST and
 * imageListColumn, so label and image stay in step. Selected recolors the outer label and both
 * inner panels. Clicks on child controls are raised as this control's Click. ValveType should be
 * set before ValvePosition, because the setter checks the position against the current type.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Oven
{
    [DefaultEvent("Click")]
    public partial class ColumnIconControl : System.Windows.Forms.UserControl
    {
        #region Constants
        /// <summary>
        /// Seven entries matching the seven images in imageListColumn by index; the last, empty, is
        /// used for position -1.
        /// </summary>
        private static readonly string[] LABELTEXTLIST = { "1.", "2.", "3.", "4.", "5.", "6.", string.Empty, };
        #endregion //Constants

        #region Instance Variables

        private EnumOvenValveModel _valveType = EnumOvenValveModel.FCV12AH;

        private bool _selected = false;

        private int _valvePosition = 0;

        /// <summary>
        /// Light blue fill used by OnSelectedChanged for the selected state.
        /// </summary>
        private System.Drawing.Color _selectedColor = System.Drawing.Color.FromArgb(0x75, 0xBF, 0xF9);

        #endregion //Instance Variables

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public ColumnIconControl()
        {
            InitializeComponent();
            // Shows the label and image for the default FCV12AH at position 0 before any property is
            // set.
            this.OnValvePositionChanged();
        }
        #endregion //Constructor

        #region Properties

        public EnumOvenValveModel ValveType
        {
            get { return this._valveType; }
            // Changing the type does not revalidate the stored position; e.g. FCV14AH at 5
            // switched to FCV12AH falls through ListIndex to index 0, showing "1." and
            // O_Column_1.png.
            set
            {
                // プロパティ値を更新
                if (this._valveType != value)
                {
                    this._valveType = value;
                    // ビューを更新
                    this.OnValvePositionChanged();
                }
            }
        }

        public bool Selected
        {
            get { return this._selected; }
            set
            {
                // プロパティ値を更新
                if (this._selected != value)
                {
                    this._selected = value;
                    // ビューを更新
                    this.OnSelectedChanged();
                }
            }
        }

        public int ValvePosition
        {
            get { return this._valvePosition; }
            set
            {
                // Accepted values are 0–1 for FCV12AH, FCV32AH and FCV36AH, 1–6 for FCV14AH and FCV34AH, and -1
                // for all of these. Anything else is ignored and the old position kept.
                switch (this._valveType)
                {
                    case EnumOvenValveModel.FCV12AH:
                    case EnumOvenValveModel.FCV32AH:
                    case EnumOvenValveModel.FCV36AH:
                        if (value != -1)
                        {
                            if ((value < 0) || (value > 1))
                            {
                                return;
                            }
                        }
                        break;
                    case EnumOvenValveModel.FCV14AH:
                    case EnumOvenValveModel.FCV34AH:
                        if (value != -1)
                        {
                            if ((value < 1) || (value > 6))
                            {
                                return;
                            }
                        }
                        break;
                    // Any other valve model rejects every position, leaving the old one in place.
                    default:
                        return;
                }

                // プロパティ値を更新
                if (this._valvePosition != value)
                {
                    // The view is redrawn only when an accepted value differs from the current
                    // one.
                    this._valvePosition = value;
                    // ビューを更新
                    this.OnValvePositionChanged();
                }
            }
        }

        /// <summary>
        /// Exposes the nickname label's text as the control's Text for data binding and the
        /// designer.
        /// </summary>
        [Bindable(true), Browsable(true)]
        public override string Text
        {
            get
            {
                return this.ultraLabelNickname.Text;
            }
            set
            {
                this.ultraLabelNickname.Text = value;
            }
        }
        #endregion //Properties

        #region Business Methods
        /// <summary>
        /// Edits the existing Appearance objects in place, so the outer label, its border and both
        /// panels change together.
        /// </summary>
        private void OnSelectedChanged()
        {
            if (this._selected == true)
            {
                // Select
                this.ultraLabelOuter.Appearance.BackColor = this._selectedColor;
                this.ultraLabelOuter.Appearance.BorderColor = this._selectedColor;
                this.ultraPanelInner1.Appearance.BackColor = this._selectedColor;
                this.ultraPanelInner2.Appearance.BackColor = this._selectedColor;

            }
            else
            {
                // Unselect
                this.ultraLabelOuter.Appearance.BackColor = System.Drawing.Color.White;
                this.ultraLabelOuter.Appearance.BorderColor = System.Drawing.Color.White;
                this.ultraPanelInner1.Appearance.BackColor = System.Drawing.Color.White;
                this.ultraPanelInner2.Appearance.BackColor = System.Drawing.Color.White;
            }
        }

        private void OnValvePositionChanged()
        {
            this.ultraLabelPos.Text = ColumnIconControl.LABELTEXTLIST[ListIndex];
            this.ultraPictureBox.Image = this.imageListColumn.Images[ListIndex];
        }

        /// <summary>
        /// Wired to the panels, picture box and labels, so a click anywhere on the icon except the
        /// outer label reaches Click handlers.
        /// </summary>
        private void OnChildClick(object sender, EventArgs e)
        {
            this.OnClick(e);
        }

        /// <summary>
        /// Maps the position to an index into both LABELTEXTLIST and imageListColumn. FCV12AH, FCV32AH and
        /// FCV36AH map 0 to 0 and 1 to 1. FCV14AH and FCV34AH map 1–6 to 0–5, so position 4 gives "4." and
        /// O_Column_4.png. -1 gives 6, the empty label with O_Column_E.png.
        /// </summary>
        private int ListIndex
        {
            get
            {
                switch (this._valveType)
                {
                    case EnumOvenValveModel.FCV12AH:
                    case EnumOvenValveModel.FCV32AH:
                    case EnumOvenValveModel.FCV36AH:
                        if ((this._valvePosition >= 0) && (this._valvePosition <= 1))
                        {
                            return this._valvePosition;
                        }
                        else if (this._valvePosition == -1)
                        {
                            return 6;
                        }
                        break;
                    case EnumOvenValveModel.FCV14AH:
                    case EnumOvenValveModel.FCV34AH:
                        if ((this._valvePosition >= 1) && (this._valvePosition <= 6))
                        {
                            return this._valvePosition - 1;
                        }
                        else if (this._valvePosition == -1)
                        {
                            return 6;
                        }
                        break;
                }
                // Fallback for any other valve model or a position outside the accepted ranges.
                return 0;
            }
        }

        #endregion //Business Methods
    }
}

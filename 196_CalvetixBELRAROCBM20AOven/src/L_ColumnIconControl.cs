/*
 * Displays one valve-position tile: a position caption and picture picked from a seven-entry
 * table, a nickname label, and a highlight colour while selected. ValveType and ValvePosition are
 * checked on set, and both feed the private ListIndex. OnValvePositionChanged uses that one index
 * to update the caption and the imageListColumn picture together. Selected only recolours the
 * backgrounds, and clicks on the wired child controls are re-raised as this control's own Click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Oven
{
    [System.ComponentModel.DefaultEvent("Click")]
    public partial class L_ColumnIconControl : UserControl
    {
        /// <summary>
        /// Indexed by ListIndex in step with imageListColumn, so both must keep seven entries, with
        /// index 6 used for position -1.
        /// </summary>
        private static readonly string[] LABELTEXTLIST = { "1.", "2.", "3.", "4.", "5.", "6.", string.Empty };

        private EnumOvenValveType _valveType = EnumOvenValveType.FCV12AH;

        private bool _selected = false;
        private int _valvePosition = 0;

        private Color _selectedColor = Color.FromArgb(117, 191, 249);


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public L_ColumnIconControl()
        {
            InitializeComponent();

            // Must come after InitializeComponent because it reads the labels and imageListColumn;
            // with the defaults (FCV12AH, position 0) it shows "1." and the first image.
            this.OnValvePositionChanged();
        }


        public EnumOvenValveType ValveType
        {
            get
            {
                return _valveType;
            }
            set
            {
                // The stored position is not rechecked against the new type; ListIndex turns an
                // out-of-range value into index 0, e.g. position 5 under FCV14AH shows index 0
                // after switching to FCV12AH.
                if (_valveType != value)
                {
                    _valveType = value;
                    this.OnValvePositionChanged();
                }
            }
        }

        /// <summary>
        /// 選択状態
        /// </summary>
        public bool Selected
        {
            get
            {
                return _selected;
            }
            set
            {
                if (_selected != value)
                {
                    _selected = value;
                    this.OnSelectedChanged();
                }
            }
        }

        /// <summary>
        /// バルブ位置
        /// </summary>
        public int ValvePosition
        {
            get
            {
                return _valvePosition;
            }
            set
            {
                // Rejected values return silently and leave the position unchanged: two-position
                // types allow -1, 0 or 1, FCV14AH allows -1 or 1 to 6, and any other type rejects
                // every value.
                switch (_valveType)
                {
                    case EnumOvenValveType.FCV12AH:
                    case EnumOvenValveType.FCV32AH:
                        if (value != -1)
                        {
                            if (value < 0 || 1 < value)
                            {
                                return;
                            }
                        }
                        break;
                    case EnumOvenValveType.FCV14AH:
                        if (value != -1)
                        {
                            if (value < 1 || 6 < value)
                            {
                                return;
                            }
                        }
                        break;
                    default:
                        return;
                }

                if (_valvePosition != value)
                {
                    _valvePosition = value;
                    this.OnValvePositionChanged();
                }
            }
        }

        /// <summary>
        /// カラムニックネーム
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Bindable(true)]
        public override string Text
        {
            // Backed by the nickname label itself, so the property and the displayed text always
            // match.
            get
            {
                return this.ultraLabelNickname.Text;
            }
            set
            {
                this.ultraLabelNickname.Text = value;
            }
        }


        /// <summary>
        /// Changes the Appearance objects the designer assigned, one per control; the outer border
        /// takes the background colour too.
        /// </summary>
        private void OnSelectedChanged()
        {
            if (_selected)
            {
                this.ultraLabelOuter.Appearance.BackColor = _selectedColor;
                this.ultraLabelOuter.Appearance.BorderColor = _selectedColor;
                this.ultraPanelInner1.Appearance.BackColor = _selectedColor;
                this.ultraPanelInner2.Appearance.BackColor = _selectedColor;
            }
            else
            {
                this.ultraLabelOuter.Appearance.BackColor = Color.White;
                this.ultraLabelOuter.Appearance.BorderColor = Color.White;
                this.ultraPanelInner1.Appearance.BackColor = Color.White;
                this.ultraPanelInner2.Appearance.BackColor = Color.White;
            }
        }

        private void OnValvePositionChanged()
        {
            this.ultraLabelPos.Text = LABELTEXTLIST[this.ListIndex];
            this.ultraPictureBox.Image = this.imageListColumn.Images[this.ListIndex];
        }

        /// <summary>
        /// Wired to the inner panels, the picture box and both labels, so a click on any of them
        /// surfaces as this control's Click, its DefaultEvent.
        /// </summary>
        private void OnChildClick(object sender, EventArgs e)
        {
            this.OnClick(e);
        }

        /// <summary>
        /// Example: FCV14AH at position 3 gives 3 - 1 = 2, showing "3." and the third image;
        /// FCV12AH at position 1 gives 1, showing "2.".
        /// </summary>
        private int ListIndex
        {
            get
            {
                switch (_valveType)
                {
                    case EnumOvenValveType.FCV12AH:
                    case EnumOvenValveType.FCV32AH:
                        if (_valvePosition >= 0 && _valvePosition <= 1)
                        {
                            return _valvePosition;
                        }
                        else if (_valvePosition == -1)
                        {
                            return 6;
                        }
                        break;
                    case EnumOvenValveType.FCV14AH:
                        if (_valvePosition >= 1 && _valvePosition <= 6)
                        {
                            return _valvePosition - 1;
                        }
                        else if (_valvePosition == -1)
                        {
                            return 6;
                        }
                        break;
                }
                // Fallback for unknown types and for stored positions outside the current type's
                // range, such as FCV14AH with the initial position 0.
                return 0;
            }
        }
    }
}

/*
 * Displays a valve tile with an L or R caption and a picture whose image list depends on the valve
 * type: a three-image list for the two-position types and a seven-image list for FCV14AH.
 * OnRVTypeChanged stores the chosen list in _imageListIcon and then redraws through
 * OnValvePositionChanged, which indexes that list with the private ListIndex. The constructor runs
 * it first, so _imageListIcon is set before any redraw. Positions are checked per type on set,
 * Selected recolours the backgrounds, and child clicks are re-raised as Click.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Calvetix.BELRARO.CBM20A.CommonData;


namespace Calvetix.BELRARO.CBM20A.Oven
{
    [DefaultEvent("Click")]
    public partial class L_RVIconControl : UserControl
    {
        public enum EnumRVType
        {
            RV2,
            RV6
        }

        public enum EnumLRType
        {
            L,
            R
        }

        /// <summary>
        /// Indexed by casting EnumLRType to int, so L = 0 gives "L" and R = 1 gives "R"; the enum
        /// order must match this array.
        /// </summary>
        private static readonly string[] LABELTEXTLIST = { "L", "R" };

        /// <summary>
        /// Starts at L, which matches the designer's "L" caption, so the label is right even though
        /// OnLRChanged never runs for the default.
        /// </summary>
        private EnumLRType _LR;
        private EnumOvenValveType _valveType = EnumOvenValveType.FCV12AH;

        private bool _selected = false;
        private int _valvePosition = 0;

        /// <summary>
        /// Null until OnRVTypeChanged first runs; OnValvePositionChanged dereferences it, so the
        /// constructor's call order is required.
        /// </summary>
        private ImageList _imageListIcon;

        private Color _selectedColor = Color.FromArgb(117, 191, 249);


        public L_RVIconControl()
        {
            InitializeComponent();

            this.OnRVTypeChanged();
        }


        public EnumLRType LR
        {
            get
            {
                return _LR;
            }
            set
            {
                if (_LR != value)
                {
                    _LR = value;
                    this.OnLRChanged();
                }
            }
        }

        public EnumOvenValveType ValveType
        {
            get
            {
                return _valveType;
            }
            set
            {
                if (_valveType != value)
                {
                    _valveType = value;
                    // Swaps the image list and redraws but keeps the stored position; ListIndex
                    // turns a position that is invalid for the new type into index 0.
                    this.OnRVTypeChanged();
                }
            }
        }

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

        public int ValvePosition
        {
            get
            {
                return _valvePosition;
            }
            set
            {
                // Two-position types take -1, 0 or 1, FCV14AH takes -1 or 1 to 6, and other types
                // reject everything; a rejected value returns with no change and no notice.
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
        /// The outer label's border and background and the inner panel share one colour, so the
        /// raised border blends into the tile.
        /// </summary>
        private void OnSelectedChanged()
        {
            if (_selected)
            {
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

        private void OnRVTypeChanged()
        {
            switch (_valveType)
            {
                case EnumOvenValveType.FCV12AH:
                case EnumOvenValveType.FCV32AH:
                    _imageListIcon = this.imageList2pos;
                    break;
                case EnumOvenValveType.FCV14AH:
                    _imageListIcon = this.imageList6pos;
                    break;
                // Unknown types fall back to the two-position list; ListIndex returns 0 for them,
                // which that list holds.
                default:
                    _imageListIcon = this.imageList2pos;
                    break;
            }

            this.OnValvePositionChanged();
        }

        private void OnLRChanged()
        {
            this.ultraLabelLR.Text = LABELTEXTLIST[(int)_LR];
        }

        private void OnValvePositionChanged()
        {
            // ListIndex must stay inside the chosen list: at most 2 for the three images of
            // imageList2pos and at most 6 for the seven of imageList6pos.
            this.ultraPictureBox.Image = _imageListIcon.Images[this.ListIndex];
        }

        private void OnChildClick(object sender, EventArgs e)
        {
            // Forwards clicks from the inner panel, the caption and the picture so they raise this
            // control's Click.
            this.OnClick(e);
        }

        /// <summary>
        /// Example: FCV32AH at -1 gives 2, the last of three images; FCV14AH at 4 gives 3; FCV14AH
        /// at its initial position 0 falls through to 0.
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
                            return 2;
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
                // Also reached for unknown types and for stored positions outside the current
                // type's range.
                return 0;
            }
        }
    }
}

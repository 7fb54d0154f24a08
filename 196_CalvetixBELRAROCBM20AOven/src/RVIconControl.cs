/*
 * Draws a small clickable icon for a rotary valve on a white rounded tile, with an "L" or "R"
 * corner label and an image that shows the valve's current position. ValveType chooses between a
 * six-position and a two-position image list. ValvePosition accepts only the positions that the
 * current type allows, and ListIndex turns the stored position into an image index. Each property
 * setter acts only when the value really changes, and then refreshes just the child controls it
 * affects. Clicks on the inner panel, the label or the picture are raised as this control's own
 * Click.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using self = Calvetix.BELRARO.CBM20A.Oven;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Infragistics.Win;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Oven
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1611:ElementParametersMustBeDocumented", Justification = "Reviewed.")]
    [DefaultEvent("Click")]
    public partial class RVIconControl : UserControl
    {
        public enum EnumLRType
        {
            L,
            R
        };
        /// <summary>
        /// Indexed by casting EnumLRType to int, so the order here must match the enum: L is 0 and
        /// R is 1.
        /// </summary>
        private readonly static string[] LABELTEXTLIST = new string[] { "L", "R" };

        public enum EnumRVType
        {
            RV2,
            RV6
        };

        private EnumLRType _LR;
        public EnumLRType LR
        {
            get { return _LR; }
            set
            {
                if (_LR != value)
                {
                    _LR = value;
                    OnLRChanged();
                }
            }
        }

        /// <summary>
        /// FCV12AH is the default, so the setter does not run at start-up, and the constructor
        /// calls OnRVTypeChanged itself.
        /// </summary>
        private EnumOvenValveType _valveType = EnumOvenValveType.FCV12AH;
        public EnumOvenValveType ValveType
        {
            get { return _valveType; }
            set
            {
                if (_valveType != value)
                {
                    _valveType = value;
                    OnRVTypeChanged();
                }
            }
        }

        private bool _selected = false;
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

        private int _valvePosition = 0;

        public int ValvePosition
        {
            get { return _valvePosition; }
            set
            {
                // Values are checked against the current _valveType, so set ValveType before
                // ValvePosition. For example, under FCV12AH a value of 3 is dropped without any
                // error.
                switch (_valveType)
                {
                    case EnumOvenValveType.FCV12AH:
                    case EnumOvenValveType.FCV32AH:
                        {
                            // -1 is accepted for every listed type and is shown with the last
                            // image in the list.
                            if (value != -1)
                            {
                                if (value < 0 || value > 1)
                                {
                                    return;
                                }
                            }
                            break;
                        }
                    case EnumOvenValveType.FCV14AH:
                        if (value != -1)
                        {
                            if (value < 1 || value > 6)
                            {
                                return;
                            }
                        }
                        break;
                    // Any other valve type rejects every position, so the stored value stays as it
                    // was.
                    default:
                        return;
                }
                if (_valvePosition != value)
                {
                    _valvePosition = value;
                    OnValvePositionChanged();
                }
            }
        }

        /// <summary>
        /// Points to imageList6pos or imageList2pos, and it must be set before
        /// OnValvePositionChanged reads from it.
        /// </summary>
        private ImageList _imageListIcon;

        readonly Color _selectedColor = Color.FromArgb(117, 191, 249);

        public RVIconControl()
        {
            InitializeComponent();

            // Sets _imageListIcon and the first image, because the ValveType setter would not fire
            // for the default type.
            OnRVTypeChanged();
        }

        void OnSelectedChanged()
        {
            if (_selected)
            {
                ultraLabelOuter.Appearance.BackColor = _selectedColor;
                ultraLabelOuter.Appearance.BorderColor = _selectedColor;
                ultraPanelInner.Appearance.BackColor = _selectedColor;
            }
            else
            {
                ultraLabelOuter.Appearance.BackColor = Color.White;
                ultraLabelOuter.Appearance.BorderColor = Color.White;
                ultraPanelInner.Appearance.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Changing the type does not reset _valvePosition. A position that is out of range for the
        /// new type falls back to index 0 in ListIndex.
        /// </summary>
        void OnRVTypeChanged()
        {
            switch (_valveType)
            {
                case EnumOvenValveType.FCV14AH:
                    _imageListIcon = imageList6pos;
                    break;
                case EnumOvenValveType.FCV12AH:
                case EnumOvenValveType.FCV32AH:
                default:
                    _imageListIcon = imageList2pos;
                    break;
            }
            OnValvePositionChanged();
        }
        void OnLRChanged()
        {
            ultraLabelLR.Text = LABELTEXTLIST[(int)_LR];
        }

        void OnValvePositionChanged()
        {
            // Relies on ListIndex always returning an index that exists in the selected list: 0–2
            // for two positions, 0–6 for six.
            ultraPictureBox.Image = _imageListIcon.Images[this.ListIndex];
        }

        /// <summary>
        /// Wired in the designer to the inner panel, label and picture, so a click anywhere on the
        /// tile raises this control's Click.
        /// </summary>
        void OnChildClick(object sender, EventArgs e)
        {
            this.OnClick(e);
        }

        int ListIndex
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
                            // Positions 1–6 map to indexes 0–5; for example, position 3 gives
                            // index 2.
                            return _valvePosition - 1;
                        }
                        else if (_valvePosition == -1)
                        {
                            // Index 6 is the seventh and last image of the six-position list;
                            // index 2 above is the last image of the two-position list.
                            return 6;
                        }
                        break;
                    default:
                        break;
                }
                // Reached when the stored position is out of range for the type or the type is not
                // listed, and it shows the first image.
                return 0;
            }
        }
    }
}

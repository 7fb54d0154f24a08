/*
 * Shows one bottle icon whose image list is picked from BottleSize and BottleType, and whose image
 * within that list is picked from RemainingPercent, with a tooltip giving the percent as text.
 * Each property setter does nothing when the value is unchanged. A size or type change reselects
 * the list and then refreshes the image, while a percent change only refreshes the image and
 * tooltip. The constructor runs the selection once so a list is set before any percent is applied.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolTip;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    public partial class L_MobilePhaseBottleControl : UserControl
    {
        private EnumBottleSize _bottleSize;
        private EnumBottleType _bottleType;
        private int _remainingPercent;
        /// <summary>
        /// Designer image list chosen by OnBottleTypeChanged. OnRemainingPercentChanged indexes it
        /// with ListIndex, so it must be set before that method runs.
        /// </summary>
        private ImageList _imageListPictureBoxImage;

        public EnumBottleSize BottleSize
        {
            get
            {
                return _bottleSize;
            }
            set
            {
                if (_bottleSize != value)
                {
                    _bottleSize = value;
                    // Size uses the type handler because size and type together choose the image
                    // list.
                    OnBottleTypeChanged();
                }
            }
        }

        public EnumBottleType BottleType
        {
            get
            {
                return _bottleType;
            }
            set
            {
                if (_bottleType != value)
                {
                    _bottleType = value;
                    OnBottleTypeChanged();
                }
            }
        }

        public int RemainingPercent
        {
            get
            {
                return _remainingPercent;
            }
            set
            {
                if (_remainingPercent != value)
                {
                    _remainingPercent = value;
                    OnRemainingPercentChanged();
                }
            }
        }

        public L_MobilePhaseBottleControl()
        {
            InitializeComponent();

            // With the field defaults (Normal, A, 0), this selects imageListPictureBoxImageBL and
            // shows index 0 with a "0 %" tooltip.
            OnBottleTypeChanged();
        }

        private void OnBottleTypeChanged()
        {
            // Any size other than Normal takes the second switch. A type outside A to D matches no
            // case and keeps whichever list was chosen before.
            if(_bottleSize == EnumBottleSize.Normal)
            {
                switch (_bottleType)
                {
                    case EnumBottleType.A:
                        _imageListPictureBoxImage = imageListPictureBoxImageBL;
                        break;
                    case EnumBottleType.B:
                        _imageListPictureBoxImage = imageListPictureBoxImageGL;
                        break;
                    case EnumBottleType.C:
                        _imageListPictureBoxImage = imageListPictureBoxImagePL;
                        break;
                    case EnumBottleType.D:
                        _imageListPictureBoxImage = imageListPictureBoxImageRL;
                        break;
                }
            }
            else
            {
                switch (_bottleType)
                {
                    case EnumBottleType.A:
                        _imageListPictureBoxImage = imageListPictureBoxImageBS;
                        break;
                    case EnumBottleType.B:
                        _imageListPictureBoxImage = imageListPictureBoxImageGS;
                        break;
                    case EnumBottleType.C:
                        _imageListPictureBoxImage = imageListPictureBoxImagePS;
                        break;
                    case EnumBottleType.D:
                        _imageListPictureBoxImage = imageListPictureBoxImageRS;
                        break;
                }
            }

            // The new list must show the current fill level, so the image and tooltip are
            // refreshed here.
            OnRemainingPercentChanged();
        }

        private void OnRemainingPercentChanged()
        {
            ultraPictureBox.Image = _imageListPictureBoxImage.Images[ListIndex];

            // For example, 60 gives "60 %". The tooltip is rebuilt and replaced on each call.
            string text = _remainingPercent.ToString() + " %";
            UltraToolTipInfo toolTipInfo = new UltraToolTipInfo(text, Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);

            ultraToolTipManager.SetUltraToolTip(ultraPictureBox, toolTipInfo);
        }

        /// <summary>
        /// Maps the percent to one of the five images, keyed 0 to 4 in the designer: above 75 gives
        /// 4, 51 to 75 gives 3, 26 to 50 gives 2, 1 to 25 gives 1, and 0 or any negative gives 0.
        /// Boundaries fall to the lower image, so 25 gives 1 and 75 gives 3, and values above 100
        /// still give 4.
        /// </summary>
        private int ListIndex
        {
            get
            {
                if (_remainingPercent > 75)
                {
                    return 4;
                }
                if (_remainingPercent > 50)
                {
                    return 3;
                }
                if (_remainingPercent > 25)
                {
                    return 2;
                }
                if (_remainingPercent > 0)
                {
                    return 1;
                }

                return 0;
            }
        }

        public enum EnumBottleType
        {
            A = 0, B = 1, C = 2, D = 3
        };

        public enum EnumBottleSize
        {
            Normal = 0, Small = 1
        };
    }
}

/*
 * Shows one plate picture with a name beside it for a raw integer rack code, compared as plain
 * numbers rather than enum values. Setting RackCode to a new value redraws through
 * OnRackCodeChanged, which takes the image from PlateIndex and the text from LabelText. The
 * constructor performs the first redraw.
 */
namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    using System.ComponentModel;
    using System.Windows.Forms;

    [DefaultEvent("Click")]
    public partial class RackIconControl_RC : UserControl
    {
        #region Member Variable
        /// <summary>
        /// Starts at 1, which maps to image 0 and the RackName_RC_MTP96 text.
        /// </summary>
        private int _rackCode = 1;
        #endregion

        #region Constructor

        public RackIconControl_RC()
        {
            InitializeComponent();

            OnRackCodeChanged();
        }
        #endregion

        #region Published
        public int RackCode
        {
            get
            {
                return _rackCode;
            }
            set
            {
                // Equal values are ignored, so repeated assignments cause no redraw.
                if (_rackCode != value)
                {
                    _rackCode = value;
                    OnRackCodeChanged();
                }
            }
        }
        #endregion

        #region Private method

        private void OnRackCodeChanged()
        {
            SuspendLayout();

            this.ultraLabelName.Text = LabelText;
            this.ultraPictureBoxPlate.Image = this.imageListPlate.Images[PlateIndex];

            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// The codes do not run in image order: 4 gives index 2 and 3 gives index 3, matching the
        /// Plate_DWP96_S and Plate_DWP384_S keys. Code 7 gives 4, codes -1 and 0 give 5, and any
        /// other code gives 0.
        /// </summary>
        private int PlateIndex
        {
            get
            {
                switch (_rackCode)
                {
                    case 1:
                        return 0;
                    case 2:
                        return 1;
                    case 4:
                        return 2;
                    case 3:
                        return 3;
                    case 7:
                        return 4;
                    case -1:
                    case 0:
                        return 5;
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// Code 0 has a name but -1 does not, so -1 shows the index 5 picture with an empty label.
        /// Unlisted codes also get an empty label over the index 0 picture.
        /// </summary>
        private string LabelText
        {
            get
            {
                switch (_rackCode)
                {
                    case 1:
                        return Properties.Resources.RackName_RC_MTP96;
                    case 2:
                        return Properties.Resources.RackName_RC_MTP384;
                    case 4:
                        return Properties.Resources.RackName_RC_DWP96;
                    case 3:
                        return Properties.Resources.RackName_RC_DWP384;
                    case 7:
                        return Properties.Resources.RackName_RC_1P5ML;
                    case 0:
                        return Properties.Resources.RackName_RC_NONE;
                    default:
                        return string.Empty;
                }
            }
        }

        #endregion
    }
}

/*
 * Shows a code from the MP plate family as a name panel below two identical plate pictures stacked
 * vertically. A separate caption label is filled by the caller through LMR_Text. Setting RackCode
 * redraws through OnRackCodeChanged, which gets the image index and name from the current code.
 * The constructor runs that redraw once after InitializeComponent so that the default code is
 * painted.
 */
namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    using System.ComponentModel;
    using System.Windows.Forms;

    [DefaultEvent("Click")]
    public partial class RackIconControl_MP : UserControl
    {
        #region Member Variable
        private int _rackCode = (int)LC.RackCode.MTP96_MP;
        #endregion

        #region Constructor

        public RackIconControl_MP()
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
                // Assigning the current code again skips the redraw.
                if (_rackCode != value)
                {
                    _rackCode = value;
                    
                    OnRackCodeChanged();
                }
            }
        }

        /// <summary>
        /// Passes straight through to the small caption label between the plates and the name
        /// panel. It is independent of RackCode and is not reset when the code changes.
        /// </summary>
        public string LMR_Text
        {
            get { return this.ultraLabelLMR.Text; }
            set { this.ultraLabelLMR.Text = value; }
        }
        #endregion

        #region Private method

        /// <summary>
        /// Nothing is hidden here: both picture boxes always receive an image, so every code,
        /// unknown ones included, shows a picture.
        /// </summary>
        private void OnRackCodeChanged()
        {
            SuspendLayout();

            this.ultraLabelName.Text = LabelText;
            this.ultraPictureBoxPlate1.Image = this.imageListPlate.Images[PlateIndex];
            this.ultraPictureBoxPlate2.Image = this.imageListPlate.Images[PlateIndex];

            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Indices follow the key order in imageListPlate. NONE_MP and NOT_MATCH share index 5, the
        /// Plate_None_MP slot, and any unlisted code falls back to 0.
        /// </summary>
        private int PlateIndex
        {
            get
            {
                switch (_rackCode)
                {
                    case (int)LC.RackCode.MTP96_MP:
                        return 0;
                    case (int)LC.RackCode.MTP384_MP:
                        return 1;
                    case (int)LC.RackCode.DWP96_MP:
                        return 2;
                    case (int)LC.RackCode.DWP384_MP:
                        return 3;
                    case (int)LC.RackCode.Rack1_MP:
                        return 4;
                    case (int)LC.RackCode.NONE_MP:
                    case (int)LC.RackCode.NOT_MATCH:
                        return 5;
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// NOT_MATCH has no case here, so it gets an empty name while still showing the index 5
        /// picture.
        /// </summary>
        private string LabelText
        {
            get
            {
                switch (_rackCode)
                {
                    case (int)LC.RackCode.MTP96_MP:
                        return Properties.Resources.RackName_MP_MTP96;
                    case (int)LC.RackCode.MTP384_MP:
                        return Properties.Resources.RackName_MP_MTP384;
                    case (int)LC.RackCode.DWP96_MP:
                        return Properties.Resources.RackName_MP_DWP96;
                    case (int)LC.RackCode.DWP384_MP:
                        return Properties.Resources.RackName_MP_DWP384;
                    case (int)LC.RackCode.Rack1_MP:
                        return Properties.Resources.RackName_MP_1P5ML;
                    case (int)LC.RackCode.NONE_MP:
                        return Properties.Resources.RackName_MP_NONE;
                    default:
                        return string.Empty;
                }
            }
        }

        #endregion
    }
}

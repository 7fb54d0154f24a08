/*
 * Draws a small rack indicator from an integer rack code. The code selects either one rack picture
 * or a pair of identical plate pictures, and sets a name in the label. Setting RackCode stores the
 * code and calls OnRackCodeChanged. That method reads the lookup properties RackIndex, PlateIndex
 * and LabelText to choose image-list indices and text. The constructor has to run
 * InitializeComponent before the first redraw, because the redraw reads the designer's image lists
 * and picture boxes.
 */
namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    using System.ComponentModel;
    using System.Windows.Forms;

    [DefaultEvent("Click")]
    public partial class RackIconControl : UserControl
    {
        #region Member Variable
        /// <summary>
        /// Starts as Rack1P5_96, so a new control shows image 0 of the rack list and the
        /// RackName_1P5ML text.
        /// </summary>
        private int _rackCode = (int)LC.RackCode.Rack1P5_96;
        #endregion

        #region Constructor

        public RackIconControl()
        {
            InitializeComponent();

            // The RackCode setter skips equal values, so without this call the default code would
            // never be painted.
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
                if (_rackCode != value)
                {
                    _rackCode = value;
                    OnRackCodeChanged();
                }
            }
        }
        #endregion

        #region Private method

        /// <summary>
        /// Every picture is hidden first, so switching between a plate code and a rack code leaves
        /// no stale picture visible. Layout is suspended around the changes, and PerformLayout then
        /// applies them in one pass.
        /// </summary>
        private void OnRackCodeChanged()
        {
            SuspendLayout();

            this.ultraPictureBoxRack.Visible = false;
            this.ultraPictureBoxPlate1.Visible = false;
            this.ultraPictureBoxPlate2.Visible = false;

            this.ultraLabelName.Text = LabelText;

            // Codes outside both groups reach default, which leaves all pictures hidden and,
            // through LabelText, an empty label.
            switch (_rackCode)
            {
                case (int)LC.RackCode.NOT_MATCH:
                case (int)LC.RackCode.NONE:
                case (int)LC.RackCode.Rack1P5_96:
                case (int)LC.RackCode.Rack1P5_96_COOL:
                case (int)LC.RackCode.Rack1_4:
                case (int)LC.RackCode.Rack4:
                    this.ultraPictureBoxRack.Image = this.imageListRack.Images[RackIndex];
                    this.ultraPictureBoxRack.Visible = true;
                    break;
                case (int)LC.RackCode.MTP96:
                case (int)LC.RackCode.MTP384:
                case (int)LC.RackCode.DWP96:
                case (int)LC.RackCode.DWP384:
                    // Both plate boxes get the same image; the designer places them side by side
                    // at x 0 and x 31, so a plate code is drawn as two plates.
                    this.ultraPictureBoxPlate1.Image = this.imageListPlate.Images[PlateIndex];
                    this.ultraPictureBoxPlate2.Image = this.imageListPlate.Images[PlateIndex];
                    this.ultraPictureBoxPlate1.Visible = true;
                    this.ultraPictureBoxPlate2.Visible = true;
                    break;
                default:
                    break;

            }

            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Maps a rack code to an index into imageListRack; for example, Rack1_4 gives 2, the slot
        /// keyed Rack_1mL_M.png. NOT_MATCH and NONE share index 4, and unlisted codes fall back to
        /// 0.
        /// </summary>
        private int RackIndex
        {
            get
            {
                switch (_rackCode)
                {
                    case (int)LC.RackCode.Rack1P5_96:
                        return 0;
                    case (int)LC.RackCode.Rack1P5_96_COOL:
                        return 1;
                    case (int)LC.RackCode.Rack1_4:
                        return 2;
                    case (int)LC.RackCode.Rack4:
                        return 3;
                    case (int)LC.RackCode.NOT_MATCH:
                    case (int)LC.RackCode.NONE:
                        return 4;
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// Returns 0 to 3 for MTP96, MTP384, DWP96 and DWP384, in the imageListPlate key order;
        /// OnRackCodeChanged reads it only for those four codes.
        /// </summary>
        private int PlateIndex
        {
            get
            {
                switch (_rackCode)
                {
                    case (int)LC.RackCode.MTP96:
                        return 0;
                    case (int)LC.RackCode.MTP384:
                        return 1;
                    case (int)LC.RackCode.DWP96:
                        return 2;
                    case (int)LC.RackCode.DWP384:
                        return 3;
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// Takes the name from the resource strings. NOT_MATCH has no case of its own, so it shows
        /// an empty label beside the index 4 rack image.
        /// </summary>
        private string LabelText
        {
            get
            {
                switch (_rackCode)
                {
                    case (int)LC.RackCode.Rack1P5_96:
                        return Properties.Resources.RackName_1P5ML;
                    case (int)LC.RackCode.Rack1P5_96_COOL:
                        return Properties.Resources.RackName_1P5ML_COOL;
                    case (int)LC.RackCode.Rack1_4:
                        return Properties.Resources.RackName_1ML_COOL;
                    case (int)LC.RackCode.Rack4:
                        return Properties.Resources.RackName_4ML_COOL;
                    case (int)LC.RackCode.MTP96:
                        return Properties.Resources.RackName_MTP_96_COOL;
                    case (int)LC.RackCode.MTP384:
                        return Properties.Resources.RackName_MTP_384_COOL;
                    case (int)LC.RackCode.DWP96:
                        return Properties.Resources.RackName_DWP_96_COOL;
                    case (int)LC.RackCode.DWP384:
                        return Properties.Resources.RackName_DWP_384_COOL;
                    case (int)LC.RackCode.NONE:
                        return Properties.Resources.RackName_NONE;
                    default:
                        return string.Empty;
                }
            }
        }

        #endregion

    }
}

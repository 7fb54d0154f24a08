/*
 * UserControl base for the tiles. It builds a bindingSource typed to TileData and a toolTip for
 * the derived layouts, and it keeps the StatusUI that their click handlers call.
 */
using System.Windows.Forms;

namespace Calvetix.LCDriver.CBM20A.FLD.Tiles
{
    public partial class TileBase : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TileBase() : base()
        {
            // The base constructor runs before the derived one, so bindingSource and toolTip
            // already exist when the derived InitializeComponent adds its bindings.
            InitializeComponent();
        }

        public BindingSource BindingSource
        {
            get
            {
                return bindingSource;
            }
        }

        /// <summary>
        /// StatusUIの設定
        /// </summary>
        /// <param name="statusUI"></param>
        public void SetStatusUI(StatusUI statusUI)
        {
            // Null is accepted here. The derived click handlers check for null before calling it.
            this._statusUI = statusUI;
        }

        /// <summary>
        /// StatusUIクラス
        /// </summary>
        protected StatusUI _statusUI;
    }
}

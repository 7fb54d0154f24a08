/*
 * Minimal fluorescence tile: InitializeComponent lays out the picture, labels, model-name binding
 * and Signal1 monitor.
 */
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.FLD.Properties;

namespace Calvetix.LCDriver.CBM20A.FLD.Tiles
{
    public partial class L_FldSimpleTile : TileBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public L_FldSimpleTile() : base()
        {
            InitializeComponent();
        }
    }
}

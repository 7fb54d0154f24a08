
/*
 * Builds a compact tile with a picture, the model name and a Signal1 readout, with both text
 * values bound to the tile's bindingSource.
 */
namespace Calvetix.LCDriver.CBM20A.FLD.Tiles
{
    public partial class FldSimpleTile : TileBase
    {
        //*************************************************************************************
        //  初期化処理
        //*************************************************************************************
        # region partial を使用しない初期化処理
        /// <summary>
        /// 初期化処理
        /// </summary>
        public FldSimpleTile()
        {
            // Creates the child controls and attaches their data bindings.
            InitializeComponent();
        }

        # endregion partial を使用しない初期化処理
    }
}

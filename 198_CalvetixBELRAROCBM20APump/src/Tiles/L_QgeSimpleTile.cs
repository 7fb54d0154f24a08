/*
 * Builds a smaller pump tile showing bound pressure, flow and model name.
 */
namespace Calvetix.BELRARO.CBM20A.Pump.Tiles
{
    public partial class L_QgeSimpleTile : TileBase
    {
        public L_QgeSimpleTile()
        {
            InitializeComponent();
        }
    }
}

/*
 * Builds a pump tile binding pressure, flow, pressure limits and pump-on state.
 */
namespace Calvetix.BELRARO.CBM20A.Pump.Tiles
{
    public partial class L_QgeNormalTile : TileBase
    {
        public L_QgeNormalTile()
        {
            InitializeComponent();
        }
    }
}

using System.Drawing;

namespace Calvetix.LCDriver.LC2030.Oven.Tiles
{
    /// <summary>Large (landscape) detail tile: the detail tile in a larger font.</summary>
    public class L_OvenDetailTile : OvenDetailTile
    {
        public L_OvenDetailTile() { this.Font = new Font(this.Font.FontFamily, this.Font.Size * 1.5f); }
    }
}

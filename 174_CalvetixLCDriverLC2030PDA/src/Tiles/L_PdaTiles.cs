using System.Drawing;

namespace Calvetix.LCDriver.LC2030.PDA.Tiles
{
    /// <summary>Large (landscape) normal tile: the normal tile in a larger font.</summary>
    public class L_PdaNormalTile : PdaNormalTile
    {
        public L_PdaNormalTile() { this.Font = new Font(this.Font.FontFamily, this.Font.Size * 1.5f); }
    }

    /// <summary>Large (landscape) simple tile: the simple tile in a larger font.</summary>
    public class L_PdaSimpleTile : PdaSimpleTile
    {
        public L_PdaSimpleTile() { this.Font = new Font(this.Font.FontFamily, this.Font.Size * 1.5f); }
    }

    /// <summary>Large (landscape) detail tile: the detail tile in a larger font.</summary>
    public class L_PdaDetailTile : PdaDetailTile
    {
        public L_PdaDetailTile() { this.Font = new Font(this.Font.FontFamily, this.Font.Size * 1.5f); }
    }
}

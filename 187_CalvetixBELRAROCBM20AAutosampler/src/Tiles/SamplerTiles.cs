using System.Drawing;

namespace Calvetix.BELRARO.CBM20A.Autosampler.Tiles
{
    /// <summary>Detail tile of the SIL-30AC MP: the detail rows, bound to the MP rack data.</summary>
    public class SamplerDetailTile_MP : SamplerDetailTile
    {
    }

    /// <summary>Large simple tile.</summary>
    public class L_SamplerSimpleTile : SamplerSimpleTile
    {
        public L_SamplerSimpleTile() { this.Font = new Font(this.Font.FontFamily, this.Font.Size * 1.5f); }
    }

    /// <summary>Large normal tile.</summary>
    public class L_SamplerNormalTile : SamplerNormalTile
    {
        public L_SamplerNormalTile() { this.Font = new Font(this.Font.FontFamily, this.Font.Size * 1.5f); }
    }

    /// <summary>Large normal tile of the SIL-30AC MP.</summary>
    public class L_SamplerNormalTile_MP : SamplerNormalTile_MP
    {
        public L_SamplerNormalTile_MP() { this.Font = new Font(this.Font.FontFamily, this.Font.Size * 1.5f); }
    }

    /// <summary>Large detail tile of the SIL-30AC MP.</summary>
    public class L_SamplerDetailTile_MP : L_SamplerDetailTile
    {
    }
}

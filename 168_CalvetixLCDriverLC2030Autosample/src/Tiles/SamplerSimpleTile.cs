/*
 * A reduced sampler tile that shows only vial and volume through the inherited binding source,
 * with no click handling.
 */
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;


namespace Calvetix.LCDriver.LC2030.Autosampler.Tiles
{
    public partial class SamplerSimpleTile : TileBase
    {
        public SamplerSimpleTile()
        {
            InitializeComponent();
        }

    }
}

/*
 * Signal tile in simple mode, with no channel-stepping or lamp click handlers.
 */
using System.Windows.Forms;

namespace Calvetix.LCDriver.LC2030.PDA.Tiles
{
    public partial class PdaSimpleTile : TileBase
    {
        public PdaSimpleTile()
        {
            InitializeComponent();
        }
    }
}

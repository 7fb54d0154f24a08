/*
 * Tile whose controls bind to _bindingSource properties and pass clicks to _statusUI when it is
 * set.
 */
namespace Calvetix.LCDriver.LC2030.Autosampler.Tiles
{
  public partial class L_SamplerDetailTile : TileBase
  {
    public L_SamplerDetailTile()
    {
      // Creates every child control, its data bindings and its click handlers.
      InitializeComponent();
    }
  }
}

/*
 * A tile receives its panel through SetTilePanel and is told of disposal through TileDisposed.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public interface ITilePanelTile
    {
        EnumTileState TileState { get; set; }
        EnumTileSize TileSize { get; set; }
        void SetTilePanel(ITilePanel tilePanel);
        string GetTabLabel(bool isMulti);
        void TileDisposed();
    }
}

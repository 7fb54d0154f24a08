/*
 * Tile display state, set and read through ITilePanelTile.TileState; NonVisible is 0.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public enum EnumTileState
    {
        NonVisible,
        Minimize,
        Normal,
        Simple,
        Detail
    }
}

/*
 * Tile size; Normal is 0, the default for unset values.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public enum EnumTileSize
    {
        Normal,
        Large
    }
}

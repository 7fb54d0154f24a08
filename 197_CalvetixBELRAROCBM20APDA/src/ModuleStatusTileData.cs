/*
 * Declares a data class with only an empty public constructor.
 */
namespace Calvetix.BELRARO.CBM20A.PDA
{
    public class ModuleStatusTileData
    {
        public ModuleStatusTileData()
        {
        }
    }
}

/*
 * Gives heater temperature IDs 0x60000–0x60005, in the same order as the oven and injector
 * temperature blocks.
 */
namespace Calvetix.TalleDex.GC2Def
{
    public enum ParamIDNCBM3_Htr
    {
        TempMax     = 0x60000,
        Temp        = 0x60001,
        ProgITime   = 0x60002,
        ProgRate    = 0x60003,
        ProgFTemp   = 0x60004,
        ProgFTime   = 0x60005,
    }
}

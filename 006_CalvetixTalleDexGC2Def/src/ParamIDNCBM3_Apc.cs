/*
 * Gives Apc parameter IDs in the 0x5xxxx range. Gas and PFMode take 0x50000–0x50001, and pressure,
 * flow and a four-value program start at 0x50010.
 */
namespace Calvetix.TalleDex.GC2Def
{
    public enum ParamIDNCBM3_Apc
    {
        Gas                 = 0x50000,
        PFMode              = 0x50001,

        Press               = 0x50010,
        Flow                = 0x50011,
        ProgITime           = 0x50012,
        ProgRate            = 0x50013,
        ProgFValue          = 0x50014,
        ProgFTime           = 0x50015,
    }
}

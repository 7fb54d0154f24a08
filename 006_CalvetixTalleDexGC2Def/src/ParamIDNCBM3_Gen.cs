/*
 * Holds general IDs in the 0x2xxxx range, split into 16-wide bands: oven temperature and program
 * at 0x20000–0x20005 with CRGOn at 0x20010, ready conditions at 0x20020, and acquisition at
 * 0x20030.
 */
namespace Calvetix.TalleDex.GC2Def
{
    public enum ParamIDNCBM3_Gen
    {
        Oven_TempMax    = 0x20000,
        Oven_Temp       = 0x20001,
        Oven_ProgITime  = 0x20002,
        Oven_ProgRate   = 0x20003,
        Oven_ProgFTemp  = 0x20004,
        Oven_ProgFTime  = 0x20005,
        Oven_CRGOn      = 0x20010,

        Rdy_TempRdy     = 0x20020,
        Rdy_DetStat     = 0x20021,
        Rdy_CarAFC      = 0x20022,
        Rdy_DetAPC      = 0x20023,
        Rdy_AuxAPC      = 0x20024,
        Rdy_Baseline    = 0x20025,

        Acq_EQTime      = 0x20030,
        Acq_Overlap     = 0x20031,
    }
}

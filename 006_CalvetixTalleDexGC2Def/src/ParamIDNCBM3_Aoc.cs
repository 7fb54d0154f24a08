/*
 * Defines 32-bit Aoc parameter IDs, all in the 0x7xxxx range. The low word groups them into bands:
 * 0x00–0x05 for configuration flags and sizes, 0x10–0x1B for injection, wash and speed settings,
 * and 0x20–0x28 for further injection options.
 */
namespace Calvetix.TalleDex.GC2Def
{
    public enum ParamIDNCBM3_Aoc
    {
        VialSize                = 0x70000,
        SyrSize                 = 0x70001,
        RackSize                = 0x70002,
        UseSampler              = 0x70003,
        UseBarcode              = 0x70004,
        UseSub                  = 0x70005,

        InjMode                 = 0x70010,
        WashKey                 = 0x70011,
        SmplWash                = 0x70012,
        SolvWashPre             = 0x70013,
        PlugInjSpeed            = 0x70014,
        SyrUnjSpeed             = 0x70015,
        SolvWashPost            = 0x70016,
        SolvSell                = 0x70017,
        PlungSuctionSpeed       = 0x70018,
        PlungLowerSpeed         = 0x70019,
        WashVol                 = 0x7001A,
        InjVolume               = 0x7001B,

        MultiInj                = 0x70020,
        Use3Solv                = 0x70021,
        PumpTimes               = 0x70022,
        ViscTime                = 0x70023,
        DwellTime               = 0x70024,
        TermAirGap              = 0x70025,
        SyrSuctionPosL          = 0x70026,
        SyrSuctionPosH          = 0x70027,
        SurInjPos               = 0x70028,
        /// <summary>
        /// VialNo and Rept each open their own 16-wide band, at 0x70030 and 0x70040.
        /// </summary>
        VialNo                  = 0x70030,
        Rept                    = 0x70040,
    }
}

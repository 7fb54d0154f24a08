using Calvetix.LCDriver.CbmNet;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
    // Autosampler parameter codes of the LTBL parameter block (LTBL.SetSilPar): codes 0-14 are the
    // words of SilPar1, codes from 15 address SilPar2 at (code - 15) words (same layout as the
    // CBM20A autosampler's codes). ONTMINJ is code 7 (the LC2030 link holds it back under gradient
    // adjustment); OVLPRETIME is the overlap ID word.
    internal enum SIL_PAR : short
    {
        RNSVOL = 3,
        RNSSPD = 4,
        SMPSPD = 5,
        ONTMINJ = 7,
        CLTEMP = 8,
        PURGETIME = 11,
        RINSEMODE = 13,
        DIPTIME = 14,
        OVL = 24,           // OverLapSw
        OVLTIME = 25,       // OverLapTm (4 bytes)
        OVLPRETIME = 27,    // OverLapID
        AIR_GAP = 30,
        SILOVENL = 55,
        SILOVENR = 57,
    }

    // Pretreatment program slots of the LPRP table sent with SetPreProg (20 entries; slot 0 is the
    // time program, as in the CBM20A autosampler).
    internal enum LPR_TYPE
    {
        SIL_PROG = 1,
        SIL_PROG2 = 2,
        SIL_PROGMAX = 20,
    }

    // Controller status bits read from the monitor block (LMON). Where LMON has the bit it is
    // used; the others are chosen (no source gives them) and marked so.
    internal enum SIL_STATUS1 : uint
    {
        RUN = LMON.STATUS1_RUN,
        ERROR = LMON.STATUS1_ERROR,
        PUREXEC = LMON.STATUS1_PURGE,
    }

    internal enum SIL_STATUS2 : uint
    {
        PUREXEC = 0x00000800,   // chosen
    }

    internal enum SIL_STATUS3 : uint
    {
        WAITPURGE = 0x00000001, // chosen
        ABORT = 0x00000002,     // chosen
    }

    internal enum SIL_SILST : uint
    {
        INJECTION = LMON.SILST_INJECT,
        OVL = LMON.SILST_TRANSMIT,
        FORCE_RINSE = LMON.SILST_RINSE,
    }
}

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    /// <summary>
    /// Autosampler parameter codes of the LTBL parameter block (LTBL.SetSilPar): codes 0-14 are the
    /// words of SilPar1, codes from 15 address SilPar2 at (code - 15) words. Values follow the
    /// SilPar1/SilPar2 layouts of CbmNet; a 4-byte value takes two codes.
    /// </summary>
    internal enum CFP : short
    {
        NdlStkNorm = 2,         // NDLSTK
        RINSEPORTVOL = 3,       // RNSVOL
        RINSEPORTSPEED = 4,     // RNSSPD
        SAMPLESPEED = 5,        // SMPSPD
        ExDat = 6,              // EVOL
        CoolerTemp = 8,         // CLTEMP
        PRG_T_CLEAN = 11,
        EXT_RINSE_MODE = 13,    // RINSEMODE
        EXT_RINSE_DIP = 14,     // DIPTIME
        NdlStkCtrlVial = 15,    // NDLSTK_S
        EXT_RINSE_METHOD = 16,  // PUMPSW
        EXT_RINSE_TIME = 17,    // PUMPTM
        NdlStkStackA = 18,
        NdlStkStackB = 19,
        NdlStkStackC = 20,
        NdlStkStackD = 21,
        OvlOffOn = 24,          // OverLapSw
        OvlTimeOrg = 25,        // OverLapTm (4 bytes)
        OvlBlkNumber = 27,      // OverLapID
        ML_PURGE_VOL = 28,      // MLPUGV
        DISPSPD = 29,           // DISPSPD
        EnableAirGap = 30,      // AIR_GAP
        ExCnt = 32,             // LP_F_FCT
        PRG_T_RinsePump = 33,   // PRGTRP
        PRG_T_RPump1 = 34,      // PRGTR0
        PRG_T_NdClean = 35,     // PRGTML
        PRG_T_RPump2 = 36,      // PRGTR1
        PRG_T_ValveClean = 37,  // PRGTR2
        IRINSE_RNSPOT_SOL = 38, // RNSDSOL
        RSTYPE_Sel = 39,        // RNSTYPE
        IRINSE_START_TIME = 40, // IRTM (4 bytes)
        IRINSE_SOL_VOL = 42,    // SOLVOL
        IRINSE_INJ_MODE = 43,   // LPSMOD
        IRINSE_INJ_TIME = 44,   // LPSTM (4 bytes)
        IRINSE_INJ_HOLD = 46,   // LPHOLD (4 bytes)
        IRINSE_SEQUENCE = 48,   // SOLSEQ
        IJ_TYPE = 50,           // LPITYPE
        IRINSE_START_MODE = 51, // IRTMMOD
        IRINSE_SOL_RINSER0 = 52, // IJPRNS0
        IRINSE_SOL_RINSER1 = 53, // IJPRNS1
        IRINSE_SOL_RINSER2 = 54, // IJPRNS2
        RL_USETEMP = 55,        // SILOVENL
        RM_USETEMP = 56,        // SILOVENM
        RR_USETEMP = 57,        // SILOVENR
    }
}

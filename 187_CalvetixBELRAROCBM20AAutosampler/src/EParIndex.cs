namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    /// <summary>
    /// Autosampler parameter codes of the LTBL parameter block (CbmNet's LTBL.SetSilPar): codes
    /// 0-14 are the words of SilPar1, codes from 15 address SilPar2 at (code - 15) words. A 4-byte
    /// value takes two codes.
    /// </summary>
    internal enum EParIndex : short
    {
        NDLSTK = 2,         // 吸引ストローク
        RNSVOL = 3,         // リンス量
        RNSSPD = 4,         // リンス速度
        SMPSPD = 5,         // 吸引速度
        EXCESS = 6,         // EVOL
        CLTEMP = 8,         // クーラー温度
        PRGMAXT = 10,       // PMAXT
        RINSEMODE = 13,
        DIPTIME = 14,
        RNDLSTK = 15,       // NDLSTK_S
        PUMPSW = 16,
        PUMPTM = 17,
        STENDLSTK1 = 18,    // NDLSTK_CHG1
        STENDLSTK2 = 19,
        STENDLSTK3 = 20,
        STENDLSTK4 = 21,
        OVL = 24,           // OverLapSw
        OVLTM = 25,         // OverLapTm (4 bytes)
        OVLTM_MAX = 27,     // OverLapID
        MLPUGV = 28,
        DISPSPD = 29,
        AIR_GAP = 30,
        LPF_FCT = 32,       // LP_F_FCT
        PRTRP = 33,         // PRGTRP
        PRTR0 = 34,         // PRGTR0
        PRTR3 = 35,         // PRGTML
        PRTR1 = 36,         // PRGTR1
        PRTR2 = 37,         // PRGTR2
        RNDSOL = 38,        // RNSDSOL
        RNSTYP = 39,        // RNSTYPE
        IRTM = 40,          // (4 bytes)
        SOLVOL = 42,
        LPSMOD = 43,
        LPSTM = 44,         // (4 bytes)
        LPHOLD = 46,        // (4 bytes)
        WKBMODE = 48,       // SOLSEQ (4 bytes)
        LPITYP = 50,        // LPITYPE
        IRTMMOD = 51,
        IJPRNS0 = 52,
        IJPRNS1 = 53,
        IJPRNS2 = 54,
        SILCHKUINT = 55,    // SILOVENL
        CLOVENINT = 56,     // SILOVENM
        FORMATION_LSUP = 57,// SILOVENR
    }
}

/*
 * Defines unit ID codes and maps a device ID to one of them by asking LCID predicates in a fixed
 * order. The first predicate that holds decides the result. So if an ID satisfies more than one,
 * the order matters: pump, sampler, oven, PDA, UVD, FLD, RID, system controller, then sub
 * controller. If none holds, UNKNOWN (0) is returned.
 */
using System;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// 機器ごとのUnitIDを定義
    /// </summary>
    public class UNITID
    {
        /// <summary>
        /// GetUnitID returns only PUMP, SIL, CTO, PDA, UVD, FLD, RID, SYSCON, SUBC or UNKNOWN; DET
        /// and FRC are never among its results.
        /// </summary>
        public const int SYSCON = 0x70;

        public const int PUMP = 0x10;

        public const int DET = 0x20;
     
        public const int UVD = 0x21;
        // [NGS] Fluorescence Detector
        public const int FLD = 0x22;
        // [NGS] Refractive Index Detector
        public const int RID = 0x23;

        public const int PDA = 0x40;

        public const int SIL = 0x90;

        public const int FRC = 0xA0;

        public const int CTO = 0xB0;

        public const int SUBC = 0xC0;

        public const int UNKNOWN = 0x00;

        private const int DETex = 0x30; 

        private const int SILex = 0x80;

        private static readonly byte[] _uvdIDs = new byte[] { 51, 52 };

        private static readonly byte[] _fldIDs = new byte[] { 53, 54 };

        public static int GetUnitID(int deviceID)
        {
            if (LCID.IsPump(deviceID))
            {
                return UNITID.PUMP;
            }
            if (LCID.IsSampler(deviceID))
            {
                return UNITID.SIL;
            }
            if (LCID.IsOven(deviceID))
            {
                return UNITID.CTO;
            }
            if (LCID.IsPDA(deviceID))
            {
                return UNITID.PDA;
            }
            if (LCID.IsUvd(deviceID))
            {
                return UNITID.UVD;
            }
            if (LCID.IsFld(deviceID))
            {
                return UNITID.FLD;
            }
            if (LCID.IsRid(deviceID))
            {
                return UNITID.RID;
            }
            if (LCID.IsSyscon(deviceID))
            {
                return UNITID.SYSCON;
            }
            if (LCID.IsSubcon(deviceID))
            {
                return UNITID.SUBC;
            }
            return UNITID.UNKNOWN;
        }
    }
}

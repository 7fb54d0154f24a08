using System;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Configuration
{
    public static class UnitIDExtensions
    {
        /// <summary>
        /// Determine whether it is a Detector.
        /// </summary>
        public static bool IsDetector(this UnitID unitID)
        {
            // Only the six detector kinds listed here count; any other UnitID is not a detector.
            return unitID == UnitID.DET || unitID == UnitID.PDA || unitID == UnitID.UVD || unitID == UnitID.FLD || unitID == UnitID.RID || unitID == UnitID.AD;
        }

        /// <summary>
        /// Determine whether it is a Pump.
        /// </summary>
        public static bool IsPump(this UnitID unitID)
        {
            return unitID == UnitID.PUMP;
        }

        /// <summary>
        /// Determine whether it is a System Controller.
        /// </summary>
        public static bool IsSystemController(this UnitID unitID)
        {
            return unitID == UnitID.SYSCON;
        }

        /// <summary>
        /// Determine whether it is a Auto Sampler.
        /// </summary>
        public static bool IsAutoSampler(this UnitID unitID)
        {
            return unitID == UnitID.SAMPLER;
        }

        /// <summary>
        /// Converts a unit id to a detailed id composed of a module id only.
        /// </summary>
        public static UnitID ConvertToDetailedUnitID(this UnitID unitID, string moduleID)
        {
            // The order of these checks decides ties: a module ID that contains more than one of
            // these names maps to the first one matched.
            if (moduleID.Contains(UnitID.UVD.ToString())) return UnitID.UVD;
            if (moduleID.Contains(UnitID.FLD.ToString())) return UnitID.FLD;
            if (moduleID.Contains(UnitID.RID.ToString())) return UnitID.RID;

            // When the module ID names none of UVD, FLD or RID, the given unit ID is returned
            // unchanged. A null moduleID throws here.
            return unitID;
        }
    }
}

/*
 * Defines the unit ID strings that ModuleID maps module IDs onto, with checks for the detector,
 * pump and system controller kinds.
 */
namespace Calvetix.ChromeleonLCDriver.LCiSeries.Configuration
{
    public static class UnitID
    {
        public const string SystemController = "SYSCON";
        public const string Pump = "PUMP";
        public const string Autosampler = "SAMPLER";
        public const string ColumnOven = "OVEN";
        public const string Detector = "DET";
        public const string PDA = "PDA";
        public const string UVD = "UVD";
        public const string FLD = "FLD";
        public const string RID = "RID";

        public static bool IsDetector(string unitID)
        {
            // SYSCON counts as a detector here as well, so IsDetector and IsSystemController both
            // return true for it.
            return unitID == UnitID.Detector || unitID == UnitID.PDA || 
                   unitID == UnitID.UVD || unitID == UnitID.FLD || 
                   unitID == UnitID.RID || unitID == UnitID.SystemController;
        }

        public static bool IsPump(string unitID)
        {
            return unitID == UnitID.Pump;
        }

        public static bool IsSystemController(string unitID)
        {
            return unitID == UnitID.SystemController;
        }
    }
}

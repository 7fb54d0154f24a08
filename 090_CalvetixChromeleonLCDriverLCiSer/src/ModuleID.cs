/*
 * Holds the module ID strings for the Prominence and Nexera system modules and the FLD and RID
 * detectors, and maps them onto the unit IDs in UnitID. ToUnitID gives the broad unit kind.
 * ToModelTypeName refines the detector kind into UV, FLD or RID and passes every other kind
 * through.
 */
namespace Calvetix.ChromeleonLCDriver.LCiSeries.Configuration
{
    public static class ModuleID
    {
        // Prominence
        public const string ProminenceSystemController = "LC2030_CTR";

        public const string ProminencePump = "LC2030_QGE";
        public const string ProminenceAutosampler = "LC2030_SIL";
        public const string ProminenceColumnOven = "LC2030_CTO";
        public const string ProminenceUVDetector = "LC2030_UVD";
        public const string ProminencePDADetector = "LC2030_PDA";

        // Nexera
        public const string NexeraSystemController = "LC2040_CTR";

        public const string NexeraPump = "LC2040_QGE";
        public const string NexeraAutosampler = "LC2040_SIL";
        public const string NexeraColumnOven = "LC2040_CTO";
        public const string NexeraUVDetector = "LC2040_UVD";
        public const string NexeraPDADetector = "LC2040_PDA";

        // CalvetixDetector
        public const string CalvetixFLDetector = "FLD";

        public const string CalvetixRIDetector = "RID";

        /// <summary>
        /// Each Nexera ID maps the same way as its Prominence counterpart. Any ID not listed,
        /// including null, falls through to SystemController.
        /// </summary>
        public static string ToUnitID(string moduleID)
        {
            switch (moduleID)
            {
                case NexeraPump:
                case ProminencePump:
                    return UnitID.Pump;

                case NexeraAutosampler:
                case ProminenceAutosampler:
                    return UnitID.Autosampler;

                case NexeraColumnOven:
                case ProminenceColumnOven:
                    return UnitID.ColumnOven;

                case NexeraUVDetector:
                case ProminenceUVDetector:
                    return UnitID.Detector;

                case NexeraPDADetector:
                case ProminencePDADetector:
                    return UnitID.PDA;

                case CalvetixFLDetector:
                case CalvetixRIDetector:
                    return UnitID.Detector;

                // These two cases fall into the default branch and give the same result as an
                // unknown ID.
                case NexeraSystemController:
                case ProminenceSystemController:

                default:
                    return UnitID.SystemController;
            }
        }

        public static string ToModelTypeName(string moduleID)
        {
            var moduleTypeName = ToUnitID(moduleID);

            // Only IDs mapped to Detector are refined further; PDA, pump, sampler, oven and
            // controller IDs return their unit ID here.
            if (moduleTypeName != UnitID.Detector) return moduleTypeName;

            switch (moduleID)
            {
                case NexeraUVDetector:
                case ProminenceUVDetector:
                    return UnitID.UVD;

                case CalvetixFLDetector:
                    return CalvetixFLDetector;

                case CalvetixRIDetector:
                    return CalvetixRIDetector;

                // Only UV, FLD and RID IDs reach this switch, so no listed ID takes this branch.
                default:
                    return UnitID.SystemController;
            }
        }
    }
}

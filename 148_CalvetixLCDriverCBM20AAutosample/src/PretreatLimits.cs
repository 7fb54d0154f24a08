/*
 * Holds the bounds and starting values for pretreatment input: tray and vial numbers, vial offset,
 * volumes, dilution factor, mixing count, volume and wait time, program pages and vial changer
 * racks. The fields are static readonly rather than const, so they are read at run time and one
 * bound is computed from another during type initialization.
 */
namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    /// <summary>
    /// Input limits of the pretreatment settings (tray, vial, volumes, mixing, program pages).
    /// </summary>
    internal static class PretreatLimits
    {
        /// <summary>
        /// Program size limit in bytes; GetSize compares against
        /// PretreatData.MAX_PROGRAM_BYTE_SIZE, not this field.
        /// </summary>
        internal static readonly int MAX_PROGRAM_BYTE_SIZE = 250;
        /// <summary>
        /// The lowest tray number is 0, while the starting tray and the plain maximum are both 1.
        /// </summary>
        internal static readonly int MIN_TRAY_NUMBER = 0;
        internal static readonly int INIT_TRAY_NUMBER = 1;
        internal static readonly int MAX_TRAY_NUMBER = 1;
        internal static readonly int MAX_TRAY_NUMBER_DWP = 2;
        internal static readonly int MAX_TRAY_NUMBER_USE_RACK_CHANGER = 12;
        internal static readonly int MIN_VIAL_NUMBER = 1;
        internal static readonly int INIT_VIAL_NUMBER = 1;
        internal static readonly int MAX_VIAL_NUMBER = 384;
        internal static readonly int MIN_OFFSET = 1;
        internal static readonly int INIT_OFFSET = 5;
        /// <summary>
        /// Static initializers run in textual order, so this must stay below MAX_VIAL_NUMBER; moved
        /// above it, it would read 0 and become -1 instead of 384 - 1 = 383.
        /// </summary>
        internal static readonly int MAX_OFFSET = MAX_VIAL_NUMBER - 1;
        internal static readonly int MIN_TOTAL_VOLUME = 100;
        internal static readonly int MAX_TOTAL_VOLUME = 1000;
        internal static readonly int MIN_DILUTION_FACTOR = 2;
        internal static readonly int MAX_DILUTION_FACTOR = 100;
        internal static readonly int MIN_MIXING_COUNT = 1;
        internal static readonly int MAX_MIXING_COUNT = 10;
        internal static readonly int MIN_MIXING_VOLUME = 1;
        internal static readonly int MAX_MIXING_VOLUME_OFFSET = 5;	// 希釈液を添加する量 − 混合量
        internal static readonly double MIN_MIXING_WAIT_TIME = 0.1;
        internal static readonly double MAX_MIXING_WAIT_TIME = 999.9;
        internal static readonly int FULL_PERCENT = 100;
        internal static readonly int MIN_SOURCE_VOLUME = 1;
        internal static readonly int MAX_SOURCE_VOLUME = 1000;
        internal static readonly int MIN_REAGENT_VOLUME = 1;
        internal static readonly int MAX_REAGENT_VOLUME = 1000;
        internal static readonly int INIT_REAGENT_VOLUME = 100;
        internal static readonly int MIN_PROGRAM_PAGE = 1;
        internal static readonly int MAX_PROGRAM_PAGE = 19;
        internal static readonly int COMMENTLINE_END_CODE_LENGTH = 2;
        /// <summary>
        /// The rack maxima rise in steps of three (3, 6, 9, 12), and the last equals
        /// MAX_TRAY_NUMBER_USE_RACK_CHANGER.
        /// </summary>
        internal static readonly int MAX_VIAL_CHANGER_RACK_A = 3;	// M-24a, M-48a対応
        internal static readonly int MAX_VIAL_CHANGER_RACK_B = 6;   // SIL-30対応、M-24a, M-48aに、既存のものを接続した時
        internal static readonly int MAX_VIAL_CHANGER_RACK_C = 9;
        internal static readonly int MAX_VIAL_CHANGER_RACK_D = 12;
    }
}

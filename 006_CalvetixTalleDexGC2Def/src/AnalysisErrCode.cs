/*
 * Numeric warning codes held as int values; the set is not contiguous, so look codes up by value
 * and never by position or range. Most values sit between 9900 and 9996, but six codes use 10101
 * to 10106. Each entry ending in P is followed by its partner at the next value up, with the P
 * entry first. Some values inside the 99xx block have no entry.
 */
namespace Calvetix.TalleDex.GC2Def{
    public enum AnalysisErrCode{
        //Warning （分析継続）
        WC_COL      = 9900,
        WC_INJ1     = 9901,
        WC_DET1     = 9902,
        WC_INJ2     = 9903,
        WC_DET2     = 9904,
        WC_AUX3     = 9905,
        WC_AUX4     = 9906,
        WC_AUX5     = 9907,
        WC_ESC1     = 9908,
        WC_TFC1     = 9909,
        WC_ESC2     = 9910,
        WC_TFC2     = 9911,
        /// <summary>
        /// WC_ESC3 through WC_PUR4F jump to 10101–10106 instead of continuing from 9912; existing
        /// values must stay as they are when codes are added.
        /// </summary>
        WC_ESC3     = 10101,
        WC_TFC3     = 10102,
        WC_ESC4     = 10103,
        WC_TFC4     = 10104,
        WC_PUR4P    = 10105,
        WC_PUR4F    = 10106,
        /// <summary>
        /// Numbering returns to the 99xx block here at 9912, right after WC_TFC2 at 9911.
        /// </summary>
        WC_PUR1P    = 9912,
        WC_PUR1F    = 9913,
        WC_PUR2P    = 9914,
        WC_PUR2F    = 9915,
        WC_PUR3P    = 9916,
        WC_PUR3F    = 9917,
        WC_MUP1P    = 9918,
        WC_MUP1F    = 9919,
        WC_HGN1P    = 9920,
        WC_HGN1F    = 9921,
        WC_AIR1P    = 9922,
        WC_AIR1F    = 9923,
        WC_MUP2P    = 9924,
        WC_MUP2F    = 9925,
        WC_HGN2P    = 9926,
        WC_HGN2F    = 9927,
        WC_AIR2P    = 9928,
        WC_AIR2F    = 9929,
        WC_MUP3P    = 9930,
        WC_MUP3F    = 9931,
        WC_HGN3P    = 9932,
        WC_HGN3F    = 9933,
        WC_AIR3P    = 9934,
        WC_AIR3F    = 9935,
        WC_MUP4P    = 9936,
        WC_MUP4F    = 9937,
        WC_HGN4P    = 9938,
        WC_HGN4F    = 9939,
        WC_AIR4P    = 9940,
        WC_AIR4F    = 9941,
        WC_APC1P    = 9942, //AUX3
        WC_APC1F    = 9943,
        WC_APC2P    = 9944, //AUX4
        WC_APC2F    = 9945,
        WC_APC3P    = 9946,
        WC_APC3F    = 9947,
        WC_APC4P    = 9948,
        WC_APC4F    = 9949,
        WC_APC5P    = 9950,
        WC_APC5F    = 9951,
        WC_APC6P    = 9952,
        WC_APC6F    = 9953,
        WC_APC7P    = 9954,
        WC_APC7F    = 9955,
        WC_APC8P    = 9956,
        WC_APC8F    = 9957,
        WC_APC9P    = 9958,
        WC_APC9F    = 9959,
        WC_APC10P   = 9960,
        WC_APC10F   = 9961,
        WC_APC11P   = 9962,
        WC_APC11F   = 9963,
        WC_APC12P   = 9964,
        WC_APC12F   = 9965,
        WC_APC13P   = 9966,
        WC_APC13F   = 9967,
        WC_APC14P   = 9968,
        WC_APC14F   = 9969,
        WC_APC15P   = 9970, //AUX5
        WC_APC15    = 9971,
        WC_APC16P   = 9972, //AUX5
        WC_APC16F   = 9973,
        WC_APC18P   = 9974, //UOC
        WC_APC18F   = 9975,
        /// <summary>
        /// 9976 and 9977 have no entry; the AMC codes begin at 9978.
        /// </summary>
        WC_AMC1     = 9978,
        WC_AMC2     = 9979,
        WC_AMC3     = 9980,
        WC_WBI1     = 9981,
        WC_WBI2     = 9982,
        WC_WBI3     = 9983,
        /// <summary>
        /// WC_DET_1 to WC_DET_4 are separate codes from WC_DET1 and WC_DET2 at 9902 and 9904.
        /// </summary>
        WC_DET_1    = 9984,
        WC_DET_2    = 9985,
        WC_DET_3    = 9986,
        WC_DET_4    = 9987,
        /// <summary>
        /// 9988 has no entry between WC_DET_4 and WC_DCG1P.
        /// </summary>
        WC_DCG1P    = 9989,
        WC_DCG1F    = 9990,
        WC_DCG2P    = 9991,
        WC_DCG2F    = 9992,
        WC_DCG3P    = 9993,
        WC_DCG3F    = 9994,
        WC_DCG4P    = 9995,
        WC_DCG4F    = 9996,
	}
}

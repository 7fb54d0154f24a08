/*
 * Maps a device ID and sampling settings to a multiplying conversion factor. GetConvFact sends
 * each listed ID to one of three rate-based lookups or to a fixed constant, and returns 1.0 for
 * any ID it does not list. Each lookup returns a stored constant for its listed rates. For any
 * other rate it divides a base factor by the integer quotient of the rate and a base rate, and the
 * listed constants fit that rule: 119.20928955078125 / 5 gives the 100 value and / 50 gives the
 * 1000 value.
 */
using System;

namespace Calvetix.LCDriver.CbmNet
{
    public class ADUtil
    {
        //Convert Factor temporary value
        private const double CFACT_SPD_20 = 119.20928955078125 / 1000.0;
        private const double CFACT_SPD_100 = 23.84185791015625 / 1000.0;
        private const double CFACT_SPD_1000 = 2.384185791015625 / 1000.0;
        private const double CFACT_SPDDUAL_100 = 119.20928955078125 / 1000.0;
        private const double CFACT_SPDDUAL_1000 = 11.920928955078125 / 1000.0;
        private const double CFACT_AD_20 = 5;
        private const double CFACT_AD_100 = 1;
        private const double CFACT_AD_1000 = 0.1;
        private const double CFACT_PDA = 62.5 / 1000;

        /// <summary>
        /// SPDユニット、UFLCユニットの換算係数を取得します
        /// </summary>
        /// <param name="samplingRate">サンプリングレート</param>
        /// <param name="numChannels">チャンネル数</param>
        /// <returns></returns>
        public static double GetConvFact_SPD(int samplingRate, int numChannels)
        {
            // Any channel count above one switches to the dual table, so the rate is then matched
            // against 100 and 1000 instead of 10, 20, 100 and 1000.
            if (numChannels > 1)
                return GetConvFact_SPDDUAL(samplingRate);

            switch (samplingRate)
            {
                case 10:
                case 20:
                    return CFACT_SPD_20;
                case 100:
                    return CFACT_SPD_100;
                case 1000:
                    return CFACT_SPD_1000;
                default:
                    // The division is integer: a rate of 50 gives 50 / 20 = 2 and a factor of
                    // CFACT_SPD_20 / 2, while rates 21 to 39 give a quotient of 1 and the
                    // unchanged base factor. Rates at or below 20, including zero and negatives,
                    // never reach the division.
                    if (samplingRate > 20)
                        return CFACT_SPD_20 / (samplingRate / 20);
                    else
                        return CFACT_SPD_20;
            }
        }

        /// <summary>
        /// SPD Dual拡張ユニットの換算係数を取得します
        /// </summary>
        /// <param name="samplingRate">サンプリングレート</param>
        /// <returns></returns>
        public static double GetConvFact_SPDDUAL(int samplingRate)
        {
            switch (samplingRate)
            {
                case 100:
                    return CFACT_SPDDUAL_100;
                case 1000:
                    return CFACT_SPDDUAL_1000;
                default:
                    // This uses the same rule with 100 as the base rate: 500 gives 500 / 100 = 5,
                    // so CFACT_SPDDUAL_100 / 5, and 1000 would give 10, which matches
                    // CFACT_SPDDUAL_1000.
                    if (samplingRate > 100)
                        return CFACT_SPDDUAL_100 / (samplingRate / 100);
                    else
                        return CFACT_SPDDUAL_100;
            }
        }

        /// <summary>
        /// AD-1607ユニットの換算係数を取得します
        /// </summary>
        /// <param name="samplingRate">サンプリングレート</param>
        /// <returns></returns>
        public static double GetConvFact_AD(int samplingRate)
        {
            switch (samplingRate)
            {
                case 20:
                    return CFACT_AD_20;
                case 100:
                    return CFACT_AD_100;
                case 1000:
                    return CFACT_AD_1000;
                default:
                    // For example 200 gives 200 / 20 = 10 and a factor of 5 / 10 = 0.5; the listed
                    // 100 and 1000 cases follow the same rule, 5 / 5 and 5 / 50.
                    if (samplingRate > 20)
                        return CFACT_AD_20 / (samplingRate / 20);
                    else
                        return CFACT_AD_20;
            }
        }

        public static double GetConvFact(int deviceID, int samplingRate, int numChannels)
        {
            double ConvFact = 1.0;

            switch (deviceID)
            {
                case 1:
                    ConvFact = GetConvFact_AD(samplingRate);
                    break;
                case 51:
                case 52:
                case 53:
                case 54:
                case 74:
                case 77:
                case 78:
                case 79:
                    ConvFact = GetConvFact_SPD(samplingRate, numChannels);
                    break;
                case 66:
                case 67:
                case 69:
                case 75:
                    ConvFact = CFACT_PDA;
                    break;
                default:
                    break;
            }
            return ConvFact;
        }
    }
}

/*
 * Turns a device ID, sampling rate and channel count into a quantization resolution value.
 * GetConvFact picks one of three rate tables, or the fixed PDA constant, by device ID. Each table
 * returns fixed constants for the rates it lists. For other rates above its base rate, a table
 * divides its base constant by the integer quotient of rate over base, so a higher rate gives a
 * smaller value.
 */
namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    public class ADUtil
    {
        /// <summary>
        /// SPD-M30AのAD分解能
        /// </summary>
        private const double CFACT_SPD_20 = 0.11920928955078125;
        private const double CFACT_SPD_100 = 0.02384185791015625;
        private const double CFACT_SPD_1000 = 0.002384185791015625;

        private const double CFACT_SPDDUAL_100 = 0.11920928955078125;
        private const double CFACT_SPDDUAL_1000 = 0.011920928955078125;

        /// <summary>
        /// RF-M30のAD分解能
        /// </summary>
        private const double CFACT_AD_20 = 5.0;

        private const double CFACT_AD_100 = 1.0;

        private const double CFACT_AD_1000 = 0.1;

        /// <summary>
        /// PDAの分解能
        /// </summary>
        private const double CFACT_PDA = 0.0625;


        /// <summary>
        /// サンプリング周波数と量子化の分解能(最小振幅)を求める
        /// </summary>
        /// <param name="deviceID">機種ID</param>
        /// <param name="samplingRate">サンプリング周波数</param>
        /// <param name="numChannels">データのチャンネル数</param>
        /// <returns>量子化の分解能</returns>
        public static double GetConvFact(int deviceID, int samplingRate, int numChannels)
        {
            // Device IDs not listed in the switch keep this default of 1.
            double cp1 = 1;
            switch (deviceID)
            {
                case 1:              // RF-M30(ADモジュール)
                    cp1 = GetConvFact_AD(samplingRate);
                    break;
                case 51:             // SPD-M30(ID 51~54)
                case 52:
                case 53:
                case 54:
                    cp1 = GetConvFact_SPD(samplingRate, numChannels);
                    break;
                // ID 67 uses the fixed PDA constant, whatever the sampling rate and channel count.
                case 67:
                    cp1 = CFACT_PDA;
                    break;
            }
            return cp1;
        }

        /// <summary>
        /// サンプリング周波数と量子化の分解能(最小振幅)を求める
        /// </summary>
        /// <param name="samplingRate">サンプリング周波数</param>
        /// <returns>量子化の分解能</returns>
        public static double GetConvFact_SPD(int samplingRate, int numChannels)
        {
            // Any channel count above 1 uses the dual-channel table; 0 or 1 uses the
            // single-channel cases below.
            if (numChannels > 1)
            {
                return GetConvFact_SPDDUAL(samplingRate);
            }
            switch (samplingRate)
            {
                // A rate of 10 shares the factor of 20.
                case 10:
                    return CFACT_SPD_20;
                case 20:
                    return CFACT_SPD_20;
                case 100:
                    return CFACT_SPD_100;
                case 1000:
                    return CFACT_SPD_1000;
                default:
                    if (samplingRate > 20)
                    {
                        // samplingRate / 20 is integer division. 200 gives 10, so the result is
                        // CFACT_SPD_20 / 10. 50 and 59 both give 2, so both get CFACT_SPD_20 / 2.
                        return CFACT_SPD_20 / (samplingRate / 20);
                    }
                    // Rates below 20 other than 10, including 0 and negative values, get the base
                    // factor.
                    return CFACT_SPD_20;
            }
        }

        /// <summary>
        /// サンプリング周波数と量子化の分解能(最小振幅)を求める
        /// </summary>
        /// <param name="samplingRate">サンプリング周波数</param>
        /// <returns>量子化の分解能</returns>
        public static double GetConvFact_SPDDUAL(int samplingRate)
        {
            switch (samplingRate)
            {
                case 100:
                    // CFACT_SPD_20 holds the same value as CFACT_SPDDUAL_100.
                    return CFACT_SPD_20;
                case 1000:
                    return CFACT_SPDDUAL_1000;
                default:
                    if (samplingRate > 100)
                    {
                        // Integer division again: 150 gives 150 / 100 = 1 and so the unchanged
                        // base factor, while 500 gives CFACT_SPDDUAL_100 / 5.
                        return CFACT_SPDDUAL_100 / (samplingRate / 100);
                    }
                    return CFACT_SPDDUAL_100;
            }
        }

        /// <summary>
        /// サンプリング周波数と量子化の分解能(最小振幅)を求める
        /// </summary>
        /// <param name="samplingRate">サンプリング周波数</param>
        /// <returns>量子化の分解能</returns>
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
                    if (samplingRate > 20)
                    {
                        // For example, 200 gives 5.0 / 10 = 0.5 and 50 gives 5.0 / 2 = 2.5; rates
                        // of 20 or less that are not listed get 5.0.
                        return CFACT_AD_20 / (samplingRate / 20);
                    }
                    return CFACT_AD_20;
            }
        }
    }
}

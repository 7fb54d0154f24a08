/*
 * Converts the GC's float background-period reading into an EDetBasePeriod by rounding it to an
 * int and casting.
 */
namespace Calvetix.GCDriver.GC2030Definitions
{
    /// <summary>
    /// DetBaseRate変換クラス
    /// </summary>
    public class DetBaseRateConverter
    {
        /// <summary>
        /// GCのBackground周期取得値をBackground周期の列挙型へ変換する
        /// </summary>
        /// <param name="baseRateData">GCのBackground周期取得値</param>
        /// <returns>Background周期の列挙型</returns>
        public EDetBasePeriod ToBasePeriodEnum(float baseRateData)
        {
            // Rounds to the nearest int, with ties going to even: 2.5 gives 2 and 3.5 gives 4.
            int settingValue = System.Convert.ToInt32(baseRateData);

            return (EDetBasePeriod)settingValue;
        }


    }
}

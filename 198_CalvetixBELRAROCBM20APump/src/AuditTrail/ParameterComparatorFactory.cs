/*
 * Only the MaximumPressureLimit and MinimumPressureLimit IDs get the unit-aware
 * PressureLimitComparator; every other ID uses DefaultComparator.
 */
using Calvetix.BELRARO.DataHelper.AuditTrail;

namespace Calvetix.BELRARO.CBM20A.Pump.AuditTrail
{

    /// <summary>
    /// 装置設定のパラメータ比較Factory
    /// </summary>
    public class ParameterComparatorFactory : IParameterComparatorFactory
    {
        /// <summary>
        /// パラメータ比較クラスを取得
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public IParameterComparator Get(string id)
        {
            if (id == "MaximumPressureLimit" || id == "MinimumPressureLimit")
            {
                return new PressureLimitComparator();
            }

            return new DefaultComparator();
        }
    }

}

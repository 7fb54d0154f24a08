/*
 * Picks how old and new audit values are compared: both pressure limits use the unit-aware
 * PressureLimitComparator, every other ID the default comparator, with a new instance per call.
 */
using Calvetix.LCDriver.DataHelper.AuditTrail;

namespace Calvetix.LCDriver.CBM20A.Pump.AuditTrail
{
    /// <summary>
    /// 監査変更チェッカーに対応するFactory
    /// </summary>
    public class ParameterComparatorFactory : IParameterComparatorFactory
    {
        /// <summary>
        /// 監査変更チェッカーの取得
        /// </summary>
        /// <param name="id">ユーザーが変更する項目のID。Tableの場合、カラム名</param>
        /// <returns>IParameterComparatorのインスタンス</returns>
        public IParameterComparator Get(string id)
        {
            if (id == "MaximumPressureLimit" || id == "MinimumPressureLimit")
            {
                return new PressureLimitComparator();
            }

            //固有のチェッカー事案ではない場合、既定のチェッカーを返却
            return new DefaultComparator();
        }
    }
}

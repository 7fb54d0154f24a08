/*
 * Pairing rule for solenoid valve tables in RowCheckList. It accepts any old and new parameter
 * lists unless exactly one of them is null or exactly one of them is empty, so rows pair even when
 * their lengths differ.
 */
using System.Collections.Generic;

namespace Calvetix.LCDriver.DataHelper.AuditTrail
{
    /// <summary>
    /// Valveの変更前と変更後を比較するかを決定するクラス
    /// </summary>
    /// <remarks>
    /// Valve関連箇所では、配列要素数にかかわらず比較判定をするため
    /// </remarks>
    public class ValveCheckModifiedSame : ICheckModifiedSame
    {
        #region ICheckModifiedSame メンバ

        /// <summary>
        /// 変更前と変更後を比較するかを決定する
        /// </summary>
        /// <param name="oldParameterCollection">変更前のパラメータ</param>
        /// <param name="newParameterCollection">比較対象のパラメータ</param>
        /// <returns>True:変更前と変更後が同じ、 False:同じではない</returns>
        /// <remarks>
        /// 配列要素数にかかわらず変更前・変更後の判定 true を返す
        /// </remarks>
        public bool CheckModifiedOrSame(List<ParameterData> oldParameterCollection, List<ParameterData> newParameterCollection)
        {
            // These four checks reject only absence on one side; two empty lists pass.
            if (newParameterCollection == null && oldParameterCollection != null)
            {
                return false;
            }
            if (newParameterCollection != null && oldParameterCollection == null)
            {
                return false;
            }
            if (newParameterCollection.Count == 0 && oldParameterCollection.Count != 0)
            {
                return false;
            }
            if (newParameterCollection.Count != 0 && oldParameterCollection.Count == 0)
            {
                return false;
            }

            // Example: lists of 3 and 5 parameters pair, while 3 and 0 do not. Because the first
            // unclaimed candidate is taken, valve rows with parameters pair in list order.
            return true;
        }

        #endregion
    }
}

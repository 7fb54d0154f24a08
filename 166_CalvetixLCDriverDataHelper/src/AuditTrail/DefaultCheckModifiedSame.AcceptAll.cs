/*
 * Supplies the fallback pairing rule that RowCheckList uses when no table-specific rule is given:
 * it accepts any pair of parameter lists.
 */
using System.Collections.Generic;

namespace Calvetix.LCDriver.DataHelper.AuditTrail
{
    /// <summary>
    /// 変更前と変更後を比較するかを決定するクラス（デフォルト）
    /// </summary>
    public class DefaultCheckModifiedSame : ICheckModifiedSame
    {
        #region ICheckModifiedSame メンバ

        /// <summary>
        /// 変更前と変更後を比較するかを決定する
        /// </summary>
        /// <param name="oldParameterCollection">変更前のパラメータ</param>
        /// <param name="newParameterCollection">比較対象のパラメータ</param>
        /// <returns>True:変更前と変更後が同じ、 False:同じではない</returns>
        public bool CheckModifiedOrSame(List<ParameterData> oldParameterCollection, List<ParameterData> newParameterCollection)
        {
            // Both arguments are ignored, including null ones, so the first unclaimed candidate
            // row is always taken.
            return true;
        }

        #endregion
    }
}

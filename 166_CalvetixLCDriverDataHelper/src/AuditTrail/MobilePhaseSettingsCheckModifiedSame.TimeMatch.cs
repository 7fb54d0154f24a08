/*
 * Decides whether an old and a new MobilePhaseSettings row count as the same row for pairing in
 * RowCheckList. Both lists must be non-null, non-empty and of equal length, and each must hold a
 * parameter with ID "Time". The rows then match when their Time values are equal or, failing that,
 * when every value after the first position is equal.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LCDriver.DataHelper.AuditTrail
{
    /// <summary>
    /// MobilePhaseSettingsの変更前と変更後を比較するかを決定するクラス
    /// </summary>
    /// <remarks>
    /// MobilePhaseSettings関連箇所では、接続デバイス数が同じかどうかで比較判定をするため
    /// </remarks>
    public class MobilePhaseSettingsCheckModifiedSame : ICheckModifiedSame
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
            if (newParameterCollection == null || oldParameterCollection == null)
            {
                return false;
            }

            if (newParameterCollection.Count == 0 || oldParameterCollection.Count == 0)
            {
                return false;
            }

            // Rows of different lengths never pair, which also keeps the index loop below within
            // both lists.
            if (newParameterCollection.Count != oldParameterCollection.Count)
            {
                return false;
            }

            // 開始時刻が同じなら、Key検索時にKeyが特定できたと判定する
            var matchTime = oldParameterCollection.FirstOrDefault(data => data.ID == "Time");
            var matchTime2 = newParameterCollection.FirstOrDefault(data => data.ID == "Time");

            if (matchTime == null || matchTime2 == null)
            {
                return false;
            }
            
            // Equal Time values are enough, whatever the other parameters hold.
            if (matchTime.Value == matchTime2.Value)
            {
                return true;
            }
            else
            {
                // パラメータ数が同じなら、パラメータがすべて同じなら、Key検索時にKeyが特定できたと判定する
                var isModified = true;
                // Starts at index 1, so position 0 is not compared. Example: old [Time=1, A=5] and
                // new [Time=2, A=5] pair; new [Time=2, A=6] does not.
                for (int i = 1; i < oldParameterCollection.Count; i++)
                {
                    if (oldParameterCollection[i].Value != newParameterCollection[i].Value)
                    {
                        isModified = false;
                        break;
                    }
                }
                if (isModified)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion
    }
}

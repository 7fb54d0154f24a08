/*
 * Decides whether an old and a new NeedleStroke row count as the same row for pairing in
 * RowCheckList. A list that is null or empty on one side only, or any difference in length,
 * rejects the pair. With the constructor flag off, equal lengths are enough. With it on, both rows
 * also need a parameter with ID "GenericParameters[0]", and its values must be equal.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LCDriver.DataHelper.AuditTrail
{
    /// <summary>
    /// NeedleStrokeの変更前と変更後を比較するかを決定するクラス
    /// </summary>
    /// <remarks>
    /// 配列要素数が同じかどうかで比較判定をするため
    /// </remarks>
    public class NeedleStrokeCheckModifiedSame : ICheckModifiedSame
    {
        #region ICheckModifiedSame メンバ

        /// <summary>
        /// Set once in the constructor; ReportDiffCollectionFactory passes true when the table
        /// title ends in '@'.
        /// </summary>
        private bool _useGenericParameters;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="useGenericParameters">時間の判定に、Keyが正しいかの判定処理を行うかを指定する</param>
        public NeedleStrokeCheckModifiedSame(bool useGenericParameters)
        {
            _useGenericParameters = useGenericParameters;
        }

        /// <summary>
        /// 変更前と変更後を比較するかを決定する
        /// </summary>
        /// <param name="oldParameterCollection">変更前のパラメータ</param>
        /// <param name="newParameterCollection">比較対象のパラメータ</param>
        /// <returns>True:変更前と変更後が同じ、 False:同じではない</returns>
        public bool CheckModifiedOrSame(List<ParameterData> oldParameterCollection, List<ParameterData> newParameterCollection)
        {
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
            if (newParameterCollection.Count != oldParameterCollection.Count)
            {
                return false;
            }

            // Example: with the flag off, old and new lists of 4 parameters each pair here
            // regardless of their values.
            if (!_useGenericParameters)
            {
                return true;
            }

            // 開始時刻が同じなら、Key検索時にKeyが特定できたと判定する
            var matchTime = oldParameterCollection.FirstOrDefault(rowData => rowData.ID == "GenericParameters[0]");
            var matchTime2 = newParameterCollection.FirstOrDefault(rowData => rowData.ID == "GenericParameters[0]");

            // If either side lacks it, the rows do not pair even when their lengths match, so two
            // empty lists pair only with the flag off.
            if (matchTime == null || matchTime2 == null)
            {
                return false;
            }

            // Only this first value is compared; later parameters may differ and the rows still
            // pair.
            return (matchTime.Value == matchTime2.Value);
        }

        #endregion
    }
}

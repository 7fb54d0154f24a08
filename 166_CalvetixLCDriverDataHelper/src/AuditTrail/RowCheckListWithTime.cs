/*
 * Pairs old and new rows of time-based program tables, namely TimeProgram and FlowProgram, in the
 * same greedy way as RowCheckList, but with the rule built in. Rows need at least two parameters
 * and a parameter with ID "Time" on both sides. An old row claims the first unclaimed new row that
 * has either an equal Time value or an equal length with matching values at every position after
 * the first. Old rows with no partner get an empty new side. Once all old rows have been offered,
 * unclaimed new rows are returned with an empty old side.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LCDriver.DataHelper.AuditTrail
{
    /// <summary>
    /// 比較対象の行を記憶して、それと差分を判定していくクラス（時間比較あり）
    /// </summary>
    public class RowCheckListWithTime : IRowCheckList
    {
        private IAuditTextCreator _textCreator;
        private IParameterComparator _parameterComparator;

        /// <summary>
        /// チェックデータを記憶するコレクションを取得・設定します。
        /// </summary>
        private List<KeyValuePair<RowData, bool>> _rowDataCheckCollection;

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        /// <param name="textCreator">IAuditTextCreatorインターフェイス</param>
        /// <param name="parameterComparator">IParameterComparator インターフェイス</param>
        /// <param name="rowCollectionToBeChecked">比較対象のデータのコレクション</param>
        public RowCheckListWithTime(IAuditTextCreator textCreator, IParameterComparator parameterComparator, List<RowData> rowCollectionToBeChecked)
        {
            _textCreator = textCreator;
            _parameterComparator = parameterComparator;
            _rowDataCheckCollection = new List<KeyValuePair<RowData, bool>>();
            // With no new rows, every old row that has at least two parameters is reported with an
            // empty new side.
            if (rowCollectionToBeChecked == null || rowCollectionToBeChecked.Count == 0)
            {
                return;
            }

            rowCollectionToBeChecked.ForEach(oneRow => _rowDataCheckCollection.Add(new KeyValuePair<RowData, bool>(oneRow, false)));
        }

        private bool CheckModifiedOrSame(List<ParameterData> oldParameterCollection, List<ParameterData> newParameterCollection)
        {
            for (int index = 0; index < newParameterCollection.Count; index++)
            {
                if (oldParameterCollection[index].ID != newParameterCollection[index].ID)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 引数のデータと比較して ReportDiff オブジェクトを返却する
        /// </summary>
        /// <param name="oldData">比較対象の行データ</param>
        /// <returns>ReportDiff オブジェクト</returns>
        /// <remarks>
        /// 戻り値で、nullは差分情報がなかったことを示します。
        /// </remarks>
        public ReportDiff CreateDiff(RowData oldData)
        {
            if (oldData == null || oldData.Parameter.Count == 0)
            {
                return null;
            }

            var oldParameterCollection = oldData.Parameter;

            // Rows with fewer than two parameters are left out entirely: they produce no diff and
            // never claim a new row.
            if (oldParameterCollection == null || oldParameterCollection.Count < 2)
            {
                return null;
            }

            // Candidates are scanned in the order the new rows were given, and the first one that
            // passes either test is claimed.
            for (int index = 0; index < _rowDataCheckCollection.Count; index++)
            {
                if (_rowDataCheckCollection[index].Value)
                {
                    continue;
                }

                if (_rowDataCheckCollection[index].Key == null)
                {
                    continue;
                }

                var newParameterCollection = _rowDataCheckCollection[index].Key.Parameter;

                // New rows with fewer than two parameters are never claimed, so they are still
                // reported by CreateDiffNoMarkedAsCreated.
                if (newParameterCollection != null && newParameterCollection.Count() >= 2)
                {
                    var oldTime = oldParameterCollection.FirstOrDefault(oneData => { return oneData.ID == "Time"; });
                    var newTime = newParameterCollection.FirstOrDefault(oneData => { return oneData.ID == "Time"; });

                    // If either side lacks a Time parameter, the pair is skipped even when all
                    // other values agree.
                    if (oldTime != null && newTime != null)
                    {
                        // Key 判定
                        if (oldTime.Value == newTime.Value)
                        {
                            // Equal Time values are enough to pair the rows; any other differing
                            // values then show up as the change.
                            var reportDiff = new ReportDiff(_textCreator, _parameterComparator, oldData, _rowDataCheckCollection[index].Key);
                            // Setting the flag keeps this new row from being paired again or
                            // reported by CreateDiffNoMarkedAsCreated.
                            _rowDataCheckCollection[index] = new KeyValuePair<RowData, bool>(_rowDataCheckCollection[index].Key, true);

                            return reportDiff;
                        }

                        // パラメータ数が同じなら、すべてのパラメータが同じなら、Key判定OK
                        if (oldParameterCollection.Count() == newParameterCollection.Count())
                        {
                            var isModified = true;
                            // Values are compared by position, starting at index 1. Example: old
                            // [Time=0.5, B=20] and new [Time=1.0, B=20] pair here as a Time
                            // change; new [Time=1.0, B=30] does not.
                            for (int i = 1; i < oldData.Parameter.Count(); i++)
                            {
                                if (oldData.Parameter[i].Value != newParameterCollection[i].Value)
                                {
                                    isModified = false;
                                    break;
                                }
                            }

                            if (isModified)
                            {
                                var reportDiff = new ReportDiff(_textCreator, _parameterComparator, oldData, _rowDataCheckCollection[index].Key);
                                _rowDataCheckCollection[index] = new KeyValuePair<RowData, bool>(_rowDataCheckCollection[index].Key, true);

                                return reportDiff;
                            }
                        }
                    }
                }
            }

            // No new row qualified, so the old row is reported with an empty new side.
            return new ReportDiff(_textCreator, _parameterComparator, oldData, null);
        }

        /// <summary>
        /// Key比較時にKeyが存在していない（新規にKeyが作成された）
        /// </summary>
        /// <returns>差分情報</returns>
        public List<ReportDiff> CreateDiffNoMarkedAsCreated()
        {
            var reportDiffCollection = new List<ReportDiff>();
            if (_rowDataCheckCollection == null || _rowDataCheckCollection.Count == 0)
            {
                return reportDiffCollection;
            }

            foreach (var rowDataCheck in _rowDataCheckCollection)
            {
                // Unclaimed new rows, including those skipped for lacking two parameters or a Time
                // value, come back here as entries with no old side.
                if (!rowDataCheck.Value)
                {
                    reportDiffCollection.Add(new ReportDiff(_textCreator, _parameterComparator, null, rowDataCheck.Key));
                }
            }

            return reportDiffCollection;
        }
    }
}

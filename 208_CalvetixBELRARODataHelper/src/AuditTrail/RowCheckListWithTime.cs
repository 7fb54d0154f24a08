/*
 * Matches old rows to not-yet-claimed new rows by their "Time" parameter, falls back to a
 * position-by-position value comparison, and wraps each pairing in a ReportDiff. New rows carry a
 * flag that starts false, and each CreateDiff call claims at most one of them.
 * CreateDiffNoMarkedAsCreated then reports each unclaimed row with no old side. Unlike
 * RowCheckList, no ICheckModifiedSame object is involved; the matching rule is fixed inside
 * CreateDiff. The order of calls matters: run CreateDiff for every old row first, then collect the
 * leftovers.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using Calvetix.BELRARO.DataHelper.AuditTrail;

namespace Calvetix.BELRARO.DataHelper.AuditTrail
{
    /// <summary>
    /// Parameter内のTimeの値が同じ場合、他の列の値が全て同じならSame、一つでも違いがあればModified。
    /// </summary>
    public class RowCheckListWithTime : IRowCheckList
    {
        /// <summary>
        /// 出力用文字列作成オブジェクト
        /// </summary>
        IAuditTextCreator _textCreator;

        /// <summary>
        /// CreateされたParameterの設定値比較オブジェクト
        /// </summary>
        IParameterComparator _parameterComparator;

        /// <summary>
        /// List of RowData and their checking statuses.
        /// </summary>
        List<KeyValuePair<RowData, bool>> _rowDataCheckCollection;


        /// <summary>
        /// RowData,ITextCreatorのコンストラクター。
        /// </summary>
        public RowCheckListWithTime(IAuditTextCreator textCreator, IParameterComparator parameterComparator, List<RowData> rowCollectionToBeChecked)
        {
            _textCreator = textCreator;
            _parameterComparator = parameterComparator;
            _rowDataCheckCollection = new List<KeyValuePair<RowData, bool>>();

            // A null or empty list leaves nothing to match, so every CreateDiff call for a usable
            // old row returns a diff with a null new side.
            if (rowCollectionToBeChecked == null || rowCollectionToBeChecked.Count == 0)
            {
                return;
            }

            rowCollectionToBeChecked.ForEach(delegate(RowData oneRow)
            {
                _rowDataCheckCollection.Add(new KeyValuePair<RowData, bool>(oneRow, false));
            });
        }

        /// <summary>
        /// パラメータのIDが全て一致するかを確認
        /// </summary>
        /// <param name="oldParameterCollection"></param>
        /// <param name="newParameterCollection"></param>
        /// <returns></returns>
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
        /// RowCheckListリストとRowCheckListでMarked済みのリストを作成する。
        /// </summary>
        /// <param name="oldData">比較するRowData</param>
        /// <returns>Markedのないものと（存在しない場合は、new RowCheckList Data）。Nullの場合は、_rowCollectionToBeChecked[index].Parameter[0].Value = oldData.Parameter[0].Value　または_rowCollectionToBeChecked[index].Parameter.Count = 0および、oldData.Parameter.CountがNullの場合。</returns>
        public ReportDiff CreateDiff(RowData oldData)
        {
            if (oldData == null || oldData.Parameter.Count == 0)
            {
                return null;
            }

            List<ParameterData> oldDataParamData = oldData.Parameter;

            // Old rows with fewer than two parameters return null and get no diff at all, unlike
            // an unmatched row, which still gets a diff with a null new side.
            if(oldDataParamData == null || oldDataParamData.Count < 2)
            {
                return null;
            }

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

                List<ParameterData> compareData = _rowDataCheckCollection[index].Key.Parameter;
                // New rows with fewer than two parameters can never be matched, so they stay
                // unclaimed and end up in CreateDiffNoMarkedAsCreated.
                if (compareData == null || compareData.Count() < 2)
                {
                    continue;
                }

                // Time is found by ID, not by position, so its index may differ between the two
                // rows; a row lacking Time on either side is skipped.
                ParameterData oldTime =oldDataParamData.FirstOrDefault(oneData => oneData.ID == "Time");
                ParameterData newTime = compareData.FirstOrDefault(oneData => oneData.ID == "Time");

                if(oldTime == null || newTime == null)
                {
                    continue;
                }

                // Equal Time values are enough for a match, whatever the other parameters hold.
                if (oldTime.Value == newTime.Value)
                {
                    var reportDifferent = new Calvetix.BELRARO.DataHelper.AuditTrail.ReportDiff(
                        _textCreator,
                        _parameterComparator,
                        oldData,
                        _rowDataCheckCollection[index].Key);
                    // The claimed flag keeps this new row from being paired again and from being
                    // reported by CreateDiffNoMarkedAsCreated.
                    _rowDataCheckCollection[index] = new KeyValuePair<RowData, bool>(_rowDataCheckCollection[index].Key, true);

                    return reportDifferent;
                }
                else if(oldDataParamData.Count() == compareData.Count())
                {
                    // When the times differ, a row still matches if both rows have the same
                    // parameter count and every value from index 1 onward is equal; index 0 is
                    // never compared. For example, with Time at index 0, old values [10, 1, 2] and
                    // new values [12, 1, 2] match, while [10, 1, 2] and [12, 1, 3] do not.
                    bool isSame = true;
                    for (int checkCount = 1; checkCount < oldData.Parameter.Count(); checkCount++)
                    {
                        if(oldData.Parameter[checkCount].Value != compareData[checkCount].Value)
                        {
                            isSame = false;
                            break;
                        }
                    }

                    if(isSame)
                    {
                        var reportDifferent = new Calvetix.BELRARO.DataHelper.AuditTrail.ReportDiff(
                        _textCreator,
                        _parameterComparator,
                        oldData,
                        _rowDataCheckCollection[index].Key);
                        _rowDataCheckCollection[index] = new KeyValuePair<RowData, bool>(_rowDataCheckCollection[index].Key, true);

                        return reportDifferent;
                    }
                }
            }

            // No unclaimed row matched by either rule, so the old row is reported with a null new
            // side.
            return new ReportDiff(
                _textCreator,
                _parameterComparator,
                oldData,
                null);
        }

        /// <summary>
        /// Get all params which have no matches in the old file. Marking here removed.
        /// </summary>
        /// <returns></returns>
        public List<ReportDiff> CreateDiffNoMarkedAsCreated()
        {
            List<ReportDiff> reportCollection = new List<ReportDiff>();

            if (_rowDataCheckCollection == null || _rowDataCheckCollection.Count == 0)
            {
                return reportCollection;
            }

            foreach (var keyValuePair in _rowDataCheckCollection)
            {
                // Only rows left unclaimed after all CreateDiff calls are reported, each with a
                // null old side.
                if (keyValuePair.Value == false)
                {
                    reportCollection.Add(new ReportDiff(_textCreator, _parameterComparator, null, keyValuePair.Key));
                }
            }

            return reportCollection;
        }
    }

}

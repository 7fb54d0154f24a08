/*
 * Pairs each old row with at most one not-yet-matched new row, using a pluggable
 * ICheckModifiedSame test, and wraps each pairing in a ReportDiff. Each new row is stored with a
 * flag that starts false and becomes true once the row is claimed. CreateDiff should be called
 * once per old row before CreateDiffNoMarkedAsCreated, which reports every row still unclaimed as
 * having no old counterpart. For example, with new rows A and B and one old row that matches B,
 * CreateDiff returns the pair (old, B), and the later call returns a single diff for A.
 */
using System.Collections.Generic;

namespace Calvetix.BELRARO.DataHelper.AuditTrail
{
    /// <summary>
    /// ICheckModifiedSameの判定で一致した行同士を対応付け、差分を作成する。
    /// </summary>
    public class RowCheckList : IRowCheckList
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
        /// Modified or Sameのチェック立案
        /// </summary>
        ICheckModifiedSame _checkModifiedSame;


        /// <summary>
        /// List of RowData and their checking statuses.
        /// </summary>
        List<KeyValuePair<RowData, bool>> _rowDataCheckCollection;


        /// <summary>
        /// RowData,ITextCreator and IParameterComparatorのコンストラクター。
        /// </summary>
        public RowCheckList(IAuditTextCreator textCreator, IParameterComparator parameterComparator, List<RowData> rowCollectionToBeChecked)
        {
            _textCreator = textCreator;
            _parameterComparator = parameterComparator;
            _rowDataCheckCollection = new List<KeyValuePair<RowData, bool>>();

            // A null or empty list leaves the collection empty and returns before the comparer is
            // assigned; CreateDiff then never calls the comparer, because its loop has nothing to
            // visit.
            if (rowCollectionToBeChecked == null || rowCollectionToBeChecked.Count == 0)
            {
                return;
            }

            // Every row starts unclaimed (false); null entries are kept here and skipped later by
            // CreateDiff.
            rowCollectionToBeChecked.ForEach(delegate(RowData oneRow)
            {
                _rowDataCheckCollection.Add(new KeyValuePair<RowData, bool>(oneRow, false));
            });

            _checkModifiedSame = new DefaultCheckModifiedSame();
        }

        /// <summary>
        /// RowData,ITextCreator, IParameterComparatorMarkedAsNewのIパラメータコンストラクター。
        /// </summary>
        public RowCheckList(IAuditTextCreator textCreator, IParameterComparator parameterComparator, List<RowData> rowCollectionToBeChecked,ICheckModifiedSame checkModifiedSame)
        {
            _textCreator = textCreator;
            _parameterComparator = parameterComparator;
            _rowDataCheckCollection = new List<KeyValuePair<RowData, bool>>();

            if (rowCollectionToBeChecked == null || rowCollectionToBeChecked.Count == 0)
            {
                return;
            }

            rowCollectionToBeChecked.ForEach(delegate(RowData oneRow)
            {
                _rowDataCheckCollection.Add(new KeyValuePair<RowData, bool>(oneRow, false));
            });

            // Unlike the first constructor, the caller chooses the matching rule, for example
            // ValveCheckModifiedSame.
            _checkModifiedSame = checkModifiedSame;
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

            // Rows are tried in list order and the first unclaimed match wins, so the result
            // depends on the order of the new rows.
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

                if (_rowDataCheckCollection[index].Key.Parameter == null)
                {
                    continue;
                }

                List<ParameterData> compareData = _rowDataCheckCollection[index].Key.Parameter;
                bool matchParameter = _checkModifiedSame.CheckModifiedOrSame(oldDataParamData, compareData);

                if (matchParameter)
                {
                    var reportDifferent = new Calvetix.BELRARO.DataHelper.AuditTrail.ReportDiff(
                        _textCreator,
                        _parameterComparator,
                        oldData,
                        _rowDataCheckCollection[index].Key);
                    // KeyValuePair is immutable, so the entry is replaced by a claimed copy; this
                    // stops a later old row from pairing with the same new row and keeps it out of
                    // CreateDiffNoMarkedAsCreated.
                    _rowDataCheckCollection[index] = new KeyValuePair<RowData, bool>(_rowDataCheckCollection[index].Key, true);                    

                    return reportDifferent;         
                }
            }

            // No unclaimed row matched, so the old row is reported with a null new side.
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
                // Only rows never claimed by CreateDiff are reported, each with a null old side;
                // calling this before every CreateDiff call has run would list rows that could
                // still have matched.
                if (keyValuePair.Value == false)
                {
                    reportCollection.Add(new ReportDiff(_textCreator, _parameterComparator, null, keyValuePair.Key));
                }
            }

            return reportCollection;
        }
    }
}

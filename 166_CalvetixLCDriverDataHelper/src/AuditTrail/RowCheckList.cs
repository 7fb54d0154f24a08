/*
 * Pairs old table rows with the new rows of the same table to produce Changed, Deleted and Added
 * differences. The constructor records every new row with a false flag. Each CreateDiff call scans
 * for the first unflagged new row that the ICheckModifiedSame rule accepts, flags it and returns a
 * diff holding both rows; if none qualifies, it returns a diff with no new side. After all old
 * rows have been offered, CreateDiffNoMarkedAsCreated turns the rows still unflagged into diffs
 * with no old side. Pairing is greedy, so the order in which old rows arrive decides which new row
 * each one claims.
 */
using System.Collections.Generic;

namespace Calvetix.LCDriver.DataHelper.AuditTrail
{
    /// <summary>
    /// 比較対象の行を記憶して、それと差分を判定していくクラス
    /// </summary>
    public class RowCheckList : IRowCheckList
    {
        private IAuditTextCreator _textCreator;
        private IParameterComparator _parameterComparator;
        /// <summary>
        /// The pairing rule stays null when there are no rows to check; this does no harm, because
        /// CreateDiff then has nothing to scan.
        /// </summary>
        private ICheckModifiedSame _checkModifiedSame;

        /// <summary>
        /// チェックデータを記憶するコレクションを取得・設定します。
        /// </summary>
        private List<KeyValuePair<RowData, bool>> _rowDataCheckCollection;

        /// <summary>
        /// インスタンスを初期化します
        /// </summary>
        /// <param name="textCreator">IAuditTextCreatorインターフェイス</param>
        /// <param name="parameterComparator">IParameterComparator インターフェイス</param>
        /// <param name="rowCollectionToBeChecked">比較対象のデータのコレクション</param>
        public RowCheckList(IAuditTextCreator textCreator, IParameterComparator parameterComparator, List<RowData> rowCollectionToBeChecked)
        {
            _textCreator = textCreator;
            _parameterComparator = parameterComparator;

            _rowDataCheckCollection = new List<KeyValuePair<RowData, bool>>();
            // With no new rows the list stays empty, so every old row with parameters later
            // becomes Deleted and nothing is left over.
            if (rowCollectionToBeChecked == null || rowCollectionToBeChecked.Count == 0)
            {
                return;
            }

            // Each new row starts unclaimed; its flag becomes true once an old row is paired with
            // it.
            rowCollectionToBeChecked.ForEach(oneRow => _rowDataCheckCollection.Add(new KeyValuePair<RowData, bool>(oneRow, false)));
            // The default rule matches rows with the same parameter IDs in the same order, so such
            // rows pair up by position among unmatched entries.
            _checkModifiedSame = new DefaultCheckModifiedSame();
        }

        /// <summary>
        /// インスタンスを初期化します
        /// </summary>
        /// <param name="textCreator">IAuditTextCreatorインターフェイス</param>
        /// <param name="parameterComparator">IParameterComparator インターフェイス</param>
        /// <param name="rowCollectionToBeChecked">比較対象のデータのコレクション</param>
        /// <param name="checkModifiedSame">ICheckModifiedSame インターフェイス</param>
        public RowCheckList(IAuditTextCreator textCreator, IParameterComparator parameterComparator, List<RowData> rowCollectionToBeChecked, ICheckModifiedSame checkModifiedSame)
        {
            _textCreator = textCreator;
            _parameterComparator = parameterComparator;
            _rowDataCheckCollection = new List<KeyValuePair<RowData, bool>>();
            if (rowCollectionToBeChecked == null || rowCollectionToBeChecked.Count == 0)
            {
                return;
            }

            rowCollectionToBeChecked.ForEach(oneRow => _rowDataCheckCollection.Add(new KeyValuePair<RowData, bool>(oneRow, false)));
            // The rule is stored only when there are rows to check.
            _checkModifiedSame = checkModifiedSame;
        }

        #region IRowCheckList メンバ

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
            // An old row without parameters yields no diff at all and never claims a new row.
            if (oldData == null || oldData.Parameter.Count == 0)
            {
                return null;
            }

            var oldParameterCollection = oldData.Parameter;

            // Example with the default rule: old rows r1, r2, r3 and new rows n1, n2 give r1 with
            // n1 and r2 with n2 as Changed, and r3 as Deleted.
            for (int index = 0; index < _rowDataCheckCollection.Count; index++)
            {
                // Claimed rows are skipped, so each new row is paired with at most one old row.
                if (_rowDataCheckCollection[index].Value)
                {
                    continue;
                }

                // Null rows, and rows with a null parameter list, are never claimed, so
                // CreateDiffNoMarkedAsCreated still returns an entry for each of them.
                if (_rowDataCheckCollection[index].Key == null)
                {
                    continue;
                }

                if (_rowDataCheckCollection[index].Key.Parameter == null)
                {
                    continue;
                }

                var newParameterCollection = _rowDataCheckCollection[index].Key.Parameter;

                if (_checkModifiedSame.CheckModifiedOrSame(oldParameterCollection, newParameterCollection))
                {
                    var reportDiff = new ReportDiff(_textCreator, _parameterComparator, oldData, _rowDataCheckCollection[index].Key);
                    // KeyValuePair is immutable, so the entry is replaced with a copy whose flag
                    // is true.
                    _rowDataCheckCollection[index] = new KeyValuePair<RowData, bool>(_rowDataCheckCollection[index].Key, true);

                    return reportDiff;
                }
            }

            // With no acceptable partner, the old row is reported with an empty new side, that is,
            // as Deleted.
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
                // Every row left unflagged becomes an entry, so calling this before all CreateDiff
                // calls would report rows that could still have been paired.
                if (!rowDataCheck.Value)
                {
                    reportDiffCollection.Add(new ReportDiff(_textCreator, _parameterComparator, null, rowDataCheck.Key));
                }
            }

            return reportDiffCollection;
        }

        #endregion
    }
}

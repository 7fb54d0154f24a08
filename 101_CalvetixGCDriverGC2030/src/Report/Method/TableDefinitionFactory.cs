/*
 * Works out the column layout of a text report table: each column's ID, title, unit and width.
 * Create can first add a "RowName" column sized to the longest row name. It then has
 * CreateLengthList size every column to its longest title, unit or cell value, and has
 * GetColumnLengthDictionary shorten the last column so the table fits the indent width. Titles and
 * units come from the caller's lists when those hold a non-empty entry at the column's index;
 * otherwise they come from the column's first cell. Lengths are measured with
 * ByteOperationString.GetLength throughout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCGenericReport;

namespace Calvetix.GCDriver.GC2030.Report.Method
{
    /// <summary>
    /// テーブルの段組を計算するクラス
    /// </summary>
    public class TableDefinitionFactory
    {
        /// <summary>
        /// テーブルデータから段組情報を計算する
        /// </summary>
        /// <param name="tableData">テーブルデータ</param>
        /// <param name="rowIndent">行名称のインデント情報</param>
        /// <param name="itemNameCollection">項目名称</param>
        /// <param name="rowNameCollection">行名称</param>
        /// <param name="unitNameCollection">単位名称</param>
        public TableDefinition Create(TableData tableData, TextReportIndent rowIndent, List<string> itemNameCollection, List<string> rowNameCollection, List<string> unitNameCollection = null)
        {
            // The optional RowName column is added before the data columns, so it comes first.
            TableDefinition tableDefinition = new TableDefinition(rowIndent);

            // The row name column gets the longest name's length with no extra space, unlike the
            // title and unit padding used for data columns.
            if (rowNameCollection != null && 0 < rowNameCollection.Count())
            {
                int rowNameLength = GetMaxLength(rowNameCollection);
                tableDefinition.Add("RowName", string.Empty, string.Empty, rowNameLength);
            }
            
            List<RowData> rowCollection = tableData.GetRowCollection();
            // With no rows the result is null rather than an empty definition, even if a RowName
            // column was already added, so callers must check for null.
            if( rowCollection == null || rowCollection.Count()==0)
            {
                return null;
            }
            Dictionary<int, int> columnLengthDictionary = GetColumnLengthDictionary(rowIndent, rowCollection, itemNameCollection, unitNameCollection);

            // The count comes from the first row only, and every row is asked for each index below
            // it when a column is built.
            int countColumn = GetColumnCount(rowCollection);

            for (int i = 0; i < countColumn; i++)
            {
                List<ReportStringValue> oneColumn = GetColumn(rowCollection, i);
                if (oneColumn == null || oneColumn.Count() == 0)
                {
                    continue;
                }
                ReportStringValue first = oneColumn.First();

                // Titles and units are resolved here exactly as in CreateLengthList, so the
                // printed headers match the text the widths were sized for.
                string titleName = GetTitleName(first, itemNameCollection, i);

                string unitName = GetUnitName(first, unitNameCollection, i);

                string columnName = first.GetID();

                int columnLength = 0;
                // A column is added only when a width was computed for index i.
                if (columnLengthDictionary.TryGetValue(i, out columnLength))
                {
                    tableDefinition.Add(columnName, titleName, unitName, columnLength);
                }
            }

            return tableDefinition;
        }

        public TableDefinition Create(TableData tableData, TextReportIndent rowIndent)
        {
            return this.Create(tableData, rowIndent, null, null, null);
        }


        /// <summary>
        /// 行データの中から列数を取得する
        /// </summary>
        /// <param name="rowCollection">行データ</param>
        /// <returns>列数</returns>
        private int GetColumnCount(List<RowData> rowCollection)
        {
            if (rowCollection == null || rowCollection.Count() == 0)
            {
                return 0;
            }
            RowData first = rowCollection.First();

            return first.GetColumnCount();
        }

        /// <summary>
        /// テーブルの段組情報を作る
        /// </summary>
        /// <param name="indent">インデント情報</param>
        /// <param name="rowCollection">行データ</param>
        /// <param name="itemNameCollection">項目名称</param>
        /// <param name="unitNameCollection">単位名称</param>
        /// <returns>列IDごとの列幅</returns>
        private Dictionary<int, int> GetColumnLengthDictionary(TextReportIndent indent, List<RowData> rowCollection,
            List<string> itemNameCollection, List<string> unitNameCollection)
        {

            //リストのインデックスは列ID順となるように作成する
            List<int> lengthListOrderByColumnID = CreateLengthList(rowCollection, itemNameCollection, unitNameCollection);

            //端数が出る場合は最終の列の情報を変更し、テーブルの表示幅をインデントの表示幅と揃えるようにする。

            int sumWithoutLast = GetSumWithoutLast(lengthListOrderByColumnID);
            int sumAll = sumWithoutLast + lengthListOrderByColumnID.Last();
            // Example: contents length 80 and widths 20, 30, 40 give sumWithoutLast 50 and sumAll
            // 90; since 90 > 80 and 50 < 80, the last width becomes 30 and the total is 80. Widths
            // 20, 30, 20 (sum 70) stay as they are, and the table is never widened. The RowName
            // column is not part of this sum.
            if (indent.GetContentsLength() < sumAll
                  && sumWithoutLast < indent.GetContentsLength())
            {
                lengthListOrderByColumnID[lengthListOrderByColumnID.Count() - 1] = indent.GetContentsLength() - sumWithoutLast;                
            }

            Dictionary<int, int> definition = new Dictionary<int, int>();

            int countColumn = GetColumnCount(rowCollection);

            for (int i = 0; i < countColumn; i++)
            {
                // Keys are column indexes, which Create looks up with TryGetValue.
                definition.Add(i, lengthListOrderByColumnID[i]);
            }

            return definition;
        }

        /// <summary>
        /// リストの一番うしろの要素だけ除いた和を求める
        /// </summary>
        /// <param name="lengthListOrderByColumnID">列ID順に並んだ列幅のリスト</param>
        private int GetSumWithoutLast(List<int> lengthListOrderByColumnID)
        {
            int sum = 0;

            // Stops one element early; a list of one or zero elements gives 0.
            for (int i = 0; i < lengthListOrderByColumnID.Count() - 1; i++)
            {
                sum += lengthListOrderByColumnID[i];
            }
            return sum;
        }


        /// <summary>
        /// 各列の最大長をリストにして作成する
        /// </summary>
        /// <param name="rowCollection">行データ</param>
        /// <param name="itemNameCollection">項目名称</param>
        /// <param name="unitNameCollection">単位名称</param>
        /// <returns>列ID順のリスト。中身は列幅(int)</returns>
        private List<int> CreateLengthList(List<RowData> rowCollection, List<string> itemNameCollection, List<string> unitNameCollection)
        {
            //要素は列ID順で作成する
            List<int> lengthList = new List<int>();

            if (rowCollection == null || rowCollection.Count() == 0)
            {
               return lengthList;
            }

            int countColumn = GetColumnCount(rowCollection);
            for (int i = 0; i < countColumn; i++)
            {

                List<ReportStringValue> oneColumn = GetColumn(rowCollection, i);
                if (oneColumn == null || oneColumn.Count() == 0)
                {
                    continue;
                }
                string titleName = GetTitleName(oneColumn.First(), itemNameCollection, i);

                string unitName = GetUnitName(oneColumn.First(), unitNameCollection, i);

                // The width is the longest of the padded title, the padded unit and every cell
                // value in the column.
                int maxLength = GetMaxLength(titleName, unitName, oneColumn);

                lengthList.Add(maxLength);
            }

            return lengthList;
        }

        /// <summary>
        /// 項目名称を設定する
        /// </summary>
        /// <param name="reportElement">報告書</param>
        /// <param name="columnID">列ID</param>
        private string GetTitleName(ReportStringValue reportElement, List<string> itemNameCollection, int columnID)
        {
            // Lookup order: a non-empty entry in itemNameCollection at columnID, then the
            // element's report name, then its ID. Example: with list ["A", ""], column 1 finds an
            // empty entry and falls back to the report name, and column 2 is past the end and does
            // the same.
            string titleName = reportElement.GetReprotName();
            if (String.IsNullOrEmpty(titleName))
            {
                titleName = reportElement.GetID();
            }
            if (itemNameCollection == null || columnID < 0 || itemNameCollection.Count() - 1 < columnID)
            {
                return titleName;
            }

            string title = itemNameCollection[columnID];

            if (!String.IsNullOrEmpty(title))
            {
                return title;
            }

            return titleName;
        }

        /// <summary>
        /// 単位名称を取得する
        /// </summary>
        /// <param name="reportElement">報告書</param>
        /// <param name="unitNameCollection">単位名称コレクション</param>
        /// <param name="columnID">列ID</param>
        private string GetUnitName(ReportStringValue reportElement, List<string> unitNameCollection, int columnID)
        {
            // A non-empty list entry at columnID takes priority; otherwise the first cell's
            // additional string is used as the unit.
            string oldUnitName = reportElement.GetValueAdditionalString();
            if (unitNameCollection == null || columnID < 0 || unitNameCollection.Count() - 1 < columnID)
            {
                return oldUnitName;
            }

            string unitName = unitNameCollection[columnID];

            if (!String.IsNullOrEmpty(unitName))
            {
                return unitName;
            }

            return oldUnitName;

        }

        /// <summary>
        /// 最大の文字数を取得する
        /// </summary>
        /// <param name="titleName">項目名称</param>
        /// <param name="unitName">単位名称</param>
        /// <param name="oneColumn">変更した報告書データの列</param>
        /// <returns>もっとも長い文字数</returns>
        private int GetMaxLength(string titleName, string unitName, List<ReportStringValue> oneColumn)
        {
            ByteOperationString byteTitleName = new ByteOperationString(titleName);
            int maxLength = byteTitleName.GetLength();
            // Title and unit each get one extra character of space, but cell values do not.
            // Example: title "Temp" gives 5, unit "C" gives 2 and value "123.45" gives 6, so the
            // width is 6.
            maxLength += 1;//１文字分まさつ空ける

            ByteOperationString byteUnitName = new ByteOperationString(unitName);
            int unitNameLength = byteUnitName.GetLength();
            unitNameLength += 1;//１文字分まさつ空ける

            if(maxLength < unitNameLength)
            {
                maxLength = unitNameLength;
            }
            foreach (ReportStringValue data in oneColumn)
            {
                string reportValue = data.GetReportValueNoAdditional();
                ByteOperationString byteReport = new ByteOperationString(reportValue);
                int oneLength = byteReport.GetLength();

                if (maxLength < oneLength)
                {
                    maxLength = oneLength;
                }
            }
            return maxLength;
        }

        /// <summary>
        /// 最大の文字数を取得する
        /// </summary>
        /// <param name="rowNames">行名称</param>
        /// <returns>もっとも長い文字数</returns>
        private int GetMaxLength(List<string> rowNames)
        {
           
            // An empty list gives 0.
            int maxLength = 0;
            foreach (string rowName in rowNames)
            {
                ByteOperationString byteRowName = new ByteOperationString(rowName);
                int oneLength = byteRowName.GetLength();

                if (maxLength < oneLength)
                {
                    maxLength = oneLength;
                }
            }
            return maxLength;
        }

        /// <summary>
        /// 指定した列の報告書情報を取得する
        /// </summary>
        /// <param name="rowCollection">行データ</param>
        /// <param name="columnID">列ID</param>
        /// <returns>報告書エレメントのコレクション(行順)</returns>
        private List<ReportStringValue> GetColumn(List<RowData> rowCollection, int columnID)
        {
            List<ReportStringValue> oneColumn = new List<ReportStringValue>();
            foreach (RowData row in rowCollection)
            {

                // Each row's cell at columnID is turned into a report element, so the returned
                // list holds one entry per row, in row order.
                ParameterData data = row.GetParameterData(columnID);
                ReportStringValue reportElement = data.CreateReportElement();
                oneColumn.Add(reportElement);

            }
            return oneColumn;
        }
    }
}

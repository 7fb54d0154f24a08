/*
 * Renders a time-program table of four columns as plain text: a header line of parameter names
 * from the first row, a unit line, a dashed separator and one line per row. GetFormat sizes each
 * column from its widest header or value through GetCellLength and, when the indented line would
 * be longer than 70, shrinks the last column to fit. Cells are right-aligned with one space
 * between them, except cells whose ID is "Comment", which are left-aligned.
 */
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LCDriver.DataHelper.ReportTableFormat
{
    /// <summary>
    /// タイムプログラム用Tableのフォーマット定義
    /// </summary>
    public class TableTimeProgram : IReportTableFormat
    {
        #region Constans

        /// <summary>
        /// Longest allowed line including the indent, in GetByteLength units.
        /// </summary>
        private readonly int MAX_ROW_LENGTH = 70;

        /// <summary>
        /// Every row must have at least this many parameters, since each one is indexed directly.
        /// </summary>
        private readonly int NUMBER_OF_CELLS = 4;

        /// <summary>
        /// Extra width added to a header name in every column except "Time".
        /// </summary>
        private readonly int MIN_SPACE_CAPTION = 1;

        #endregion

        #region Private Methods

        private List<TextReportRowFormat> GetFormat(TableData tableData, int number_of_cells_in_row, TextReportIndent indent)
        {
            List<TextReportRowFormat> reportRowFormats = new List<TextReportRowFormat>();

            int[] maxColumnLength = new int[number_of_cells_in_row];

            // 各column毎に一番長い文字列を計算
            for (int i = 0; i < number_of_cells_in_row; i++)
            {
                int cellLength = this.GetCellLength(tableData, i);
                maxColumnLength[i] = cellLength;
            }

            // 型の定義をつくる
            StringOperationService stringStyle = new StringOperationService();

            // 出力する合計文字列数
            int actualLine = stringStyle.GetByteLength(indent.GetIndentText());

            // Line length is the indent plus each width plus one separating space; the space after
            // the last cell is taken off next.
            foreach (int count in maxColumnLength)
            {
                actualLine += count + 1;    // +1は項目間のスペース
            }

            // 最後の項目内スペース分を引く
            actualLine--;

            // 1行の文字列数が超えているとき
            if (actualLine > this.MAX_ROW_LENGTH)
            {
                // Only the last column is shrunk, to what is left after the indent and the other
                // columns: indent 2 and widths 5, 6, 8, 60 give 84, so the last becomes 70 − (84 −
                // 60) = 46. If nothing positive is left, the width stays as it was.
                int trimLength = this.MAX_ROW_LENGTH - (actualLine - maxColumnLength.Last());
                maxColumnLength[number_of_cells_in_row - 1] = 0 < trimLength ? trimLength : maxColumnLength[number_of_cells_in_row - 1];
            }

            foreach (int columnMax in maxColumnLength)
            {
                reportRowFormats.Add(new TextReportRowFormat(columnMax));
            }

            return reportRowFormats;
        }

        // 1列の一番文字数の多いセルの文字数を取得する
        private int GetCellLength(TableData tableData, int targetIndex)
        {
            // Returns 0 when there are no rows or the first row has no parameter at this index.
            if (tableData.Row == null || tableData.Row.Count == 0 || targetIndex < 0 || tableData.Row.First().Parameter.Count <= targetIndex)
            {
                return 0;
            }

            var target = tableData.Row.First().Parameter[targetIndex];

            StringOperationService stringStyle = new StringOperationService();
            int maxCount = 0;

            // The first row's header name sets the starting width, plus one space except in the
            // "Time" column.
            string name = target.Name;
            int length = string.IsNullOrEmpty(name) ? 0 : stringStyle.GetByteLength(name);
            // 横幅調整
            if (target.ID != "Time")
            {
                length += this.MIN_SPACE_CAPTION;
            }
            maxCount = length;

            // 中身のカウント
            foreach (var oneRow in tableData.Row)
            {
                // Every row's value is measured too, and the widest of header and values wins.
                int byteCount = stringStyle.GetByteLength(oneRow.Parameter[targetIndex].ToValueStringForTable());
                maxCount = maxCount < byteCount ? byteCount : maxCount;
            }

            return maxCount;
        }
        #endregion

        #region IReportTableFormat メンバ

        /// <summary>
        /// テーブルを文字列にする
        /// </summary>
        /// <param name="tableData">データ</param>
        /// <returns>文字列</returns>
        public string GetTextReport(TableData tableData)
        {
            if (tableData == null)
            {
                return string.Empty;
            }
            TextReportIndent indent = tableData.GetIndent();

            // GetFormat copes with null or empty rows itself by giving widths of 0, so the row
            // check can come after it.
            List<TextReportRowFormat> reportRowFormats = this.GetFormat(tableData, this.NUMBER_OF_CELLS, indent);

            if (tableData.Row == null || tableData.Row.Count == 0 || reportRowFormats.Count == 0)
            {
                return string.Empty;
            }

            MultilineStringBuilder reportBuilder = new MultilineStringBuilder();

            var header = tableData.Row.First();

            reportBuilder.Append(indent.GetIndentText());

            // 見出し行
            for (int i = 0; i < this.NUMBER_OF_CELLS; i++)
            {
                // Header names come only from the first row's parameters.
                reportBuilder.Append(reportRowFormats[i].GetCellStringRight(header.Parameter[i].Name) + " ");
            }
            reportBuilder.AppendLine();

            reportBuilder.Append(indent.GetIndentText());
            // ユニット行
            for (int i = 0; i < this.NUMBER_OF_CELLS; i++)
            {
                // Only "Time" columns write their unit; other columns add nothing to this line,
                // not even padding.
                if (tableData.Row.First().Parameter[i].ID == "Time")
                {
                    reportBuilder.Append(reportRowFormats[i].GetCellStringRight(header.Parameter[i].Unit) + " ");
                }
            }
            reportBuilder.AppendLine();

            // 区切り行
            reportBuilder.Append(indent.GetIndentText());
            for (int i = 0; i < this.NUMBER_OF_CELLS; i++)
            {
                reportBuilder.Append(reportRowFormats[i].GetSeparatorLine() + " ");
            }
            reportBuilder.AppendLine();

            // テーブル行
            for (int i = 0; i < tableData.Row.Count; i++)
            {
                reportBuilder.Append(indent.GetIndentText());
                for (int val = 0; val < this.NUMBER_OF_CELLS; val++)
                {
                    // Comment cells are left-aligned with no trailing space; all others are
                    // right-aligned with one.
                    if (tableData.Row[i].Parameter[val].ID == "Comment") //line up to the left
                    {
                        reportBuilder.Append(reportRowFormats[val].GetCellStringLeft(tableData.Row[i].Parameter[val]));
                    }
                    else
                    {
                        reportBuilder.Append(reportRowFormats[val].GetCellStringRight(tableData.Row[i].Parameter[val]) + " ");
                    }
                }

                // 最終行以外は改行追加
                if (i < (tableData.Row.Count - 1))
                {
                    reportBuilder.AppendLine();
                }
            }

            return reportBuilder.ToString();
        }
        #endregion
    }
}

/*
 * Formats a time program table as four fixed-width columns: a name row, a unit row, a dashed
 * separator and one line per data row. GetFormat measures each column through GetCellLength, using
 * the first row's parameter name and every row's value text. When the total with indent and gaps
 * would pass 70 characters, it narrows the last column. GetTextReport then writes every line
 * through those formats, right-aligning cells except parameters whose ID is Comment, which are
 * left-aligned.
 */
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.BELRARO.DataHelper.ReportTableFormat
{
    /// <summary>
    /// タイムプログラム表形式出力。
    /// レポート用テーブル（タイムプログラム）を表すクラスです。
    /// </summary>
    /// <remarks>
    /// 分析のタイムプログラムを表示する独自のクラスです。
    /// </remarks>
    public class TableTimeProgram : IReportTableFormat
    {
        /// <summary>
        /// 最大列数。
        /// </summary>
        private readonly int MAX_ROW_LENGTH = 70;

        /// <summary>
        /// 表示する列数
        /// </summary>
        private readonly int NUMBER_OF_CELLS = 4;

        /// <summary>
        /// 下限値を指定しても、この値以上のスペースをタイムプログラム表内部に設ける
        /// 全角サイズ
        /// </summary>
        private readonly int MIN_SPACE_CAPTION = 1;


        /// <summary>
        /// constructor
        /// </summary>
        public TableTimeProgram()
        {
        }



        /// <summary>
        /// 表のフォーマットを決定する。
        /// </summary>
        /// <param name="tableData"></param>
        /// <param name="number_of_cells_in_row"></param>
        /// <param name="indent"></param>
        /// <returns></returns>
        private List<TextReportRowFormat> GetFormat(TableData tableData, int number_of_cells_in_row, TextReportIndent indent)
        {
            // コレクションを生成
            var reportRowFormatCollection = new List<TextReportRowFormat>();

            // セルの文字長を取得
            int[] lengthArray = new int[number_of_cells_in_row];
            // The column count comes from the caller, not from the data; rows are later read at
            // indexes 0 to 3.
            for (int i = 0; i < number_of_cells_in_row; i++)
            {
                int cellLength = this.GetCellLength(tableData, i);
                lengthArray[i] = cellLength;
            }

            // インデント + 各セルの長さ分 + セル間スペース（セル数-1）
            StringOperationService sos = new StringOperationService();
            // Line width is the indent plus each cell and one space per cell, less the final
            // space; e.g. indent 4 and cells 8, 6, 6, 40 give 4 + 64 - 1 = 67.
            int addInDentTextLength = sos.GetByteLength(indent.GetIndentText());
            foreach (int cellLength in lengthArray)
            {
                addInDentTextLength += cellLength + 1;
            }
            addInDentTextLength -= 1;

            // はみ出している場合は、最後の列の空白を調整する
            if (addInDentTextLength > MAX_ROW_LENGTH)
            {
                // Only the last column is narrowed, to 70 minus everything else; e.g. indent 4 and
                // cells 8, 6, 6, 60 total 87, the rest takes 27, and the last becomes 43. If
                // nothing would remain, the measured width is kept.
                var lengthOfOtherParameterForRow = addInDentTextLength - lengthArray.Last();
                var lenghtOfCalicualtionRemainsChartForRow = MAX_ROW_LENGTH - lengthOfOtherParameterForRow;
                lengthArray[number_of_cells_in_row - 1] = 0 < lenghtOfCalicualtionRemainsChartForRow ? lenghtOfCalicualtionRemainsChartForRow : lengthArray[number_of_cells_in_row - 1];
            }

            // 列数分のフォーマットを作る
            foreach (int length in lengthArray)
            {
                // Adds one format per column, in the same order as the j index used for row
                // parameters.
                reportRowFormatCollection.Add(new TextReportRowFormat(length));
            }

            return reportRowFormatCollection;
        }

        /// <summary>
        /// 列の最大文字列長を返す
        /// </summary>
        /// <param name="tableData"></param>
        /// <param name="targetIndex"></param>
        /// <returns></returns>
        private int GetCellLength(TableData tableData, int targetIndex)
        {
            // Missing rows, a negative index or an index past the first row's parameters give a
            // zero-width column.
            if (tableData.Row == null || tableData.Row.Count == 0
                || targetIndex < 0 || tableData.Row.First().Parameter.Count <= targetIndex)
            {
                return 0;
            }

            ParameterData sampleParamData = tableData.Row.First().Parameter[targetIndex];

            StringOperationService sos = new StringOperationService();

            // 列の最大文字列長
            int lengthOfCell = 0;

            // 列の文字列
            string strParam = sampleParamData.Name;

            // セルの文字列長
            int lengthOfString = string.IsNullOrEmpty(strParam) ? 0 : sos.GetByteLength(strParam);

            // Every column except the one whose parameter ID is Time gets MIN_SPACE_CAPTION added
            // to its caption width.
            if (sampleParamData.ID != "Time")
            {
                lengthOfString += MIN_SPACE_CAPTION;
            }

            lengthOfCell = lengthOfString;

            // 各行ごとの、文字列長を比較し、tableData の各行の同列目の文字数の最大値を入れる
            foreach (RowData row in tableData.Row)
            {
                // Each row is read at this index; the widest value text replaces the caption width
                // when it is larger.
                int tmpLengthOfString = sos.GetByteLength(row.Parameter[targetIndex].ToValueStringForTable());
                lengthOfCell = lengthOfCell < tmpLengthOfString ? tmpLengthOfString : lengthOfCell;
            }

            return lengthOfCell;
        }




        /// <summary>
        /// テーブルの文字列化処理
        /// </summary>
        /// <param name="tableData"></param>
        /// <returns></returns>
        public string GetTextReport(TableData tableData)
        {
            if (tableData == null)
            {
                return string.Empty;
            }

            // TableData に設定されているインデント量を取得
            TextReportIndent indent = tableData.GetIndent();

            // フォーマットを決定する
            var reportRowFormat = GetFormat(tableData, NUMBER_OF_CELLS, indent);

            // A null or empty row list gives empty text.
            if (tableData.Row == null || tableData.Row.Count == 0)
            {
                // A null or empty row list gives empty text.
                return string.Empty;
            }

            var sb = new MultilineStringBuilder();

            // カラム名を記述
            var sampleTableRow = tableData.Row.First();

            sb.Append(indent.GetIndentText());
            for (int i = 0; i < this.NUMBER_OF_CELLS; i++)
            {
                // Captions are the first row's parameter names, right-aligned, each followed by a
                // space.
                sb.Append(reportRowFormat[i].GetCellStringRight(sampleTableRow.Parameter[i].Name) + " ");
            }
            // 改行
            sb.AppendLine();

            // 単位を記述
            sb.Append(indent.GetIndentText());
            for (int i = 0; i < this.NUMBER_OF_CELLS; i++)
            {
                // Only columns whose first-row parameter name is Time write a unit; the others add
                // nothing to the unit line.
                bool isTargetCell = (tableData.Row.First().Parameter[i].Name == "Time");

                if (isTargetCell)
                {
                    sb.Append(reportRowFormat[i].GetCellStringRight(sampleTableRow.Parameter[i].Unit) + " ");
                }
            }
            // 改行
            sb.AppendLine();

            // 区切り線
            sb.Append(indent.GetIndentText());
            for (int i = 0; i < NUMBER_OF_CELLS; i++)
            {
                // Each column gets a separator sized by its format, followed by a space.
                sb.Append(reportRowFormat[i].GetSeparatorLine() + " ");
            }
            // 改行
            sb.AppendLine();



            // 値部分を出力
            StringOperationService sos = new StringOperationService();

            for (int i = 0; i < tableData.Row.Count; i++)
            {
                sb.Append(indent.GetIndentText());

                for (int j = 0; j < NUMBER_OF_CELLS; j++)
                {
                    // A Comment cell is left-aligned and gets no trailing space; every other cell
                    // is right-aligned with one.
                    if (tableData.Row[i].Parameter[j].ID == "Comment")
                    {
                        // コメントは左詰め
                        sb.Append(reportRowFormat[j].GetCellStringLeft(tableData.Row[i].Parameter[j]));
                    }
                    else
                    {
                        // その他の項目は右詰め
                        sb.Append(reportRowFormat[j].GetCellStringRight(tableData.Row[i].Parameter[j]) + " ");
                    }
                }

                // 最終行以外は改行する。
                if (i < tableData.Row.Count - 1)
                {
                    // No break follows the last row, so the text has no trailing newline.
                    sb.AppendLine();
                }
            }

            return sb.ToString();
        }
    }
}

/*
 * Renders table data as fixed-width text: a row of column names, an optional unit row, a dashed
 * separator and one line per data row. Each line starts with the table indent and, when row names
 * were given, a right-aligned row-name column. GetTextReport checks the row-name width against the
 * maximum line length, derives column names from the first row when none were supplied, and asks
 * TextReportRowFormatFactory for per-column formats sized to the space left. The Append methods
 * then walk those formats in step with a column index, skip zero-width columns and write into one
 * MultilineStringBuilder in a fixed order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Calvetix.BELRARO.DataHelper.ReportTableFormat
{
    /// <summary>
    /// レポート用テーブル（グラフ）を表すクラスです
    /// Column にカラム名、Row にロウ名を持ち、表内に値を表示。
    /// 行のインデントが自由に設定出来ます
    /// </summary>
    /// <remarks>
    /// セル単位で行の調整をすることはありません
    /// </remarks>
    public class TableChart_ColumnRowName : IReportTableFormat
    {
        /// <summary>
        /// ロウ名（A:, B:, secret: ）
        /// </summary>
        private List<string> _rownameCollection;

        /// <summary>
        /// カラム名（A, B, SECRET ）
        /// </summary>
        /// <remarks>BSC タグで指定しない場合 null を設定します。</remarks>
        private List<string> _columnNameCollection;

        /// <summary>
        /// ロウの表題
        /// </summary>
        private string _rowNameTitle;

        /// <summary>
        /// デフォルト表内最大表示文字数
        /// </summary>
        private readonly int DEFAULT_MAX_LENGTH = 60;

        /// <summary>
        /// 表の最大文字数
        /// </summary>
        private int _maxLength = 60;

        // Constructor
        public TableChart_ColumnRowName(
            List<string> columnNameCollection,
            string rowNameTitle,
            List<string> rowNameCollection)
        {
            // Both lists are stored as given. A null column list makes GetTextReport derive names
            // from the first data row, and a null row list drops the row-name column.
            _columnNameCollection = columnNameCollection;
            _rownameCollection = rowNameCollection;

            // ロウの表題
            this._rowNameTitle = rowNameTitle == null ? string.Empty : rowNameTitle;

            // 表の最大文字数
            _maxLength = DEFAULT_MAX_LENGTH;
        }

        // Constructor
        public TableChart_ColumnRowName()
        {
            // With no lists, column names always come from the data and no row-name column is
            // printed; _maxLength keeps its initial value of 60.
            _columnNameCollection = null;
            _rownameCollection = null;
            _rowNameTitle = string.Empty;
        }


        /// <summary>
        /// 表の最大文字数を変更
        /// </summary>
        /// <param name="maxLineLength"></param>
        public void ChangeMaxLineLength(int maxLineLength)
        {
            // Applies from the next GetTextReport call; a value no larger than the row-name column
            // width makes that call return empty text.
            _maxLength = maxLineLength;
        }

        /// <summary>
        /// 項目名を出力
        /// </summary>
        /// <param name="reportBuilder"></param>
        /// <param name="reportRowFormatCollection"></param>
        private void AppendItemName(MultilineStringBuilder reportBuilder, TextReportIndent indent, List<TextReportRowFormat> reportRowFormatCollection)
        {
            // 先頭に指定したインデント幅スペースを入れる
            reportBuilder.Append(indent.GetIndentText());

            // !!! ロウの名前を表示するスペースを設ける -!!!
            if (_rownameCollection != null)
            {
                // ロウ名の Unit 部分が空文字の為、自動的に空白部分で埋まる。
                reportBuilder.Append(this.GetRowNameForReport(_rowNameTitle));
            }

            // tagNo counts every format, shown or skipped, so it stays aligned with the
            // column-name index; the column-name list needs an entry for each format.
            int tagNo = 0;
            foreach (var item in reportRowFormatCollection)
            {
                if (item.IsCelllengthZero() == false)
                {
                    // 項目名を出力
                    reportBuilder.Append(item.GetCellStringRight(_columnNameCollection[tagNo]));
                    reportBuilder.Append(" ");
                }
                tagNo++;
            }

            // 最後は改行を入れておく
            reportBuilder.AppendLine();
        }

        /// <summary>
        /// 単位を出力
        /// </summary>
        /// <param name="reportBuilder"></param>
        /// <param name="reportRowFormatCollection"></param>
        /// <param name="tableData"></param>
        private void AppendUnit(MultilineStringBuilder reportBuilder,
                                    TextReportIndent indent,
                                    List<TextReportRowFormat> reportRowFormatCollection,
                                    TableData tableData)
        {
            // 行ごとの単位比較
            bool find_unit = false;
            // Units are read only from the first data row. The unit line is printed only if some
            // parameter there has a non-empty unit.
            var firstRow = tableData.Row.First();

            foreach (var parameter in firstRow.Parameter)
            {
                // 1度 true になったら true のままにしておく
                find_unit = find_unit || (!string.IsNullOrEmpty(parameter.Unit));
            }

            // 単位をみつけたら表示
            if (find_unit == true)
            {
                // 先頭に指定したインデント幅スペースを入れる
                reportBuilder.Append(indent.GetIndentText());
                
                // !!! ロウの名前を表示するスペースを設ける -!!!
                if (_rownameCollection != null)
                {
                    // ロウ名の Unit 部分が空文字の為、自動的に空白部分で埋まる。
                    reportBuilder.Append(GetRowNameForReport(""));
                }

                // 項目名を出力
                int tagNo = 0;
                foreach (var item in reportRowFormatCollection)
                {
                    if (item.IsCelllengthZero() == false)
                    {
                        // Each unit takes its column's width and right alignment, so it sits under
                        // the column name.
                        reportBuilder.Append(item.GetCellStringRight(firstRow.Parameter[tagNo].Unit));
                        reportBuilder.Append(" ");
                    }
                    tagNo++;
                }

                // 最後は改行を入れておく
                reportBuilder.AppendLine();
            }

        }

        /// <summary>
        /// 区切り線を出力
        /// </summary>
        /// <param name="reportBuilder"></param>
        /// <param name="reportRowFormatCollection"></param>
        private void AppendLine(MultilineStringBuilder reportBuilder, TextReportIndent indent, List<TextReportRowFormat> reportRowFormatCollection)
        {
            // 先頭に指定したインデント幅スペースを入れる
            reportBuilder.Append(indent.GetIndentText());

            // !!! ロウの名前を表示するスペースを設ける -!!!
            if (_rownameCollection != null)
            {
                // The row-name area gets dashes one shorter than its width, plus a trailing space,
                // matching the width GetRowNameForReport fills.
                reportBuilder.Append(this.GetLineforRowNameAndSpace());
            }

            // 区切り線を出力
            foreach (var item in reportRowFormatCollection)
            {
                if (item.IsCelllengthZero() == false)
                {
                    // Each visible column gets its separator plus the single space used between
                    // cells elsewhere, so the columns line up.
                    reportBuilder.Append(item.GetSeparatorLine());
                    reportBuilder.Append(" ");
                }
            }

            // 最後は改行を入れておく
            reportBuilder.AppendLine();
        }

        /// <summary>
        /// 値を出力
        /// </summary>
        /// <param name="reportBuilder"></param>
        /// <param name="reportRowFormatCollection"></param>
        /// <param name="tableData"></param>
        private void AppendValue(MultilineStringBuilder reportBuilder,
                                    TextReportIndent indent,
                                    List<TextReportRowFormat> reportRowFormatCollection,
                                    TableData tableData)
        {
            StringOperationService sos = new StringOperationService();
            
            int rowCnt = 0;

            // 値を出力
            foreach (var row in tableData.Row)
            {
                // 先頭に指定したインデント幅スペースを入れる
                reportBuilder.Append(indent.GetIndentText());

                // !!! ロウの名前を表示するスペースを設ける -!!!
                if (_rownameCollection != null && rowCnt < _rownameCollection.Count)
                {
                    // Row names pair with data rows by position. Rows past the end of the name
                    // list get no row-name text, so their cells start right after the indent.
                    reportBuilder.Append(this.GetRowNameForReport(_rownameCollection[rowCnt]));
                }
                rowCnt++;

                int tagNo = 0;


                foreach (var item in reportRowFormatCollection)
                {
                    if (item.IsCelllengthZero() == false)
                    {
                        // Each value is right-aligned in its column and read with the same tagNo
                        // index used for the column names.
                        reportBuilder.Append(item.GetCellStringRight(row.Parameter[tagNo].ToValueStringForTable()));
                        reportBuilder.Append(" ");
                    }
                    tagNo++;

                }
                reportBuilder.AppendLine();
            }
        }

        /// <summary>
        /// ロウ名の最大文字数を取得。末尾スペースも含めた値。
        /// </summary>
        /// <returns></returns>
        private int GetRowNameMaxlengthWithSpace()
        {
            // The width is the largest GetByteLength among the title and the row names, plus one
            // for the trailing space; e.g. if the longest measures 5, the width is 6. A null or
            // empty row list gives 0.
            int maxRowLength = 0;

            if (_rownameCollection == null || _rownameCollection.Count == 0)
            {
                return maxRowLength;
            }

            StringOperationService sos = new StringOperationService();
            // ロウの表題の長さを出し、それを maxRowLength とする。
            if (!string.IsNullOrEmpty(_rowNameTitle))
            {
                // The title counts toward the width so the header's title fits in the same column.
                maxRowLength = sos.GetByteLength(_rowNameTitle) + 1;
            }

            // ロウ名の最大文字数で比較
            int tmpRownameLength;
            foreach (var rowname in _rownameCollection)
            {
                tmpRownameLength = sos.GetByteLength(rowname) + 1;
                if (maxRowLength < tmpRownameLength)
                {
                    maxRowLength = tmpRownameLength;
                }
            }

            return maxRowLength;
        }

        /// <summary>
        /// ロウ名を印刷用に変換する。右詰め、余白をスペースで埋める。
        /// </summary>
        /// <param name="rowName"></param>
        /// <returns></returns>
        private string GetRowNameForReport(string rowName)
        {
            // The width is recomputed on each call from the whole name list, so every row pads to
            // the same column.
            int maxLength = this.GetRowNameMaxlengthWithSpace();
            StringOperationService sos = new StringOperationService();

            // 指定した文字列の長さ
            int strLength = sos.GetByteLength(rowName);

            // 印刷時の文字列の描画領域に収まらないときは、ロウ名を表示しない
            if (maxLength < strLength)
            {
                // Text longer than the column is dropped entirely rather than cut.
                return string.Empty;
            }

            StringBuilder sbRowName = new StringBuilder();

            // スペース部分を作る。末尾スペースの分（-1）は考慮、右詰め書式
            for (int i = 0; i < maxLength - strLength - 1; i++)
            {
                // Left padding is width minus text minus one; e.g. width 6 and a name of length 2
                // give 3 spaces, the name and a space, 6 characters in all.
                sbRowName.Append(" ");
            }

            // ロウ名の表題
            sbRowName.Append(rowName);

            // 末尾にスペースを入れる
            sbRowName.Append(" ");

            return sbRowName.ToString();
        }

        /// <summary>
        /// ロウ名列（行の前に表示する項目の列①行目）にはロウ名またはロウ表題を表示します。
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// ロウ名列（行の前に表示する項目の列）の尚且つロウ名以外の項目帯は区切り線を表示します。
        /// </remarks>
        private string GetLineforRowNameAndSpace()
        {
            int maxLength = this.GetRowNameMaxlengthWithSpace();

            StringBuilder sbRowName = new StringBuilder();

            // スペース部分を作る。末尾スペースの分（-1）は考慮、右詰め書式
            for (int i = 0; i < maxLength - 1; i++)
            {
                // Writes width minus one dashes and then a space, so this segment is as wide as a
                // padded row name.
                sbRowName.Append("-");
            }

            // 末尾にスペースを入れる
            sbRowName.Append(" ");

            return sbRowName.ToString();
        }

        /// <summary>
        /// Tells whether a column's value text is empty on every row that has that column. Rows too
        /// short to reach columnID are ignored, and when no row reaches it the result is true.
        /// </summary>
        private bool IsValueAllHidden(TableData tableData, int columnID)
        {
            bool retValue = true;

            // 全てのテーブルの値に対して 空文字であれば true 
            foreach (RowData rowData in tableData.Row)
            {
                if (rowData.Parameter.Count - 1 >= columnID)
                {
                    //一度 false になると 最後まで　false
                    retValue = retValue && string.IsNullOrEmpty(rowData.Parameter[columnID].ToValueStringForTable());
                }
            }

            return retValue;
        }

        /// <summary>
        /// Columname をデータを元に、計算して決定します。
        /// 
        /// Tagによって指定されたている場合は、それを優先
        /// </summary>
        /// <remarks>
        /// BSC から columnname を渡してこない場合は本処理を行う
        /// </remarks>
        /// <param name="tableData"></param>
        /// <returns></returns>
        private void SetupColumnnameBy1stRow(TableData tableData)
        {
            // With no rows the method returns at once, and the column list stays null.
            RowData firstRow = tableData.Row.FirstOrDefault();

            // null
            if (firstRow == null)
            {
                return;
            }

            // Assigns the field, so the derived names are reused by later GetTextReport calls on
            // this instance.
            _columnNameCollection = new List<string>();

            // 1 行目を使用して、各列に共通する項目名を　カラム名用のリストに登録する。
            int columnID = 0;
            foreach (ParameterData parameterData in firstRow.Parameter)
            {
                // A column whose values are empty on every row gets an empty name instead of the
                // first row's parameter name.
                if (IsValueAllHidden(tableData, columnID))
                {
                    // 全て空白の場合は空名称を表示
                    _columnNameCollection.Add(string.Empty);
                    columnID++;
                }
                else
                {
                    _columnNameCollection.Add(parameterData.Name);
                    columnID++;
                }
            }
        }


        /// <summary>
        /// 表を出力（列名とロウ数による文字列指定に対応）
        /// </summary>
        /// <param name="tableData"></param>
        /// <returns></returns>
        public string GetTextReport(TableData tableData)
        {
            // エラー処理
            if (tableData == null || tableData.Row == null)
            {
                // Null data or a null row list gives empty text.
                return string.Empty;
            }

            // ロウ名の最大長さを取得。末尾スペースも含めた値。
            int maxRowLength = this.GetRowNameMaxlengthWithSpace();

            // ロウ名の最大長が大きすぎるときは、印刷しない
            if (_maxLength <= maxRowLength)
            {
                // The row-name column must leave room for cells; e.g. with the default 60 and a
                // row-name width of 60, nothing is printed.
                return string.Empty;
            }

            // インデントを取得
            TextReportIndent indent = tableData.GetIndent();

            // The factory gets only the width left after the row-name column, e.g. 60 - 7 = 53.
            TextReportRowFormatFactory reportRowFormatFactory = new TextReportRowFormatFactory(_maxLength - maxRowLength);

            // 未設定なら、カラム名上の項目名を設定する
            if (null == _columnNameCollection)
            {
                // Must run before Create, which receives the column-name list, and before
                // AppendItemName indexes into it.
                SetupColumnnameBy1stRow(tableData);
            }

            List<TextReportRowFormat> reportRowFormat = reportRowFormatFactory.Create(tableData, indent, _columnNameCollection);

            if (reportRowFormat == null || reportRowFormat.Count == 0)
            {
                // With no column formats there is nothing to draw, so empty text is returned.
                return string.Empty;
            }

            // Lines are written as names, units, separator, then values, giving a header above the
            // body; each Append step ends its own line.
            MultilineStringBuilder msb = new MultilineStringBuilder();

            // 項目名
            this.AppendItemName(msb, indent, reportRowFormat);

            // 単位
            AppendUnit(msb, indent, reportRowFormat, tableData);

            // 区切り線
            this.AppendLine(msb, indent, reportRowFormat);

            // 値
            this.AppendValue(msb, indent, reportRowFormat, tableData);

            return msb.ToString();
        }
    }
}

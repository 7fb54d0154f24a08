/*
 * Renders a table as plain text: a line of column names, an optional unit line, a dashed separator
 * and one line per data row, each line optionally led by a right-aligned row-name column.
 * GetTextReport measures the row-name column and gives the rest of the line width to
 * TextReportRowFormatFactory to size the cells. It then calls AppendItemName, AppendUnit,
 * AppendLine and AppendValue in that order into one MultilineStringBuilder. Column names come from
 * the constructor or, when none were given, from the first row, and then stay on the instance.
 * Cells whose format reports zero length are skipped on every line, while a running index keeps
 * names, units and values matched to their column positions.
 */
namespace Calvetix.LCDriver.DataHelper.ReportTableFormat
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Calvetix.LCDriver.DataHelper.Resources;

    /// <summary>
    /// Method情報のTableを一列表にして出力するフォーマット
    /// </summary>
    public class TableChart_ColumnRowName : IReportTableFormat
    {
        /// <summary>
        /// Total line width, in the units GetByteLength measures, shared between the row-name
        /// column and the table cells; ChangeMaxLineLength overrides it.
        /// </summary>
        private int _maxLength = 60;
        private readonly int DEFAULT_MAX_LENGTH = 60;
        /// <summary>
        /// Header text per column position; null makes GetTextReport fill it from the first row,
        /// and that list then stays for later tables too.
        /// </summary>
        private List<string> _columnNameCollection = null;             // Column名
        /// <summary>
        /// When null, no row-name column is written on any line; otherwise its entries label the
        /// data rows by position.
        /// </summary>
        private List<string> _rownameCollection = null;                // Output row name
        /// <summary>
        /// Header of the row-name column; it also counts toward that column's width.
        /// </summary>
        private string _rowNameTitle = string.Empty;                   // Column名
        /// <summary>
        /// When false, GetTextReport writes no unit line.
        /// </summary>
        private bool _appendUnitInTableColumn = true; //Option for Maintenance Report.

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="columnNameCollection">Column name</param>
        /// <param name="rowNameTitle">Column name of ColumnRowName format</param>
        /// <param name="rowNameCollection">Row name of ColumnRowName format</param>
        /// <param name="appendUnitInTableColumn">Append Unit or not</param>
        public TableChart_ColumnRowName(List<string> columnNameCollection, string rowNameTitle, List<string> rowNameCollection, bool appendUnitInTableColumn = true)
        {
            this._columnNameCollection = columnNameCollection;
            this._rownameCollection = rowNameCollection;
            // A null title becomes empty, so width measurement and padding never see null.
            this._rowNameTitle = rowNameTitle == null ? string.Empty : rowNameTitle;
            this._maxLength = DEFAULT_MAX_LENGTH;
            this._appendUnitInTableColumn = appendUnitInTableColumn;
        }

        /// <summary>
        /// Constructor for use after manual setting of _columnNameCollection
        /// </summary>
        public TableChart_ColumnRowName()
        {
            // Left null so GetTextReport takes column names from the first row and writes no
            // row-name column; _maxLength and _appendUnitInTableColumn keep their field defaults
            // of 60 and true.
            this._columnNameCollection = null;
            this._rownameCollection = null;
            this._rowNameTitle = string.Empty;
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Change Max length of 1 line
        /// </summary>
        /// <param name="maxLineLength">Max length of 1 line</param>
        public void ChangeMaxLineLength(int maxLineLength)
        {
            // Takes effect on the next GetTextReport; a value no larger than the row-name column
            // width makes it return an empty string.
            this._maxLength = maxLineLength;
        }

        #endregion

        #region Private Method
        /// <summary>
        /// Append ItemName
        /// </summary>
        /// <param name="reportBuilder">MultilineStringBuilder</param>
        /// <param name="indent">TextReportIndent</param>
        /// <param name="reportRowFormatCollection">TextReportRowFormat</param>
        private void AppendItemName(MultilineStringBuilder reportBuilder, TextReportIndent indent, List<TextReportRowFormat> reportRowFormatCollection)
        {
            // Indentation character string
            reportBuilder.Append(indent.GetIndentText());        // コメント行＋スペースの個数

            if (this._rownameCollection != null)
            {
                // The row-name column header, padded to the same width as the row names below it.
                reportBuilder.Append(this.GetRowNameForReport(this._rowNameTitle));
            }

            // Counts every format entry, skipped or not, so it indexes _columnNameCollection at
            // the column's own position; that list must be at least as long as the format list.
            int i = 0;

            // Item name
            foreach (var item in reportRowFormatCollection)
            {
                // ログ取りの要求からつけられたもの
                // 全て空欄のカラムは出力しない
                if (item.IsCelllengthZero())
                {
                    i++;
                    continue;
                }

                // The name is right-aligned in the width the factory chose for this cell, then one
                // space separates it from the next cell.
                reportBuilder.Append(item.GetCellStringRight(this._columnNameCollection[i]));
                reportBuilder.Append(" ");

                i++;
            }

            reportBuilder.AppendLine();
        }

        /// <summary>
        /// Append Unit
        /// </summary>
        /// <param name="reportBuilder">MultilineStringBuilder</param>
        /// <param name="indent">TextReportIndent</param>
        /// <param name="reportRowFormatCollection">TextReportRowFormat</param>
        private void AppendUnit(MultilineStringBuilder reportBuilder, TextReportIndent indent, List<TextReportRowFormat> reportRowFormatCollection, TableData tableData)
        {
            // The unit line is written only if at least one parameter in the first row has a
            // non-empty unit; the units for all columns are also read from that first row.
            var hasUnit = false;

            var rowdata = tableData.Row.First();
            foreach (var parameterData in rowdata.Parameter)
            {
                hasUnit |= !string.IsNullOrEmpty(parameterData.Unit);
            }

            if (!hasUnit)
            {
                return;
            }

            reportBuilder.Append(indent.GetIndentText());       // Indentation character string

            if (this._rownameCollection != null)
            {
                // An empty name gives only padding, which keeps the unit cells under their
                // headers.
                reportBuilder.Append(this.GetRowNameForReport(""));
            }

            int i = 0;

            foreach (var item in reportRowFormatCollection)
            {
                // ログ取りの要求からつけられたもの
                // 全て空欄のカラムは出力しない
                if (item.IsCelllengthZero())
                {
                    i++;
                    continue;
                }

                reportBuilder.Append(item.GetCellStringRight(rowdata.Parameter[i].Unit));
                reportBuilder.Append(" ");

                i++;
            }
            reportBuilder.AppendLine();
        }

        /// <summary>
        /// Append Line
        /// </summary>
        /// <param name="reportBuilder">MultilineStringBuilder</param>
        /// <param name="indent">TextReportIndent</param>
        /// <param name="reportRowFormatCollection">TextReportRowFormat</param>
        private void AppendLine(MultilineStringBuilder reportBuilder, TextReportIndent indent, List<TextReportRowFormat> reportRowFormatCollection)
        {
            // 表内容区切り線
            // Indentation character string
            reportBuilder.Append(indent.GetIndentText());

            if (this._rownameCollection != null)
            {
                // Dashes fill the row-name width minus one, then a space, matching the width
                // GetRowNameForReport produces.
                reportBuilder.Append(this.GetLineforRowNameAndSpace());
            }

            foreach (var item in reportRowFormatCollection)
            {
                // No index is kept here, because only the cell's own width matters for a
                // separator.
                if (item.IsCelllengthZero())
                {
                    continue;
                }
                reportBuilder.Append(item.GetSeparatorLine());
                reportBuilder.Append(" ");
            }
            reportBuilder.AppendLine();
        }

        /// <summary>
        /// Append Value
        /// </summary>
        /// <param name="reportBuilder">MultilineStringBuilder</param>
        /// <param name="indent">TextReportIndent</param>
        /// <param name="reportRowFormatCollection">TextReportRowFormat</param>
        private void AppendValue(MultilineStringBuilder reportBuilder, TextReportIndent indent, List<TextReportRowFormat> reportRowFormatCollection, TableData tableData)
        {
            // 出力間隔作成
            // Value
            int rownameCounter = 0;
            // Row names pair with data rows by position; rows past the end of the name list get
            // neither row-name text nor padding.
            foreach (var row in tableData.Row)
            {
                // Indentation character string
                reportBuilder.Append(indent.GetIndentText());

                if (this._rownameCollection != null && rownameCounter < this._rownameCollection.Count)
                {
                    reportBuilder.Append(this.GetRowNameForReport(this._rownameCollection[rownameCounter]));
                }
                rownameCounter++;

                int i = 0;

                foreach (var item in reportRowFormatCollection)
                {
                    // ログ取りの要求からつけられたもの
                    // 全て空欄のカラムは出力しない
                    if (item.IsCelllengthZero())
                    {
                        i++;
                        continue;
                    }

                    // Each row's value at the same column index, formatted by
                    // ToValueStringForTable and right-aligned.
                    reportBuilder.Append(item.GetCellStringRight(row.Parameter[i].ToValueStringForTable()));
                    reportBuilder.Append(" ");

                    i++;
                }
                reportBuilder.AppendLine();
            }
        }

        /// <summary>
        /// Get Maxlength of rowname column
        /// </summary>
        /// <returns>Number of space</returns>
        private int GetRowNameMaxlengthWithSpace()
        {
            int maxLength = 0;

            // With no row names the width is 0, so GetTextReport gives the cells the whole line.
            if (this._rownameCollection == null || this._rownameCollection.Count == 0)
            {
                return maxLength;
            }

            StringOperationService stringStyle = new StringOperationService();

            if (!string.IsNullOrEmpty(this._rowNameTitle))
            {
                maxLength = stringStyle.GetByteLength(this._rowNameTitle) + 1;
            }

            // Width is the largest GetByteLength over the title and every row name, plus 1 for the
            // separating space; a title of length 4 and names of length 1 and 8 give 9.
            foreach (var item in this._rownameCollection)
            {
                int rowNameLength = stringStyle.GetByteLength(item) + 1;

                if (maxLength < rowNameLength)
                {
                    maxLength = rowNameLength;
                }
            }

            return maxLength;
        }

        /// <summary>
        /// Get Rowname for insert report
        /// </summary>
        /// <param name="rowName">Rowname</param>
        /// <returns>String for report</returns>
        private string GetRowNameForReport(string rowName)
        {
            // The width is recomputed on each call, so every line gets the same width while the
            // fields are unchanged.
            int maxRowNameLength = this.GetRowNameMaxlengthWithSpace();

            StringOperationService stringStyle = new StringOperationService();

            int length = stringStyle.GetByteLength(rowName);

            // overflow
            if (maxRowNameLength < length)
            {
                // A name longer than the column gives nothing rather than a cut text; names from
                // _rownameCollection always fit, because the width is built from them.
                return string.Empty;
            }

            StringBuilder rowNameBuilder = new StringBuilder();

            // Pads on the left to the width minus one, then adds the name and a space: with width
            // 9 and a name of length 1, that is 7 spaces, the name and a space, 9 in all.
            for (int i = 0; i < maxRowNameLength - length - 1; i++)
            {
                rowNameBuilder.Append(" ");
            }

            rowNameBuilder.Append(rowName);
            rowNameBuilder.Append(" ");

            return rowNameBuilder.ToString();
        }

        /// <summary>
        /// Get Spaces for insert report
        /// </summary>
        /// <returns>String for report</returns>
        private string GetLineforRowNameAndSpace()
        {
            int maxRowNameLength = this.GetRowNameMaxlengthWithSpace();

            StringBuilder spaceBuilder = new StringBuilder();

            for (int i = 0; i < maxRowNameLength - 1; i++)
            {
                spaceBuilder.Append("-");
            }
            spaceBuilder.Append(" ");

            return spaceBuilder.ToString();
        }

        private bool IsValueAllHidden(TableData tableData, int columnID)
        {
            // True when every row that has this column gives an empty table string; rows too short
            // to have the column are ignored, and a table with no rows counts as all hidden.
            bool isAllHidden = true;
            foreach (var item in tableData.Row)
            {
                if (item.Parameter.Count - 1 >= columnID)
                {
                    isAllHidden &= string.IsNullOrEmpty(item.Parameter[columnID].ToValueStringForTable());
                }
            }
            return isAllHidden;
        }

        private void SetupColumnnameBy1stRow(TableData tableData)
        {
            var rowData = tableData.Row.FirstOrDefault();
            // With no rows the column list stays null and is passed to the factory as it is.
            if (rowData == null) return;

            this._columnNameCollection = new List<string>();
            int i = 0;
            foreach (var oneParameter in rowData.Parameter)
            {
                if (this.IsValueAllHidden(tableData, i))
                {
                    // A column that is empty in every row gets an empty header instead of its
                    // parameter name.
                    this._columnNameCollection.Add(string.Empty);
                    ++i;
                    continue;
                }
                this._columnNameCollection.Add(oneParameter.Name);
                ++i;
            }
        }

        #endregion

        #region IReportTableFormat メンバ

        public string GetTextReport(TableData tableData)
        {
            if (tableData == null || tableData.Row == null)
            {
                return string.Empty;
            }

            // The row-name column is measured first, because its width is taken off the line
            // before the cells are sized.
            int rowNameLength = this.GetRowNameMaxlengthWithSpace();

            // No room is left for any cell, so nothing is written.
            if (this._maxLength <= rowNameLength)
            {
                return string.Empty;
            }

            // インデント定義
            TextReportIndent indent = tableData.GetIndent();

            // Cells share the width left after the row-name column; with 60 and a row-name width
            // of 9, they get 51.
            TextReportRowFormatFactory formatFactory = new TextReportRowFormatFactory(this._maxLength - rowNameLength);

            // Runs only while the list is null: after the first table fills it, later tables reuse
            // those names.
            if (this._columnNameCollection == null)
            {
                this.SetupColumnnameBy1stRow(tableData);
            }

            List<TextReportRowFormat> reportRowFormatCollection = formatFactory.Create(tableData, indent, this._columnNameCollection);

            // An empty format list leaves no columns to lay out, so no lines are produced.
            if (reportRowFormatCollection == null || reportRowFormatCollection.Count == 0)
            {
                return string.Empty;
            }

            MultilineStringBuilder reportBuilder = new MultilineStringBuilder();

            // Header, unit, separator and value lines must be appended in this order to build the
            // table from top to bottom.
            this.AppendItemName(reportBuilder, indent, reportRowFormatCollection);

            if (this._appendUnitInTableColumn)
            {
                this.AppendUnit(reportBuilder, indent, reportRowFormatCollection, tableData);
            }

            this.AppendLine(reportBuilder, indent, reportRowFormatCollection);

            this.AppendValue(reportBuilder, indent, reportRowFormatCollection, tableData);



            return reportBuilder.ToString();
        }

        #endregion
    }
}

/*
 * Renders table data as plain text with one line per row. Each row begins with the table's indent
 * text and lists every parameter's value-and-unit string, joined by a separator that the indent
 * chooses for that row.
 */
using System.Linq;  
using System.Text;


namespace Calvetix.LCDriver.DataHelper.ReportTableFormat
{
    /// <summary>
    /// Create simple string by adding strings delimitered by specified characters( like space, comma).
    /// </summary>
    public class TableSimple : IReportTableFormat
    {
        /// <summary>
        /// Gets the text report.
        /// </summary>
        /// <param name="tableData">The table data.</param>
        /// <returns></returns>
        public string GetTextReport(TableData tableData)
        {
            if (tableData == null || tableData.Row == null)
            {
                return string.Empty;
            }

            StringBuilder textBuilder = new StringBuilder();

            TextReportIndent indent = tableData.GetIndent();
            foreach (RowData oneRow in tableData.Row)
            {
                // Rows without a parameter list are skipped entirely, and no line is written for
                // them.
                if( oneRow.Parameter == null )
                {
                    continue;
                }

                textBuilder.Append(indent.GetIndentText());
                string separator = indent.GetSeparator(oneRow.Parameter);

                for( int col = 0 ; col < oneRow.Parameter.Count ; col++ )
                {
                    textBuilder.Append(oneRow.Parameter[col].ToValueUnitString());
                    // The separator goes only between cells, so a row with values 5 and 10 becomes
                    // "5", the separator, then "10", with nothing trailing.
                    if( col < oneRow.Parameter.Count -1)
                    {
                        textBuilder.Append(separator);
                    }
                }
                textBuilder.AppendLine();
            }

            return textBuilder.ToString();
        }
    }
}

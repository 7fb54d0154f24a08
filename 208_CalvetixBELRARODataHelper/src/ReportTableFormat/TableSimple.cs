/*
 * Renders a table as plain text, one line per row. Each line starts with the table's indent text
 * and lists the row's parameter values with their units, joined by a separator that the indent
 * chooses for that row.
 */
using System.Text;

namespace Calvetix.BELRARO.DataHelper.ReportTableFormat
{
  public class TableSimple : IReportTableFormat
  {
    #region IReportTableFormat メンバー

    /// <summary>
    /// Get a simple table.
    /// </summary>
    /// <param name="tableData">Table data to generate the string.</param>
    /// <returns>Table string.</returns>
    public string GetTextReport(TableData tableData)
    {
      if ((null == tableData) || (null == tableData.Row))
      {
        return string.Empty;
      }

      StringBuilder result = new StringBuilder();
      TextReportIndent tableIndent = tableData.GetIndent();

      foreach (RowData one_row in tableData.Row)
      {
        // Rows without parameters print nothing, not even a blank line.
        if ( null != one_row.Parameter )
        {
          result.Append(tableIndent.GetIndentText());

          string separator = tableIndent.GetSeparator(one_row.Parameter);
          // The separator goes only between cells: three parameters give a, sep, b, sep, c, with
          // nothing trailing.
          for (int column = 0; column < one_row.Parameter.Count; column++)
          {
            result.Append(one_row.Parameter[column].ToValueUnitString());
            if(column < (one_row.Parameter.Count - 1) )
            {
              result.Append(separator);
            }
          }
          result.AppendLine();
        }
      }

      return result.ToString();
    }
    #endregion
  }
}

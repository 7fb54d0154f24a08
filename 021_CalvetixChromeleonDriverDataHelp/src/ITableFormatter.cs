/*
 * Renders a TableType as tab-indented text. The table name comes first, then one line per row
 * showing its index, then one line per parameter under that row.
 */
using Calvetix.UniversalControl.DataInterfaces;
using System.Text;
using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;

namespace Calvetix.ChromeleonDriver.DataHelper
{
    public interface ITableFormatter
    {
        string FormatTableType(int nestDepth, TableType tableType);
    }

    public class DefaultTableFormatter : ITableFormatter
    {
        public string FormatTableType(int nestDepth, TableType tableType)
        {
            StringBuilder result = new StringBuilder();
            // Indentation starts at one tab, so nestDepth 0 gives one tab and nestDepth 2 gives
            // three. Rows add one more tab and parameters add two.
            StringBuilder nestSpace = new StringBuilder("\t");
            for (int i = 0; i < nestDepth; i++)
            {
                nestSpace.Append("\t");
            }
            result.AppendLine(nestSpace + tableType.Name);
            foreach (RowType row in tableType.Row)
            {
                result.AppendLine(nestSpace + "\t" + tableType.Name + ": " + row.RowIndex);
                foreach (ParameterType param in row.Parameter)
                {
                    // Value and Unit are joined with no separator, so value 5 and unit ml print as
                    // "5ml".
                    result.AppendLine(nestSpace + "\t\t" + param.Name + ": " + param.Value + param.Unit);
                }
            }
            return result.ToString();
        }
    }
}

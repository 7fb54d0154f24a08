/*
 * Fallback table renderer: writes the table name, then one line per row and one per parameter,
 * each level one tab deeper than the last.
 */
using System.Text;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper
{
    public class DefaultTableFormatter
        : ITableFormatter
    {
        public string FormatTableType(int nestDepth, TableType tableType)
        {
            var builder = new StringBuilder();
            var prefix = new StringBuilder("\t");
            for (var i = 0; i < nestDepth; i++)
            {
                prefix.Append("\t");
            }
            builder.AppendLine(prefix + tableType.Name);
            foreach (var rowType in tableType.Row)
            {
                builder.AppendLine(prefix + "\t" + tableType.Name + ": " + rowType.RowIndex);
                foreach (var parameterType in rowType.Parameter)
                {
                    // Value and unit are joined without a space. At nestDepth 1 the table name
                    // gets two tabs, rows three and parameters four.
                    builder.AppendLine(prefix + "\t\t" + parameterType.Name + ": " + parameterType.Value + parameterType.Unit);
                }
            }

            return builder.ToString();
        }
    }
}

/*
 * Renders one TableType as indented text: first the table name, then one line for each parameter
 * of each row. ITableFormatter lets ReportFormatter use this as the fallback for tables whose ID
 * has no formatter of its own. Each line ends with a newline, so callers can append the results
 * one after another.
 */
using System.Linq;
using System.Text;

using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;

namespace Calvetix.ChromeleonLCDriver.DataHelper
{
    public class DefaultTableFormatter : ITableFormatter
    {
        public string FormatTableType(int nestDepth, TableType tableType)
        {
            StringBuilder ret = new StringBuilder();
            // The indent is one tab plus one for each nest depth. For example, nestDepth 2 gives
            // three tabs for the name, four for a signal name and five for other parameters.
            StringBuilder addIndex = new StringBuilder("\t");
            for (int i = 0; i < nestDepth; i++)
            {
                addIndex.Append("\t");
            }

            ret.AppendLine(addIndex + tableType.Name);

            // A table with no rows returns an empty string, and the name line already built is
            // dropped.
            if (tableType.Row == null)
            {
                return string.Empty;
            }

            foreach (RowType row in tableType.Row)
            {
                // A row with a null Parameter array drops the whole table, including rows already
                // appended.
                if (row.Parameter == null)
                {
                    return string.Empty;
                }
                foreach (ParameterType param in row.Parameter)
                {
                    if (param.ID == "SignalName")
                    {
                        ret.AppendLine(addIndex + "\t" + param.Value);
                    }
                    else
                    {
                        // Value and Unit are joined with no space, e.g. Name "Flow", Value "1.0",
                        // Unit "mL/min" gives "Flow: 1.0mL/min".
                        ret.AppendLine(addIndex + "\t\t" + param.Name + ": " + param.Value + param.Unit);
                    }
                }
            }
            return ret.ToString();
        }
    }
}

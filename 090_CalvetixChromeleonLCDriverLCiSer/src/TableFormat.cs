/*
 * Renders a report table as indented text lines. It writes the table name, then for each row a
 * signal-name line and one "Name: ValueUnit" line per other parameter, each level nested one tab
 * deeper.
 */
using System;
using System.Text;
using Calvetix.ChromeleonLCDriver.DataHelper;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Configuration
{
    public class TableFormat: ITableFormatter
    {
        public string FormatTableType(int nestDepth, TableType tableType)
        {
            var sb = new StringBuilder();
            // Indentation starts at one tab, so depth 0 indents the table name by one tab and
            // depth 2 by three.
            var tab = new StringBuilder("\t");

            for (var i = 0; i < nestDepth; i++)
            {
                tab.Append("\t");
            }

            sb.AppendLine(String.Concat(tab, tableType.Name));

            foreach (var one in tableType.Row)
            {
                foreach (var oneParam in one.Parameter)
                {
                    if (oneParam.ID == "SignalName")
                    {
                        sb.AppendLine(string.Concat(tab, "\t", oneParam.Value));
                        continue;
                    }

                    // The unit is appended directly after the value with no space; for example,
                    // value 1.0 and unit mL/min give 1.0mL/min.
                    sb.AppendLine(string.Concat(tab, "\t\t", oneParam.Name, ": ", oneParam.Value, oneParam.Unit));
                }
            }

            return sb.ToString();
        }
    }
}

/*
 * Renders a table's rows as indented plain text under a two-column header (Type, Needle stroke
 * [mm]) and a dash rule. Each row's RackCode value is padded to a width taken from the longest
 * parameter value in the whole table, and the next parameter's value ends the line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Configuration
{
    class NeedleStrokTableFormatter : DataHelper.ITableFormatter
    {
        public string FormatTableType(int nestDepth, TableType tableType)
        {
            // A missing table or row array yields empty text rather than a header with no rows.
            if (tableType == null || tableType.Row == null)
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();
            // Holds one tab plus one more for each level above 1, so nestDepth 3 gives three tabs
            // while 0 or 1 gives one.
            StringBuilder nestTab = new StringBuilder("\t");
            for (int i = 0; i < nestDepth - 1; i++)
            {
                nestTab.Append("\t");
            }

            sb.AppendLine(nestTab + tableType.Name);

            List<ParameterType> listParameter = new List<ParameterType>();
            // Flattens the parameters of all rows, skipping rows without any, so the width measure
            // covers every value, stroke values included.
            tableType.Row.ToList().ForEach(x => { if (x.Parameter != null) listParameter.AddRange(x.Parameter); });

            // カラム値のうち、文字数が最も多いものの文字数を取得する
            int maxLength = listParameter.Select(x => x.Value.Length).DefaultIfEmpty(0).Max();


            string rackCode = "Type";
            string need = "Needle stroke [mm]";
            // When maxLength is at least 4, this pads Type to maxLength+1 columns, matching the
            // row padding; maxLength 6 gives 3 spaces and maxLength 4 gives 1.
            string spaceR = GetSameText(maxLength > rackCode.Length ? maxLength - rackCode.Length + 1 : rackCode.Length - maxLength + 1, " ");
            sb.AppendLine(nestTab + "\t" + rackCode + spaceR + need);

            string lineAll = GetSameText(rackCode.Length + spaceR.Length + need.Length, "-");
            sb.AppendLine(nestTab + "\t" + lineAll);

            foreach (RowType row in tableType.Row)
            {
                if (row.Parameter != null)
                {
                    foreach (ParameterType param in row.Parameter)
                    {
                        // RackCode is written without a newline so the following parameter's value
                        // completes the same output line.
                        if (param.ID == "RackCode")
                        {
                            string spaceP = GetSameText(maxLength - param.Value.Length + 1, " ");
                            sb.Append(nestTab + "\t" + param.Value + spaceP);
                        }
                        else
                        {
                            sb.AppendLine(param.Value);
                        }
                    }
                }
             }

            return sb.ToString();
        }
        /// <summary>
        /// Repeats text counts times; a zero or negative count gives an empty string.
        /// </summary>
        private static string GetSameText(int counts, string text)
        {
            if (counts < 1)
            {
                return string.Empty;
            }

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < counts; i++)
            {
                sb.Append(text);
            }

            return sb.ToString();

        }
    }
}

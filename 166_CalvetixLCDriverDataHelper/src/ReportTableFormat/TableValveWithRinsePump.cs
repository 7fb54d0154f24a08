/*
 * Builds a single report line for a valve table. The line holds the title followed by a colon, at
 * one indent level deeper than the table. After that come the model, the solenoid valve position
 * and the rinsing pump state, taken from the first row and right-aligned into a cell sized from
 * the title text. The position and pump texts are formatted through MethodReportStrings resource
 * templates.
 */
using Calvetix.LCDriver.DataHelper.Resources;
using System.Linq;
using System.Text;
using System.Resources;

namespace Calvetix.LCDriver.DataHelper.ReportTableFormat
{
    /// <summary>
    /// Class to create text report line used for valve which has Rinse Pump.
    /// </summary>
    public class TableValveWithRinsePump : IReportTableFormat
    {
        private string _tableTitle;

        private ResourceManager RESOURCE_STRINGS = MethodReportStrings.ResourceManager;        
        /// <summary>
        /// Initializes a new instance of the <see cref="TableValveWithRinsePump"/> class.
        /// </summary>
        /// <param name="tableTitle">The table title.</param>
        public TableValveWithRinsePump(string tableTitle )
        {
            _tableTitle = tableTitle;
        }

        /// <summary>
        /// Gets the text report.
        /// </summary>
        /// <param name="tableData">The table data.</param>
        /// <returns></returns>
        public string GetTextReport(TableData tableData)
        {
            if (tableData == null || tableData.Row == null || tableData.Row.Count == 0)
            {
                return string.Empty;
            }

            StringBuilder textBuilder = new StringBuilder();

            // The title sits one level deeper than the table's own indent. wantedFormat gets its
            // cell width from GetLeft on this same indent, applied to the text written so far.
            TextReportIndent currentIndent = tableData.GetIndent().CreateIndent(1);
            textBuilder.Append(currentIndent.GetIndentText());
            textBuilder.Append(_tableTitle);
            textBuilder.Append(":");

            TextReportRowFormat wantedFormat = new TextReportRowFormat(
                currentIndent.GetLeft(textBuilder.ToString()));

            // Only the first row is read; an empty Row list has returned empty above.
            var paramCollection = tableData.Row.First().Parameter;

            ParameterData modelParamData = paramCollection
                .FirstOrDefault(oneParameter => oneParameter.ID == "Model" );
            // Without a Model parameter nothing is returned, not even the title.
            if (modelParamData == null)
            {
                return string.Empty;
            }

            StringBuilder toDraw = new StringBuilder(modelParamData.Value);
            toDraw.Append(", ");


            var allOtherParamColl = paramCollection.FindAll(
                oneParameter => oneParameter.ID != "Model" );
            // The first row must hold exactly two parameters besides Model; any other count also
            // drops the title and returns an empty string.
            if (allOtherParamColl == null || allOtherParamColl.Count != 2)
            {
                return string.Empty;
            }

            ParameterData posParam = allOtherParamColl.FirstOrDefault(
                oneParameter => oneParameter.ID.Contains("SolenoidValve") );
            ParameterData rinsePumpParam = allOtherParamColl.FirstOrDefault(
                oneParameter => oneParameter.ID == "RinsingPump");

            // Unlike the checks above, this case keeps the title and colon, but no value text or
            // newline follows them.
            if (posParam == null || rinsePumpParam == null)
            {
                return textBuilder.ToString();
            }

            string pos = posParam.Value;
            string rinsePumpValue = rinsePumpParam.Value;
            string posText = string.Format(RESOURCE_STRINGS.GetString("Table_Valve_Position"), pos);
            string rinsePumpText = string.Format(RESOURCE_STRINGS.GetString("Table_Valve_RinsingPump"), rinsePumpValue);
            toDraw.Append(posText);
            toDraw.Append(", ");
            toDraw.Append(rinsePumpText);

            // Right-aligning pads the combined text to the cell width, or wraps it when its byte
            // length exceeds that width.
            string lineText = wantedFormat.GetCellStringRight(toDraw.ToString());
            textBuilder.AppendLine(lineText);


            return textBuilder.ToString();
        }
    }
}

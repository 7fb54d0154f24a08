/*
 * Renders a mixing valve as one indented line: the table title and a colon, then the model value
 * and a solvent ratio built from a resource format string. Only the first row is read, and missing
 * or unexpected data gives an empty string instead of a partial line.
 */
namespace Calvetix.LCDriver.DataHelper.ReportTableFormat
{
    using System.Text;
    using Calvetix.LCDriver.DataHelper.Resources;
    using System.Collections.Generic;
    using System.Linq;

    using System.Resources;

    public class TableValveMixing : IReportTableFormat
    {
        /// <summary>
        /// Supplies the Table_Valve_SolventRatio format string.
        /// </summary>
        private readonly ResourceManager RESOURCE_STRINGS = MethodReportStrings.ResourceManager;
        private string _tableTitle;

        public TableValveMixing(string tableTitle)
        {
            this._tableTitle = tableTitle;
        }

        /// <summary>
        /// テーブルを文字列にする
        /// </summary>
        /// <param name="tableData">データ</param>
        /// <returns>文字列</returns>
        public string GetTextReport(TableData tableData)
        {
            if (tableData == null || tableData.Row == null || tableData.Row.Count == 0)
            {
                return string.Empty;
            }
            StringBuilder stringBuilder = new StringBuilder();

            // バルブの型
            var line = tableData.GetIndent().CreateIndent(1);
            stringBuilder.Append(line.GetIndentText());
            stringBuilder.Append(this._tableTitle);
            stringBuilder.Append(":");
            TextReportRowFormat valveStateFormat = new TextReportRowFormat(line.GetLeft(stringBuilder.ToString()));

            List<ParameterData> parameters = tableData.Row.First().Parameter;
            // バルブの状態を作る
            ParameterData valveModel = parameters.FirstOrDefault(oneParameter => oneParameter.ID == "Model");

            if (valveModel == null) { return string.Empty; }

            // バルブの状態
            StringBuilder valveslotline = new StringBuilder(valveModel.Value);
            valveslotline.Append(", ");
            List<ParameterData> valveStateAndExPort = parameters.FindAll(oneParameter => oneParameter.ID != "Model");

            if (valveStateAndExPort == null || valveStateAndExPort.Count == 0)
            {
                return string.Empty;
            }

            // Exactly three non-Model parameters are required, with at least one ID containing
            // "MixingPercent"; anything else gives an empty string.
            if (valveStateAndExPort.Exists(oneParameter => oneParameter.ID.Contains("MixingPercent")) == false
                || valveStateAndExPort.Count != 3)
            {
                return string.Empty;
            }

            // The three parameters fill the format's arguments in row order, each as its value
            // with its unit.
            var backwashingString = string.Format(RESOURCE_STRINGS.GetString("Table_Valve_SolventRatio"),
                valveStateAndExPort[0].ToValueUnitString(),
                valveStateAndExPort[1].ToValueUnitString(),
                valveStateAndExPort[2].ToValueUnitString());

            valveslotline.Append(backwashingString);

            string lineValveState = valveStateFormat.GetCellStringRight(valveslotline.ToString());
            // The right-aligned model and ratio follow the title prefix on the same line, which
            // ends with a newline.
            stringBuilder.AppendLine(lineValveState);

            return stringBuilder.ToString();
        }
    }
}

/*
 * Renders a valve as one indented line: the table title and a colon, then the first row's Model
 * value and, when exactly one other parameter exists, that parameter's value placed into a
 * position format string. Only the first row is read, and a missing Model parameter gives an empty
 * string.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Calvetix.LCDriver.DataHelper.Resources;

namespace Calvetix.LCDriver.DataHelper.ReportTableFormat
{
    /// <summary>
    /// バルブのTableのフォーマット定義(Column-ValueではなくラベルーValue形式。Bufferバルブ用)
    /// </summary>
    public class TableValvePosition : IReportTableFormat
    {
        private string _tableTitle;

        /// <summary>
        /// Format string that receives the state value as its single argument; it defaults to
        /// MethodReportStrings.Table_Valve_Position.
        /// </summary>
        private string _stateTitleFormatString;

        public TableValvePosition(string tableTitle)
        {
            this._tableTitle = tableTitle;
            this._stateTitleFormatString = MethodReportStrings.Table_Valve_Position;
        }

        public TableValvePosition(string tableTitle, string stateTitleFormatString)
        {
            this._tableTitle = tableTitle;
            this._stateTitleFormatString = stateTitleFormatString;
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

            var stringBuilder = new StringBuilder();

            // バルブの型
            var line = tableData.GetIndent().CreateIndent(1);
            stringBuilder.Append(line.GetIndentText());
            stringBuilder.Append(this._tableTitle);
            stringBuilder.Append(":");
            // The cell for the rest of the line is sized by GetLeft over the indented title
            // prefix.
            TextReportRowFormat valveStateFormat = new TextReportRowFormat(line.GetLeft(stringBuilder.ToString()));

            // Only the first row is read.
            var parameters = tableData.Row.First().Parameter;
            // バルブの状態を作る
            ParameterData valveModel = parameters.FirstOrDefault(oneParameter => oneParameter.ID == "Model");

            if (valveModel == null)
            {
                return string.Empty;
            }

            // バルブの状態
            StringBuilder valveslotline = new StringBuilder(valveModel.Value);
            List<ParameterData> valveStateAndExPort = parameters.FindAll(oneParameter => oneParameter.ID != "Model");

            // With zero or several non-Model parameters only the model value is written, without
            // the comma.
            if (valveStateAndExPort != null && valveStateAndExPort.Count == 1)
            {
                valveslotline.Append(", ");

                // 片方バルブ
                string valveState = valveStateAndExPort.FirstOrDefault().Value;
                string stateString = string.Format(this._stateTitleFormatString, valveState);
                valveslotline.Append(stateString);
            }

            // The right-aligned model and state text follow the title prefix on the same line,
            // which ends with a newline.
            string lineValveState = valveStateFormat.GetCellStringRight(valveslotline.ToString());
            stringBuilder.AppendLine(lineValveState);

            return stringBuilder.ToString();
        }
    }
}

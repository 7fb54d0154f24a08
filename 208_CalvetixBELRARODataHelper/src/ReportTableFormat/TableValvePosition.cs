/*
 * Builds a one-line report entry for a valve position. The line holds the indented table title and
 * a colon, then the Model parameter's value and, when exactly one other parameter is present, that
 * value passed through a state format string. Only the first data row is read. The default format
 * comes from MethodReportStrings.Table_Valve_Position, and the second constructor lets the caller
 * supply its own.
 */
using System.Linq;
using System.Text;
using Calvetix.BELRARO.DataHelper.Resources;

namespace Calvetix.BELRARO.DataHelper.ReportTableFormat
{
    /// <summary>
    /// レポート用テーブル　バルブポジション用
    /// ポンプ 7 系統目の様なレポート上盛りに出てくるものを対象とする。
    /// 
    /// スチールクロマト、新液クロマトの様なバルブ番号出力には対応しない。
    /// それらは行を増やすから。
    ///   ┏━━━━━━━━┳━━━━━━━━━━━━━━━━━━━━
    ///   ┃PUMP6,ﾊﾟﾗﾒｰﾀｰを入力┃VRLV-1200:Pump Status
    ///   ┠────────╂────────────────────
    ///   ┃　制御                  ┃CONTROLLED BY SOFTWARE
    ///   ┠────────╂────────────────────
    ///   ┃　脱気                  ┃Use full degas during prime
    ///   ┠────────╂────────────────────
    ///   ┃　初期バルブ位置        ┃Waste
    ///   ┠────────╂────────────────────
    ///   ┗━━━━━━━━┻━━━━━━━━━━━━━━━━━━━━
    /// </summary>
    public class TableValvePosition : IReportTableFormat
    {
        /// <summary>
        /// 表のタイトル white space は含まない
        /// </summary>
        private string _tableTitle;

        /// <summary>
        /// 値を表示するタイトル。
        /// 数値部分は ToString() される。（フォーマットは未対応）
        /// </summary>
        private string _stateTitleFormatString;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tableTitle">表のタイトルです。</param>
        public TableValvePosition(string tableTitle)
        {
            _tableTitle = tableTitle;
            // The format string is later filled by string.Format with the single other parameter's
            // value.
            _stateTitleFormatString = MethodReportStrings.Table_Valve_Position;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tableTitle">表のタイトルです。</param>
        public TableValvePosition(string tableTitle, string stateTitleFormatString)
        {
            _tableTitle = tableTitle;
            _stateTitleFormatString = stateTitleFormatString;
        }

        /// <summary>
        /// レポート用文字を返す
        /// </summary>
        /// <param name="tableData"></param>
        /// <returns></returns>
        public string GetTextReport(TableData tableData)
        {
            if (tableData == null || tableData.Row == null || tableData.Row.Count == 0)
            {
                // Null data, a null row list or an empty row list gives empty text.
                return string.Empty;
            }

            // テーブル（1 列 1 行が想定されているから、あまり汎用性は考えていない）
            StringBuilder sb = new StringBuilder();

            // テーブルのインデント量
            TextReportIndent baseIndent = tableData.GetIndent();

            // サブインデント量
            TextReportIndent useIndent = baseIndent.CreateIndent(1);

            // インデント + 表のタイトル
            sb.Append(useIndent.GetIndentText());
            sb.Append(this._tableTitle);
            sb.Append(":");

            // The cell width comes from GetLeft of the indented title and colon, so the value
            // cell's size depends on how wide that prefix is.
            int cellLength = useIndent.GetLeft(sb.ToString());

            TextReportRowFormat format = new TextReportRowFormat(cellLength);

            var row = tableData.Row.First();

            var parameters = row.Parameter;

            // A parameter with ID Model is required; without one nothing is printed, not even the
            // title.
            var model = parameters.FirstOrDefault(
                                      oneParameter => oneParameter.ID == "Model");

            if (model == null)
            {
                return string.Empty;
            }

            StringBuilder sbValue = new StringBuilder(model.Value);
            var otherParameters = 
                parameters.FindAll(
                    oneParameter => oneParameter.ID != "Model");

            // With no other parameter, or with two or more, only the model value is shown. With
            // exactly one, e.g. model X and other value Waste, the text becomes X, ", " and the
            // formatted state for Waste.
            if (otherParameters != null && otherParameters.Count == 1)
            {
                sbValue.Append(", ");
                var otherParameter = otherParameters.FirstOrDefault();
                var otherValue = otherParameter.Value;

                string state = string.Format(_stateTitleFormatString,
                                                otherValue); // 値の表示はフォーマット未対応

                // 項目を追加
                sbValue.Append(state);
            }

            // The value is right-aligned in the computed cell on the same line as the title, and
            // AppendLine ends the entry with a line break.
            string result = format.GetCellStringRight(sbValue.ToString());
            sb.AppendLine(result);
            return sb.ToString();
        }
    }
}

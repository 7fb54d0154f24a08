/*
 * Holds one setting line of a test report: a name looked up from resources, a value and an
 * optional unit. The text layout is delegated to a swappable IReportParameterFormat.
 */
using System.Linq;
using System.Resources;
using System.Text;
using Calvetix.LCDriver.DataHelper.ReportParameterFormat;

namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// テストレポート中の設定項目部分の１行を表すクラス
    /// </summary>
    public class ParameterData : ReportBase
    {
        /// <summary>
        /// Only ToValueStringForTable checks this flag; ToValueUnitString ignores it.
        /// </summary>
        private bool _hideValue = false;

        private IReportParameterFormat _reportParameterFormat
            = new DefaultParameterFormat();

        public ParameterData(string id, string value, ResourceManager resourceManager)
        {
            this.ID = id;
            // Name is the resource string for id, or null when the resource is missing.
            this.Name = resourceManager.GetString(id);

            this.Value = value;
            this.Unit = string.Empty;
        }

        /// <summary>
        /// Joins value and unit with one space: 5 and mL/min give 5 mL/min, and with no unit the
        /// result is just the value.
        /// </summary>
        public string ToValueUnitString()
        {
            var sb = new StringBuilder();

            sb.Append(Value);
            if (!string.IsNullOrEmpty(Unit))
            {
                sb.Append(" ");
                sb.Append(Unit);
            }

            return sb.ToString();
        }

        /// <summary>
        /// テストレポートにテキスト出力する文字列取得
        /// </summary>
        /// <returns> テストレポートにテキスト出力する文字列</returns>
        public string GetReportLine(TextReportIndent indent, bool useSubIndentText)
        {
            return _reportParameterFormat.GetReportLine(this, indent, useSubIndentText);
        }

        public string Unit { get; set; }

        public string Value { get; set; }

        public ParameterData()
        {
            this.Unit = "";
            this.Value = "";
        }

        public string ToValueStringForTable()
        {
            if (_hideValue) { return string.Empty; }
            return this.Value;
        }

        public void SetHideValueForTable()
        {
            _hideValue = true;
        }

        public ParameterData CreateRenamed(string newName)
        {
            // The copy keeps ID, Value and Unit. It starts with a visible value and the default
            // format, because _hideValue and the format are not carried over.
            var newParam = new ParameterData();
            newParam.ID = this.ID;
            newParam.Name = newName;
            newParam.Value = this.Value;
            newParam.Unit = this.Unit;
            return newParam;
        }

        /// <summary>
        /// パラメータのレポート行のフォーマットを設定する
        /// </summary>
        public void SetReportParameterFormat(IReportParameterFormat format)
        {
            _reportParameterFormat = format;
        }
    }
}

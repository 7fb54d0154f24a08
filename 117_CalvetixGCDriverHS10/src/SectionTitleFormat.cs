/*
 * Formats a report section heading. Only the first element's name is used, written as one line and
 * then indented if an indenter was given.
 */
using System.Collections.Generic;
using System.Text;

using Calvetix.GCGenericReport;
namespace Calvetix.GCDriver.HS10
{
    /// <summary>
    /// セクションタイトルの形式
    /// </summary>
    class SectionTitleFormat : IReportFormat
    {
        private TextReportIndent _indent;
        /// <summary>
        /// 引数にレポートの行の幅のTextReportIndentインスタンスを設定してください。
        /// </summary>
        /// <param name="indent">インデントを行うインスタンスを設定してください。</param>
        public SectionTitleFormat(TextReportIndent indent)
        {
            _indent = indent;
        }
        /// <summary>
        /// セクションのタイトルを形成して返します。
        /// </summary>
        public string GetReportLine(System.Collections.Generic.List<ReportStringValue> elementCollection)
        {
            // Empty input gives an empty string rather than a blank heading line.
            if (elementCollection.Count == 0)
            {
                return string.Empty;
            }
            // Any elements after the first are ignored.
            string title = elementCollection[0].GetReprotName();

            StringBuilder output = new StringBuilder();
            // AppendLine adds the line break before indenting, so the indenter sees the terminated
            // line.
            output.AppendLine(title);
            // A null indenter is allowed and gives the title unindented.
            if (_indent == null)
            {
                return output.ToString();
            }
            string indented = _indent.GetIndentedString(output.ToString());
            return indented;
        }
    }
}

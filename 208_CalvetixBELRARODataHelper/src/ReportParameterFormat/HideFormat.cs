
/*
 * Hides a parameter in the report by returning empty text, whatever the data, indent or sub-indent
 * flag.
 */
namespace Calvetix.BELRARO.DataHelper.ReportParameterFormat
{
    /// <summary>
    /// 項目非表示。
    /// 文字列を空文字で返す為、非表示となる
    /// </summary>
    public class HideFormat : IReportParameterFormat
    {
        public string GetReportLine(ParameterData parameterData, TextReportIndent indent, bool useSubIndentText)
        {
            return string.Empty;
        }
    }
}

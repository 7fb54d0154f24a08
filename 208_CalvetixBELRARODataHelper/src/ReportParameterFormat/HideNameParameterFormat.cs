

namespace Calvetix.BELRARO.DataHelper.ReportParameterFormat
{
    /// <summary>
    /// 名称表示無し。
    /// パラメータの横に表示する名称を表示しない。
    /// </summary>
    public class HideNameParameterFormat : IReportParameterFormat
    {
        /// <summary>
        /// パラメータ名称表示無し１行出力
        /// </summary>
        /// <param name="parameterData">パラメータ1項目</param>
        /// <param name="indent">table のインデント情報</param>
        /// <param name="useSubIndentText">サブインデントを使用する(使わない)</param>
        /// <returns></returns>
        public string GetReportLine(ParameterData parameterData, TextReportIndent indent, bool useSubIndentText)
        {
            // サブインデントを使うときも使わないときも、getter は使用して、まぁそのまましておきましょう
            if (useSubIndentText)
            {
                // When the sub-indent is asked for, the indented string is built and then dropped;
                // only the base indent reaches the output.
                TextReportIndent useIndent = indent.CreateIndent(1);
                useIndent.CreateTabAndValueString(parameterData.ToValueUnitString());
            }

            // インデント + 値
            return indent.CreateTabAndValueString(parameterData.ToValueUnitString());
        }
    }
}

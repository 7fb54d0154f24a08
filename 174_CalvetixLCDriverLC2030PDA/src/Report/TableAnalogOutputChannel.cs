/*
 * Turns one analog output channel's table data into a two-line text block, using only the
 * parameters of the first row. The first line joins a channel label with the chromatogram type,
 * and the second, indented line lists wavelength, optional bandwidth and output range.
 */
using System.Text;

using Calvetix.LCDriver.DataHelper;
using System.Linq;

namespace Calvetix.LCDriver.LC2030.PDA.Report
{
    /// <summary>
    /// アナログ出力チャネルの帳票化用クラスです。
    /// </summary>
    internal class TableAnalogOutputChannel : IReportTableFormat
    {
        /// <summary>
        /// データチャネルの名称のフォーマット
        /// </summary>
        private static readonly string ChannelFormat = "{0} {1}";

        /// <summary>
        /// アナログ出力チャネルの詳細部のフォーマット
        /// </summary>
        private static readonly string DetailFormat = "    {0}, {1}, {2}";

        /// <summary>
        /// アナログ出力チャネルの詳細部（帯幅なし）のフォーマット
        /// </summary>
        private static readonly string DetailFormatAverage = "    {0}, {1}";

        /// <summary>
        /// パラメータとその値の間に含める文字列
        /// </summary>
        private static readonly string ParamSeparator = ": ";

        /// <summary>
        /// テキスト形式の内容を取得します。
        /// </summary>
        /// <param name="tableData">取得対象のデータ</param>
        /// <returns>テキスト化した内容</returns>
        public string GetTextReport(TableData tableData)
        {
            // チャネル
            string ch = "Ch" + tableData.ID.Last().ToString();

            // クロマトグラム種類
            var pChromatogramType = tableData.Row.First().Parameter.First(param => param.ID == "ChromatogramType");
            // Chromatogram type is shown without a unit. Like wavelength and output range, it is
            // required: First throws if the parameter is missing.
            string strChromatogramType = pChromatogramType.Name + ParamSeparator + pChromatogramType.Value;

            // 波長
            var pWavelength = tableData.Row.First().Parameter.First(param => param.ID == "Wavelength");
            // The unit always follows a space, so an empty unit leaves a trailing space.
            string strWavelength = pWavelength.Name + ParamSeparator + pWavelength.Value + " " + pWavelength.Unit;

            // 帯幅
            ParameterData pBandwidth = null;
            string strBandwidth = "";
            // Bandwidth is the only optional parameter, so the Exists check keeps First from
            // throwing when it is absent.
            if (tableData.Row.First().Parameter.Exists(param => param.ID == "Bandwidth"))
            {
                pBandwidth = tableData.Row.First().Parameter.First(param => param.ID == "Bandwidth");
                strBandwidth = pBandwidth.Name + ParamSeparator + pBandwidth.Value + " " + pBandwidth.Unit;
            }

            // 出力レンジ
            var pOutputRange = tableData.Row.First().Parameter.First(param => param.ID == "OutputRange");
            string strOutputRange = pOutputRange.Name + ParamSeparator + pOutputRange.Value + " " + pOutputRange.Unit;

            StringBuilder result = new StringBuilder();
            // The channel label is "Ch" plus the last character of the table ID, so an ID ending
            // in "2" gives "Ch2".
            result.AppendLine(string.Format(ChannelFormat, ch, strChromatogramType));
            // A null bandwidth selects the two-field format instead of the three-field one.
            if (pBandwidth == null)
            {
                result.AppendLine(string.Format(DetailFormatAverage, strWavelength, strOutputRange));
            }
            else
            {
                result.AppendLine(string.Format(DetailFormat, strWavelength, strBandwidth, strOutputRange));
            }
            // The result ends with a newline.
            return result.ToString();
        }
    }
}

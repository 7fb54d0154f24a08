using System.Linq;
using System.Text;

namespace Calvetix.BELRARO.DataHelper.ReportParameterFormat
{
    /// <summary>
    /// パラメータ１行出力。
    /// パラメータの名称とパラメータを横に並べて出力する。
    /// 行全体にインデントをつけることが出来る。
    /// </summary>
    public class DefaultParameterFormat : IReportParameterFormat
    {
        /// <summary>
        /// パラメータに併記するセパレータ
        /// </summary>
        private string _separator;

        /// <summary>
        /// default セパレータ
        /// </summary>
        private readonly string SEPARATOR = ":";


        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="separator"></param>
        public DefaultParameterFormat(string separator)
        {
            // The separator is added straight after the name with no space, so any spacing must be
            // in the separator.
            _separator = separator;
        }

        /// <summary>
        /// constructor
        /// </summary>
        public DefaultParameterFormat()
        {
            _separator = SEPARATOR;
        }






        /// <summary>
        /// パラメータ１行出力
        /// </summary>
        /// <param name="parameterData">パラメータ1項目</param>
        /// <param name="indent">table のインデント情報</param>
        /// <param name="useSubIndentText">サブインデントを使用する</param>
        /// <returns></returns>
        public string GetReportLine(ParameterData parameterData, TextReportIndent indent, bool useSubIndentText)
        {
            // サブインデント
            TextReportIndent useIndent = indent.CreateIndent(1);

            // 実際に使用するインデント
            string indentText = useSubIndentText ? useIndent.GetIndentText() : indent.GetIndentText();

            // The line starts with either the table indent or one level deeper, depending on
            // useSubIndentText.
            StringBuilder sbName = new StringBuilder(indentText);

            // パラメータ名称部を設定
            sbName.Append(parameterData.Name);
            sbName.Append(_separator);   // default はセパレータは : 
            // The value goes at the right margin of the outer indent even when the name used the
            // sub-indent, so values stay in one column.
            string nameParameter = sbName.ToString();

            // 行トータルのインデントがタブ区切りの場合、一番長い行をベースにタブの数を調整する必要がある。
            string result = indent.AppendToRightMargin(nameParameter, parameterData.ToValueUnitString());

            return result;
        }
    }
}

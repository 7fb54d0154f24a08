/*
 * Formats a comment parameter as indented text wrapped to fit beside its indent. The indent is
 * raised one level when a sub-indent is requested. GetLeftWithoutIndent on that indent sizes a
 * WrappedTextFactory that wraps the value. The indent text and the wrapped comment are then joined
 * in a MultilineStringBuilder.
 */
using System.Linq;

namespace Calvetix.BELRARO.DataHelper.ReportParameterFormat
{
    /// <summary>
    /// コメント用TAG。
    /// コメントの整形に使用する名称を返す。
    /// </summary>
    /// <remarks>
    /// コメントは長さ制限が無い為、折返し処理を入れる。
    /// </remarks>
    public class CommentParameterFormat : IReportParameterFormat
    {
        /// <summary>
        /// レポート用文字列を取得
        /// </summary>
        /// <param name="parameterData"></param>
        /// <param name="indent"></param>
        /// <param name="useSubIndentText"></param>
        /// <returns></returns>
        public string GetReportLine(ParameterData parameterData, TextReportIndent indent, bool useSubIndentText)
        {
            // サブインデント
            if (useSubIndentText)
            {
                // レベルを1上げる
                indent = indent.CreateIndent(1);
            }

            // 文字列折り返し用インデント
            int wrappedIndent = indent.GetLeftWithoutIndent(string.Empty);

            // The factory is sized from the possibly raised indent, so wrapping follows the same
            // level as the indent text written before it.
            WrappedTextFactory wrappedTextFactory = new WrappedTextFactory(wrappedIndent);

            // コメントを取得
            string comment = wrappedTextFactory.Create(parameterData.Value);

            MultilineStringBuilder msb = new MultilineStringBuilder();

            // 物理インデント
            msb.Append(indent.GetIndentText());

            // コメント
            msb.Append(comment);

            // The output is the indent followed by the comment wrapped into as many lines as it
            // needs.
            return msb.ToString();
        }
    }
}

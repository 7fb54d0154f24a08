using System.Linq;
using System.Text;

namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// Breaks text into lines of at most the given byte width, counted in the default code page.
    /// </summary>
    public class WrappedTextFactory
    {
        private int _wrappedlength;
        public WrappedTextFactory(int wrappedLength)
        {
            _wrappedlength = wrappedLength;
        }

        /// <summary>
        /// 任意のバイト数で文字列を改行して返す
        /// </summary>
        /// <param name="source">対象文字列</param>
        /// <returns>改行文字列</returns>
        public string Create(string source)
        {
            // CR and LF are split separately, so a CRLF leaves an empty piece, which is skipped
            // below. Blank lines are therefore dropped from the output.
            var lines = source.Split(new[] { '\r', '\n' });
            StringBuilder result = new StringBuilder();

            foreach (var line in lines)
            {
                if (string.IsNullOrEmpty(line))
                {
                    continue;
                }

                string lineResult = this.CreateForOneLine(line);
                result.AppendLine(lineResult);
            }

            return result.ToString();
        }

        /// <summary>
        /// 改行を含む文字列の改行処理.
        /// 改行を含んでいる場合は, 改行を含んでいない形に整形したものを返却します
        /// </summary>
        /// <param name="sourceData">取得データ</param>
        /// <returns>改行処理後の文字列</returns>
        private string CreateForOneLine(string sourceData)
        {
            StringOperationService ss = new StringOperationService();
            var lastbyte = ss.GetByteLength(sourceData);
            StringBuilder resultString = new StringBuilder();
            int endByte = 0;
            // Upper bound only: a chunk may stop short of the width before a double-byte
            // character, and the loop breaks once the rest fits or no progress is made.
            for (int i = 0; i < lastbyte; i++)
            {
                int byteSize = 0;
                string str = ss.GetSubStringBybyte(sourceData, endByte, _wrappedlength, out byteSize);
                resultString.Append(str);

                // Stops when no progress was made or the last byte has been reached, so a chunk
                // that stalls cannot loop forever.
                if (byteSize <= endByte || lastbyte <= byteSize + 1)
                {
                    break;
                }
                else
                {
                    // endByte from GetSubStringBybyte is inclusive, so the next chunk starts one
                    // byte after it.
                    endByte = byteSize + 1;
                    resultString.AppendLine();
                }
            }

            return resultString.ToString();
        }
    }
}

using System;
using System.Linq;
using System.Text;


namespace Calvetix.BELRARO.DataHelper
{
	/// <summary>
	/// 折り返しテキストを生成する
	/// </summary>
	public class WrappedTextFactory
	{
		/// <summary>
		/// 折り返し数
		/// </summary>
		private int _wrappedlength;


		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="wrappedLength">折り返し数</param>
		public WrappedTextFactory(int wrappedLength)
		{
			_wrappedlength = wrappedLength;
		}


		/// <summary>
		/// Wrapする
		/// </summary>
		/// <param name="source">Wrap対象の文字列</param>
		/// <returns>wrapが実施された文字列</returns>
		public string Create(string source)
		{
            // Splitting on CR and LF separately turns CRLF into an empty piece, which the loop
            // skips; blank lines in the source are dropped as well.
            string[] oneLineFormats = source.Split(new[] { '\r', '\n' });

            var sb = new StringBuilder();

            foreach(var x in oneLineFormats)
            {
                if(string.IsNullOrEmpty(x))
                {
                    continue;
                }

                var dataOfOneLine = CreateForOneLine(x);

                // Every wrapped source line ends with a newline, so the result always ends with
                // one unless empty.
                sb.AppendLine(dataOfOneLine);
            }

		    return sb.ToString();
		}


        /// <summary>
        /// Wrapする
        /// </summary>
        /// <param name="sourceData">Wrapすべきデータ</param>
        /// <returns>Wrapしたデータ</returns>
		private string CreateForOneLine(string sourceData)
		{
            var s = new StringOperationService();

            // 改行を含まない文字列部分の長さ
            int wholeSize = s.GetByteLength(sourceData);


            StringBuilder sb = new StringBuilder();


            int offset = 0;     // SubStringの切り出し開始位置
            // Upper bound only: a piece may stop short of the width before a double-byte
            // character, and the loop breaks once the rest fits. No width gives no text.
            for (int i = 0; _wrappedlength > 0 && i < wholeSize; i++)
            {
                // 切り出し終了位置
                int actualEnd = 0;

                // Wrap処理
                string wrappedLine = s.GetSubStringBybyte(sourceData, offset, _wrappedlength, out actualEnd);

                sb.Append(wrappedLine);

                // 切り捨てがあったら改行を入れる
                if ((offset < actualEnd) && (actualEnd + 1 < wholeSize))
                {
                    // Next piece starts one byte after the reported end position.
                    offset = actualEnd + 1;
                    sb.AppendLine();
                }
                else
                {
                    break;
                }
            };

		    return sb.ToString();
        }
	}
}

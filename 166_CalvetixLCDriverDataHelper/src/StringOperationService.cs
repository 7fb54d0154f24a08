/*
 * Byte-based string helpers for fixed-width text. Lengths are counted in bytes of
 * Encoding.Default, so one character can take more than one column. PadLeft and PadRight fill with
 * spaces up to a byte width. GetSubStringBybyte cuts a substring by byte offsets without splitting
 * a multi-byte character and reports the last byte it used, so a caller can continue from the next
 * byte.
 */
using System.Linq;
using System.Text;

namespace Calvetix.LCDriver.DataHelper
{
    public class StringOperationService
    {
        public int GetByteLength(string targetData)
        {
            // Null and empty both count as zero bytes, which lets the pad methods accept null
            // text.
            if (string.IsNullOrEmpty(targetData))
            {
                return 0;
            }

            return Encoding.Default.GetByteCount(targetData);
        }

        public string PadLeft(string targetData, int totalLength)
        {
            StringBuilder sb = new StringBuilder();
            // When the text already reaches totalLength, the difference is zero or negative and no
            // padding is added; the text is never truncated. Example: "ab" padded to 5 gives three
            // spaces followed by "ab".
            sb.Append(this.GetEmptyString(totalLength - this.GetByteLength(targetData)));
            sb.Append(targetData);
            return sb.ToString();
        }

        public string PadRight(string targetData, int totalLength)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(targetData);
            sb.Append(this.GetEmptyString(totalLength - this.GetByteLength(targetData)));
            return sb.ToString();
        }

        public string GetEmptyString(int number)
        {
            StringBuilder sb = new StringBuilder();
            // Zero or a negative count gives an empty string.
            for (int i = 0; i < number; i++)
            {
                sb.Append(" ");
            }
            return sb.ToString();
        }

        /// <summary>
        /// 指定バイト数以内の文字列、及び終了バイト数を返す
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <param name="startByte">開始バイト数. 0以下の場合, 先頭文字</param>
        /// <param name="lengthByte">取得バイト長. 0以下の場合,空文字</param>
        /// <param name="endByte">切り出し終了バイト数</param>
        /// <returns>指定バイト以内の文字列データ</returns>
        public string GetSubStringBybyte(string target, int startByte, int lengthByte, out int endByte)
        {
            // 設定エンコーディング
            Encoding enc = Encoding.Default;
            // A null target throws ArgumentNullException here.
            byte[] strByte = enc.GetBytes(target);
            if (startByte < 0)
            {
                startByte = 0;
            }
            // A start beyond the last byte has nothing to take, so endByte simply echoes the
            // start.
            if (strByte.Count() - 1 < startByte)
            {
                endByte = startByte;
                return string.Empty;
            }

            // lengthで指定されたサイズのbyte配列に格納
            byte[] srcByte = new byte[lengthByte > 0 ? lengthByte : 0];
            int count = 0;
            // Copies at most lengthByte bytes and stops early at the end of the data; count holds
            // how many bytes were actually copied.
            for (int i = 0; i < lengthByte; ++i)
            {
                if (strByte.Count() - 1 < startByte + i)
                {
                    break;
                }

                // 入れ物のサイズ以内でbyte配列をコピー
                count = i + 1;
                srcByte[i] = strByte[(startByte) + i];
            }

            // コピーしたbyte配列をstringに変換
            int length = enc.GetString(srcByte, 0, count).Length;

            // 取りだした文字分から何バイトまで取り出しているか確認
            int startstrByte = 0;
            // Converts the byte start into a character index by decoding the leading bytes. This
            // holds only when startByte falls on a character boundary, as it does when it comes
            // from a previous endByte + 1.
            if (startByte > 0)
            {
                startstrByte = enc.GetString(strByte, 0, startByte).Length;
            }
            // A character cut by the byte limit decodes as a replacement character; the count is
            // reduced until the characters fit the bytes taken.
            while (length > 0
                && (startstrByte + length > target.Length
                    || enc.GetByteCount(target.Substring(startstrByte, length)) > count))
            {
                length--;
            }
            // endByte is the zero-based index of the last byte consumed in the whole string.
            // Example with single-byte text of 25 characters, startByte 0 and lengthByte 10: count
            // 10, length 10, endByte 9, so the next call starts at 10. If nothing fits, endByte is
            // startByte - 1.
            endByte = (enc.GetByteCount(target.Substring(0, startstrByte + length)) - 1);

            // 取りだした文字を返却
            return target.Substring(startstrByte, length);
        }
    }
}

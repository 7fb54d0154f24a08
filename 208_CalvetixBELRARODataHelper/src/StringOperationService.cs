/*
 * Measures and pads strings by their byte count in Encoding.Default rather than by character
 * count, so a character that encodes to two bytes takes two columns of a fixed-width text report.
 * GetByteLength is the shared measure: PadLeft and PadRight add spaces from GetEmptyString up to a
 * byte width, and GetSubStringBybyte cuts a byte window out of a string without splitting a
 * character.
 */
using System;
using System.Linq;
using System.Text;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// 文字列操作サービスクラス
    /// </summary>
    public class StringOperationService
    {
        /// <summary>
        /// Byte長取得処理
        /// </summary>
        /// <param name="targetData">対象となるデータ</param>
        /// <returns>データのByteデータ</returns>
        public int GetByteLength(string targetData)
        {
            // 引数がNULLの場合は0を返却
            if (string.IsNullOrEmpty(targetData))
            {
                // Null and empty both count as zero bytes, so padding a null string yields only
                // spaces.
                return 0;
            }

            // 文字列のByte数を取得します
            Encoding srcEncoding = System.Text.Encoding.Default;
            return srcEncoding.GetByteCount(targetData);
        }

        /// <summary>
        /// 指定される長さの文字列で左側からスペースで埋められます。
        /// </summary>
        /// <param name="targetData">対象となるデータ</param>
        /// <param name="totalLength">結果として得られる文字列の長さ</param>
        /// <returns>加工された文字列</returns>
        public string PadLeft(string targetData, int totalLength)
        {
            // The space count is totalLength minus the byte length: "ab" with 5 gives "   ab".
            // When the text is already as long or longer, GetEmptyString gets zero or less and the
            // text comes back unchanged, never shortened.
            StringBuilder returnResult = new StringBuilder();

            // 文字の長さを合わせるようにスペースを追加
            returnResult.Append(this.GetEmptyString(totalLength - this.GetByteLength(targetData)));

            // 追加されたスペースで埋められた文字列がインスタンスの左側に返却されます
            returnResult.Append(targetData);
            return returnResult.ToString();
        }

        /// <summary>
        /// 指定される長さの文字列で右側からスペースで埋められます。
        /// </summary>
        /// <param name="targetData">対象となるデータ</param>
        /// <param name="totalLength">結果として得られる文字列の長さ</param>
        /// <returns>加工された文字列</returns>
        public string PadRight(string targetData, int totalLength)
        {
            StringBuilder returnResult = new StringBuilder();

            // 文字の長さを合わせるようにスペースを追加
            returnResult.Append(targetData);
            // Same count as PadLeft, with the spaces after the text: "ab" with 5 gives "ab   ".
            returnResult.Append(this.GetEmptyString(totalLength - this.GetByteLength(targetData)));

            //  追加されたスペースで埋められた文字列がインスタンスの右側に返却されます
            return returnResult.ToString();
        }
        
        /// <summary>
        /// 引数の数でスペースを設定
        /// </summary>
        /// <param name="number">スペースの数</param>
        /// <returns>該当のスペースの文字列</returns>
        public string GetEmptyString(int number)
        {
            StringBuilder builder = new StringBuilder();

            // Zero or a negative count skips the loop and gives an empty string, which is what
            // keeps the padding methods from cutting overlong text.
            for (int i = 0; i < number; i++)
            {
                builder.Append(" ");
            }

            return builder.ToString();
        }

        /// <summary>
        /// 指定した開始バイト位置から指定バイト数分の部分文字列を返す関数。
        /// バイト数に途中までしか入らない文字が含まれる場合は、それより前の文字まで格納される
        /// </summary>
        /// <param name="target">分割対象文字列</param>
        /// <param name="startByte">分割開始位置（先頭は0）</param>
        /// <param name="lengthByte">分割したい長さ（バイト数）</param>
        /// <returns></returns>
        public string GetSubStringBybyte(string target, int startByte, int lengthByte, out int endByte)
        {
            Encoding encoding = System.Text.Encoding.Default;
            byte[] allBytes = encoding.GetBytes(target);

            // A start at or past the last byte gives an empty result, and endByte is set to
            // startByte itself.
            if (allBytes.Count() - 1< startByte) {
                endByte = startByte;
                return string.Empty;
            }

            byte[] bytesSubString = new byte[lengthByte];

            int endByte_frombytesSubString = 0;

            // Copies up to lengthByte bytes from startByte, stopping early at the end of the
            // input; endByte_frombytesSubString counts the bytes actually taken.
            for (int iii = 0; iii < lengthByte; iii++)
            {
                if (allBytes.Count() - 1 < startByte + iii)
                {
                    break;
                }

                endByte_frombytesSubString = iii + 1;
                bytesSubString[iii] = allBytes[startByte + iii];
            }

            // A double-byte character cut at its lead byte does not decode to a full character;
            // the character count of this text is then reduced until the characters fit the
            // bytes taken.
            string returnString = encoding.GetString(bytesSubString, 0, endByte_frombytesSubString);

            int returnString_Length = returnString.Length;

            int endString_offset = 0; // 開始位置より前にある元の文字列の文字数

            if (startByte > 0)
            {
                // Decoding the bytes before startByte gives the number of characters that come
                // before the window, which is used as the start index into target.
                string startString = encoding.GetString(allBytes, 0, startByte);
                endString_offset = startString.Length;
            }

            // The length test keeps Substring inside target before the byte count of the candidate
            // text is compared with the bytes taken.
            while (returnString_Length > 0
                && (endString_offset + returnString_Length > target.Length
                    || encoding.GetByteCount(target.Substring(endString_offset, returnString_Length))
                        > endByte_frombytesSubString))
            {
                returnString_Length--;
            }

            // endByte is the index of the last byte included. For "abcdef" with one byte per
            // character, startByte 2 and lengthByte 3: bytes "cde" decode to three characters, the
            // offset is 2, the fit test passes at once, the result is "cde", and endByte is the
            // byte count of "abcde" minus 1, which is 4.
            endByte = encoding.GetByteCount(target.Substring(0, endString_offset + returnString_Length)) - 1; // 取得できた最終Byte位置

            return target.Substring(endString_offset, returnString_Length);
        }
    }
}

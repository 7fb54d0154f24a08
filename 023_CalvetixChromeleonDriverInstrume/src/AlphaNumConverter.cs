/*
 * Converts between the capital letters A to Z and the numbers 1 to 26 by looking them up in a
 * fixed alphabet string. The constructor is private, so callers use only the static methods. Bad
 * input in either direction returns a marker value instead of throwing: 0 for a character outside
 * the alphabet, and an empty string for a number outside 1 to 26.
 */
using System;
using System.Linq;

namespace Calvetix.ChromeleonDriver.InstrumentDomain
{
    /// <summary>
    /// アルファベットと数値の相互変換。
    /// </summary>
    public class AlphaNumConverter
    {
        #region Constant ===============================================================================
        /// <summary>
        /// アルファベットの数
        /// </summary>
        private const int ALPHABET_NUM = 26;

        /// <summary>
        /// アルファベット
        /// </summary>
        private const string ALPHABET = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        #endregion =====================================================================================
        #region Life Cycle =============================================================================
        private AlphaNumConverter() { }
        #endregion =====================================================================================

        #region Method =================================================================================
        /// <summary>
        /// アルファアットを 1 - 26 の数値に変換する。
        /// </summary>
        /// <param name="alpha">アルファベット</param>
        /// <returns>成功時のみ 1 - 26 の値、失敗時は 0</returns>
        public static int AlphaToNum(char alpha)
        {
            // IndexOf gives a zero-based position, so adding 1 maps 'A' to 1 and 'Z' to 26. Any
            // other character, lower-case 'a' included, gives -1 and so returns 0. ToList copies
            // the 26 letters into a new list on every call.
            return ALPHABET.ToList().IndexOf(alpha) + 1;
        }

        /// <summary>
        /// 1 - 26 の数値をアルファベットに変換する。
        /// </summary>
        /// <param name="num">1 - 26 の数値</param>
        /// <returns></returns>
        public static string NumToAlpha(int num)
        {
            // Both 0 and 27 take this branch and return an empty string instead of causing an
            // index error.
            if (num < 1 || AlphaNumConverter.ALPHABET_NUM < num)
            {
                return string.Empty;
            }
            // This shifts back to a zero-based index: num 3 reads ALPHABET[2], which is "C".
            return ALPHABET[num - 1].ToString();
        }
        #endregion =====================================================================================
    }
}

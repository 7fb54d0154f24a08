using System.Linq;

namespace Calvetix.ChromeleonLCDriver.InstrumentDomain
{
    /// <summary>
    /// 数値とアルファベットの相互変換を行うクラスです。
    /// </summary>
    public class AlphaNumConverter
    {
        /// <summary>アルファベットの個数を表す定数</summary>
        private const int ALPHABET_NUM = 26;

        /// <summary>アルファベットのA～Zを表す文字列</summary>
        private const string ALPHABET = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        /// <summary>
        /// 生成を禁止します。
        /// </summary>
        private AlphaNumConverter()
        {
        }

        /// <summary>
        /// <para>アルファベットを、順番に応じた数値に変換します。</para>
        /// <para>例：A =》 1、B =》 2 . . . Z =》 26</para>
        /// </summary>
        /// <param name="alpha">数値に変換したいアルファベット</param>
        /// <returns>数値に変換したアルファベット</returns>
        public static int AlphaToNum(char alpha)
        {
            // A character outside 'A'..'Z', including lowercase, gives an index of -1 and so
            // returns 0; 'C' gives index 2 and returns 3.
            return ALPHABET.ToList().IndexOf(alpha) + 1;
        }

        /// <summary>
        /// <para>指定された数値を、対応するアルファベットに変換します。</para>
        /// <para>例：1 =》 A、2 =》 B . . . n(1 ≦ n ≦ 26) =》 n番目のアルファベット</para>
        /// </summary>
        /// <param name="num">アルファベットに変換したい数値</param>
        /// <returns>アルファベットに変換した数値</returns>
        public static string NumToAlpha(int num)
        {
            // Only 1 to 26 map to a letter, so 0, negatives and 27 or more give an empty string
            // rather than throwing.
            if ((num < 1) || (ALPHABET_NUM < num))
            {
                return string.Empty;
            }

            // The number is 1-based, so 3 reads index 2 and gives "C".
            return ALPHABET[num - 1].ToString();
        }
    }
}

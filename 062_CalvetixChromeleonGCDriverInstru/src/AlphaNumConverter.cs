/*
 * Converts between the uppercase letters A to Z and their 1-based positions in the alphabet. Only
 * static methods are usable, because the constructor is private.
 */
using System;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.InstrumentDomain
{
    /// <summary>
    /// Alpha文字列とNumをConvertするクラスです。
    /// </summary>
    public class AlphaNumConverter
    {
        const int ALPHABET_NUM = 26;
        const string ALPHABET = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        private AlphaNumConverter()
        {

        }

        public static int AlphaToNum(char alpha)
        {
            // IndexOf gives -1 for any char outside A to Z, including lowercase letters, so such
            // input yields 0. For example, 'A' gives 1 and 'Z' gives 26.
            return ALPHABET.ToList().IndexOf(alpha) + 1;
        }

        public static string NumToAlpha(int num)
        {
            // Only 1 to 26 map to a letter, so 3 gives "C"; 0, negatives and 27 upward give an
            // empty string.
            if (num < 1 || ALPHABET_NUM < num)
            {
                return string.Empty;
            }
            return ALPHABET[num-1].ToString();
        }
    }
}

/*
 * Counts the digits after the decimal point of a double: it formats the value with the invariant
 * culture, trims trailing zeros, then measures the text after the dot.
 */
using System;
using System.Globalization;

namespace Calvetix.ChromeleonLCDriver.Infrastructure
{
    public class DecimalPlacesGetService
    {
        public int GetDecimalPlaces(double value)
        {
            //double以下の桁数
            string doubledigit = value.ToString(CultureInfo.InvariantCulture).TrimEnd('0');
            int dotIndex = doubledigit.IndexOf('.');
            if (dotIndex >= 0)
            {
                // For 1.25 the text is "1.25" with the dot at index 1, so "25" gives 2. For 300
                // the text trims to "3", has no dot, and reaches the else branch.
                return doubledigit.Substring(dotIndex + 1).Length;
            }
            else
            {
                return 0;
            }
        }
    }

}

/*
 * Counts the digits after the decimal point of a double by formatting it as invariant-culture text
 * with up to 28 optional fractional digits.
 */
using System;
using System.Globalization;

namespace Calvetix.ChromeleonLCDriver.GenericData
{
    /// <summary>小数点の桁数を割り出すサービス</summary>
    public class DecimalPlacesService
    {
        /// <summary>小数点の桁数</summary>
        /// <param name="value">小数値</param>
        /// <returns>小数点の桁数</returns>
        public int GetDecimalPlaces(double value)
        {
            var doubleValue = value.ToString("0.############################", CultureInfo.InvariantCulture);
            var posisitionOfPoint = doubleValue.TrimEnd('0').IndexOf('.');
            if (posisitionOfPoint < 0)
            {
                return 0;
            }

            // For 1.25 the text is "1.25", the point sits at index 1, and "25" gives 2; for 100 no
            // point is written, so the result is 0.
            return doubleValue.Substring(posisitionOfPoint + 1).Length;
        }
    }
}

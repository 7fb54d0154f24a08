/*
 * Counts the digits after the decimal point in a double's invariant-culture text once trailing
 * zeros are trimmed; 1.25 gives 2, and 300 gives 0.
 */
using System.Globalization;

namespace Calvetix.ChromeleonGCDriver.Infrastructure
{
    public class DecimalPlacesGetService
    {
        public int GetDecimalPlaces(double value)
        {
            var strV = value.ToString(CultureInfo.InvariantCulture).TrimEnd(new[] { '0' });
            var index = strV.IndexOf('.');
            if (index >= 0)
                return strV.Substring(index + 1).Length;

            return 0;
        }
    }
}

using System;
using System.Globalization;

using Calvetix.ChromeleonDriver.DataConverter;

namespace Calvetix.ChromeleonDriver.DataValidator
{
    /// <summary>
    /// ChangeIDConverterに対応したValidator: the digit rules the PDA validators share.
    /// </summary>
    public class ChangeIDValidator
    {
        /// <summary>
        /// Number of decimal places the value is written with (1.25 gives 2, 3.0 gives 0).
        /// </summary>
        public static int GetPrecision(PropertyValue<double> value)
        {
            string text = Convert.ToDecimal(value.Value).ToString(CultureInfo.InvariantCulture);
            int point = text.IndexOf('.');
            return point < 0 ? 0 : text.Length - point - 1;
        }

        /// <summary>
        /// Message format for a value whose digits do not match the module's format ({0}: symbol path).
        /// </summary>
        public static string GetHasTooManyDigitsMessage()
        {
            return "{0} has more digits than the module allows.";
        }
    }
}

//
//  GetAvailableSpaceConverter.cs
//   Converter for calculating available space for dirt vials.
//
using System;
using System.Linq;
using System.Windows.Data;

namespace Calvetix.LCDriver.CBM20A.Autosampler.StatusTileUI
{
    /// <summary>
    /// Converter for calculating available space for dirt vials.
    /// </summary>
    public class GetAvailableSpaceConverter : IMultiValueConverter
    {
        /// <summary>
        /// Calculate available space for dirt vials.
        /// </summary>
        /// <param name="values">An array of values that have been produced by the source of the binding and provided as input.</param>
        /// <param name="targetType">
        /// The type of the binding target property.
        /// This must be System.Double
        /// </param>
        /// <param name="parameter">This parameter is not supported.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value.If the method returns null, the valid null value is used.
        /// A return value of System.Windows.DependencyProperty.UnsetValue indicates that the converter did not produce a value, and that the binding will use the System.Windows.Data.BindingBase.FallbackValue if it is available, or else will use the default value. A return value of System.Windows.Data.Binding.DoNothing indicates that the binding does not transfer the value or use the System.Windows.Data.BindingBase.FallbackValue or the default value.</returns>
        #region IMultiValueConverter メンバ

        public object Convert(object[] values, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // A binding whose source is not ready yet yields UnsetValue; DoNothing keeps the
            // previous target value rather than showing a partial result.
            if (values.Any(v => v.Equals(System.Windows.DependencyProperty.UnsetValue)))
                return System.Windows.Data.Binding.DoNothing;
            // Inputs must be boxed doubles, because the cast below unboxes and would throw for int
            // or decimal.
            if (values.Any(element => !(element is double)))
                return System.Windows.Data.Binding.DoNothing;

            double[] converted = Array.ConvertAll(values, input => (double)input);
            // Same arithmetic as the rack-changer check without the threshold: values 10, 3, 2
            // give 5. The result can be negative when the others exceed the first, and a single
            // value is returned unchanged.
            return (converted[0] - (converted.Sum() - converted[0])); // Sum of converted[1-*]
        }

        /// <summary>
        /// Not Supported.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetTypes"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // The remaining space cannot be split back into the values it came from.
            throw new NotSupportedException();
        }

        #endregion

    }
}

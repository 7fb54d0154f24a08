//
//  CheckEnoughSpacesConverter_ForRackChanger.cs
//   Converter to check if there's enough space between selected rack and dirt vial for rack-changer.
//
using System;
using System.Linq;
using System.Windows.Data;

namespace Calvetix.LCDriver.CBM20A.Autosampler.StatusTileUI
{
    /// <summary>
    /// Converter to check if there's enough space between selected rack and dirt vial for rack-changer.
    /// </summary>
    public class CheckEnoughSpacesConverter_ForRackChanger : IMultiValueConverter
    {
        #region IMultiValueConverter メンバ

        /// <summary>
        /// Subtracts the sum of values other than the first element from the first element and returns true if the result is larger than or equal to the parameter.
        /// </summary>
        /// <param name="values">An array of values that have been produced by the source of the binding and provided as input.</param>
        /// <param name="targetType">
        /// The type of the binding target property.
        /// This must be System.Boolean
        /// </param>
        /// <param name="parameter">The converter parameter to use. This should be convertable to double.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value.If the method returns null, the valid null value is used.
        /// A return value of System.Windows.DependencyProperty.UnsetValue indicates that the converter did not produce a value, and that the binding will use the System.Windows.Data.BindingBase.FallbackValue if it is available, or else will use the default value. A return value of System.Windows.Data.Binding.DoNothing indicates that the binding does not transfer the value or use the System.Windows.Data.BindingBase.FallbackValue or the default value.</returns>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            #region Invalid parameter check

            //Parameter is not correct.
            if (values.Any(v => v.Equals(System.Windows.DependencyProperty.UnsetValue)))
                return System.Windows.Data.Binding.DoNothing;
            // Every value must already be a boxed double; an int or a string from a binding fails
            // here instead of being converted, so source properties need to expose double.
            if (values.Any(element => !(element is double)))
                return System.Windows.Data.Binding.DoNothing;

            //parameter check.
            double need = 0d;
            // The threshold comes from the ConverterParameter text and is parsed with the current
            // thread culture, not the culture argument, so "1.5" and "1,5" parse differently by
            // locale.
            if (parameter == null || !double.TryParse(parameter.ToString(), out need))
                return System.Windows.Data.Binding.DoNothing;

            #endregion

            //Convert values[0]:Sum of converted[1-*]
            double[] converted = Array.ConvertAll(values, input => (double)input);
            // First value minus the sum of all the others, e.g. values 10, 3, 2 with parameter
            // "4": 10 - 5 = 5, 5 >= 4 gives true. Exactly equal to the need counts as enough. An
            // empty values array throws on converted[0].
            return (converted[0] - (converted.Sum() - converted[0])) >= need;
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
            // The result is a one-way boolean; the separate inputs cannot be recovered from it.
            throw new NotSupportedException();
        }

        #endregion

    }
}

using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Calvetix.LCDriver.LCBaseUI.StatusTile
{
    /// <summary>
    /// Visible only while values[0] minus values[1] minus the number in the converter parameter
    /// stays at zero or above.
    /// </summary>
    public class CheckEnoughSpacesConverterWithOneAdditionalSpecifiedDoubleValueArgument : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            //Don't allow any of the passed values to be unset in WPF
            if (values.Any(v => v.Equals(DependencyProperty.UnsetValue)))
            {
                return Visibility.Collapsed;
            }

            //Check if the passed values are as expected
            if (!(values[0] is double) || !(values[1] is double))
            {
                return Binding.DoNothing;
            }

            //Check if the specified multiplier is a number
            double multiplier;
            // The parameter comes as text and is parsed with the current culture. If it is not a
            // number, the target is left unchanged.
            if (!double.TryParse(parameter.ToString(), out multiplier))
            {
                return Binding.DoNothing;
            }

            //Check if the passed value with the multiplier is enough to shows the passed elements
            return ((double)values[0] - (double)values[1] - multiplier >= 0) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}

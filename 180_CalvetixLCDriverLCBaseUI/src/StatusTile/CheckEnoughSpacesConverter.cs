using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Calvetix.LCDriver.LCBaseUI.StatusTile
{
    /// <summary>
    /// Visible only when the width in values[0] is at least the width the panel in values[1] needs.
    /// </summary>
    public class CheckEnoughSpacesConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            //Don't allow any of the passed values to be unset in WPF
            if (values.Any(v => v.Equals(DependencyProperty.UnsetValue)))
            {
                return Visibility.Collapsed;
            }

            //Check if the passed values are as expected
            if (!(values[0] is double) || !(values[1] is Panel))
            {
                // Binding.DoNothing leaves the target's current value unchanged.
                return Binding.DoNothing;
            }

            //Check if the passed width is enough to show the elements of the passed panel
            double finalWidth = (double)values[0];
            Panel GasOrientedPanel = (Panel)values[1];

            // A collapsed panel stays hidden whatever the width.
            if (GasOrientedPanel.Visibility == Visibility.Collapsed)
            {
                return Visibility.Collapsed;
            }

            //Measure the minimum necessary Width of the Items in the Panel
            GasOrientedPanel.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));

            return (finalWidth - GasOrientedPanel.DesiredSize.Width >= 0) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}

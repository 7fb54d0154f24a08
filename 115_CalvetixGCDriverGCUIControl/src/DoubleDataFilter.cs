using System.Globalization;
using Infragistics.Win;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GCUIControl
{
  /// <summary>
  /// Shows a double of the view model with the view model's decimal places. Text typed in the
  /// editor goes back unchanged, for the binding to parse.
  /// </summary>
  public class DoubleDataFilter : IEditorDataFilter
  {
    IViewModelDouble _viewModel = null;

    public DoubleDataFilter(IViewModelDouble viewModel)
    {
      _viewModel = viewModel;
    }

    #region IEditorDataFilter interface
    public object Convert(EditorDataFilterConvertArgs conversionArgs)
    {
      object value = conversionArgs.Value;
      if (_viewModel == null || conversionArgs.Direction != ConversionDirection.OwnerToEditor)
      {
        return value;
      }
      double number;
      if (value is double)
      {
        number = (double)value;
      }
      else if (!(value is string) || !double.TryParse((string)value, NumberStyles.Float, CultureInfo.CurrentCulture, out number))
      {
        // Text that is no number is shown as it is.
        return value;
      }
      conversionArgs.Handled = true;
      return number.ToString("F" + System.Math.Max(0, _viewModel.DecimalPlaces), CultureInfo.CurrentCulture);
    }
    #endregion
  }
}

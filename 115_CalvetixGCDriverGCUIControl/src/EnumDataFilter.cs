using System;
using System.Collections.Generic;
using System.Linq;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.GCDriver.GCUIControl
{
  /// <summary>
  /// Maps stored codes (Key) to display text (Value) for an Infragistics editor and back again.
  /// Non-string values and other conversion directions pass through unchanged.
  /// </summary>
  public class EnumDataFilter : IEditorDataFilter
  {
    List<KeyValuePair<string, string>> _table = null;

    public EnumDataFilter(List<KeyValuePair<string, string>> listTable)
    {
      // Copies the list, so later changes to the caller's list are not seen here. A null list
      // makes ToList throw.
      _table = listTable.ToList();
    }

    #region IEditorDataFilter interface
    /// <summary>
    /// Returns the value the editor should actually store. Normally, the editor works
    /// with the actual data. But suppose you store numbers in a database as strings.
    /// DataFilter conversion would be a straightforward approach to work with numbers
    /// while the editor takes care of converting them to strings when it comes to store
    /// it in a database variable. Another scenario would be when the editor works
    /// with plain English descriptions such as "Ordered", "Sent", and "Received"
    /// but actually stores it as "0", "1", and "2".
    /// </summary>
    /// <param name="conversionArgs">Conversion arguments holding the value stored in the associated editor</param>
    /// <returns>The desired value</returns>
    public object Convert(EditorDataFilterConvertArgs conversionArgs)
    {
      object value = conversionArgs.Value;
      if (_table != null && value is string)
      {
        string stringValue = (string)value;
        // When data is written to the control    
        if (conversionArgs.Direction == ConversionDirection.OwnerToEditor)
        {
          try
          {
            // If several entries share a key, Find returns the first. If none match, it returns a
            // default pair whose Value is null, and Handled is still set.
            var foundElement = _table.Find(one => one.Key == stringValue);
            value = foundElement.Value;
            conversionArgs.Handled = true; //  We've handled the conversion
          }
          catch (Exception)
          {
          }
        }
        // When data is saved from the control to the backend data
        else if (conversionArgs.Direction == ConversionDirection.EditorToOwner)
        {
          try
          {
            // The reverse lookup also takes the first match. Duplicate display texts therefore
            // always save the earliest key.
            var foundElement = _table.Find(one => one.Value == stringValue);
            value = foundElement.Key;
            conversionArgs.Handled = true; //  We've handled the conversion
          }
          catch (Exception)
          {
          }
        }
      }

      return value;
    }
    #endregion
  }
}

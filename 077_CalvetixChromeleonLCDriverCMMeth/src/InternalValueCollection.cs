/*
 * Holds the converted property values that an ignore list allows to be stored. It exposes them for
 * enumeration and can check whether any of them is an Inject entry.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CMMethodUI
{
  public class InternalValueCollection : IEnumerable<IPropertyValueInternal>
  {
    private List<IPropertyValueInternal> _convertedValues = new List<IPropertyValueInternal>();

    /// <summary>
    /// Each value is checked on its own, with the full unfiltered list passed as context. Accepted
    /// values keep their original order.
    /// </summary>
    public InternalValueCollection(List<IPropertyValueInternal> convertedValues,
      IMethodStoreIgnoreList ignoreList, DeviceInformation information, bool isInWizard)
    {
      foreach (IPropertyValueInternal oneVal in convertedValues)
      {
        if (ignoreList.IsToBeStored(information, isInWizard, oneVal.ID, convertedValues) == true)
        {
          _convertedValues.Add(oneVal);
        }
      }
    }

    /// <summary>
    /// Splits each stored value's ID into module name, key and key-value ID, and returns true at
    /// the first value whose key-value ID is exactly "Inject". An empty collection gives false.
    /// </summary>
    public bool IsInjectExsisted()
    {
      foreach (IPropertyValueInternal oneVal in _convertedValues)
      {
        string modulename;
        string key;
        string keyValueID;
        PropertyIDCreator.CreatePropertyName(oneVal.ID, out modulename, out key, out keyValueID);

        if(keyValueID == "Inject")
          return true;
      }
      return false;
    }
    #region IEnumerable<IPropertyValueInternal> メンバ

    public IEnumerator<IPropertyValueInternal> GetEnumerator()
    {
      return _convertedValues.GetEnumerator();
    }
    #endregion

    #region IEnumerable メンバ

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return _convertedValues.GetEnumerator();
    }
    #endregion
  }
}

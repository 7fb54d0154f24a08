/*
 * Copies one UC status value into a DDK property under a different ID. Update reads the key value
 * from the status resources of the UC interface, converts it, re-keys it to the DDK
 * PropertyValueId, and writes it into an int, double or string DDK property. Initialize must
 * supply the target property and the interface collection first; until then Update returns false.
 * Update also returns false at any step that yields null or a value of the wrong type.
 */
using System;
using System.Linq;
using System.Text;
using Calvetix.UniversalControl.ResourceInterfaces;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDriverDevice
{
  /// <summary>
  ///  UC → DDK : IDStatus 用の PropertyValueIdはここからしか使っていない。
  /// </summary>
  public class ChangeIDStatusUpdater<T> : IPropertyUpdater<T> where T : IProperty
  {
    public ChangeIDStatusUpdater(UCValueId ucID, PropertyValueId ddkID)
    {
      _ucID = ucID;
      _ddkID = ddkID;
    }
    KeyValueToUCValueConverter _converter = new KeyValueToUCValueConverter();
    UCValueId _ucID;
    PropertyValueId _ddkID;
    /// <summary>
    /// Holds null for reference types until Initialize runs, which Update checks.
    /// </summary>
    T _targetDDKproperty = default(T);
    ControlIFCollection _controlIFList = null;
    /// <summary>
    /// 初期化は複数回使われている。
    /// </summary>
    /// <param name="targetDDKproperty"></param>
    /// <param name="controlIFList"></param>
    public void Initialize(T targetDDKproperty, ControlIFCollection controlIFList, UnifiedControlState controlState)
    {
      _targetDDKproperty = targetDDKproperty;
      _controlIFList = controlIFList;
    }

    public bool Update()
    {
      if (_controlIFList == null || _targetDDKproperty == null) return false;
      IUCResources ifResources = _controlIFList.GetStatusResourceInterface(_ucID.UCIFId);
      if (ifResources == null) return false;
      IUCKeyValue ucKeyValue = _ucID.GetKeyValue(ifResources);
      if (ucKeyValue == null) return false;
      IUCValueInternalChangeable convertedValue = _converter.Convert(ucKeyValue, _ucID) as IUCValueInternalChangeable;
      if (convertedValue == null) return false;
      // Produces the same value carried under the DDK ID _ddkID.
      IPropertyValueInternal finalValue = convertedValue.CreateIDChanged(_ddkID);
      IIntProperty intProperty = _targetDDKproperty as IIntProperty;
      if (intProperty != null)
      {
        int ddkValue;
        if (finalValue.TryGetValue(out ddkValue))
        {
          intProperty.Update(ddkValue);
          return true;
        }

        string ucValue;
        // A string is turned into its position in the possible values list, e.g. values "Off","On"
        // and ucValue "On" give Update(1); if nothing matches, the bool attempt below runs next.
        if (finalValue.TryGetValue(out ucValue))
        {
          IUCResourceDescriptions description = ifResources as IUCResourceDescriptions;
          if (description == null) return false;
          IUCKeyIdentificationPossibleValuesString possibleValue =
            _ucID.GetKeyIdentification(description) as IUCKeyIdentificationPossibleValuesString;
          if (possibleValue == null) return false;
          for (int index = 0; index < possibleValue.PossibleValues.Count(); index++)
          {
            if (possibleValue.PossibleValues[index].Value == ucValue)
            {
              intProperty.Update(index);
              return true;
            }
          }
        }
        bool ucBoolValue;
        // A bool maps to 1 for true and 0 for false.
        if (finalValue.TryGetValue(out ucBoolValue))
        {
          intProperty.Update(ucBoolValue ? 1 : 0);
          return true;
        }
        return false;
      }
      // Double and string targets take only a value of the same type, with no conversion.
      IDoubleProperty doubleProperty = _targetDDKproperty as IDoubleProperty;
      if (doubleProperty != null)
      {
        double d;
        if (!finalValue.TryGetValue(out d)) return false;
        doubleProperty.Update(d);
        return true;
      }

      IStringProperty stringProperty = _targetDDKproperty as IStringProperty;
      if( stringProperty != null )
      {
        string s;
        if (!finalValue.TryGetValue(out s)) return false;
        stringProperty.Update(s);
        return true;
      }

      // Any other property kind is not updated.
      return false;

    }

  }
}

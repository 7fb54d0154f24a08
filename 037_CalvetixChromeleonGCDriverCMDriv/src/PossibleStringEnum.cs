/*
 * Maps DDK integer enum values to UC possible string values and their display texts by position in
 * the PossibleValues list. Lookups that miss return an empty string, or -1 when going from a
 * string to an integer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDriverDevice
{
  /// <summary>
  /// DDKのEnum表現と文字列の対応を記録しておくクラス
  /// </summary>
  class PossibleStringEnum
  {
    Dictionary<int, string> _enumDefinition = new Dictionary<int, string>();
    Dictionary<int, string> _ucDisplayInfo = new Dictionary<int, string>();
    public PossibleStringEnum(IUCKeyIdentificationPossibleValuesString possibleString)
    {
      // The position in the list becomes the enum value, e.g. values "A","B" give 0→"A" and 1→"B".
      for (int index = 0; index < possibleString.PossibleValues.Count(); index++)
      {
        _enumDefinition.Add(index, possibleString.PossibleValues[index].Value);
        _ucDisplayInfo.Add(index, possibleString.PossibleValues[index].DisplayValue);
      }
    }

    public int Max
    {
      get
      {
        List<int> indexList = _enumDefinition.Keys.ToList();
        // With no possible values, Enumerable.Max and Min throw InvalidOperationException.
        return indexList.Max();
      }
    }
    public int Min
    {
      get
      {
        List<int> indexList = _enumDefinition.Keys.ToList();
        return indexList.Min();
      }
    }
    public string ToUCStringValue(int ddkIntValue)
    {
      if (!_enumDefinition.ContainsKey(ddkIntValue)) return string.Empty;
      return _enumDefinition[ddkIntValue];
    }
    public string ToUCDisplayStringValue(int ddkIntValue)
    {
      if (!_ucDisplayInfo.ContainsKey(ddkIntValue)) return string.Empty;
      return _ucDisplayInfo[ddkIntValue];
    }
    /// <summary>
    /// A string not among the values gives -1.
    /// </summary>
    public int ToDDKIntValue(string ucStringValue)
    {
      if (!_enumDefinition.ContainsValue(ucStringValue)) return -1;
      KeyValuePair<int, string> pair = _enumDefinition.FirstOrDefault(one => one.Value == ucStringValue);
      if (pair.Value == null) return -1;
      return pair.Key;
    }

  }
}

/*
 * Stops two of the four pump autopurge lines from using the same purge line value. The constructor
 * builds IDs for all four lines, and GetTargetPropertyIDs returns all of them. It also remembers
 * the ID and name of the line given by lineNo. ValidateValues reads that line's value: 0 means
 * none and passes. Any other value fails if another item in the collection holds the same value.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.LCiCustomValidators.Resources;

namespace Calvetix.ChromeleonLCDriver.LCiCustomValidators
{
  public class PumpAutopurgeLineValidator : IPropertyValidator
  {
    private const string PURGE_LINE_ID_NO_INDEX = "Autopurge.PurgeLine";
    private const int NONE_VALUE = 0;

    /// <summary>
    /// Suffixes that give the DDK names, such as "Autopurge.PurgeLine1st". Keys are the line
    /// numbers 1–4.
    /// </summary>
    private readonly Dictionary<int, string> _indexTable = new Dictionary<int, string>()
    {
      { 1, "1st" },
      { 2, "2nd" },
      { 3, "3rd" },
      { 4, "4th" },
    };

    private string _targetinternalDDKID = string.Empty;
    private string _targetDDkName = string.Empty;
    private List<string> _purgeLineInternalDDKIDs = new List<string>();
    private string _validatorID = string.Empty;

    public PumpAutopurgeLineValidator(ModuleUniqueID deviceUID, string validatorID, int lineNo)
    {
      _validatorID = validatorID;

      foreach (var one in _indexTable)
      {
        var ddkID = PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(),
          string.Empty, PURGE_LINE_ID_NO_INDEX + one.Value, false);
        // If lineNo is not 1–4, the target ID and name stay empty, so ValidateValues reports
        // Missing under an empty name.
        if (one.Key == lineNo)
        {
          _targetinternalDDKID = ddkID;
          _targetDDkName = PURGE_LINE_ID_NO_INDEX + one.Value;
        }

        _purgeLineInternalDDKIDs.Add(ddkID);
      }
    }

    #region IPropertyValidator の実装

    public string ValidatorID { get { return _validatorID; } }

    public List<string> GetTargetPropertyIDs()
    {
      return _purgeLineInternalDDKIDs;
    }

    public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
    {
      var target = targetCollection.FirstOrDefault(one => one.ID == _targetinternalDDKID);
      if (target == null)
      {
        return new ValidateResult(_targetDDkName, ValidateMessage.ValidateMessage_Missing, true);
      }

      int executingIndex;
      if (!target.TryGetValue(out executingIndex))
      {
        return new ValidateResult(_targetDDkName, ValidateMessage.ValidateMessage_Error, true);
      }

      if (executingIndex == NONE_VALUE)
      {
        return ValidateResult.OK();
      }

      foreach (var one in targetCollection.FindAll(one => one.ID != _targetinternalDDKID))
      {
        int executingIndexToAnother;
        if (!one.TryGetValue(out executingIndexToAnother))
        {
          return new ValidateResult(_targetDDkName, ValidateMessage.ValidateMessage_Error, true);
        }

        if (executingIndexToAnother == executingIndex)
        {
          return new ValidateResult(_targetDDkName, ValidateMessage.ValidateMessage_Pump_AutopurgeLineDuplication, true);
        }
      }

      return ValidateResult.OK();
    }

    public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
    {
      // Same check as ValidateValues.
      return ValidateValues(targetCollection);
    }

    public bool IsFlowDeviceValidator() { return true; }

    #endregion
  }
}

/*
 * Checks a 3D PDA signal's wavelength range. Only MinWavelength and MaxWavelength are read, and
 * max must not be below min. ValidateValues skips the check when the signal's AcqOff property has
 * no value in the collection. ValidateValuesStandAlone runs the check without that gate. A missing
 * value returns Missing, an unreadable value returns Error, and failures are named
 * "signal.property". No 190–800 nm limit is applied here.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.LCiCustomValidators.Resources;

namespace Calvetix.ChromeleonLCDriver.LCiCustomValidators
{
  public class PDA3DSignalValidator : IPropertyValidator
  {
    private const string MIN_WAVE_LENGTH = "MinWavelength";
    private const string MAX_WAVE_LENGTH = "MaxWavelength";

    // ACQ_OFFは利用者が操作する要素（DDKの項目名）ではないため、エラーメッセージには出したくない項目
    private const string ACQ_OFF = "AcqOff";

    private string _validatorID = string.Empty;
    private Dictionary<string, string> _targetDDKInternalIDs = new Dictionary<string, string>();

    private string _signalName = string.Empty;

    public PDA3DSignalValidator(ModuleUniqueID deviceUID, ISignalSettings signalSettings, string validatorID)
    {
      _validatorID = validatorID;

      var requiredDDK = new List<string>()
      {
        MIN_WAVE_LENGTH,
        MAX_WAVE_LENGTH,
      };

      _signalName = signalSettings.Name;

      foreach (var one in requiredDDK)
      {
        // Each internal ID is built from the unit, device order and signal ID, with the last
        // CreateDDKID flag set to false. AcqOff at the next step is built with the flag set to
        // true.
        _targetDDKInternalIDs.Add(one, PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(), signalSettings.SignalID, one, false));
      }

      _targetDDKInternalIDs.Add(ACQ_OFF, PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(), signalSettings.SignalID, ACQ_OFF, true));
    }

    #region IPropertyValidator の実装

    public string ValidatorID { get { return _validatorID; } }

    public List<string> GetTargetPropertyIDs()
    {
      return _targetDDKInternalIDs.Values.ToList();
    }

    /// <summary>
    /// AcqOff is always registered by the constructor, so only the presence of its value decides
    /// whether the check runs.
    /// </summary>
    public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
    {
      // ACQ_OFFの項目が無い場合は、監視対象外として判定を終了する
      if (_targetDDKInternalIDs.ContainsKey(ACQ_OFF) &&
        !targetCollection.Exists(one => one.ID == _targetDDKInternalIDs[ACQ_OFF]))
      {
        return ValidateResult.OK();
      }

      return ValidateValuesStandAlone(targetCollection);
    }

    public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
    {
      double minWavelengthValue;
      {
        var result = GetValue(targetCollection, MIN_WAVE_LENGTH, out minWavelengthValue);
        if (!result.IsOK())
        {
          return result;
        }
      }

      double maxWavelengthValue;
      {
        var result = GetValue(targetCollection, MAX_WAVE_LENGTH, out maxWavelengthValue);
        if (!result.IsOK())
        {
          return result;
        }
      }

      // Equal values pass. Example: min 400, max 300 gives RangeError on MaxWavelength.
      if (maxWavelengthValue < minWavelengthValue)
      {
        return new ValidateResult(_signalName + "." + MAX_WAVE_LENGTH, ValidateMessage.ValidateError_RangeError, true);
      }

      return ValidateResult.OK();
    }

    public bool IsFlowDeviceValidator()
    {
      return false;
    }

    #endregion

    private ValidateResult GetValue<T>(List<IPropertyValueInternal> targetCollection, string ddkName, out T valuePrimitive)
    {
      // Each name looked up here is registered in the constructor, so the indexer finds it.
      var target = targetCollection.FirstOrDefault(one => one.ID == _targetDDKInternalIDs[ddkName]);
      if (target == null)
      {
        // Set so the out value is assigned on early return.
        valuePrimitive = default(T);
        return new ValidateResult(_signalName + "." + ddkName, ValidateMessage.ValidateMessage_Missing, true);
      }

      if (!target.TryGetValue(out valuePrimitive))
      {
        return new ValidateResult(_signalName + "." + ddkName, ValidateMessage.ValidateMessage_Error, true);
      }

      return ValidateResult.OK();
    }
  }
}

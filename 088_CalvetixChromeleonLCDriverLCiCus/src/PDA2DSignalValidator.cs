/*
 * Checks a 2D PDA signal's wavelength settings against a 190–800 nm range. Each constructor maps
 * DDK names to internal property IDs from PropertyIDCreator. ValidateValues skips the check when
 * an AcqOff ID is tracked but has no value. Otherwise ValidateValuesStandAlone branches on the
 * chromatogram type. Absorbance checks the wavelength plus or minus half the bandwidth. Max plot
 * checks the min/max range and both ends with the bandwidth. Average checks only the min/max
 * range. Each step returns its first failure as a ValidateResult named "signal.property", or OK.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.LCiCustomValidators.Resources;

namespace Calvetix.ChromeleonLCDriver.LCiCustomValidators
{
  public class PDA2DSignalValidator : IPropertyValidator
  {
    /// <summary>
    /// DDK names serve as dictionary keys and as the property part of error names.
    /// </summary>
    private const string CHROMATOGRAM_TYPE = "ChromatogramType";
    private const string WAVE_LENGTH = "Wavelength";
    private const string MIN_WAVE_LENGTH = "MinWavelength";
    private const string MAX_WAVE_LENGTH = "MaxWavelength";
    private const string BAND_WIDTH = "Bandwidth";

    // ACQ_OFFは利用者が操作する要素（DDKの項目名）ではないため、エラーメッセージには出したくない項目
    private const string ACQ_OFF = "AcqOff";

    /// <summary>
    /// Chromatogram type codes read from the ChromatogramType property. Any other value passes
    /// without checks.
    /// </summary>
    private const int TYPE_ABSORBANCE = 0;
    private const int TYPE_MAX_PLOT = 1;
    private const int TYPE_AVERAGE = 2;

    /// <summary>
    /// Inclusive detector limits in nm, checked with WAVELENGTH_EPSILON of slack.
    /// </summary>
    private const double WAVELENGTH_LOWEST = 190.0;
    private const double WAVELENGTH_HIGHEST = 800.0;

    // 演算による誤差を考慮して、境界ギリギリを「境界外」と判定しないための許容値
    // 波長230nmと、帯域幅4nmの場合、波長＋2でちょうど232.0になるが、
    // 演算誤差により波長＋2が232.00000000001になることを心配して、1e-10を設けておく
    private const double WAVELENGTH_EPSILON = 1e-10;

    private string _validatorID = string.Empty;
    /// <summary>
    /// Maps DDK name to internal property ID. Which keys exist depends on the constructor, and
    /// ValidateValuesStandAlone picks its path from that.
    /// </summary>
    private Dictionary<string, string> _targetDDKInternalIDs = new Dictionary<string, string>();

    /// <summary>
    /// Prefix for error names. The analog-output constructor leaves it empty, so its names start
    /// with ".".
    /// </summary>
    private string _signalName = string.Empty;

    /// <summary>
    /// Signal constructor: tracks all five properties and adds AcqOff, built with the last
    /// CreateDDKID flag set to true.
    /// </summary>
    public PDA2DSignalValidator(ModuleUniqueID deviceUID, ISignalSettings signalSettings, string validatorID)
    {
      _validatorID = validatorID;

      var requiredDDK = new List<string>()
      {
        CHROMATOGRAM_TYPE,
        WAVE_LENGTH,
        MIN_WAVE_LENGTH,
        MAX_WAVE_LENGTH,
        BAND_WIDTH,
      };

      _signalName = signalSettings.Name;

      foreach (var one in requiredDDK)
      {
        _targetDDKInternalIDs.Add(one, PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(), signalSettings.SignalID, one, false));
      }

      _targetDDKInternalIDs.Add(ACQ_OFF, PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(), signalSettings.SignalID, ACQ_OFF, true));
    }

    /// <summary>
    /// Analog-output constructor: each DDK name is prefixed with the output name and the signal ID
    /// is empty. No AcqOff is tracked, so ValidateValues always runs the checks.
    /// </summary>
    public PDA2DSignalValidator(ModuleUniqueID deviceUID, string analogOutputName, string validatorID)
    {
      _validatorID = validatorID;

      var requiredDDK = new List<string>()
      {
        CHROMATOGRAM_TYPE,
        WAVE_LENGTH,
        MIN_WAVE_LENGTH,
        MAX_WAVE_LENGTH,
        BAND_WIDTH
      };

      foreach (var one in requiredDDK)
      {
        _targetDDKInternalIDs.Add(one, PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(), string.Empty, analogOutputName + "." + one, false));
      }
    }

    /// <summary>
    /// For a reference, ChromatogramType and Min/MaxWavelength are not registered.
    /// ValidateValuesStandAlone then only checks the wavelength with the bandwidth.
    /// </summary>
    private PDA2DSignalValidator(ModuleUniqueID deviceUID, ISignalSettings signalSettings, string validatorID, bool isReference, bool checkAcqOff)
    {
      _validatorID = validatorID;

      _signalName = signalSettings.Name;

      // reference群だったら、Chromatogram Typeを監視しない
      if (!isReference)
      {
        var requiredChromatogram = new List<string>()
        {
          CHROMATOGRAM_TYPE,
          MIN_WAVE_LENGTH,
          MAX_WAVE_LENGTH,
        };

        foreach (var one in requiredChromatogram)
        {
          _targetDDKInternalIDs.Add(one, PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(), signalSettings.SignalID, one, false));
        }
      }

      var requiredDDK = new List<string>()
      {
        WAVE_LENGTH,
        BAND_WIDTH,
      };

      foreach (var one in requiredDDK)
      {
        _targetDDKInternalIDs.Add(one, PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(), signalSettings.SignalID, one, false));
      }

      if (checkAcqOff)
      {
        _targetDDKInternalIDs.Add(ACQ_OFF, PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(), signalSettings.SignalID, ACQ_OFF, true));
      }
    }

    /// <summary>
    /// Reference validator that also tracks AcqOff, so a missing AcqOff value skips validation.
    /// </summary>
    public static PDA2DSignalValidator CreateReference(ModuleUniqueID deviceUID, ISignalSettings signalSettings, string validatorID)
    {
      return new PDA2DSignalValidator(deviceUID, signalSettings, validatorID, true, true);
    }

    #region IPropertyValidator の実装

    public string ValidatorID { get { return _validatorID; } }

    /// <summary>
    /// Returns a new list on each call.
    /// </summary>
    public List<string> GetTargetPropertyIDs()
    {
      return _targetDDKInternalIDs.Values.ToList();
    }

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
      // Missing keys mean a reference validator. Only Wavelength and Bandwidth are tracked, so
      // only they are checked.
      if (!_targetDDKInternalIDs.ContainsKey(CHROMATOGRAM_TYPE) ||
          !_targetDDKInternalIDs.ContainsKey(MIN_WAVE_LENGTH) ||
          !_targetDDKInternalIDs.ContainsKey(MAX_WAVE_LENGTH))
      {
        return ValidateWavelengthAndBandWidth(targetCollection);
      }

      var chromatogramtypeItem = targetCollection.FirstOrDefault(one => one.ID == _targetDDKInternalIDs[CHROMATOGRAM_TYPE]);
      if (chromatogramtypeItem == null)
      {
        return new ValidateResult(_signalName + ".ChromatogramType", ValidateMessage.ValidateMessage_Missing, true);
      }

      int chromatogramtype;
      {
        // A value that can't be read as int is reported as an error on ChromatogramType.
        if (!chromatogramtypeItem.TryGetValue(out chromatogramtype))
        {
          return new ValidateResult(_signalName + ".ChromatogramType", ValidateMessage.ValidateMessage_Error, true);
        }
      }

      if (chromatogramtype == TYPE_ABSORBANCE)
      {
        return ValidateWavelengthAndBandWidth(targetCollection);
      }
 
      // Min is read before max, so a missing min is reported first. Both are needed by the max
      // plot and average branches.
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

      if (chromatogramtype == TYPE_MAX_PLOT)
      {
        double bandWidthValue;
        {
          // Bandwidth is read before the range check, so a missing bandwidth is reported even if
          // the range is also bad.
          var result = GetValue(targetCollection, BAND_WIDTH, out bandWidthValue);
          if (!result.IsOK())
          {
            return result;
          }
        }

        {
          var result = ValidateWavelengthRange(minWavelengthValue, maxWavelengthValue);
          if (!result.IsOK())
          {
            return result;
          }
        }

        // min, max それぞれで帯域幅を考慮した値が正しい範囲内かを判定する
        {
          // Example: min 190 with bandwidth 4 gives 188, below 190, so MinLimit is reported on
          // MinWavelength.
          var result = ValidateWithBandWidth(MIN_WAVE_LENGTH, minWavelengthValue, bandWidthValue);
          if (!result.IsOK())
          {
            return result;
          }
        }

        {
          var result = ValidateWithBandWidth(MAX_WAVE_LENGTH, maxWavelengthValue, bandWidthValue);
          if (!result.IsOK())
          {
            return result;
          }
        }

        return ValidateResult.OK();
      }
      else if (chromatogramtype == TYPE_AVERAGE)
      {
        return ValidateWavelengthRange(minWavelengthValue, maxWavelengthValue);
      }

      // Type codes other than 0, 1 and 2 pass.
      return ValidateResult.OK();
    }

    public bool IsFlowDeviceValidator()
    {
      return false;
    }

    #endregion

    /// <summary>
    /// Absorbance path and reference path. Example: wavelength 230 with bandwidth 4 spans 228–232,
    /// which is inside 190–800, so the result is OK.
    /// </summary>
    private ValidateResult ValidateWavelengthAndBandWidth(List<IPropertyValueInternal> targetCollection)
    {
      double waveLengthValue;
      {
        var result = GetValue(targetCollection, WAVE_LENGTH, out waveLengthValue);
        if (!result.IsOK())
        {
          return result;
        }
      }

      double bandWidthValue;
      {
        var result = GetValue(targetCollection, BAND_WIDTH, out bandWidthValue);
        if (!result.IsOK())
        {
          return result;
        }
      }

      {
        var result = ValidateWithBandWidth(WAVE_LENGTH, waveLengthValue, bandWidthValue);
        if (!result.IsOK())
        {
          return result;
        }
      }

      return ValidateResult.OK();
    }

    // targetCollection内である特定のプロパティだけを検索して、見つかったら値を引数に指定されたものに格納する
    private ValidateResult GetValue<T>(List<IPropertyValueInternal> targetCollection, string ddkName, out T bandWidthValue)
    {
      // The dictionary indexer throws if ddkName was never registered. Reference validators reach
      // only Wavelength and Bandwidth, which they always register.
      var target = targetCollection.FirstOrDefault(one => one.ID == _targetDDKInternalIDs[ddkName]);
      if (target == null)
      {
        bandWidthValue = default(T);
        // The out value is set to default(T) so the method can return before the value is read.
        return new ValidateResult(_signalName + "." + ddkName, ValidateMessage.ValidateMessage_Missing, true);
      }

      if (!target.TryGetValue(out bandWidthValue))
      {
        return new ValidateResult(_signalName + "." + ddkName, ValidateMessage.ValidateMessage_Error, true);
      }

      return ValidateResult.OK();
    }

    /// <summary>
    /// Checks run in order: min below, min above, max below, max above, then max &lt; min. Example:
    /// min 180 gives 190 − 180 = 10 &gt; epsilon, so MinLimit is reported on MinWavelength.
    /// </summary>
    private ValidateResult ValidateWavelengthRange(double minWavelengthValue, double maxWavelengthValue)
    {
      // Min < Lowest
      if ((WAVELENGTH_LOWEST - minWavelengthValue) > WAVELENGTH_EPSILON)
      {
        return new ValidateResult(_signalName + "." + MIN_WAVE_LENGTH, ValidateMessage.ValidateMessage_WavelengthMinLimit, true);
      }
      // Highest < Min
      if ((minWavelengthValue - WAVELENGTH_HIGHEST) > WAVELENGTH_EPSILON)
      {
        return new ValidateResult(_signalName + "." + MIN_WAVE_LENGTH, ValidateMessage.ValidateMessage_WavelengthMaxLimit, true);
      }

      // Max < Lowest
      if ((WAVELENGTH_LOWEST - maxWavelengthValue) > WAVELENGTH_EPSILON)
      {
        return new ValidateResult(_signalName + "." + MAX_WAVE_LENGTH, ValidateMessage.ValidateMessage_WavelengthMinLimit, true);
      }
      // Highest < Max
      if ((maxWavelengthValue - WAVELENGTH_HIGHEST) > WAVELENGTH_EPSILON)
      {
        return new ValidateResult(_signalName + "." + MAX_WAVE_LENGTH, ValidateMessage.ValidateMessage_WavelengthMaxLimit, true);
      }

      // Compared without epsilon, so max equal to min passes.
      if (maxWavelengthValue < minWavelengthValue)
      {
        return new ValidateResult(_signalName + "." + MAX_WAVE_LENGTH, ValidateMessage.ValidateError_RangeError, true);
      }

      return ValidateResult.OK();
    }

    /// <summary>
    /// Each end of the band is the value plus or minus half the bandwidth. Example: 798 with
    /// bandwidth 6 reaches 801, 1 nm past 800, so MaxLimit is reported under ddkName.
    /// </summary>
    private ValidateResult ValidateWithBandWidth(string ddkName, double value, double bandWidth)
    {
      // value - Bandwidth / 2 < Lowest
      if ((WAVELENGTH_LOWEST - (value - (bandWidth / 2.0))) > WAVELENGTH_EPSILON)
      {
        return new ValidateResult(_signalName + "." + ddkName, ValidateMessage.ValidateMessage_WavelengthMinLimit, true);
      }
      // Highest < value + Bandwidth / 2
      if (((value + (bandWidth / 2.0)) - WAVELENGTH_HIGHEST) > WAVELENGTH_EPSILON)
      {
        return new ValidateResult(_signalName + "." + ddkName, ValidateMessage.ValidateMessage_WavelengthMaxLimit, true);
      }

      return ValidateResult.OK();
    }
  }
}

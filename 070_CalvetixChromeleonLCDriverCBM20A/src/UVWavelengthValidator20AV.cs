/*
 * Checks a UV detector's channel wavelengths against the range allowed by the selected lamp mode.
 * ValidateValues reads the channel mode, lamp mode and wavelengths from the supplied property
 * collection through the Get helpers. Each helper returns either a failing result or OK and passes
 * the value out, and the first failure stops the run. Channel 1 is checked against the lamp's
 * range. When the mode is not single, channel 2 is checked against a band chosen by the lamp mode
 * and channel 1's wavelength. The wavelength ID table built in the constructor supplies both the
 * IDs to look up and the names reported in results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators.Resources;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators
{
    public class UVWavelengthValidator20AV : IPropertyValidator
    {
        private static readonly string _wavelengthName = "Wavelength";
        private static readonly string _chModeName = "Mode";
        private static readonly string _signal1ID = "Signal1";
        private static readonly string _signal2ID = "Signal2";
        private static readonly string _lampModeName = "LampMode";
        /// <summary>
        /// Lamp mode codes, compared with the integer read from the LampMode property. Any other
        /// nonzero value passes the channel 1 check unchecked.
        /// </summary>
        private static readonly int _lampModeOff = 0;
        private static readonly int _lampModeD2 = 1;
        private static readonly int _lampModeW = 2;
        /// <summary>
        /// Range limits in nm, which also appear in the error messages; the D2 band ends at 370 and
        /// the W band starts at 371.
        /// </summary>
        private static readonly double _minWavelengthD2 = 190.0;
        private static readonly double _maxWavelengthD2 = 370.0;
        private static readonly double _minWavelengthW = 371.0;
        private static readonly double _maxWavelengthWLow = 700.0;
        private static readonly double _minWavelengthWHigh = 701.0;
        private static readonly double _maxWavelengthW = 900.0;

        private string _chModeID;
        private string _deviceName;
        private readonly string _lampModeID;
        private Dictionary<string, string> _wavelengthIDNameTable = new Dictionary<string, string>();

        public UVWavelengthValidator20AV(IDeviceSettings deviceSettings)
        {
            _deviceName = deviceSettings.DeviceName;
            var uid = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            // The mode and lamp-mode IDs are both the module's unique ID string plus a suffix.
            _chModeID = uid.GetUniqueIDString() + "." + _chModeName;
            _lampModeID = uid.GetUniqueIDString() + "." + _lampModeName;

            // Only chromatogram signals get a wavelength entry; Dictionary.Add throws if two
            // signals produce the same ID.
            foreach (var oneSignalSetting in deviceSettings.SignalSettingsList)
            {
                if (oneSignalSetting.Type == SignalType.Chromatogram)
                {
                    var id = PropertyIDCreator.CreateDDKID(deviceSettings.UnitID, deviceSettings.DeviceOrder, oneSignalSetting.SignalID, _wavelengthName, false);
                    _wavelengthIDNameTable.Add(id, oneSignalSetting.Name + '.' + _wavelengthName);
                }
            }
        }

        public string ValidatorID
        {
            get
            { return "UVWavelengthValidator20AV"; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            // Channel mode and lamp mode come first, then the wavelength IDs.
            var targetIDs = new List<string>() { this._chModeID, _lampModeID };
            targetIDs.AddRange(_wavelengthIDNameTable.Keys);
            return targetIDs;
        }

        /// <summary>
        /// Order matters. A lamp switched off passes before any wavelength is read. A
        /// single-channel mode (1) returns right after the channel 1 check, so channel 2's value is
        /// needed only for other modes.
        /// </summary>
        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            int chMode;
            var chresult = GetChMode(targetCollection, out chMode);
            if (!chresult.IsOK())
            {
                return chresult;
            }

            int lampMode;
            var result = GetLampMode(targetCollection, out lampMode);
            if (!result.IsOK())
            {
                return result;
            }

            if (lampMode == _lampModeOff)
            {
                return ValidateResult.OK();
            }

            // 波長設定(CH1)を求める
            var firstID = _wavelengthIDNameTable.Keys.FirstOrDefault(one => one.Contains(_signal1ID));
            double wavelength1;
            result = GetWavelength1(targetCollection, firstID, out wavelength1);
            if (!result.IsOK())
            {
                return result;
            }

            result = ValidateCWavelengthForCh1(lampMode, wavelength1, firstID);

            // A channel 1 failure is returned even in multi-channel mode, so channel 2 is never
            // examined in that case.
            if (chMode == 1 || !result.IsOK())
            {
                return result;
            }

            // 波長設定(CH2以降)を求める
            var secondID = _wavelengthIDNameTable.Keys.FirstOrDefault(one => one.Contains(_signal2ID));
            double wavelength2;
            result = GetWavelength2(targetCollection, secondID, out wavelength2);
            if (!result.IsOK())
            {
                return result;
            }

            return ValidateWavelegthForCh2(lampMode, wavelength1, wavelength2, secondID);
        }

        /// <summary>
        /// Sets the out value to 0 first so it is assigned on every failure path; ValidateValues
        /// uses it only after OK is returned.
        /// </summary>
        private ValidateResult GetWavelength2(List<IPropertyValueInternal> targetCollection, string secondID, out double wavelength2)
        {
            wavelength2 = 0;
            if (string.IsNullOrEmpty(secondID))
            {
                // There is no table entry to name, so the generic "Wavelength" name is used.
                return ValidateResult.Error(_wavelengthName, true);
            }

            var secondIDValue = targetCollection.FirstOrDefault(one => one.ID == secondID);
            if (secondIDValue == null)
            {
                return ValidateResult.Missing(_wavelengthIDNameTable[secondID], true);
            }

            if (!secondIDValue.TryGetValue(out wavelength2))
            {
                return ValidateResult.Error(_wavelengthIDNameTable[secondID], true);
            }

            return ValidateResult.OK();
        }

        private ValidateResult GetWavelength1(List<IPropertyValueInternal> targetCollection, string firstID, out double wavelength1)
        {
            wavelength1 = 0;
            if (string.IsNullOrEmpty(firstID))
            {
                return ValidateResult.Error(_wavelengthName, true);
            }

            var firstIDValue = targetCollection.FirstOrDefault(one => one.ID == firstID);
            if (firstIDValue == null)
            {
                return ValidateResult.Missing(_wavelengthIDNameTable[firstID], true);
            }

            if (!firstIDValue.TryGetValue(out wavelength1))
            {
                return ValidateResult.Error(_wavelengthIDNameTable[firstID], true);
            }

            return ValidateResult.OK();
        }

        /// <summary>
        /// A value that is present but cannot be read as an int yields an error result rather than
        /// a missing result.
        /// </summary>
        private ValidateResult GetLampMode(List<IPropertyValueInternal> targetCollection, out int lampMode)
        {
            lampMode = 0;

            var lampModeValue = targetCollection.FirstOrDefault(one => one.ID == _lampModeID);

            if (lampModeValue == null)
            {
                return ValidateResult.Missing(_lampModeName, true);
            }

            if (!lampModeValue.TryGetValue(out lampMode))
            {
                return ValidateResult.Error(_lampModeName, true);
            }
            return ValidateResult.OK();
        }

        private ValidateResult GetChMode(List<IPropertyValueInternal> targetCollection, out int chMode)
        {
            chMode = 0;

            var ChModeValue = targetCollection.FirstOrDefault(one => one.ID == this._chModeID);

            if (ChModeValue == null)
            {
                return ValidateResult.Missing(_chModeName, true);
            }

            if (!ChModeValue.TryGetValue(out chMode))
            {
                return ValidateResult.Error(_chModeName, true);
            }
            return ValidateResult.OK();
        }

        /// <summary>
        /// The D2 lamp limits channel 1 to at most 370 nm and the W lamp to at least 371 nm; any
        /// other nonzero lamp code passes.
        /// </summary>
        private ValidateResult ValidateCWavelengthForCh1(int lampMode, double wavelength1, string id)
        {
            if (lampMode == _lampModeD2)
            {
                return ValidateD2Range(wavelength1, id);
            }

            if (lampMode == _lampModeW)
            {
                return ValidateWRange(wavelength1, id);
            }

            return ValidateResult.OK();
        }

        /// <summary>
        /// With the W lamp, channel 1 has already passed ValidateWRange (at least 371), so the band
        /// for channel 2 is picked from channel 1. For example, 650 allows channel 2 in 371–700,
        /// and 750 requires at least 701. The branch for channel 1 at or below 370 is reached only
        /// with lamp codes other than 0, 1 and 2, and it then applies the D2 limit.
        /// </summary>
        private ValidateResult ValidateWavelegthForCh2(int lampMode, double wavelength1, double wavelength2, string idCh2)
        {
            if (lampMode == _lampModeOff)
            {
                return ValidateResult.OK();
            }

            if (lampMode == _lampModeD2)
            {
                return ValidateD2Range(wavelength2, idCh2);
            }

            if (wavelength1 <= _maxWavelengthD2)
            {
                return ValidateD2Range(wavelength2, idCh2);
            }

            if (wavelength1 <= _maxWavelengthWLow)
            {
                return ValidateWRangeLow(wavelength2, idCh2);
            }

            return ValidateWRangeHigh(wavelength2, idCh2);
        }

        /// <summary>
        /// Only the upper limit is tested: 380 fails and 370 passes.
        /// </summary>
        private ValidateResult ValidateD2Range(double wavelength, string id)
        {
            if (_maxWavelengthD2 < wavelength)
            {
                // The first format argument is the literal text "{0}", so slot 0 of the message
                // stays a placeholder in the result while the minimum and maximum fill slots 1 and
                // 2.
                var message = string.Format(ValidateMessage.UV_WavelengthInvalidRange, "{0}", _minWavelengthD2, _maxWavelengthD2);
                return new ValidateResult(_wavelengthIDNameTable[id], message, true);
            }
            return ValidateResult.OK();
        }

        private ValidateResult ValidateWRangeLow(double wavelength, string id)
        {
            // Both ends are tested: 371 and 700 pass, while 370.5 and 700.5 fail.
            if (wavelength < _minWavelengthW || _maxWavelengthWLow < wavelength)
            {
                var message = string.Format(ValidateMessage.UV_WavelengthInvalidRange, "{0}", _minWavelengthW, _maxWavelengthWLow);
                return new ValidateResult(_wavelengthIDNameTable[id], message, true);
            }
            return ValidateResult.OK();
        }

        private ValidateResult ValidateWRangeHigh(double wavelength, string id)
        {
            // Only the lower bound is tested: 700.5 fails and 750 passes.
            if (wavelength < _minWavelengthWHigh)
            {
                var message = string.Format(ValidateMessage.UV_WavelengthInvalidRange, "{0}", _minWavelengthWHigh, _maxWavelengthW);
                return new ValidateResult(_wavelengthIDNameTable[id], message, true);
            }
            return ValidateResult.OK();
        }

        private ValidateResult ValidateWRange(double wavelength, string id)
        {
            // Only the lower bound is tested, so with the W lamp any channel 1 value of 371 or
            // more passes.
            if (wavelength < _minWavelengthW)
            {
                var message = string.Format(ValidateMessage.UV_WavelengthInvalidRange, "{0}", _minWavelengthW, _maxWavelengthW);
                return new ValidateResult(_wavelengthIDNameTable[id], message, true);
            }
            return ValidateResult.OK();
        }

        /// <summary>
        /// Runs the same checks as ValidateValues.
        /// </summary>
        public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
        {
            return this.ValidateValues(targetCollection);
        }

        public bool IsFlowDeviceValidator()
        {
            return false;
        }
    }
}

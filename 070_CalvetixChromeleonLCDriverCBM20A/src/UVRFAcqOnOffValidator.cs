/*
 * Validates the per-signal AcqOn and AcqOff timed entries of a device's chromatogram signals
 * against its data-acquisition switch, channel mode and acquisition stop time. The constructor
 * builds ID-to-display-name tables for each chromatogram signal. GetTargetPropertyIDs exposes
 * those IDs together with the four device-level IDs. ValidateValues branches on the
 * DataAcquisition value. With acquisition off, any AcqOn or AcqOff entry that is present is
 * rejected. With it on, mode matching, AcqOn timing and AcqOff timing are checked in that order,
 * and the first failure is returned.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators.Resources;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators
{
    public class UVRFAcqOnOffValidator : IPropertyValidator
    {
        private static readonly string _dataAcquisitionName = "DataAcquisition";
        private static readonly string NO_ACQUISITION_VALUE = "Off";
        private static readonly string _qcqOnName = "AcqOn";
        private static readonly string _acqOffName = "AcqOff";
        private static readonly string _chModeName = "Mode";
        private static readonly string _useAcquisitionStopTime = "UseAcquisitionStopTime";
        private static readonly string _acquisitionStopTime = "AcquisitionStopTime";
        private static readonly string _signalIDNoIndex = "Signal";
        /// <summary>
        /// Tolerance for comparing times held as doubles: two times closer than 0.0001 count as
        /// equal.
        /// </summary>
        private static readonly double _epsilon = 0.0001d;
        /// <summary>
        /// Reference time that every AcqOn must sit at, within _epsilon.
        /// </summary>
        private static readonly double _startTime = 0.0d;
        /// <summary>
        /// decimal(lo, mid, hi, isNegative, scale) gives 1 scaled by 10^-2, so 0.01, the lowest
        /// accepted AcqOff time.
        /// </summary>
        private static readonly decimal _minAcqOffTime = new decimal(1, 0, 0, false, 2);
        /// <summary>
        /// 999990 with scale 2 is 9999.90, the highest accepted AcqOff time; both bounds are
        /// inclusive.
        /// </summary>
        private static readonly decimal _maxAcqOffTime = new decimal(999990, 0, 0, false, 2);

        private readonly string _dataAcquisitionID;
        private readonly string _numberOfCHDDkInternalID;
        private readonly string _validatorID;
        private readonly string _useAcquisitionStopTimeID;
        private readonly string _acquisitionStopTimeID;
        private readonly IDeviceSettings _deviceSettings;
        /// <summary>
        /// Maps mode values to display text for error messages; a value without an entry is shown
        /// as its number.
        /// </summary>
        private readonly Dictionary<int, string> _valueDisplayNameTable;

        /// <summary>
        /// Keys are per-signal AcqOn IDs; values are the Name.AcqOn strings used as the source of
        /// error results.
        /// </summary>
        private readonly Dictionary<string, string> _acqOnIDNameTable = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _acqOffIDNameTable = new Dictionary<string, string>();

        public UVRFAcqOnOffValidator(IDeviceSettings deviceSettings, string validatorID, Dictionary<int, string> valueDisplayNameTable)
        {
            _validatorID = validatorID;
            _valueDisplayNameTable = valueDisplayNameTable;
            _deviceSettings = deviceSettings;

            PropertyIDCreator creator = new PropertyIDCreator(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            _numberOfCHDDkInternalID = creator.CreateDDKID(_chModeName, false);
            _dataAcquisitionID = creator.CreateDDKID(_dataAcquisitionName, false);
            _useAcquisitionStopTimeID = creator.CreateDDKID(_useAcquisitionStopTime, false);
            _acquisitionStopTimeID = creator.CreateDDKID(_acquisitionStopTime, false);

            // Only chromatogram-type signals get AcqOn/AcqOff entries; Dictionary.Add throws if
            // two signals yield the same ID.
            foreach (var oneSignal in deviceSettings.SignalSettingsList.Where(x => x.Type == SignalType.Chromatogram))
            {
                string newIDOn = creator.CreateDDKIDWithSignal(oneSignal.SignalID, _qcqOnName, true);
                _acqOnIDNameTable.Add(newIDOn, oneSignal.Name + "." + _qcqOnName);

                string newIDOff = creator.CreateDDKIDWithSignal(oneSignal.SignalID, _acqOffName, true);
                _acqOffIDNameTable.Add(newIDOff, oneSignal.Name + "." + _acqOffName);
            }
        }

        public string ValidatorID
        {
            get
            {
                return _validatorID;
            }
        }

        /// <summary>
        /// Returns every ID this validator reads: first mode, DataAcquisition,
        /// UseAcquisitionStopTime and AcquisitionStopTime, then all AcqOn IDs, then all AcqOff IDs.
        /// </summary>
        public List<string> GetTargetPropertyIDs()
        {
            List<string> result = new List<string>()
            {
                _numberOfCHDDkInternalID,
                _dataAcquisitionID,
                _useAcquisitionStopTimeID,
                _acquisitionStopTimeID
            };
            result.AddRange(_acqOnIDNameTable.Keys);
            result.AddRange(_acqOffIDNameTable.Keys);
            return result;
        }

        /// <summary>
        /// A missing or unreadable DataAcquisition value stops validation here with that result,
        /// before any per-signal check runs.
        /// </summary>
        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            bool dataAcquisitionValue;
            var result = TryGetValue(targetCollection, _dataAcquisitionID, out dataAcquisitionValue);
            if (!result.IsOK())
            {
                return result;
            }

            if (dataAcquisitionValue == false)
            {
                return ValidateInNoAcquisition(targetCollection);
            }

            return ValidateInAcquisition(targetCollection);
        }

        /// <summary>
        /// Finds the first entry with the given ID and converts it to T. Returns a Missing result
        /// when no entry matches, with value set to default(T). Returns an Error result when the
        /// conversion fails.
        /// </summary>
        private ValidateResult TryGetValue<T>(List<IPropertyValueInternal> targetCollection, string ddkID, out T value)
        {
            IPropertyValueInternal targetValue = targetCollection.FirstOrDefault(one =>
            {
                return one.ID == ddkID;
            });

            if (targetValue == null)
            {
                value = default(T);
                return ValidateResult.Missing(ddkID, false);
            }

            if (!targetValue.TryGetValue(out value))
            {
                return ValidateResult.Error(ddkID, false);
            }

            return ValidateResult.OK();
        }

        /// <summary>
        /// Runs the three checks in order and returns at the first failure, so timing is only
        /// checked once each signal's presence matches the mode.
        /// </summary>
        private ValidateResult ValidateInAcquisition(List<IPropertyValueInternal> targetCollection)
        {
            ValidateResult result = ValidateModeMatching(targetCollection);
            if (!result.IsOK())
            {
                return result;
            }

            result = ValidateAcqOn(targetCollection);
            if (!result.IsOK())
            {
                return result;
            }

            result = ValidateAcqOff(targetCollection);
            if (!result.IsOK())
            {
                return result;
            }

            return ValidateResult.OK();
        }

        /// <summary>
        /// For each chromatogram signal, the AcqOn entry and then the AcqOff entry must be present
        /// exactly when IsUsingCh says the channel is in use for the current mode. For example,
        /// with mode 2, a present Signal3 AcqOn fails, and so does an absent Signal1 AcqOn. The
        /// error names the offending entry and the mode, shown through _valueDisplayNameTable.
        /// </summary>
        private ValidateResult ValidateModeMatching(List<IPropertyValueInternal> targetCollection)
        {
            int numberOfChsValue;
            ValidateResult result = GetNumberOfChs(targetCollection, out numberOfChsValue);
            if (!result.IsOK())
            {
                return result;
            }

            foreach (var oneEntry in _acqOnIDNameTable)
            {
                bool isSignalExist = IsUsingCh(oneEntry.Key, numberOfChsValue);
                IPropertyValueInternal matchAcqOn = targetCollection.FirstOrDefault(one =>
                {
                    return one.ID == oneEntry.Key;
                });
                if ((matchAcqOn != null && isSignalExist == false) ||
                    (matchAcqOn == null && isSignalExist == true))
                {
                    string numberOfChsString = _valueDisplayNameTable.ContainsKey(numberOfChsValue) ? _valueDisplayNameTable[numberOfChsValue] : numberOfChsValue.ToString();
                    string message = CreateAcqOnOffErrorMessage(matchAcqOn, _deviceSettings.DeviceName + "." + _chModeName, numberOfChsString);
                    return new ValidateResult(oneEntry.Value, message, false);
                }
            }

            foreach (var oneEntry in _acqOffIDNameTable)
            {
                bool isSignalExist = IsUsingCh(oneEntry.Key, numberOfChsValue);
                IPropertyValueInternal matchAcqOff = targetCollection.FirstOrDefault(one =>
                {
                    return one.ID == oneEntry.Key;
                });
                if ((matchAcqOff != null && isSignalExist == false) ||
                    (matchAcqOff == null && isSignalExist == true))
                {
                    string numberOfChsString = _valueDisplayNameTable.ContainsKey(numberOfChsValue) ? _valueDisplayNameTable[numberOfChsValue] : numberOfChsValue.ToString();
                    string message = CreateAcqOnOffErrorMessage(matchAcqOff, _deviceSettings.DeviceName + "." + _chModeName, numberOfChsString);
                    return new ValidateResult(oneEntry.Value, message, false);
                }
            }

            return ValidateResult.OK();
        }

        /// <summary>
        /// Reads the mode property as an integer channel count and passes TryGetValue's Missing or
        /// Error result through on failure.
        /// </summary>
        private ValidateResult GetNumberOfChs(List<IPropertyValueInternal> targetCollection, out int numberOfChsValue)
        {
            var result = TryGetValue(targetCollection, _numberOfCHDDkInternalID, out numberOfChsValue);
            if (!result.IsOK())
            {
                return result;
            }

            return ValidateResult.OK();
        }

        /// <summary>
        /// Splits the internal ID and treats the property name as a channel when it contains
        /// "Signal" followed by a number. The text after the length of "Signal" is parsed with the
        /// invariant culture. A name Signal3 gives 3, which counts as in use when the mode is 3 or
        /// more. A name without "Signal", or one whose remainder doesn't parse, counts as not in
        /// use.
        /// </summary>
        private bool IsUsingCh(string internalID, int numberOfChsValue)
        {
            string deviceID;
            string propertyName;
            string propertyIndex;
            PropertyIDCreator.CreatePropertyName(internalID, out deviceID, out propertyName, out propertyIndex);
            if (!propertyName.Contains(_signalIDNoIndex))
            {
                return false;
            }

            int chNumber;
            if (!int.TryParse(propertyName.Substring(_signalIDNoIndex.Length),
                NumberStyles.Any,
                CultureInfo.InvariantCulture,
                out chNumber))
            {
                return false;
            }

            return chNumber <= numberOfChsValue;
        }

        /// <summary>
        /// Every AcqOn entry present must carry a time, and each time must be within _epsilon of 0.
        /// Errors are reported against the first AcqOn entry in the collection; targets[0] exists
        /// because Any only returns true on a non-empty list. With no AcqOn entries, both checks
        /// pass.
        /// </summary>
        private ValidateResult ValidateAcqOn(List<IPropertyValueInternal> targetCollection)
        {
            double time;
            List<IPropertyValueInternal> targets = targetCollection
                .Where(x => _acqOnIDNameTable.ContainsKey(x.ID)).ToList();
            if (targets.Any(x => !x.TryGetTime(out time)))
            {
                return new ValidateResult(targets[0].ID, ValidateMessage.AcqOnNotStartTime, false);
            }
            if (targets.Select(x => x.Time).Any(x => _epsilon < Math.Abs(_startTime - x)))
            {
                return new ValidateResult(targets[0].ID, ValidateMessage.AcqOnNotStartTime, false);
            }
            return ValidateResult.OK();
        }

        /// <summary>
        /// All AcqOff entries must carry a time and share one time within _epsilon. That time must
        /// lie between 0.01 and 9999.90. When UseAcquisitionStopTime is true, it must also match
        /// AcquisitionStopTime. For example, AcqOff times 5.0 and 5.00005 pass as equal, but a stop
        /// time of 6.0 then gives AcqStopTimeMissmatch.
        /// </summary>
        private ValidateResult ValidateAcqOff(List<IPropertyValueInternal> targetCollection)
        {
            double time;
            List<IPropertyValueInternal> targets = targetCollection
                .Where(x => _acqOffIDNameTable.ContainsKey(x.ID)).ToList();
            if (targets.Any(x => !x.TryGetTime(out time)))
            {
                return new ValidateResult(targets[0].ID, ValidateMessage.AcqOffNotSameTime, false);
            }
            // With no AcqOff entries there is nothing to compare, so the stop-time properties are
            // not read at all.
            if (targets.Count == 0)
            {
                return ValidateResult.OK();
            }
            var acqOffTimes = targets.Select(x => x.Time);
            double firstStopTime = targets.First().Time;
            if (acqOffTimes.Any(x => _epsilon < Math.Abs(firstStopTime - x)))
            {
                return new ValidateResult(targets[0].ID, ValidateMessage.AcqOffNotSameTime, false);
            }

            // The shared time is converted to decimal and compared with the decimal bounds, so
            // 0.009 fails and 0.01 passes.
            decimal acqOffTimeDecimal = Convert.ToDecimal(firstStopTime);
            if (acqOffTimeDecimal < _minAcqOffTime || _maxAcqOffTime < acqOffTimeDecimal)
            {
                return new ValidateResult(targets[0].ID, ValidateMessage.AcqOffInvalidRange, false);
            }

            // UseAcquisitionStopTime is read only after the AcqOff checks pass; if it is missing
            // or not a boolean, that result is returned.
            bool isStopTimeSet;
            ValidateResult result = TryGetValue(targetCollection, _useAcquisitionStopTimeID, out isStopTimeSet);
            if (!result.IsOK())
            {
                return result;
            }

            if (!isStopTimeSet)
            {
                return ValidateResult.OK();
            }

            double acquisitionStopTime;
            result = TryGetValue(targetCollection, _acquisitionStopTimeID, out acquisitionStopTime);
            if (!result.IsOK())
            {
                return result;
            }

            if (_epsilon < Math.Abs(firstStopTime - acquisitionStopTime))
            {
                return new ValidateResult(targets[0].ID, ValidateMessage.AcqStopTimeMissmatch, false);
            }

            return ValidateResult.OK();
        }

        /// <summary>
        /// With acquisition off, any AcqOn entry that is present is an error, and then any AcqOff
        /// entry. The error names that signal's entry and states that DataAcquisition is Off.
        /// </summary>
        private ValidateResult ValidateInNoAcquisition(List<IPropertyValueInternal> targetCollection)
        {
            foreach (var oneAcqOn in _acqOnIDNameTable.Keys)
            {
                IPropertyValueInternal matchAcqOn = targetCollection.FirstOrDefault(one =>
                {
                    return one.ID == oneAcqOn;
                });
                if (matchAcqOn != null)
                {
                    string message = CreateAcqOnOffErrorMessage(matchAcqOn, _deviceSettings.DeviceName + "." + _dataAcquisitionName, NO_ACQUISITION_VALUE);
                    return new ValidateResult(_acqOnIDNameTable[oneAcqOn], message, false);
                }
            }

            foreach (var oneAcqOff in _acqOffIDNameTable.Keys)
            {
                IPropertyValueInternal matchAcqOff = targetCollection.FirstOrDefault(one =>
                {
                    return one.ID == oneAcqOff;
                });
                if (matchAcqOff != null)
                {
                    string message = CreateAcqOnOffErrorMessage(matchAcqOff, _deviceSettings.DeviceName + "." + _dataAcquisitionName, NO_ACQUISITION_VALUE);
                    return new ValidateResult(_acqOffIDNameTable[oneAcqOff], message, false);
                }
            }

            return ValidateResult.OK();
        }

        /// <summary>
        /// A null value means a required entry is absent and yields the NeedAcqOnOff text.
        /// Otherwise NoUseAcqOnOff is formatted with the entry's time as the first argument. The
        /// literal {0} is passed as an argument, so wherever the resource text references it, the
        /// result keeps a {0} placeholder.
        /// </summary>
        private string CreateAcqOnOffErrorMessage(IPropertyValueInternal acqOnOffValue, string ddkConditionName, string ddkConditionValue)
        {
            if (acqOnOffValue == null)
            {
                return string.Format(ValidateMessage.NeedAcqOnOff, "{0}", ddkConditionName, ddkConditionValue);
            }
            else
            {
                double time = acqOnOffValue.Time;
                return string.Format(ValidateMessage.NoUseAcqOnOff, time, "{0}", ddkConditionName, ddkConditionValue);
            }
        }

        /// <summary>
        /// Performs no checks in stand-alone validation and always reports OK.
        /// </summary>
        public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
        {
            return ValidateResult.OK();
        }

        public bool IsFlowDeviceValidator()
        {
            return false;
        }
    }
}

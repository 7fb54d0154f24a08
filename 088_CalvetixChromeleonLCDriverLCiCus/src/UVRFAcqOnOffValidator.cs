/*
 * Checks UV/RF AcqOn and AcqOff entries against two settings: the DataAcquisition value, and the
 * Mode value, which is used as a channel count. The constructor derives the internal IDs of
 * DataAcquisition and Mode from the device's unit ID and order. For each chromatogram signal in
 * the device settings, it records the AcqOn and AcqOff IDs together with a display name.
 * ValidateValues first reads DataAcquisition; when it is 0 or less, any AcqOn or AcqOff entry
 * fails. Otherwise it reads Mode and requires entries for exactly those signals whose number,
 * taken from the signal's unit ID, is at most Mode. The first failure found ends the check.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.LCiCustomValidators
{
    public class UVRFAcqOnOffValidator : IPropertyValidator
    {
        /// <summary>
        /// Kept for the device name that goes into error messages.
        /// </summary>
        private IDeviceSettings _deviceSettings;
        private const string ACQUISITION_NAME = "DataAcquisition";

        private const string NO_ACQUISITION_VALUE = "Off";
        private const string ACQON_DDK_NAME = "AcqOn";
        private const string ACQOFF_DDK_NAME = "AcqOff";
        private const string NUMBER_OF_CHS_DDK_NAME = "Mode";
        private const string SIGNAL_ID_NO_INDEX = "Signal";

        private string _dataAcquisitionID = string.Empty;
        private string _numberOfCHDDkInternalID = string.Empty;
        private string _validatorID = string.Empty;
        /// <summary>
        /// Maps each internal AcqOn ID to a display name, "&lt;signal name&gt;.AcqOn", which
        /// becomes the name in a failing result.
        /// </summary>
        private Dictionary<string, string> _acqOnIDNameTable = new Dictionary<string, string>();
        private Dictionary<string, string> _acqOffIDNameTable = new Dictionary<string, string>();
        /// <summary>
        /// Maps Mode values to their message text; a value with no entry is shown as its number.
        /// </summary>
        private Dictionary<int, string> _valueDisplayNameTable = new Dictionary<int, string>(); //<value, name>

        public UVRFAcqOnOffValidator(IDeviceSettings deviceSettings, string validatorID, Dictionary<int, string> valueDisplayNameTable)
        {
            _validatorID = validatorID;
            _valueDisplayNameTable = valueDisplayNameTable; 

            ModuleUniqueID muid = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            _numberOfCHDDkInternalID = muid.GetUniqueIDString() + "." + NUMBER_OF_CHS_DDK_NAME;
            _dataAcquisitionID = muid.GetUniqueIDString() + "." + ACQUISITION_NAME;
            _deviceSettings = deviceSettings;
            foreach (ISignalSettings oneSignalSettings in deviceSettings.SignalSettingsList)
            {
                if (oneSignalSettings.Type == SignalType.Chromatogram)
                {
                    // Dictionary.Add throws ArgumentException if two signals produce the same ID.
                    string oneAcqOnDDKID = PropertyIDCreator.CreateDDKID(deviceSettings.UnitID, deviceSettings.DeviceOrder, oneSignalSettings.SignalID, ACQON_DDK_NAME, true);
                    _acqOnIDNameTable.Add(oneAcqOnDDKID, oneSignalSettings.Name + "." + ACQON_DDK_NAME);

                    string oneAcqOffDDKID = PropertyIDCreator.CreateDDKID(deviceSettings.UnitID, deviceSettings.DeviceOrder, oneSignalSettings.SignalID, ACQOFF_DDK_NAME, true);
                    _acqOffIDNameTable.Add(oneAcqOffDDKID, oneSignalSettings.Name + "." + ACQOFF_DDK_NAME);
                }
            }
        }

        public string ValidatorID
        {
            get { return _validatorID; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            // The order is Mode, then DataAcquisition, then every AcqOn ID, then every AcqOff ID.
            List<string> idCollection = new List<string>() { _numberOfCHDDkInternalID, _dataAcquisitionID };
            idCollection.AddRange(_acqOnIDNameTable.Keys);
            idCollection.AddRange(_acqOffIDNameTable.Keys);
            return idCollection;
        }

        /// <summary>
        /// Tells an absent value (Missing message) apart from one that is present but cannot be
        /// read as T (Error message). Both results name the property by ddkName, not by its
        /// internal ID, and an absent value leaves default(T) in value.
        /// </summary>
        private ValidateResult GetValue<T>(List<IPropertyValueInternal> targetCollection, string internalID, string ddkName, out T value)
        {
            IPropertyValueInternal targetValue = targetCollection.FirstOrDefault(one => one.ID == internalID);
            if (targetValue == null)
            {
                value = default(T);
                return new ValidateResult(ddkName, LCiCustomValidators.Resources.ValidateMessage.ValidateMessage_Missing, false);
            }
            if (!targetValue.TryGetValue<T>(out value))
            {
                return new ValidateResult(ddkName, LCiCustomValidators.Resources.ValidateMessage.ValidateMessage_Error, false);
            }
            return ValidateResult.OK();
        }

        /// <summary>
        /// A null value gives the message asking for an entry; a present value gives the message
        /// that the entry at its time is not used. Passing "{0}" as an argument leaves the literal
        /// text {0} in the output.
        /// </summary>
        private string CreateAcqOnOffErrorMessage(IPropertyValueInternal acqOnOffValue, string ddkConditionName, string ddkConditionValue)
        {
            if (acqOnOffValue == null)
            {
                return string.Format(LCiCustomValidators.Resources.ValidateMessage.ValidateMessage_NeedAcqOnOff, "{0}", ddkConditionName, ddkConditionValue);
            }
            double time = acqOnOffValue.Time;
            return string.Format(LCiCustomValidators.Resources.ValidateMessage.ValidateMessage_NoUseAcqOnOff, time, "{0}", ddkConditionName, ddkConditionValue);
        }

        private ValidateResult GetNumberOfChs(List<IPropertyValueInternal> targetCollection, out int numberOfChsValue)
        {
            ValidateResult errorCheck = GetValue<int>(targetCollection, _numberOfCHDDkInternalID, NUMBER_OF_CHS_DDK_NAME, out numberOfChsValue);
            if (!errorCheck.IsOK())
            {
                return errorCheck;
            }
            return ValidateResult.OK();
        }

        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            int value;
            ValidateResult errorCheck = GetValue<int>(targetCollection, _dataAcquisitionID, ACQUISITION_NAME, out value);
            if (!errorCheck.IsOK())
            {
                return errorCheck;
            }
            // Acquisition is treated as off, so the message quotes the condition as
            // DataAcquisition = "Off".
            if (value <= 0)
            {
                // AcqOn entries are checked before AcqOff entries, so a stray AcqOn is the one
                // reported.
                foreach (string oneAcqOn in _acqOnIDNameTable.Keys)
                {
                    IPropertyValueInternal targetValue = targetCollection.FirstOrDefault(one => one.ID == oneAcqOn);
                    if(targetValue != null)
                    {
                        string errorMessage = CreateAcqOnOffErrorMessage(targetValue, _deviceSettings.DeviceName + "." + ACQUISITION_NAME, NO_ACQUISITION_VALUE);
                        return new ValidateResult(_acqOnIDNameTable[oneAcqOn], errorMessage, false);
                    }
                }
                foreach (string oneAcqOff in _acqOffIDNameTable.Keys)
                {
                    IPropertyValueInternal targetValue = targetCollection.FirstOrDefault(one => one.ID == oneAcqOff);
                    if (targetValue != null)
                    {
                        string errorMessage = CreateAcqOnOffErrorMessage(targetValue, _deviceSettings.DeviceName + "." + ACQUISITION_NAME, NO_ACQUISITION_VALUE);
                        return new ValidateResult(_acqOffIDNameTable[oneAcqOff], errorMessage, false);
                    }
                }
                return ValidateResult.OK();
            }
            int numberOfChs;
            ValidateResult errorCheckNumberOfChs = GetNumberOfChs(targetCollection, out numberOfChs);
            if (!errorCheckNumberOfChs.IsOK())
            {
                return errorCheckNumberOfChs;
            }
            // A mismatch in either direction fails: an entry for an unused channel, or no entry
            // for a used one. With Mode 2, Signal1 and Signal2 need entries and Signal3 must have
            // none.
            foreach (KeyValuePair<string, string>  oneEntry in _acqOnIDNameTable)
            {
                bool isUsingCh = IsUsingCh(oneEntry.Key, numberOfChs);
                IPropertyValueInternal targetValue = targetCollection.FirstOrDefault(one => one.ID == oneEntry.Key);
                if ((targetValue != null && !isUsingCh) || (targetValue == null && isUsingCh))
                {
                    string numberOfChsValueDisplayName = _valueDisplayNameTable.ContainsKey(numberOfChs) ? _valueDisplayNameTable[numberOfChs]: numberOfChs.ToString();
                    // When targetValue is null, the message is the one asking for an entry;
                    // otherwise it is the one that names the unused entry's time.
                    string errorMessage = CreateAcqOnOffErrorMessage(targetValue, _deviceSettings.DeviceName + "." + NUMBER_OF_CHS_DDK_NAME, numberOfChsValueDisplayName);
                    return new ValidateResult(oneEntry.Value, errorMessage, false);
                }
            }
            foreach(KeyValuePair<string, string>  oneEntry in _acqOffIDNameTable)
            {
                bool isUsingCh = IsUsingCh(oneEntry.Key, numberOfChs);
                IPropertyValueInternal targetValue = targetCollection.FirstOrDefault(one => one.ID == oneEntry.Key);
                if ((targetValue != null && !isUsingCh) || (targetValue == null && isUsingCh))
                {
                    string numberOfChsValueDisplayName = _valueDisplayNameTable.ContainsKey(numberOfChs) ? _valueDisplayNameTable[numberOfChs] : numberOfChs.ToString();
                    string errorMessage = CreateAcqOnOffErrorMessage(targetValue, _deviceSettings.DeviceName + "." + NUMBER_OF_CHS_DDK_NAME, numberOfChsValueDisplayName);
                    return new ValidateResult(oneEntry.Value, errorMessage, false);
                }
            }
            return ValidateResult.OK();
        }

        /// <summary>
        /// Takes the unit ID from CreatePropertyName, drops as many leading characters as "Signal"
        /// has, and parses the rest as the channel number. "Signal3" gives 3, which is not in use
        /// when Mode is 2. A unit ID no longer than "Signal", or a rest that does not parse, counts
        /// as not in use.
        /// </summary>
        private bool IsUsingCh(string internalID, int numberOfChsValue)
        {
            string driverName, unitID, ddkName;
            PropertyIDCreator.CreatePropertyName(internalID,out driverName, out unitID, out ddkName);
            if (unitID.Length <= SIGNAL_ID_NO_INDEX.Length)
            {
                return false;
            }
            int intID;
            // NumberStyles.Any with the invariant culture also accepts signs, whitespace and
            // separators in the suffix.
            if (!int.TryParse(unitID.Substring(SIGNAL_ID_NO_INDEX.Length), NumberStyles.Any, CultureInfo.InvariantCulture, out intID))
            {
                return false;
            }
            return intID <= numberOfChsValue;
        }

        public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
        {
            // Stand-alone validation always passes; all checks run in ValidateValues.
            return ValidateResult.OK();
        }

        public bool IsFlowDeviceValidator()
        {
            return false;
        }
    }
}

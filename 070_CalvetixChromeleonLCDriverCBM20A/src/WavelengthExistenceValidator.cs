/*
 * Checks wavelength properties per chromatogram channel against the configured number of channels.
 * A channel within the count must have its values, and a channel beyond it must not have them. The
 * constructor builds a property ID per chromatogram channel for each given property name, keyed to
 * a display name. ValidateValues reads the channel count, walks those IDs and stops at the first
 * problem. In time-step mode, missing values are not reported, a time prefix is added to messages,
 * and the stand-alone check is skipped.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators.Resources;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators
{
    /// <summary>
    /// 全波長測定オプションチェック
    /// </summary>
    public class WavelengthExistenceValidator : IPropertyValidator
    {
        /// <summary>
        /// Name of the property holding the channel count, also used as the name in missing or
        /// error results.
        /// </summary>
        private const string NUMBER_OF_CHS_DDK_NAME = "Mode";
        private const string FIRST_SIGNAL_ID = "Signal1";
        private bool _isForTimeStep;

        private string _deviceName;

        private List<string> _waveLengthNames = new List<string>();
        private string _validatorID = string.Empty;
        /// <summary>
        /// Key:PropertyID(ValueへのID)/Value:名称
        /// </summary>
        private Dictionary<string, string> _wavelengthIDNameTable = new Dictionary<string, string>();

        private string _numberOfCHDDkInternalID = string.Empty;

        /// <summary>
        /// AddRange copies the elements of ddkNames into the validator's own list. Dictionary.Add
        /// throws if a repeated name yields the same ID twice.
        /// </summary>
        public WavelengthExistenceValidator(IDeviceSettings deviceSettings, string validatorID, bool isForTimeStep, List<String> ddkNames)
        {
            this._validatorID = validatorID;
            this._deviceName = deviceSettings.DeviceName;
            this._waveLengthNames.AddRange(ddkNames);
            var uid = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            this._numberOfCHDDkInternalID = uid.GetUniqueIDString() + "." + NUMBER_OF_CHS_DDK_NAME;
            this._isForTimeStep = isForTimeStep;

            foreach (var oneSignalSetting in deviceSettings.SignalSettingsList)
            {
                if (oneSignalSetting.Type == SignalType.Chromatogram)
                {
                    foreach (var one in this._waveLengthNames)
                    {
                        var id = PropertyIDCreator.CreateDDKID(deviceSettings.UnitID, deviceSettings.DeviceOrder, oneSignalSetting.SignalID, one, this._isForTimeStep);
                        this._wavelengthIDNameTable.Add(id, oneSignalSetting.Name + '.' + one);
                    }
                }
            }
        }

        public string ValidatorID
        {
            get
            { return this._validatorID; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            var targetIDs = new List<string>() { this._numberOfCHDDkInternalID };
            targetIDs.AddRange(this._wavelengthIDNameTable.Keys);
            return targetIDs;
        }

        /// <summary>
        /// Takes the signal part split out of the ID, parses the text after "Signal" as an
        /// invariant-culture number, and compares it with the channel count. For example, "Signal2"
        /// with a count of 1 gives 2 ≤ 1, which is false; text that does not parse also gives
        /// false.
        /// </summary>
        private bool IsValidSignalID(string ddkInternalValueID, int numberOfChsValue)
        {
            string propertyName, signal, postFix;
            PropertyIDCreator.CreatePropertyName(ddkInternalValueID, out propertyName, out signal, out postFix);
            int signalNumber;
            var isSuccess = int.TryParse(signal.Substring("Signal".Length), NumberStyles.Any, CultureInfo.InvariantCulture, out signalNumber);

            if (!isSuccess)
            {
                return false;
            }

            return signalNumber <= numberOfChsValue;
        }

        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            var chValue = targetCollection.FirstOrDefault(one => one.ID == this._numberOfCHDDkInternalID);

            if (chValue == null)
            {
                return ValidateResult.Missing(NUMBER_OF_CHS_DDK_NAME, true);
            }

            int chValueValue;
            if (!chValue.TryGetValue(out chValueValue))
            {
                return ValidateResult.Error(NUMBER_OF_CHS_DDK_NAME, true);
            }

            // Keys are visited in dictionary order, and the first failure is returned.
            foreach(var oneID in this._wavelengthIDNameTable.Keys)
            {
                var target = targetCollection.FirstOrDefault(one => one.ID == oneID);
                // A missing value is reported only for an active channel and only outside
                // time-step mode.
                if (target == null && IsValidSignalID(oneID, chValueValue) && !this._isForTimeStep)
                {
                    return ValidateResult.Missing(this._wavelengthIDNameTable[oneID], !this._isForTimeStep);
                }

                // A value present for a channel beyond the count, or one whose signal number
                // cannot be parsed, is rejected. In time-step mode the message gets the step's
                // time prefix and the final flag is false.
                if (target != null && !IsValidSignalID(oneID, chValueValue))
                {
                    string timeMessage = this._isForTimeStep ? String.Format(ValidateMessage.TimeFormat, target.Time) : String.Empty;
                    return new ValidateResult(this._wavelengthIDNameTable[oneID], timeMessage + " " + ValidateMessage.WavelengthIsNotAvailable, !this._isForTimeStep);
                }
            }

            return ValidateResult.OK();
        }

        /// <summary>
        /// Time-step instances pass here unchecked; all other instances run the full check.
        /// </summary>
        public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
        {
            if (!this._isForTimeStep)
            {
                return this.ValidateValues(targetCollection);
            }

            return ValidateResult.OK();
        }

        public bool IsFlowDeviceValidator()
        {
            return false;
        }
    }
}

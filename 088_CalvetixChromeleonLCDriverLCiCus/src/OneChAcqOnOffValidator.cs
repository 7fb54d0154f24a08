using System;
using System.Linq;
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataHelper;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.LCiCustomValidators.Resources;

namespace Calvetix.ChromeleonLCDriver.LCiCustomValidators
{
    /// <summary>
    /// Class that verifies a correspondence of value of AcqOn and AcqOff to DataAcquisition/AcqRate of property value (only 1Ch).
    /// </summary>
    public class OneChAcqOnOffValidator : IPropertyValidator
    {
        /// <summary>
        /// No acquisition value string. 
        /// </summary>
        private const string NO_ACQUISITION_VALUE = "Off";

        /// <summary>
        /// Acquisition value string. 
        /// </summary>
        private const string ACQUISITION_VALUE = "On";

        /// <summary>
        /// DDK key for AcqOn
        /// </summary>
        private const string ACQON_DDK_NAME = "AcqOn";
        
        /// <summary>
        /// DDK key for AcqOff
        /// </summary>
        private const string ACQOFF_DDK_NAME = "AcqOff";

        /// <summary>
        /// DDK key for Signal
        /// </summary>
        private const string SIGNAL_ID = "Signal";

        /// <summary>
        /// Device setting
        /// </summary>
        private IDeviceSettings _deviceSettings = null;

        /// <summary>
        /// DataAcquisition string.
        /// </summary>
        private string _acquisitionName = "DataAcquisition";

        /// <summary>
        /// ID for data acquisition.
        /// </summary>
        private string _dataAcquisitionID = string.Empty;

        /// <summary>
        /// Validator ID which is used at validate result.
        /// </summary>
        private string _validatorID = string.Empty;

        /// <summary>
        /// Dictionary of ID of the AcqOn-DDKName combination.<br>key : SignalN.AcqOn</br>
        /// </summary>
        private Dictionary<string, string> _acqOnIDNameTable = new Dictionary<string, string>();

        /// <summary>
        /// Dictionary of ID and the DDKName combination of the AcqOff.<br>key : SignalN.AcqOff</br>
        /// </summary>
        private Dictionary<string, string> _acqOffIDNameTable = new Dictionary<string, string>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="deviceSettings">device setting</param>
        /// <param name="validatorID">validator ID</param>
        /// <param name="acquisitionName">property key name</param>
        public OneChAcqOnOffValidator(IDeviceSettings deviceSettings, string validatorID, string acquisitionName)
        {
            _validatorID = validatorID;
            _acquisitionName = acquisitionName;

            // Create ID
            ModuleUniqueID uiModuleID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            // The target ID is the module's unique ID plus the acquisition property name.
            // ValidateValues looks up the acquisition count under this ID.
            _dataAcquisitionID = uiModuleID.GetUniqueIDString() + "." + _acquisitionName;
            _deviceSettings = deviceSettings;

            foreach (ISignalSettings signal in deviceSettings.SignalSettingsList)
            {
                // Only chromatogram signals get an AcqOn/AcqOff pair that is checked against the
                // acquisition setting. Other signal types are never validated here.
                if (signal.Type != SignalType.Chromatogram)
                {
                    continue;
                }

                string acqOnID = PropertyIDCreator.CreateDDKID(deviceSettings.UnitID, deviceSettings.DeviceOrder, signal.SignalID, ACQON_DDK_NAME, true);
                // Dictionary.Add throws if two chromatogram signals produce the same DDK ID, so signal
                // IDs must be unique within the device.
                _acqOnIDNameTable.Add(acqOnID, signal.Name + ".AcqOn");

                string acqOffID = PropertyIDCreator.CreateDDKID(deviceSettings.UnitID, deviceSettings.DeviceOrder, signal.SignalID, ACQOFF_DDK_NAME, true);
                // The display names use the signal name, so errors name the channel the user sees
                // rather than the internal ID.
                _acqOffIDNameTable.Add(acqOffID, signal.Name + ".AcqOff");
            }
        }

        /// <summary>
        /// Validator ID
        /// </summary>
        public string ValidatorID
        {
            get
            {
                return _validatorID;
            }
        }

        /// <summary>
        /// Return Property ID concerning this validator. 
        /// </summary>
        /// <returns>List of the target property ID</returns>
        public List<string> GetTargetPropertyIDs()
        {
            List<string> result = new List<string>();

            // The acquisition setting is listed together with every AcqOn/AcqOff ID, so a change
            // to any of them makes this validator run again.
            result.Add(_dataAcquisitionID);

            result.AddRange(_acqOnIDNameTable.Keys);
            result.AddRange(_acqOffIDNameTable.Keys);

            return result;
        }

        /// <summary>
        /// Returns the value of data acquisition.
        /// </summary>
        /// <typeparam name="T">Type of a value. Number</typeparam>
        /// <param name="targetCollection">information retained in a user</param>
        /// <param name="internalID">ID of an internal data</param>
        /// <param name="ddkName">DDK key that is shown to a user</param>
        /// <param name="value">value</param>
        /// <returns>result</returns>
        private ValidateResult GetValue<T>(List<IPropertyValueInternal> targetCollection, string internalID, string ddkName, out T value)
        {
            IPropertyValueInternal dataAcquisition = targetCollection.FirstOrDefault(one => one.ID == internalID);

            // A missing entry returns a non-error result with the missing-value message, and value
            // is set to default(T).
            if (dataAcquisition == null)
            {
                value = default(T);
                return new ValidateResult(ddkName, ValidateMessage.ValidateMessage_Missing, false);
            }

            // A value of the wrong type is reported as an error message, but the result is still
            // created with its flag set to false.
            if (dataAcquisition.TryGetValue<T>(out value) == false)
            {
                return new ValidateResult(ddkName, ValidateMessage.ValidateMessage_Error, false);
            }

            return ValidateResult.OK();
        }

        /// <summary>
        /// Returns the error message.
        /// </summary>
        /// <param name="acqOnOffValue">AcqOn/Off value</param>
        /// <param name="ddkConditionName">DDK key display name</param>
        /// <param name="ddkConditionValue">DDK value</param>
        /// <returns>error message</returns>
        private string CreateAcqOnOffErrorMessage(IPropertyValueInternal acqOnOffValue, string ddkConditionName, string ddkConditionValue)
        {
            // A null entry means the needed AcqOn/AcqOff step is absent, so the message asks for
            // it to be added. Otherwise the message names the step's time and says it should not
            // be used.
            if (acqOnOffValue == null)
            {
                // "{0}" is kept in the formatted string for the display name that the result fills
                // in later.
                return string.Format(ValidateMessage.ValidateMessage_NeedAcqOnOff, "{0}", ddkConditionName, ddkConditionValue);
            }

            double time = acqOnOffValue.Time;
            return string.Format(ValidateMessage.ValidateMessage_NoUseAcqOnOff, time, "{0}", ddkConditionName, ddkConditionValue);
        }

        /// <summary>
        /// Whether a correspondence to a setting value (value to assume after CFP) of the data acquisition is verified.
        /// </summary>
        /// <param name="targetCollection">Internal collection including user operation value and validate target timing.</param>
        /// <returns>result</returns>
        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            int acqNumber;

            ValidateResult acqNumberValidateResult = GetValue<int>(targetCollection, _dataAcquisitionID, _acquisitionName, out acqNumber);
            // If the acquisition count cannot be read, its result is returned at once and no
            // AcqOn/AcqOff check runs.
            if (acqNumberValidateResult.IsOK() == false)
            {
                return acqNumberValidateResult;
            }

            foreach (string oneAcqOn in _acqOnIDNameTable.Keys)
            {
                // use script of ACQ ON/OFF
                IPropertyValueInternal acqOnValue = targetCollection.FirstOrDefault(one => one.ID == oneAcqOn);

                // The rule is that an AcqOn step must exist exactly when the acquisition count is
                // positive. A count of zero or below counts as Off.
                if ((acqOnValue != null && acqNumber <= 0) || (acqOnValue == null && 0 < acqNumber))
                {
                    // Acquisition Ch Config with Analysis Context is turned [Off].
                    string expectedValue = (0 < acqNumber) ? ACQUISITION_VALUE : NO_ACQUISITION_VALUE;
                    string errorMessage = CreateAcqOnOffErrorMessage(acqOnValue, _deviceSettings.DeviceName + "." + _acquisitionName, expectedValue);
                    // Only the first mismatch is returned. Later signals, and all AcqOff checks,
                    // are not reported in the same pass.
                    return new ValidateResult(_acqOnIDNameTable[oneAcqOn], errorMessage, false);
                }
            }

            foreach (string oneAcqOff in _acqOffIDNameTable.Keys)
            {
                // use script of ACQ ON/OFF
                IPropertyValueInternal acqoffValue = targetCollection.FirstOrDefault(one => one.ID == oneAcqOff);

                // AcqOff follows the same rule as AcqOn and is checked only after every AcqOn
                // matches.
                if ((acqoffValue != null && acqNumber <= 0) || (acqoffValue == null && 0 < acqNumber))
                {
                    // Acquisition Ch Config with Analysis Context is turned [Off].
                    string expectedValue = (0 < acqNumber) ? ACQUISITION_VALUE : NO_ACQUISITION_VALUE;
                    string errorMessage = CreateAcqOnOffErrorMessage(acqoffValue, _deviceSettings.DeviceName + "." + _acquisitionName, expectedValue);
                    return new ValidateResult(_acqOffIDNameTable[oneAcqOff], errorMessage, false);
                }
            }

            return ValidateResult.OK();
        }

        /// <summary>
        /// Whether a correspondence to a setting value (value to assume after CFP) of the data acquisition is verified.
        /// </summary>
        /// <param name="targetCollection">Internal collection including user operation value and validate target timing.</param>
        /// <returns>result</returns>
        public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
        {
            // In stand-alone mode this validator accepts everything.
            return ValidateResult.OK();
        }

        #region IPropertyValidator Members

        /// <summary>
        /// Whether it is it device validator of flow
        /// </summary>
        /// <returns>False</returns>
        public bool IsFlowDeviceValidator()
        {
            return false; // It is not device validator of flow
        }

        #endregion
    }
}

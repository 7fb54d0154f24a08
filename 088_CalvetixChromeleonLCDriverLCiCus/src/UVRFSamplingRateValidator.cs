/*
 * Flags a sampling rate that is too low when the UV/RF detector uses several channels. The
 * constructor builds the internal IDs of the Data_Collection_Rate and Mode properties from the
 * device's unique ID, and picks one of two messages by whether maxChs is 2. ValidateValues reads
 * both values as ints. It passes when Mode is below 2 or the rate is above the threshold, and
 * otherwise returns the chosen message. Every result built here passes true as the third argument,
 * where the other validators in these files pass false. Stand-alone validation runs the same
 * check.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.LCiCustomValidators
{
    public class UVRFSamplingRateValidator : IPropertyValidator
    {
        private const string SAMPLING_RATE_DDK_NAME = "Data_Collection_Rate";
        private const string NUMBER_OF_CHS_DDK_NAME = "Mode";

        /// <summary>
        /// A rate must be strictly greater than this value; a rate equal to it fails in
        /// multi-channel mode.
        /// </summary>
        private int _thresholdValue;
        private string _validatorID = string.Empty;
        private string _samplingRateDDKInternalID = string.Empty;
        private string _numberOfCHDDkInternalID = string.Empty;

        private string _messageFormat = string.Empty;


        public UVRFSamplingRateValidator(ModuleUniqueID deviceUID, string validatorID, int maxChs, int thresholdValue)
        {
            _validatorID = validatorID;
            _samplingRateDDKInternalID = deviceUID.GetUniqueIDString() + "." + SAMPLING_RATE_DDK_NAME;
            _numberOfCHDDkInternalID = deviceUID.GetUniqueIDString() + "." + NUMBER_OF_CHS_DDK_NAME;
            // maxChs only chooses the message text and plays no part in the check itself.
            _messageFormat = 2 == maxChs ? LCiCustomValidators.Resources.ValidateMessage.ValidateMessage_UVRF_SamplingRate : LCiCustomValidators.Resources.ValidateMessage.ValidateMessage_UVRF_SamplingRateMulti;
            _thresholdValue = thresholdValue;
        }

        public string ValidatorID
        {
            get { return _validatorID; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { _samplingRateDDKInternalID, _numberOfCHDDkInternalID };
        }

        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            IPropertyValueInternal samplingRateValue = targetCollection.FirstOrDefault(one => one.ID == _samplingRateDDKInternalID);
            if (samplingRateValue == null)
            {
                // Missing or unreadable properties are reported by their DDK name, with the rate
                // checked before Mode.
                return new ValidateResult(SAMPLING_RATE_DDK_NAME, LCiCustomValidators.Resources.ValidateMessage.ValidateMessage_Missing, true);
            }
            IPropertyValueInternal numberOfCHsValue = targetCollection.FirstOrDefault(one => one.ID == _numberOfCHDDkInternalID);
            if (numberOfCHsValue == null)
            {
                return new ValidateResult(NUMBER_OF_CHS_DDK_NAME, LCiCustomValidators.Resources.ValidateMessage.ValidateMessage_Missing, true);
            }
            int samplingValue;
            if (!samplingRateValue.TryGetValue<int>(out samplingValue))
            {
                return new ValidateResult(SAMPLING_RATE_DDK_NAME, LCiCustomValidators.Resources.ValidateMessage.ValidateMessage_Error, true);
            }
            int numberOfChsValue;
            if (!numberOfCHsValue.TryGetValue<int>(out numberOfChsValue))
            {
                return new ValidateResult(NUMBER_OF_CHS_DDK_NAME, LCiCustomValidators.Resources.ValidateMessage.ValidateMessage_Error, true);
            }
            // With a threshold of 10, Mode 1 passes at any rate, while Mode 2 fails at rate 10 and
            // passes at 11.
            if (2 > numberOfChsValue || samplingValue > _thresholdValue)
            {
                return ValidateResult.OK();
            }
            return new ValidateResult(SAMPLING_RATE_DDK_NAME, _messageFormat, true);
        }


        public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
        {
            // Stand-alone validation applies the same rule as ValidateValues.
            return ValidateValues(targetCollection);
        }

        public bool IsFlowDeviceValidator()
        {
            return false;
        }
    }
}

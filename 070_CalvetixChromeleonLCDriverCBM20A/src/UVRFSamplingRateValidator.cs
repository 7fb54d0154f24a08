/*
 * Rejects a sampling rate at or below a threshold while the device runs two or more channels. The
 * constructor builds the two internal IDs from the device unique ID and picks the message text
 * from the maximum channel count. ValidateValues looks up both values, converts them to integers
 * and compares them. The stand-alone path runs the same check.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using System.Collections.Generic;
using System.Linq;
using ValidateResource = Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators.Resources.ValidateMessage;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators
{
    public class UVRFSamplingRateValidator : IPropertyValidator
    {
        private const string SAMPLING_RATE_DDK_NAME = "Data_Collection_Rate";
        private const string NUMBER_OF_CHS_DDK_NAME = "Mode";
        /// <summary>
        /// Highest sampling-rate value that is rejected when two or more channels are active; any
        /// larger value passes.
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
            // A device with a maximum of exactly two channels gets the two-channel message; any
            // other maximum gets the multi-channel one.
            _messageFormat = 2 == maxChs ? ValidateResource.UVRF_SamplingRate : ValidateResource.UVRF_SamplingRateMulti;
            _thresholdValue = thresholdValue;
        }

        public string ValidatorID
        {
            get
            {
                return _validatorID;
            }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>(new string[] { _samplingRateDDKInternalID, _numberOfCHDDkInternalID });
        }

        /// <summary>
        /// Checks that both entries are present before converting either; missing values and
        /// conversion failures are reported by DDK name, not by internal ID.
        /// </summary>
        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            IPropertyValueInternal srTarget = targetCollection.FirstOrDefault(one =>
            {
                return one.ID == _samplingRateDDKInternalID;
            });
            if (srTarget == null)
            {
                return ValidateResult.Missing(SAMPLING_RATE_DDK_NAME, true);
            }

            IPropertyValueInternal numberOfChsTarget = targetCollection.FirstOrDefault(one =>
            {
                return one.ID == _numberOfCHDDkInternalID;
            });
            if (numberOfChsTarget == null)
            {
                return ValidateResult.Missing(NUMBER_OF_CHS_DDK_NAME, true);
            }

            int srValue;
            if (!srTarget.TryGetValue(out srValue))
            {
                return ValidateResult.Error(SAMPLING_RATE_DDK_NAME, true);
            }

            int numberOfChsValue;
            if (!numberOfChsTarget.TryGetValue(out numberOfChsValue))
            {
                return ValidateResult.Error(NUMBER_OF_CHS_DDK_NAME, true);
            }

            // Passes when fewer than two channels run or the rate exceeds the threshold. For
            // example, with threshold 10 and 2 channels, 10 is rejected and 11 accepted; with 1
            // channel any rate passes.
            if (numberOfChsValue < 2 || srValue > _thresholdValue)
            {
                return ValidateResult.OK();
            }

            return new ValidateResult(SAMPLING_RATE_DDK_NAME, _messageFormat, true);
        }

        /// <summary>
        /// Runs the same check as ValidateValues.
        /// </summary>
        public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
        {
            return ValidateValues(targetCollection);
        }

        public bool IsFlowDeviceValidator()
        {
            return false;
        }
    }
}

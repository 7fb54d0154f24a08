/*
 * Checks that one analog output of the fluorescence detector is set to a mode the current channel
 * count can serve. Its output-mode ID and the shared channel-count ID are built by appending DDK
 * names to the device's unique ID string. ValidateValues reads both, and the stand-alone check
 * runs the same test.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.LCiCustomValidators.Resources;

namespace Calvetix.ChromeleonLCDriver.LCiCustomValidators
{
    /// <summary>
    /// An analog output of the fluorescence detector may only carry a channel that the detector
    /// measures: output mode codes 0-7 are Ch1-Ch4 (integrator, recorder), so code / 2 + 1 must not
    /// exceed the number of channels ("Mode"); 8 (cell temperature) is always allowed.
    /// </summary>
    public class RFAnalogOutputModeValidator : IPropertyValidator
    {
        private const string OUTPUT_MODE_DDK_NAME = "Analog{0}.OutputMode";
        private const string NUMBER_OF_CHS_DDK_NAME = "Mode";
        private const int CELL_TEMPERATURE = 8;
        private string _validatorID;
        private string _outputModeName;
        private string _outputModeID;
        private string _numberOfChsID;

        public RFAnalogOutputModeValidator(ModuleUniqueID deviceUID, string validatorID, int outputNo)
        {
            _validatorID = validatorID;
            // With output number 2 the name is Analog2.OutputMode, which is also the name errors
            // are reported under.
            _outputModeName = string.Format(OUTPUT_MODE_DDK_NAME, outputNo);
            _outputModeID = deviceUID.GetUniqueIDString() + "." + _outputModeName;
            _numberOfChsID = deviceUID.GetUniqueIDString() + "." + NUMBER_OF_CHS_DDK_NAME;
        }

        public string ValidatorID { get { return _validatorID; } }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { _outputModeID, _numberOfChsID };
        }

        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            // The first entry of each ID in the collection is the one that counts.
            IPropertyValueInternal mode = targetCollection.FirstOrDefault(one => one.ID == _outputModeID);
            IPropertyValueInternal chs = targetCollection.FirstOrDefault(one => one.ID == _numberOfChsID);
            // If either value is absent nothing is compared and the check passes.
            if (mode == null || chs == null) { return ValidateResult.OK(); }

            int modeValue;
            if (!mode.TryGetValue(out modeValue)) { return new ValidateResult(_outputModeName, ValidateMessage.ValidateMessage_Error, true); }
            int chsValue;
            if (!chs.TryGetValue(out chsValue)) { return new ValidateResult(NUMBER_OF_CHS_DDK_NAME, ValidateMessage.ValidateMessage_Error, true); }

            // Integer division pairs codes into channels. Mode 5 gives 5 / 2 + 1 = 3, which fails
            // with 2 channels; mode 3 gives 2 and passes. Mode 8 is exempt whatever the count.
            if (modeValue != CELL_TEMPERATURE && modeValue / 2 + 1 > chsValue)
            {
                return new ValidateResult(_outputModeName, ValidateMessage.ValidateMessage_RF_AnalogOutputMode, true);
            }
            return ValidateResult.OK();
        }

        public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
        {
            return ValidateValues(targetCollection);
        }

        public bool IsFlowDeviceValidator() { return false; }
    }
}

/*
 * Checks that the pump's lower pressure limit is not above its upper limit. Both DDK IDs are fixed
 * at construction. ValidateValues takes the latest value of each, and the stand-alone check runs
 * the same test.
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
    /// The pump's lower pressure limit must not exceed its upper limit.
    /// </summary>
    public class PumpPressureMinMaxValidator : IPropertyValidator
    {
        private const string MIN_DDK_NAME = "Pressure.LowerLimit";
        private const string MAX_DDK_NAME = "Pressure.UpperLimit";
        private string _validatorID;
        private string _minID;
        private string _maxID;

        public PumpPressureMinMaxValidator(ModuleUniqueID deviceUID, string validatorID)
        {
            _validatorID = validatorID;
            _minID = PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(), string.Empty, MIN_DDK_NAME, false);
            _maxID = PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(), string.Empty, MAX_DDK_NAME, false);
        }

        public string ValidatorID { get { return _validatorID; } }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { _minID, _maxID };
        }

        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            // LastOrDefault makes the last value in the collection count when a limit appears more
            // than once.
            IPropertyValueInternal min = targetCollection.LastOrDefault(one => one.ID == _minID);
            IPropertyValueInternal max = targetCollection.LastOrDefault(one => one.ID == _maxID);
            // 片方だけの設定は比較しない。
            if (min == null || max == null) { return ValidateResult.OK(); }

            double minValue;
            // A limit that is not a double gives the generic error, reported under that limit's
            // own DDK name.
            if (!min.TryGetValue(out minValue)) { return new ValidateResult(MIN_DDK_NAME, ValidateMessage.ValidateMessage_Error, true); }
            double maxValue;
            if (!max.TryGetValue(out maxValue)) { return new ValidateResult(MAX_DDK_NAME, ValidateMessage.ValidateMessage_Error, true); }

            // Equal limits pass and only a strict excess fails: lower 10 with upper 5 fails, lower
            // 5 with upper 5 passes.
            if (minValue > maxValue)
            {
                // The pressure-order error is always reported under the upper-limit name.
                return new ValidateResult(MAX_DDK_NAME, ValidateMessage.ValidateMessage_Pump_PressureMinMax, true);
            }
            return ValidateResult.OK();
        }

        public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
        {
            return ValidateValues(targetCollection);
        }

        public bool IsFlowDeviceValidator() { return true; }
    }
}

/*
 * Checks that the pump's lower pressure limit is not above its upper limit. Both IDs are built in
 * the constructor. ValidateValues finds the latest entry for each limit and only compares them
 * when both are present and readable.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators.Resources;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators
{
    /// <summary>
    /// The pump's lower pressure limit must not exceed its upper limit.
    /// </summary>
    public class PumpPressureMinMaxValidator : IPropertyValidator
    {
        private const string MIN_DDK_NAME = "Pressure.LowerLimit";
        private const string MAX_DDK_NAME = "Pressure.UpperLimit";
        private string _minID;
        private string _maxID;

        public PumpPressureMinMaxValidator(IDeviceSettings deviceSettings)
        {
            // Both IDs use the same unit, device order, empty prefix and false flag, and differ
            // only in their DDK name.
            _minID = PropertyIDCreator.CreateDDKID(deviceSettings.UnitID, deviceSettings.DeviceOrder, string.Empty, MIN_DDK_NAME, false);
            _maxID = PropertyIDCreator.CreateDDKID(deviceSettings.UnitID, deviceSettings.DeviceOrder, string.Empty, MAX_DDK_NAME, false);
        }

        public string ValidatorID { get { return "PumpPressureMinMax"; } }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { _minID, _maxID };
        }

        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            // LastOrDefault makes the latest entry for each limit the one that counts.
            IPropertyValueInternal min = targetCollection.LastOrDefault(one => one.ID == _minID);
            IPropertyValueInternal max = targetCollection.LastOrDefault(one => one.ID == _maxID);
            // A limit set alone is not compared.
            if (min == null || max == null) { return ValidateResult.OK(); }

            double minValue;
            // A limit that cannot be read is reported under its own DDK name, and the lower limit
            // is checked first.
            if (!min.TryGetValue(out minValue)) { return ValidateResult.Error(MIN_DDK_NAME, true); }
            double maxValue;
            if (!max.TryGetValue(out maxValue)) { return ValidateResult.Error(MAX_DDK_NAME, true); }

            // Equal limits pass. A lower limit of 10 with an upper limit of 5 fails.
            if (minValue > maxValue)
            {
                // A crossed pair is reported against the upper limit's name, not the lower one.
                return new ValidateResult(MAX_DDK_NAME, ValidateMessage.Pump_PressureMinMax, true);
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

/*
 * Checks that one pump's B, C and D mixing percentages together stay at or below 100. The
 * constructor builds the three property IDs once from the device settings and pump name.
 * GetTargetPropertyIDs hands those IDs out, and ValidateValues looks each one up in the collection
 * it receives, adds up the values and compares the sum with the ceiling.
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
    /// The gradient mixing percentages of one pump (solvents B, C and D) must not add up to more
    /// than 100 %, the same ceiling the pump module applies when each value is set.
    /// </summary>
    public class PumpMixingPercentValidator : IPropertyValidator
    {
        /// <summary>
        /// The second placeholder takes the solvent letter; with an empty letter the format gives
        /// the shared prefix used as _name. For example, pump "A" gives "PumpA.MixingPercent".
        /// </summary>
        private const string MIXING_DDK_NAME_FORMAT = "Pump{0}.MixingPercent{1}";
        private const double MAX_TOTAL_PERCENT = 100.0;
        private string _name;
        private List<string> _ids = new List<string>();

        public PumpMixingPercentValidator(IDeviceSettings deviceSettings, string pumpName)
        {
            _name = string.Format(MIXING_DDK_NAME_FORMAT, pumpName, string.Empty);
            foreach (var solvent in new string[] { "B", "C", "D" })
            {
                // One ID for each of solvents B, C and D, in that order, all built with the same
                // unit, device order and flags.
                _ids.Add(PropertyIDCreator.CreateDDKID(deviceSettings.UnitID, deviceSettings.DeviceOrder, string.Empty,
                    string.Format(MIXING_DDK_NAME_FORMAT, pumpName, solvent), false));
            }
        }

        public string ValidatorID { get { return "PumpMixingPercent_" + _name; } }

        public List<string> GetTargetPropertyIDs()
        {
            // Returns a new list, so a caller that edits it does not change the IDs this validator
            // checks.
            return new List<string>(_ids);
        }

        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            double total = 0;
            foreach (var id in _ids)
            {
                // A percentage that is not set counts as 0.
                var target = targetCollection.LastOrDefault(one => one.ID == id);
                if (target == null) { continue; }

                double value;
                // A value that cannot be read stops the check at once and reports an error under
                // the prefix name, without adding the remaining solvents.
                if (!target.TryGetValue(out value)) { return ValidateResult.Error(_name, true); }
                total += value;
            }

            // The comparison is strict: 60 + 30 + 10 = 100 passes, while 60 + 30 + 20 = 110 fails.
            if (total > MAX_TOTAL_PERCENT)
            {
                return new ValidateResult(_name, ValidateMessage.PumpMixingPercent, true);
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

/*
 * Checks a pump time program step by step so the %B, %C and %D concentrations never add up to more
 * than 100. Entries are sorted by time and replayed into a running dictionary, so a value set once
 * keeps counting until replaced. The sum is tested only after the last entry of each time.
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
    /// Walks the pump's flow program in time order; each concentration (%B, %C, %D) holds until a
    /// later step changes it, and at every step their sum must not exceed 100 %.
    /// </summary>
    public class PumpTimeProgramValidator : IPropertyValidator
    {
        private const double MAX_CONC_SUM = 100.0;
        /// <summary>
        /// Tolerance for rounding: a sum of 100.000005 passes, 100.0001 fails.
        /// </summary>
        private const double DELTA = 0.00001;
        private string _validatorID;
        private List<string> _concIDs = new List<string>();

        public PumpTimeProgramValidator(IDeviceSettings deviceSettings, string validatorID)
        {
            _validatorID = validatorID;
            foreach (var name in new string[] { "%B.Value", "%C.Value", "%D.Value" })
            {
                _concIDs.Add(PropertyIDCreator.CreateDDKID(deviceSettings.UnitID, deviceSettings.DeviceOrder, string.Empty, name, true));
            }
        }

        public string ValidatorID { get { return _validatorID; } }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>(_concIDs);
        }

        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            // OrderBy is stable, so entries with equal times keep their collection order and the
            // later one wins in the dictionary.
            var steps = targetCollection.Where(one => _concIDs.Contains(one.ID)).OrderBy(one => one.Time).ToList();
            // A concentration not yet set is absent and adds nothing. For example, B=30 and C=30
            // at time 0, then B=50 at 1, sums to 80; then C=60 at 2 sums to 110 and fails with
            // time "2.00".
            var current = new Dictionary<string, double>();
            for (int i = 0; i < steps.Count; i++)
            {
                double value;
                if (!steps[i].TryGetValue(out value))
                {
                    // An unreadable value stops the walk at once and names that entry's ID.
                    return new ValidateResult(steps[i].ID, ValidateMessage.ValidateMessage_Error, false);
                }
                current[steps[i].ID] = value;

                // 同じ時間の設定がすべて反映されてから合計を見る。
                bool lastOfTime = i == steps.Count - 1 || steps[i + 1].Time != steps[i].Time;
                if (lastOfTime && current.Values.Sum() > MAX_CONC_SUM + DELTA)
                {
                    return new ValidateResult(string.Format("{0:0.00}", steps[i].Time), ValidateMessage.ValidateMessage_PumpConcSum, false);
                }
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

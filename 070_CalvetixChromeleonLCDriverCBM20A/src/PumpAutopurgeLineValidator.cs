/*
 * Checks that one auto-purge line index of a pump does not pick the same purge line as another
 * index. The constructor builds the DDK IDs of the first totalSolvents purge line settings, at
 * most four, and remembers the one for lineNo as the target. ValidateValues reads the target and
 * compares it with every other listed purge line value in the collection.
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
    /// The purge line chosen for one index (1 to the pump's solvent count) must not be chosen by
    /// another purge line of the same pump. A value of 0 means no line and is never flagged.
    /// </summary>
    public class PumpAutopurgeLineValidator : IPropertyValidator
    {
        private const string PURGE_LINE_ID_NO_INDEX = "Autopurge.PurgeLine";
        private const int NONE_VALUE = 0;
        private static readonly string[] _indexNames = { "1st", "2nd", "3rd", "4th" };

        private string _targetID = string.Empty;
        private string _targetName = string.Empty;
        private List<string> _purgeLineIDs = new List<string>();
        private string _validatorID;

        public PumpAutopurgeLineValidator(ModuleUniqueID deviceUID, string validatorID, int totalSolvents, int lineNo)
        {
            _validatorID = validatorID;
            // Example: totalSolvents 3 and lineNo 2 give IDs for Autopurge.PurgeLine1st, 2nd and
            // 3rd, with 2nd as the target. A lineNo outside the built range leaves the target ID
            // and name empty.
            for (int index = 1; index <= totalSolvents && index <= _indexNames.Length; index++)
            {
                var name = PURGE_LINE_ID_NO_INDEX + _indexNames[index - 1];
                var id = PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(), string.Empty, name, false);
                if (index == lineNo)
                {
                    _targetID = id;
                    _targetName = name;
                }
                _purgeLineIDs.Add(id);
            }
        }

        public string ValidatorID { get { return _validatorID; } }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>(_purgeLineIDs);
        }

        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            var target = targetCollection.FirstOrDefault(one => one.ID == _targetID);
            if (target == null)
            {
                // Both a missing target and an unreadable target are reported under the target's
                // own name.
                return ValidateResult.Missing(_targetName, true);
            }

            int line;
            if (!target.TryGetValue(out line))
            {
                return ValidateResult.Error(_targetName, true);
            }

            if (line == NONE_VALUE)
            {
                return ValidateResult.OK();
            }

            foreach (var one in targetCollection.Where(one => one.ID != _targetID && _purgeLineIDs.Contains(one.ID)))
            {
                int other;
                if (!one.TryGetValue(out other))
                {
                    return ValidateResult.Error(_targetName, true);
                }

                if (other == line)
                {
                    return new ValidateResult(_targetName, ValidateMessage.Pump_AutopurgeLineDuplication, true);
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

/*
 * Makes a data value read-only unless the carrier control mode, read from one related data ID, is
 * Flow. GetRelatedDataIDs reports that single ID, and IsReadonly looks it up among the candidate
 * values passed in.
 */
using System.Collections.Generic;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030Method
{
    public class InjColumnFlowCondition
        : IOnOffConditionReadonly
        , ICondition
    {
        private string _conditionDataID = string.Empty;

        public InjColumnFlowCondition(string conditionDataID)
        {
            _conditionDataID = conditionDataID;
        }

        public List<string> GetRelatedDataIDs()
        {
            return new List<string> { _conditionDataID };
        }

        public bool IsReadonly(List<IValueAbstruct> candidateRelatedValues)
        {
            ValueProvider provider = new ValueProvider(candidateRelatedValues);
            CARCtrlMode mode;
            // If the mode is missing or cannot be read as CARCtrlMode, the value stays editable.
            if (!provider.TryGetEnum<CARCtrlMode>(_conditionDataID, out mode))
            {
                return false;
            }

            return mode != CARCtrlMode.Flow;
        }
    }
}

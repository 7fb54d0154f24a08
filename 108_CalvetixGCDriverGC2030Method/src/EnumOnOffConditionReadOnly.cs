/*
 * Marks a setting read-only whenever the carrier control mode stored under one ID differs from a
 * given active mode, on top of the on/off condition handed to the base class. IsReadonly reads
 * that mode from the candidate values through a ValueProvider.
 */
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;
using System.Collections.Generic;

namespace Calvetix.GCDriver.GC2030Method {
    internal class EnumOnOffConditionReadOnly : EnumOnOffCondition<CARCtrlMode>, IOnOffConditionReadonly {
        private string _flowModeID;
        private CARCtrlMode _activeMode;
        public EnumOnOffConditionReadOnly(string flowModeID, System.Func<CARCtrlMode, bool> condition, CARCtrlMode activeMode) : base(flowModeID, condition) {
            this._flowModeID = flowModeID;
            this._activeMode = activeMode;
        }
        public bool IsReadonly(List<IValueAbstruct> candidateRelatedValues) {
            ValueProvider vp = new ValueProvider(candidateRelatedValues);
            CARCtrlMode cm;
            // A missing or unreadable mode leaves the setting editable.
            if (!vp.TryGetEnum(this._flowModeID, out cm)) { return false; }
            return (cm != this._activeMode);
        }
    }
}

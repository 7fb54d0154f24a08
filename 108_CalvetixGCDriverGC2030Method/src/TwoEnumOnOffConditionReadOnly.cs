using System;
using System.Collections.Generic;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030Method
{
    /// <summary>
    /// Control class For CMD template
    /// </summary>
    /// <remarks>
    /// For checking conditions that cannot be defined by a single enum data.
    /// </remarks>
    class TwoEnumOnOffConditionReadOnly : TwoEnumOnOffCondition<SPLMode, CARCtrlMode>, IOnOffConditionReadonly
    {
        private string _flowModeID;
        private CARCtrlMode _activeMode;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="injectionModeID">Injection mode id</param>
        /// <param name="flowModeID">Flow mode id.</param>
        /// <param name="condition">Condition parameter set.</param>
        /// <param name="activeMode">ActiveMode for readOnly.</param>
        public TwoEnumOnOffConditionReadOnly(string injectionModeID, string flowModeID, Func<SPLMode, CARCtrlMode, bool> condition, CARCtrlMode activeMode)
            : base(injectionModeID, flowModeID, condition)
        {
            _flowModeID = flowModeID;
            _activeMode = activeMode;
        }

        /// <summary>
        /// Read-only whenever the flow mode differs from the active mode; with activeMode pressure,
        /// a linear velocity mode gives true.
        /// </summary>
        public bool IsReadonly(List<IValueAbstruct> candidateRelatedValues)
        {
            var provider = new ValueProvider(candidateRelatedValues);
            CARCtrlMode flowMode;

            // When the flow mode cannot be found among the candidates, the entry stays editable.
            if (!provider.TryGetEnum<CARCtrlMode>(_flowModeID, out flowMode))
            {
                return false;
            }

            return !(flowMode == _activeMode);
        }
    }
}

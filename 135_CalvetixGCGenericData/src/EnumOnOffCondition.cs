using System.Collections.Generic;
using Calvetix.GCKeyValueMetaData;
using System;

namespace Calvetix.GCGenericData
{
    /// <summary>
    /// On/Off condition class using Enum data.
    /// </summary>
    /// <typeparam name="ConditionEnumType">Enum type</typeparam>
    public class EnumOnOffCondition<ConditionEnumType> : IOnOffCondition
        where ConditionEnumType : struct
    {
        /// <summary>
        /// A user-defined condition to see enabled.
        /// </summary>
        private Func<ConditionEnumType, bool> _condition = null;

        /// <summary>
        /// ID of a condition.
        /// </summary>
        private string _conditionDataID = string.Empty;
        
        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="conditionDataID">ID of a condition</param>
        /// <param name="condition">A user-defined condition to see enabled.</param>
        public EnumOnOffCondition(string conditionDataID, Func<ConditionEnumType, bool> condition)
        {
            _conditionDataID = conditionDataID;
            _condition = condition;
        }

        /// <summary>
        /// Return IDs.
        /// </summary>
        /// <returns>IDs</returns>
        public List<string> GetRelatedDataIDs()
        {
            // A single related ID, used to decide when this condition must be rechecked.
            return new List<string> 
            {
                _conditionDataID
            };
        }

        /// <summary>
        /// Whether the target data is enabled or not.
        /// </summary>
        /// <param name="candidateRelatedValues">A candidate  values.</param>
        /// <returns>True, enabled, False, disabled.</returns>
        public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
        {
            ValueProvider provider = new ValueProvider(candidateRelatedValues);

            ConditionEnumType value1 = default(ConditionEnumType);
            // If the value is missing or has the wrong type, the target is disabled without
            // calling the user condition.
            if (!provider.TryGetEnum(_conditionDataID, out value1))
            {
                return false;
            }

            // Throws if the condition passed to the constructor was null.
            return _condition(value1);
        }
    }
}

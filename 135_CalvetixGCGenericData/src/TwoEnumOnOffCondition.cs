using Calvetix.GCKeyValueMetaData;
using System.Collections.Generic;
using System;

namespace Calvetix.GCGenericData
{
    /// <summary>
    /// The class is like EnumOnOffCondition but it uses two conditions to decide On/Off.
    /// </summary>
    /// <typeparam name="Condition1EnumType">Enum type of Condition1 </typeparam>
    /// <typeparam name="Condition2EnumType">Enum type of Condition2 </typeparam>
    public class TwoEnumOnOffCondition<Condition1EnumType, Condition2EnumType> : IOnOffCondition
        where Condition1EnumType : struct
        where Condition2EnumType : struct
    {
        /// <summary>
        /// A user-defined condition to see enabled.
        /// </summary>
        private Func<Condition1EnumType, Condition2EnumType, bool> _condition = null;

        /// <summary>
        /// ID of a condition.
        /// </summary>
        private string _conditionData1ID = string.Empty;
        /// <summary>
        /// Both IDs are reported as related data, so the condition is rechecked when either value
        /// changes.
        /// </summary>
        private string _conditionData2ID = string.Empty;

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="conditionData1ID">ID of a condition</param> 
        /// <param name="conditionData2ID">ID of a condition</param> 
        /// <param name="condition">A user-defined condition to see enabled.</param>
        public TwoEnumOnOffCondition(string conditionData1ID, string conditionData2ID, Func<Condition1EnumType, Condition2EnumType, bool> condition)
        {
            _conditionData1ID = conditionData1ID;
            _conditionData2ID = conditionData2ID;
            _condition = condition;
        }

        /// <summary>
        /// Return IDs.
        /// </summary>
        /// <returns>IDs</returns>
        public List<string> GetRelatedDataIDs()
        {
            return new List<string>
            {
                _conditionData1ID,
                _conditionData2ID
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

            Condition1EnumType value1 = default(Condition1EnumType);
            if (!provider.TryGetEnum(_conditionData1ID, out value1))
            {
                // If either value is missing or cannot be read as its enum type, the target is
                // disabled, and the user condition is never called.
                return false;
            }
            Condition2EnumType value2 = default(Condition2EnumType);
            if (!provider.TryGetEnum(_conditionData2ID, out value2))
            {
                return false;
            }

            // Throws if the condition was constructed as null.
            return _condition(value1, value2);
        }

    }
}

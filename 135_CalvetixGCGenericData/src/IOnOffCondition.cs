using System.Collections.Generic;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    /// <summary>
    /// A condition interface to change On/Off condition between IIDDates.
    /// </summary>
    public interface IOnOffCondition : ICondition
    {
        /// <summary>
        /// Whether the target data is enabled or not.
        /// </summary>
        /// <param name="candidateRelatedValues">A candidate values.</param>
        /// <returns>True, enabled, False, disabled.</returns>
        bool IsEnabled(List<IValueAbstruct> candidateRelatedValues);
    }
}

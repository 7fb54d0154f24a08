using System.Collections.Generic;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    /// <summary>
    /// A condition interface to change Readonly/ReadWrite condition between IIDDates.
    /// </summary>
    public interface IOnOffConditionReadonly : ICondition
    {
        /// <summary>
        /// Whether the target data is readonly or not.
        /// </summary>
        /// <param name="candidateRelatedValues">A candidate values.</param>
        /// <returns>True, Readonly, False, ReadWrite.</returns>
        bool IsReadonly(List<IValueAbstruct> candidateRelatedValues);
    }
}

using System.Collections.Generic;

namespace Calvetix.GCGenericData
{
    /// <summary>
    /// Condition class interface which has related datas ID.
    /// </summary>
    public interface ICondition
    {
        /// <summary>
        /// Get IDs of Data which is related to this class. 
        /// </summary>
        /// <returns>List of IDs.</returns>
        List<string> GetRelatedDataIDs();
    }
}

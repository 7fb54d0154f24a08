/*
 * Base for metadata whose behaviour depends on the values of other IDs.
 */
using System.Collections.Generic;

namespace Calvetix.GCKeyValueMetaData
{
    public interface IMetaDataDependent
    {
        List<string> GetRelatedIDs();
    }
}

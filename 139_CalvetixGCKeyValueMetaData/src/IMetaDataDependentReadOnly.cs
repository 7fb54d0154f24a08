/*
 * Dependent validator that also decides read-only state from related values.
 */
using System.Collections.Generic;

namespace Calvetix.GCKeyValueMetaData
{
    public interface IMetaDataDependentReadOnly : IMetaDataDependentValidate
    {
        bool IsReadonly( List<IValueAbstruct> candidateRelatedValues );     
    }
}

/*
 * Works out the actual value from related values and the stored internal value.
 */
using System.Collections.Generic;

namespace Calvetix.GCKeyValueMetaData
{
    public interface IMetaDataDependentAutoUpdatable : IMetaDataDependent
    {
        IValueAbstruct GetActual( List<IValueAbstruct> candidateRelatedValues, IValueAbstruct internalValue );
    }
}

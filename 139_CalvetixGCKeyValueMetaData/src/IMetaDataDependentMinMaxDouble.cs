/*
 * Double upper and lower bounds that vary with the related values passed in.
 */
using System.Collections.Generic;

namespace Calvetix.GCKeyValueMetaData
{
    public interface IMetaDataDependentMinMaxDouble : IMetaDataDependent
    {
        double GetMax( List<IValueAbstruct> candidateRelatedValues );
        double GetMin( List<IValueAbstruct> candidateRelatedValues );
    }
}

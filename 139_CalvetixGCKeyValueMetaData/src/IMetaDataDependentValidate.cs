/*
 * Validation and enablement driven by related values; DefaultDataResolver and
 * DependentMetadataService pass these value lists in.
 */
using System.Collections.Generic;

namespace Calvetix.GCKeyValueMetaData
{
    public interface IMetaDataDependentValidate : IMetaDataDependent
    {
        IValidationResult Validate( List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value );

        bool IsEnabled( List<IValueAbstruct> candidateRelatedValues );
    }
}

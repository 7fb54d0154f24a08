/*
 * Dependent metadata whose validation and enabled state are computed from the related values
 * supplied by the caller.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    public interface IMetaDataDependentValidate : IMetaDataDependent
    {
        IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value);
        bool IsEnabled(List<IValueAbstruct> candidateRelatedValues);
    }
}

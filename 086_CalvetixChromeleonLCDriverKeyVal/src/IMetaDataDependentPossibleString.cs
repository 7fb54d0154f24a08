/*
 * Dependent validation whose allowed named strings are computed from the related values passed in.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    public interface IMetaDataDependentPossibleString : IMetaDataDependentValidate
    {
        INamedString[] GetNamedValues(List<IValueAbstruct> candidateRelatedValues);
    }
}

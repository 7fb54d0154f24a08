/*
 * Moves a value between internal and converted forms using related values, and validates a value
 * given in converted form.
 */
using System.Collections.Generic;

namespace Calvetix.GCKeyValueMetaData
{
    public interface IMetaDataDependentValueConvert
    {
        IValueAbstruct CreateConverted( List<IValueAbstruct> candidateRelatedValues, IValueAbstruct internalValue );

        IValueAbstruct CreateInternal( List<IValueAbstruct> candidateRelatedValues, IValueAbstruct convertedValue );

        IValidationResult ValidateByConvertedValue( List<IValueAbstruct> candidateRelatedValues, IValueAbstruct convertedValue );
    }
}

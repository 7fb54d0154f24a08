/*
 * Double metadata whose unit, range text, decimal places and validation each depend on related
 * values supplied by the caller. GetDisplayValue and GetInternalValue convert between the stored
 * value and the shown value using those same related values.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    public interface IMetaDataDependentUnitDouble : IMetaDataDependent
    {
        string GetUnit(List<IValueAbstruct> candidateRelatedValues);

        string GetRangeInformation(List<IValueAbstruct> candidateRelatedValues);

        IValueDouble GetDisplayValue(List<IValueAbstruct> candidateRelatedValues, IValueDouble internalValue);

        IValueDouble GetInternalValue(List<IValueAbstruct> candidateRelatedValues, IValueDouble displayValue);

        IValidationResult ValidateByConvertedValue(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct convertedValue);

        int GetDecimalPlaces(List<IValueAbstruct> candidateRelatedValues);
    }
}

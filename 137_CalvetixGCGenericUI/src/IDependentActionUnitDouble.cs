using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// Dependent action of a double shown in a unit chosen by a related item: it converts between
    /// stored (internal) and display values and validates display values.
    /// </summary>
    public interface IDependentActionUnitDouble : IDependentAction
    {
        string ValidateByDisplayValue(IValueAbstruct currentValue);
        IValueDouble ToDisplayValue(IValueDouble internalValue);
        IValueDouble ToDisplayValueNoRounded(IValueDouble internalValue);
        IValueDouble ToInternalValue(IValueDouble displayValue);
        string GetUnit();
        int GetDecimalPlaces();
    }
}

/*
 * Gives the UI a double whose unit, decimal places, range text and display/internal conversion
 * depend on related values held by the DependentAction base. Every method first casts the metadata
 * to IMetaDataDependentUnitDouble and passes it GetRefValues(). When the metadata is not of that
 * kind, each method falls back to a fixed answer: plain validation, the value unchanged, a fixed
 * unit or decimal places, or the base range text.
 */
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// Dependent action of a plain double whose display unit follows a related unit item; the
    /// unit value given at construction is the first related value.
    /// </summary>
    public class DependentActionUnitDouble : DependentAction, IDependentActionUnitDouble
    {
        public DependentActionUnitDouble(IIDMetaData metaData, IValueAbstruct initialUnitValue)
            : base(metaData)
        {
            UpdateRefData(initialUnitValue);
        }

        public string ValidateByDisplayValue(IValueAbstruct currentValue)
        {
            var metaData = GetMetaData() as IMetaDataDependentUnitDouble;
            if (metaData == null)
                return Validate(currentValue);
            IValidationResult res = metaData.ValidateByConvertedValue(GetRefValues(), currentValue);
            // A null return means valid; otherwise the validation message is returned for display.
            return res.GetResult() ? null : res.GetMessage();
        }

        public IValueDouble ToDisplayValue(IValueDouble internalValue)
        {
            var metaData = GetMetaData() as IMetaDataDependentUnitDouble;
            IValueDouble converted = metaData == null ? null : metaData.GetDisplayValue(GetRefValues(), internalValue);
            // A null conversion, or metadata without the dependent-unit interface, returns the
            // input value unchanged.
            return converted ?? internalValue;
        }

        public IValueDouble ToDisplayValueNoRounded(IValueDouble internalValue)
        {
            var metaData = GetMetaData() as IMetaDataDependentUnitDouble;
            IValueDouble converted = metaData == null ? null : metaData.GetDisplayValueNoRounded(GetRefValues(), internalValue);
            return converted ?? internalValue;
        }

        public IValueDouble ToInternalValue(IValueDouble displayValue)
        {
            var metaData = GetMetaData() as IMetaDataDependentUnitDouble;
            IValueDouble converted = metaData == null ? null : metaData.GetInternalValue(GetRefValues(), displayValue);
            return converted ?? displayValue;
        }

        public string GetUnit()
        {
            var metaData = GetMetaData() as IMetaDataDependentUnitDouble;
            if (metaData != null)
                return metaData.GetUnit(GetRefValues());
            var unit = GetMetaData() as IMetaDataUnit;
            // Without either interface the unit is the empty string.
            return unit == null ? string.Empty : unit.GetUnitString();
        }

        public override string GetRangeInformation()
        {
            var metaData = GetMetaData() as IMetaDataDependentUnitDouble;
            return metaData == null ? base.GetRangeInformation() : metaData.GetRangeInformation(GetRefValues());
        }

        public int GetDecimalPlaces()
        {
            var metaData = GetMetaData() as IMetaDataDependentUnitDouble;
            if (metaData != null)
                return metaData.GetDecimalPlaces(GetRefValues());
            var places = GetMetaData() as IMetaDataDecimalPlaces;
            // The result is zero decimal places when neither interface is present.
            return places == null ? 0 : places.GetDecimalPlaces();
        }
    }
}

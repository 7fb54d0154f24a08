/*
 * Holds the column flow input in mL/min. Whether it is enabled or readonly, and its allowed range,
 * depend on other method values. When the carrier is hydrogen and the related values include a
 * column type, Validate and ValidateDisplayValue replace the configured maximum with 50 for a
 * packed column and 100 for any other type. In all other cases they hand off to the base
 * validation. IsEnabled gates both validators, so a disabled flow always validates as true.
 * Callers pass candidate related values, which are searched for the IDs listed by GetRelatedIDs.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030Method
{
    public class ColumnFlowData : DoubleDataInput, IMetaDataDependentInputValidate
    {
        /// <summary>
        /// Optional condition. It affects IsEnabled only when it implements IOnOffCondition, and
        /// IsReadonly only when it implements IOnOffConditionReadonly.
        /// </summary>
        private ICondition _condition;

        private bool _isH2Gas;

        /// <summary>
        /// ID of the related value that holds the column type, searched for among the candidate
        /// values.
        /// </summary>
        private string _columnTypeDataID = string.Empty;

        public ColumnFlowData(string id, double defaultValue, double min, double max, double increment, bool available,
            bool isReadonly, ICondition condition, bool isH2Gas, string columnTypeDataID) :
            base(id, MethodResource.ColumnFlow, defaultValue, new UnitStrings().Get(UnitStrings.Eid.Unit_mL_min), min,
                max, increment, available, isReadonly)
        {
            _condition = condition;
            _isH2Gas = isH2Gas;
            _columnTypeDataID = columnTypeDataID;
        }

        public override IIDData CreateChanged(IValueAbstruct newValue)
        {
            // The copy is rebuilt with the same limits, condition and column settings, so only the
            // value differs.
            var value = new ColumnFlowData(GetID(), GetDefaultDoubleValue(), GetMin(), GetMax(), GetInputIncrement(),
                IsAvailable(), IsReadonly(), _condition, _isH2Gas, _columnTypeDataID);
            value.Update(newValue);
            return value;
        }

        public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
        {
            if (!IsEnabled(candidateRelatedValues)) return new ValidationResult(true);
            if (!_isH2Gas) return Validate(value);

            var columnType = candidateRelatedValues.FirstOrDefault(one => one.GetID() == _columnTypeDataID) as IValueString;
            if (columnType == null) return Validate(value);

            var valueToValidate = value as IValueDouble;
            if (valueToValidate == null) return new ValidationResult(false, MethodMessageResource.Error_InvalidDataType);

            var doubleValue = valueToValidate.GetValue();
            // The hydrogen maximum is chosen by comparing the column type string with the Packed
            // enum name. For example, a packed column with 60 fails, and the message reports the
            // range from min to 50.
            var max = columnType.GetValue() == ColumnType.Packed.ToString() ? 50 : 100;
            // Both bounds are widened by the epsilon, so a value a rounding step above max still
            // passes. Unlike the display check, decimals and increment are not tested here.
            var inrange = GetMin() < doubleValue + DecimalPlacesService.RANGE_CHECK_EPSILON
                          && doubleValue - DecimalPlacesService.RANGE_CHECK_EPSILON < max;

            if (!inrange) return new ValidationResult(false, string.Format(MethodMessageResource.Error_InvalidValue, GetRangeInformation(GetMin(), max)));
            return new ValidationResult(true);
        }

        public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
        {
            var condition = _condition as IOnOffCondition;
            if (condition == null) return IsAvailable();
            // Enabled only when both the condition and the base availability say so.
            return condition.IsEnabled(candidateRelatedValues) && IsAvailable();
        }

        public bool IsReadonly(List<IValueAbstruct> candidateRelatedValues)
        {
            var condition = _condition as IOnOffConditionReadonly;
            if (condition == null) return IsReadonly();
            // Readonly when either the condition or the base flag says so.
            return condition.IsReadonly(candidateRelatedValues) || IsReadonly();
        }

        public List<string> GetRelatedIDs()
        {
            var list = new List<string>();
            // Lists the condition's IDs first and then the column type ID, so both feed into
            // validation.
            list.AddRange(_condition.GetRelatedDataIDs());
            list.Add(_columnTypeDataID);
            return list;
        }

        public IValidationResult ValidateDisplayValue(List<IValueAbstruct> candidateRelatedValues,
            IValueAbstruct displayValue)
        {
            if (!IsEnabled(candidateRelatedValues)) return new ValidationResult(true);
            if (!_isH2Gas) return ValidateInputValue(displayValue);

            var columnType = candidateRelatedValues.FirstOrDefault(one => one.GetID() == _columnTypeDataID) as IValueString;
            if (columnType == null) return ValidateInputValue(displayValue);

            var valueToValidate = displayValue as IValueDouble;
            if (valueToValidate == null)
                return new ValidationResult(false, MethodMessageResource.Error_InvalidDataType);

            // Uses the same maximum rule as Validate: 50 for packed, 100 otherwise.
            var max = columnType.GetValue() == ColumnType.Packed.ToString() ? 50 : 100;
            var doubleValue = valueToValidate.GetValue();
            var decimalPlace = new DecimalPlacesService();
            var decimals = decimalPlace.GetDecimalPlaces(doubleValue);
            var decimalinrange = decimals <= GetDecimalPlaces();
            var inrange = GetMin() - DecimalPlacesService.RANGE_CHECK_EPSILON < doubleValue
                          && doubleValue < max + DecimalPlacesService.RANGE_CHECK_EPSILON;
            var incrementChecker = new IncrementCheckService(GetMin(), GetIncrement());
            var incrementinrange = incrementChecker.Check(doubleValue);
            // The value is valid only when the decimal count, the range and the increment check
            // all pass. If any one fails, the message shows the range and increment.
            var isValid = !decimalinrange || !inrange ? false : incrementinrange;

            if (!isValid) return new ValidationResult(false, string.Format(MethodMessageResource.Error_InvalidValue, GetDisplayRangeInformation(GetMin(), max, GetIncrement())));
            return new ValidationResult(true);
        }
    }
}

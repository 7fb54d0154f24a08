/*
 * Represents a double-valued method input whose lower bound can be raised to the current value of
 * another input, the purge flow. The input is checked only while its on/off condition and its own
 * availability both hold. Validation finds the purge flow by id among the candidate related values
 * and checks the value against the range from the purge flow to max, with an epsilon tolerance.
 * Display-value validation adds decimal-place and increment checks. GetRelatedIDs reports the
 * purge flow id together with the condition's ids. CreateChanged builds a new instance carrying
 * the same settings, condition and purge flow id, then applies the new value to it.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCDriver.GC2030Method
{
    public class TotalFlowData : DoubleDataInput, IMetaDataDependentInputValidate
    {
        IOnOffCondition _condition;
        /// <summary>
        /// An empty id means there is no purge flow dependency, and both validators fall back to
        /// the base checks.
        /// </summary>
        string _purgeFlowDataID = string.Empty;

        public TotalFlowData(
                    string id,
                    string displayName,
                    double defaultValue,
                    string unit,
                    double min,
                    double max,
                    double increment,
                    bool available,
                    bool isReadonly,
                    IOnOffCondition condition,
                    string purgeFlowID)
                           : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly)
        {
            _condition = condition;
            _purgeFlowDataID = purgeFlowID;
        }

        public override IIDData CreateChanged(IValueAbstruct newValue)
        {
            var changed = new TotalFlowData(GetID(), GetDisplayName(), GetDefaultDoubleValue(), GetUnitString(), GetMin(), GetMax(), GetInputIncrement(), IsAvailable(), IsReadonly(), _condition, _purgeFlowDataID);
            // The copy is made first so the new value goes to the new instance, leaving this one
            // unchanged.
            changed.Update(newValue);

            return changed;
        }

        public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
        {
            // When the condition is off or the input is unavailable, any value passes.
            if (!IsEnabled(candidateRelatedValues))
            {
                return new ValidationResult(true);
            }

            if (string.IsNullOrEmpty(_purgeFlowDataID))
            {
                return Validate(value);
            }

            // If no related value has the purge flow id, or that value is not a double, purgeFlow
            // is null and the base Validate decides.
            IValueDouble purgeFlow = candidateRelatedValues.FirstOrDefault(one => one.GetID() == _purgeFlowDataID) as IValueDouble;
            IValueDouble column = value as IValueDouble;

            if (purgeFlow == null || column == null)
            {
                return Validate(value);
            }

            // Read-only inputs ignore the purge flow and only need to sit within min to max,
            // widened by the epsilon at both ends.
            if (IsReadonly())
            {
                var readOnly = GetMin() < column.GetValue() + DecimalPlacesService.RANGE_CHECK_EPSILON
                    && column.GetValue() - DecimalPlacesService.RANGE_CHECK_EPSILON < GetMax();

                if (!readOnly)
                {
                    return new ValidationResult(false, GetRangeInformation(GetMin(), GetMax()));
                }

                return new ValidationResult(true);
            }

            var purgeFlowData = purgeFlow.GetValue();
            // A purge flow above max leaves no valid range, so the value fails whatever it is, and
            // the message reports the static min to max.
            if (GetMax() < purgeFlowData)
            {
                return new ValidationResult(false, GetRangeInformation(GetMin(), GetMax()));
            }

            // Example: with purge flow 20 and max 100, both 20 and 100 pass, while 19.9 fails when
            // the epsilon is below 0.1.
            var inRange = purgeFlowData < column.GetValue() + DecimalPlacesService.RANGE_CHECK_EPSILON
                && column.GetValue() - DecimalPlacesService.RANGE_CHECK_EPSILON < GetMax();

            if (!inRange)
            {
                return new ValidationResult(false, GetRangeInformation(purgeFlowData, GetMax()));
            }

            return new ValidationResult(true);
        }

        public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
        {
            return _condition.IsEnabled(candidateRelatedValues) && IsAvailable();
        }

        /// <summary>
        /// The new modifier hides the inherited member, so calls made through a base-typed
        /// reference do not reach this method.
        /// </summary>
        public new List<string> GetRelatedIDs()
        {
            var idList = new List<string>();
            if (!string.IsNullOrEmpty(_purgeFlowDataID))
            {
                idList.Add(_purgeFlowDataID);
            }

            idList.AddRange(_condition.GetRelatedDataIDs());

            return idList;
        }


        public IValidationResult ValidateDisplayValue(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct displayValue)
        {
            if (!IsEnabled(candidateRelatedValues))
            {
                return new ValidationResult(true);
            }

            if (string.IsNullOrEmpty(_purgeFlowDataID))
            {
                // Unlike Validate, this branch uses the base input-value check rather than the
                // base Validate.
                return ValidateInputValue(displayValue);
            }

            IValueDouble purgeFlow = candidateRelatedValues.FirstOrDefault(one => one.GetID() == _purgeFlowDataID) as IValueDouble;
            IValueDouble column = displayValue as IValueDouble;

            if (purgeFlow == null || column == null)
            {
                return Validate(displayValue);
            }

            if (IsReadonly())
            {
                var readOnly = GetMin() < column.GetValue() + DecimalPlacesService.RANGE_CHECK_EPSILON
                    && column.GetValue() - DecimalPlacesService.RANGE_CHECK_EPSILON < GetMax();

                if (!readOnly)
                {
                    return new ValidationResult(false, GetDisplayRangeInformation(GetMin(), GetMax(), GetIncrement()));
                }

                return new ValidationResult(true);
            }

            var purgeFlowData = purgeFlow.GetValue();

            if (GetMax() < purgeFlowData)
            {
                return new ValidationResult(false, GetDisplayRangeInformation(GetMin(), GetMax(), GetIncrement()));
            }


            var checker = new DecimalPlacesService();
            var displayValueDecimalPlaces = checker.GetDecimalPlaces(column.GetValue());
            // The value passes only if it has no more decimal places than the input allows, so
            // 12.345 fails when GetDecimalPlaces returns 2.
            var inputDecimalPlaces = displayValueDecimalPlaces <= GetDecimalPlaces();

            var inRange = purgeFlowData < column.GetValue() + DecimalPlacesService.RANGE_CHECK_EPSILON
                        && column.GetValue() - DecimalPlacesService.RANGE_CHECK_EPSILON < GetMax();

            // The increment check is anchored at the purge flow value rather than at min.
            var check = new IncrementCheckService(purgeFlowData, GetIncrement());
            var increment = check.Check(column.GetValue());

            // All three checks must hold. Any failure yields one invalid-value message built from
            // the purge flow to max range.
            var result = inputDecimalPlaces && inRange && increment;

            if (!result)
            {
                return new ValidationResult(false, string.Format(MethodMessageResource.Error_InvalidValue, GetDisplayRangeInformation(purgeFlowData, GetMax(), GetIncrement())));
            }

            return new ValidationResult(true);
        }
    }
}

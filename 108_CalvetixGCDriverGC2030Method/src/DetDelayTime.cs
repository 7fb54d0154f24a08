/*
 * Defines a double setting from 0 to 9999.98 in steps of 0.01 whose upper limit is further capped
 * by a related double value, found by the end-time ID given at construction. Validate and
 * GetRangeInfo both look that entry up among the candidate related values and use the smaller of
 * it and the fixed maximum. GetRelatedIDs reports that one ID so callers know which value to
 * supply.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030Method
{
    public class DetDelayTime : DoubleData, IMetaDataDependentRange, IMetaDataDependentValidate
    {
        /// <summary>
        /// ID of the related entry whose value caps the maximum; it is the only ID GetRelatedIDs
        /// returns.
        /// </summary>
        private string _endTimeDataID = string.Empty;

        public DetDelayTime(string id, string displayName, string unit, bool available, bool isReadOnly,
            string endTimeDataID)
            : base(id, displayName, 0.0, unit, 0.0, 9999.98, 0.01, available, isReadOnly)
        {
            _endTimeDataID = endTimeDataID;
        }

        /// <summary>
        /// Builds a fresh instance with the same settings and end-time ID, then applies the new
        /// value to that copy rather than to this instance.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct newValue)
        {
            var created = new DetDelayTime(GetID(), GetDisplayName(), GetUnitString(), IsAvailable(), IsReadonly(), _endTimeDataID);
            created.Update(newValue);
            return created;
        }

        public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
        {
            // When this setting is not available, any value passes without the end time being
            // looked up.
            if (!IsEnabled(candidateRelatedValues))
                return new ValidationResult(true);

            // A missing end-time entry, or one whose value is not a double, is reported as an
            // invalid data type rather than skipping the cap.
            var endTimeEntry = candidateRelatedValues.FirstOrDefault(one => one.GetID() == _endTimeDataID) as IValueDouble;
            if (endTimeEntry == null)
                return new ValidationResult(false, MethodMessageResource.Error_InvalidDataType);

            double endTime = endTimeEntry.GetValue();

            var valueDouble = value as IValueDouble;
            if (valueDouble == null)
                return new ValidationResult(false, MethodMessageResource.Error_InvalidDataType);

            double rawValue = valueDouble.GetValue();

            DecimalPlacesService decimalPlacesService = new DecimalPlacesService();
            var rawDecimalPlaces = decimalPlacesService.GetDecimalPlaces(rawValue);

            var max = GetMax();
            // Caps the upper limit at the end time. For example, end time 5.0 against the 9999.98
            // maximum gives 5.0, so 5.01 then fails the range check while 5.0 passes.
            var rangeMax = endTime < max ? endTime : max;
            
            // validation
            var decimalPlacesOK = rawDecimalPlaces <= GetDecimalPlaces();
            // Both bounds are widened by the epsilon, so a value sitting on a limit with
            // floating-point error still counts as inside.
            var isInRange = GetMin() - DecimalPlacesService.RANGE_CHECK_EPSILON < rawValue && rawValue < rangeMax + DecimalPlacesService.RANGE_CHECK_EPSILON;
            var incrementOK = new IncrementCheckService(GetMin(), GetIncrement()).Check(rawValue);
            var valid = decimalPlacesOK && isInRange && incrementOK;

            if (!valid)
            {
                // The message shows the capped range, so when the end time is smaller than the
                // fixed maximum it appears as the maximum.
                return new ValidationResult(
                    false, string.Format(MethodMessageResource.Error_InvalidValue,
                        GetRangeInformation(GetMin(), rangeMax, GetIncrement())));
            }

            return new ValidationResult(true);
        }

        public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
        {
            return IsAvailable();
        }

        public List<string> GetRelatedIDs()
        {
            return new List<string> { _endTimeDataID };
        }

        public string GetRangeInfo(List<IValueAbstruct> candidateRelatedValues)
        {
            var endTimeEntry = candidateRelatedValues.FirstOrDefault(one => one.GetID() == _endTimeDataID) as IValueDouble;
            if (endTimeEntry == null)
                return GetRangeInformation();

            double endTime = endTimeEntry.GetValue();

            var max = GetMax();
            var rangeMax = endTime < max ? endTime : max;
            return GetRangeInformation(GetMin(), rangeMax, GetIncrement());
        }
    }
}

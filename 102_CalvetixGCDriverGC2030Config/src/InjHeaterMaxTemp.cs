/*
 * Validates a Celsius maximum-temperature setting whose upper limit depends on two other settings,
 * a heater port and a heater type, read by the IDs given at construction. GetRelatedIDs returns
 * those IDs so the caller can pass their values to IsEnabled and Validate. Validate accepts any
 * value while IsEnabled is false; otherwise it checks decimal places, range and increment against
 * a limit chosen from the port and type. CreateChanged returns a new instance with the same IDs
 * instead of changing this one.
 */
using System.Collections.Generic;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030Config {
    public class InjHeaterMaxTemp : DoubleData, IMetaDataDependentValidate {
        /// <summary>
        /// ID of the related port setting; together with the type ID below it is looked up in the
        /// related values by Validate and IsEnabled.
        /// </summary>
        private string _heaterPortDataID = string.Empty;
        private string _heaterTypeDataID = string.Empty;

        public InjHeaterMaxTemp(
            string id,
            string displayName,
            bool available,
            bool isReadonly,
            string heaterPortDataID,
            string heaterTypeDataID
        ) : base(
            id,
            displayName,
            20.0,
            new UnitStrings().Get(UnitStrings.Eid.Unit_Celsius),
            10.0,
            520.0,
            0.1,
            available,
            isReadonly
        ) {
            _heaterPortDataID = heaterPortDataID;
            _heaterTypeDataID = heaterTypeDataID;
        }

        /// <summary>
        /// Same as the first constructor but with an explicit value; CreateChanged uses this
        /// overload.
        /// </summary>
        public InjHeaterMaxTemp(
            string id,
            string displayName,
            bool available,
            bool isReadonly,
            double value,
            string heaterPortDataID,
            string heaterTypeDataID
        ) : base(
            id,
            displayName,
            20.0,
            new UnitStrings().Get(UnitStrings.Eid.Unit_Celsius),
            10.0,
            520.0,
            0.1,
            available,
            isReadonly,
            value
        ) {
            _heaterPortDataID = heaterPortDataID;
            _heaterTypeDataID = heaterTypeDataID;
        }

        public override IIDData CreateChanged(IValueAbstruct value) {
            GetDefaultDoubleValue();
            // If the new value is not a double, the copy keeps this instance's current value.
            var defaultValue = GetDoubleValue();
            var doubleValue = value as IValueDouble;
            var settingValue = doubleValue != null ? doubleValue.GetValue() : defaultValue;
            return new InjHeaterMaxTemp(
                GetID(), GetDisplayName(), IsAvailable(), IsReadonly(),
                settingValue, _heaterPortDataID, _heaterTypeDataID);
        }

        public List<string> GetRelatedIDs() {
            return new List<string> { _heaterPortDataID, _heaterTypeDataID };
        }

        public IValidationResult Validate(List<IValueAbstruct> relatedValues, IValueAbstruct value) {
            // A disabled setting always passes, whatever its value.
            if (IsEnabled(relatedValues) == false) {
                return new ValidationResult(true);
            }

            var valueProvider = new ValueProvider(relatedValues);
            HeaterPort port;
            if (valueProvider.TryGetEnum(_heaterPortDataID, out port) == false) {
                return Validate(value);
            }

            HeaterType type;
            if (valueProvider.TryGetEnum(_heaterTypeDataID, out type) == false) {
                return Validate(value);
            }

            // Example: port INJ1 with type FTD gives 520.0, while DET1 with any type other than
            // FID or FTD gives 470.0.
            var max = (port == HeaterPort.INJ1 || port == HeaterPort.DET1) &&
                      (type == HeaterType.FID || type == HeaterType.FTD) ? 520.0 : 470.0;

            var doubleValue = value as IValueDouble;
            if (doubleValue == null) {
                return Validate(value);
            }

            var settingValue = doubleValue.GetValue();
            var service = new DecimalPlacesService();
            var settingValueDecimalPlace = service.GetDecimalPlaces(settingValue);
            var decimalPlaceIsOk = (settingValueDecimalPlace <= GetDecimalPlaces());
            // Both bounds are widened by the epsilon, so a value exactly equal to the minimum or
            // the chosen maximum passes.
            var rangeIsOk = (GetMin() - DecimalPlacesService.RANGE_CHECK_EPSILON < settingValue &&
                             settingValue < max + DecimalPlacesService.RANGE_CHECK_EPSILON);
            // Steps are counted from the minimum, so a value passes only if it lies on that grid
            // of increments.
            var incrementService = new IncrementCheckService(GetMin(), GetIncrement());
            var incrementIsOk = incrementService.Check(settingValue);
            var isOk = (decimalPlaceIsOk && rangeIsOk && incrementIsOk);
            if (isOk == false) {
                // The message reports the computed maximum rather than the base maximum.
                return new ValidationResult(false, GetRangeInformation(GetMin(), max, GetIncrement()));
            }

            return new ValidationResult(true);
        }

        public bool IsEnabled(List<IValueAbstruct> relatedValues) {
            var valueProvider = new ValueProvider(relatedValues);
            HeaterPort port;
            if (valueProvider.TryGetEnum(_heaterPortDataID, out port) == false) {
                return false;
            }

            HeaterType type;
            if (valueProvider.TryGetEnum(_heaterTypeDataID, out type) == false) {
                return false;
            }

            // A None port or type disables the setting.
            if (port == HeaterPort.None || type == HeaterType.None) {
                return false;
            }

            // With both related values set, the result follows this item's own availability.
            return IsAvailable();
        }
    }
}

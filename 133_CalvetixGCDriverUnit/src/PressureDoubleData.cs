/*
 * Holds a pressure setting whose stored default, limits and value are in kPa, and presents it in a
 * unit chosen at run time by another data item in the candidate list, located by the metadata's
 * pressure data ID. Each method that takes candidateRelatedValues first resolves that unit through
 * GetUnitValue, falling back to kPa when the item is missing. It then asks the metadata for a
 * converter, limits, decimal places and increment in that unit. Display values are converted from
 * kPa and optionally rounded; incoming display values are converted back to kPa and rounded to the
 * data's own decimal places. An on/off condition combined with availability decides whether
 * validation applies at all.
 */
using System.Collections.Generic;
using System.Linq;

using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericData;
namespace Calvetix.GCDriver.Unit
{
    public class PressureDoubleData : DoubleData
        , IMetaDataDependentUnitDouble
        , IMetaDataDependentValidate
        , IMetaDataDependentMinMaxDouble
    {
        private IPressureMetaData _metaData;
        /// <summary>
        /// Decides from related values whether the data is enabled. Constructors without a
        /// condition use AlwaysOnCondition, and GetRelatedIDs reports the condition's IDs.
        /// </summary>
        private IOnOffCondition _condition;

        public PressureDoubleData(string id, string displayName, double defaultValue, string unit, double min, double max, double increment, bool available, bool isReadonly, IPressureMetaData metaData, IOnOffCondition condition)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly)
        {
            _metaData = metaData;
            _condition = condition;
        }

        public PressureDoubleData(string id, string displayName, double defaultValue, string unit, double min, double max, double increment, bool available, bool isReadonly, IPressureMetaData metaData)
            :this(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly, metaData, new AlwaysOnCondition())
        {
        }

        public PressureDoubleData(string id, string displayName, double defaultValue, string unit, double min, double max, double increment, bool available, bool isReadonly, double value, IPressureMetaData metaData, IOnOffCondition condition)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly, value)
        {
            _metaData = metaData;
            _condition = condition;
        }

        public PressureDoubleData(string id, string displayName, double defaultValue, string unit, double min, double max, double increment, bool available, bool isReadonly, double value, IPressureMetaData metaData)
            : this(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly, value, metaData, new AlwaysOnCondition())
        {
        }

        public override IIDData CreateChanged(IValueAbstruct newValue)
        {
            // The copy keeps units, limits, metadata and condition but is built without a current
            // value; Update then applies newValue to it.
            PressureDoubleData changed = new PressureDoubleData(GetID(), GetDisplayName(), GetDefaultDoubleValue(), GetUnitString(), GetMin(), GetMax(), GetIncrement(), IsAvailable(), IsReadonly(), _metaData, _condition);
            changed.Update(newValue);
            return changed;
        }

        private EPressureUnit GetUnitValue(List<IValueAbstruct> candidateRelatedValues)
        {
            // The first candidate whose ID matches is used and later duplicates are ignored. A
            // match that is not a string value counts as missing.
            IValueString valueString = candidateRelatedValues.FirstOrDefault(one =>
            {
                return one.GetID() == _metaData.GetPressureDataID();
            }) as IValueString;


            if (valueString == null)
            {
                // A missing unit item means kPa, the unit the stored numbers are already in, so
                // later conversions become identity.
                return EPressureUnit.Kpa;
            }

            // The string must name an EPressureUnit member (case-sensitive in this overload); any
            // other text makes Enum.Parse throw.
            return (EPressureUnit)System.Enum.Parse(typeof(EPressureUnit), valueString.GetValue());
        }

        public string GetUnit(List<IValueAbstruct> candidateRelatedValues)
        {
            EPressureUnit unitValue = GetUnitValue(candidateRelatedValues);

            return _metaData.GetDiplayUnit(unitValue);
        }
        
        /// <summary>
        /// Formats min and max to as many decimals as DecimalPlacesService reports for the
        /// increment, so the bounds line up with the step. The increment itself is passed as a raw
        /// double.
        /// </summary>
        private string CreaterangeInformationString(double convertedMin, double convertedMax, double increment)
        {
            DecimalPlacesService decimalPlacesService = new DecimalPlacesService();
            int decimalPlaces = decimalPlacesService.GetDecimalPlaces(increment);

            string minString = convertedMin.ToString("f" + decimalPlaces.ToString());
            string maxString = convertedMax.ToString("f" + decimalPlaces.ToString());

            GenericDataResourceProvider resourceProvider = new GenericDataResourceProvider();

            return string.Format(
                resourceProvider.GetString(GenericDataResourceProvider.Eid.Range_MinMaxIncrement, false),
                new object[]
                {
                    minString,
                    maxString,
                    increment
                });
        }

        /// <summary>
        /// Builds the range text in the selected unit. The limits come from the metadata for that
        /// unit, and the increment comes from a kPa-to-unit converter.
        /// </summary>
        public string GetRangeInformation(List<IValueAbstruct> candidateRelatedValues)
        {
            EPressureUnit unitValue = GetUnitValue(candidateRelatedValues);

            PressureUnitConverter converter = _metaData.CreateConverter(EPressureUnit.Kpa, unitValue);
            double max = _metaData.GetMax(unitValue, GetMax(), EPressureUnit.Kpa);
            double min = _metaData.GetMin(unitValue, GetMin(), EPressureUnit.Kpa);

            int decimalPlace = converter.GetDecimalPlaces();
            double increment = converter.GetIncrement();
            
           return CreaterangeInformationString(min, max, increment);
        }

        public IValueDouble GetDisplayValueNoRounded(List<IValueAbstruct> candidateRelatedValues, IValueDouble internalValue)
        {
            EPressureUnit unitValue = GetUnitValue(candidateRelatedValues);
            IValueDouble currentDoubleValue = internalValue;
            PressureUnitConverter unitConverter = _metaData.CreateConverter(EPressureUnit.Kpa, unitValue);


            // In kPa, or with no value, the input is returned unchanged and no converted copy is
            // built.
            if (unitValue == EPressureUnit.Kpa || currentDoubleValue == null)
            {
                return internalValue;
            }

            double max = unitConverter.Convert(GetMax());
            double min = unitConverter.Convert(GetMin());

            // A temporary copy in the selected unit carries the converted value, and the result is
            // read back from it. If that result is not an IValueDouble, the original internalValue
            // is returned.
            PressureDoubleData changed = new PressureDoubleData(
                GetID(), 
                GetDisplayName(), 
                unitConverter.Convert(GetDefaultDoubleValue()),
                unitConverter.GetUnitDisplayString(),
                min, 
                max, 
                unitConverter.GetIncrement(), 
                IsAvailable(), 
                IsReadonly(), 
                unitConverter.Convert(currentDoubleValue.GetValue()),
                _metaData,
                _condition);

            IValueDouble returnValue = changed.GetValue() as IValueDouble;

            return returnValue ?? internalValue;

        }

        public IValueDouble GetDisplayValue(List<IValueAbstruct> candidateRelatedValues, IValueDouble internalValue)
        {
            EPressureUnit unitValue = GetUnitValue(candidateRelatedValues);
            
            PressureUnitConverter converter = _metaData.CreateConverter(EPressureUnit.Kpa, unitValue);

            IValueDouble tempValue = GetDisplayValueNoRounded(candidateRelatedValues, internalValue);
            // A null result only arises when internalValue itself was null.
            if (tempValue == null)
            {
                return tempValue;
            }

            // 丸め(以下)
            double rounded = System.Math.Round(tempValue.GetValue(), converter.GetDecimalPlaces(), System.MidpointRounding.AwayFromZero);
            return tempValue.CreateChanged(rounded);
        }
        public IValueDouble GetInternalValue(List<IValueAbstruct> candidateRelatedValues, IValueDouble displayValue)
        {
            return GetInternal(candidateRelatedValues, displayValue, true);
        }
        public IValueDouble GetRawInternalValue(List<IValueAbstruct> candidateRelatedValues, IValueDouble displayValue)
        {
            return GetInternal(candidateRelatedValues, displayValue, false);
        }

        /// <summary>
        /// Inverse of the display path: the converter runs from the selected unit to kPa. The round
        /// flag separates GetInternalValue from GetRawInternalValue.
        /// </summary>
        private IValueDouble GetInternal(List<IValueAbstruct> candidateRelatedValues, IValueDouble displayValue, bool round)
        {
            EPressureUnit unitValue = GetUnitValue(candidateRelatedValues);
            IValueDouble receivedDoubleValue = displayValue;
            IValueDouble currentDoubleValue = GetValue() as IValueDouble;

            PressureUnitConverter converter = _metaData.CreateConverter(unitValue, EPressureUnit.Kpa);
            // In kPa, or when either value is missing, the display value is only rounded to this
            // data's decimal places. This path rounds even when round is false.
            if (unitValue == EPressureUnit.Kpa || receivedDoubleValue == null || currentDoubleValue == null)
            {
                double rounded = System.Math.Round(displayValue.GetValue(), GetDecimalPlaces(), System.MidpointRounding.AwayFromZero);

                return displayValue.CreateChanged(rounded);
            }

            double converted = converter.Convert(receivedDoubleValue.GetValue());
            // When round is false the full conversion precision is kept; for example, 1 psi stays
            // 6.89476 kPa.
            if (round == false)
            {
                return currentDoubleValue.CreateChanged(converted);
            }

            // 丸め(効性)
            double newValue = System.Math.Round(converted, GetDecimalPlaces(), System.MidpointRounding.AwayFromZero);

            return currentDoubleValue.CreateChanged(newValue);
        }

        /// <summary>
        /// Lists the IDs this data depends on: the unit item first, then the condition's IDs. These
        /// are the values the other methods look for in candidateRelatedValues.
        /// </summary>
        public virtual List<string> GetRelatedIDs()
        {
            List<string> returnValues;
            returnValues = new List<string>()
            {
                _metaData.GetPressureDataID()
            };
            
            returnValues.AddRange(_condition.GetRelatedDataIDs());
            return returnValues;
        }

        public IValidationResult ValidateByConvertedValue(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct convertedValue)
        {
            // Disabled data passes validation unconditionally.
            if (IsEnabled(candidateRelatedValues) == false)
            {
                return new ValidationResult(true);
            }

            EPressureUnit unitValue = GetUnitValue(candidateRelatedValues);
            IValueDouble receivedDoubleValue = convertedValue as IValueDouble;

            // In kPa, or for a non-double value, the base Validate checks it against the stored
            // limits.
            if (unitValue == EPressureUnit.Kpa || receivedDoubleValue == null)
            {
                return Validate(convertedValue);
            }

            PressureUnitConverter converter = _metaData.CreateConverter(EPressureUnit.Kpa, unitValue);

            double max = _metaData.GetMax(unitValue, GetMax(), EPressureUnit.Kpa);
            double min = _metaData.GetMin(unitValue, GetMin(), EPressureUnit.Kpa);
            int decimalPlaces = converter.GetDecimalPlaces();
            double increment = converter.GetIncrement();

            double doubleValue = receivedDoubleValue.GetValue();

            DecimalPlacesService decimalPlacesService = new DecimalPlacesService();
            int decimalPlacesOfConvertedInput = decimalPlacesService.GetDecimalPlaces(doubleValue);

            // Applies the same three checks as PressureCommand: decimals within the unit's limit,
            // a value within min and max widened by RANGE_CHECK_EPSILON, and a value on the
            // increment grid starting from min. Failures report the range in the selected unit.
            bool result1 = decimalPlacesOfConvertedInput <= decimalPlaces;
            bool result2 = min - DecimalPlacesService.RANGE_CHECK_EPSILON < doubleValue && doubleValue < max + DecimalPlacesService.RANGE_CHECK_EPSILON;
            IncrementCheckService incrementCheckService = new IncrementCheckService(min, increment);
            bool result3 = incrementCheckService.Check(doubleValue);
            bool result = result1 && result2 && result3;

            if (!result)
            {
                return new ValidationResult(false, CreaterangeInformationString(min, max, increment));
            }

            return new ValidationResult(true);
        }

        /// <summary>
        /// Returns the decimals of the selected unit, unlike the parameterless GetDecimalPlaces()
        /// used for kPa rounding.
        /// </summary>
        public int GetDecimalPlaces(List<IValueAbstruct> candidateRelatedValues)
        {
            EPressureUnit unitValue = GetUnitValue(candidateRelatedValues);

            PressureUnitConverter converter = _metaData.CreateConverter(EPressureUnit.Kpa, unitValue);

            return converter.GetDecimalPlaces();
        }

        public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
        {
            if (IsEnabled(candidateRelatedValues) == false)
            {
                return new ValidationResult(true);
            }

            return Validate(value);
        }
        /// <summary>
        /// The data is enabled only when the condition holds and the data is also available.
        /// </summary>
        public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
        {
            return _condition.IsEnabled(candidateRelatedValues) && IsAvailable();
        }

        /// <summary>
        /// Returns the limits in the selected unit, derived by the metadata from the stored kPa
        /// limits; GetMin below does the same for the lower limit.
        /// </summary>
        public double GetMax(List<IValueAbstruct> candidateRelatedValues)
        {
            EPressureUnit unitValue = GetUnitValue(candidateRelatedValues);

            return _metaData.GetMax(unitValue, GetMax(), EPressureUnit.Kpa);
        }

        public double GetMin(List<IValueAbstruct> candidateRelatedValues)
        {
            EPressureUnit unitValue = GetUnitValue(candidateRelatedValues);

            return _metaData.GetMin(unitValue, GetMin(), EPressureUnit.Kpa);
        }
    }
}

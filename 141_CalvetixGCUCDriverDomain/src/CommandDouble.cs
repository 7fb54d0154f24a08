/*
 * Represents a command whose argument is a double, with a default value, a current value, a range,
 * a step and a unit. A command is never changed in place: CreateChangedByArg and TryCreateChanged
 * build a new CommandDouble that copies every setting and swaps only the current value, keeping
 * the old value when the input is not a double. Validate checks the type, then decimal places,
 * range and step together. CreateCommandInfo formats the current value with as many decimals as
 * the increment has, and CreateCurrentData exposes the settings as DoubleData.
 */
using System;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCUCDriverDomain
{
    public class CommandDouble : GenericCommand<DoubleValue>, ICommandDouble, ICommandWithArgData
    {
        /// <summary>
        /// Supplies the invalid-type and range messages used by Validate and GetRangeInformation.
        /// </summary>
        private GenericDataResourceProvider _resourceProvider = new GenericDataResourceProvider();
        private double _increment = 0.1;   
        private double _min = double.MinValue;
        private double _max = double.MaxValue;
        private string _unit = string.Empty;
        private string _unitInvariant = string.Empty;

        protected double Increment { get { return _increment; } }
        protected double Min { get { return _min; } }
        protected double Max { get { return _max; } }
        protected string Unit { get { return _unit; } }
        protected string UnitInvariant { get { return _unitInvariant; } }
        
        
        /// <summary>
        /// The current value starts equal to the default, held in a separate DoubleValue instance.
        /// </summary>
        public CommandDouble(
            string id, 
            string deviceID,
            string displayName,
            string displayNameInvariant,
            double defaultValue,
            double min,
            double max,
            double increment,
            string unit,
            string unitInvariant,
            IGenericCommandPerformer<DoubleValue> performer,
            ICommandXMLFormatArg format)
            : base(
                id,
                deviceID, 
                displayName, 
                displayNameInvariant,
                new DoubleValue(id, defaultValue), 
                new DoubleValue(id, defaultValue),
                performer, format)
        {
            _increment = increment;
            _min = min;
            _max = max;
            _unit = unit;
            _unitInvariant = unitInvariant;
        }

        /// <summary>
        /// Used by the change methods to keep the default while setting a new current value.
        /// </summary>
        public CommandDouble(
            string id,
            string deviceID,
            string displayName,
            string displayNameInvariant,
            double defaultValue,
            double value,
            double min,
            double max,
            double increment,
            string unit,
            string unitInvariant,
            IGenericCommandPerformer<DoubleValue> performer,
            ICommandXMLFormatArg format)
            : base(
                id,
                deviceID,
                displayName,
                displayNameInvariant,
                new DoubleValue(id, defaultValue),
                new DoubleValue(id, value),
                performer, format)
        {
            _increment = increment;
            _min = min;
            _max = max;
            _unit = unit;
            _unitInvariant = unitInvariant;
        }

        public override ICommandWithArg CreateChangedByArg(IValueAbstruct value)
        {
            IValueDouble doubleValue = value as IValueDouble;
            if (doubleValue == null)
            {
                // A null or non-double argument gives an unchanged copy instead of an error.
                return new CommandDouble(GetID(), GetDeviceID(), GetDisplayName(), GetDisplayNameInvariant(), Default.GetValue(), Value.GetValue(), _min, _max, _increment,
                    _unit, _unitInvariant, Performer, Format);
            }
            return new CommandDouble(GetID(), GetDeviceID(), GetDisplayName(), GetDisplayNameInvariant(), Default.GetValue(), doubleValue.GetValue(), _min, _max, _increment, 
                _unit, _unitInvariant, Performer, Format);
        }

        public override Boolean TryCreateChanged(String commandXML, out ICommand createdCommand)
        {
            // When parsing fails, the method returns false, but createdCommand is still set to an
            // unchanged copy, so callers never receive null.
            IValueDouble doubleValue = CreateNewValue(commandXML) as IValueDouble;
            if (doubleValue == null)
            {
                createdCommand = new CommandDouble(GetID(), GetDeviceID(), GetDisplayName(), GetDisplayNameInvariant(), Default.GetValue(), Value.GetValue(), _min, _max, _increment,
                    _unit, _unitInvariant, Performer, Format);
                return false;
            }
            createdCommand = new CommandDouble(GetID(), GetDeviceID(), GetDisplayName(), GetDisplayNameInvariant(), Default.GetValue(), doubleValue.GetValue(), _min, _max, _increment, 
                _unit, _unitInvariant, Performer, Format);
            return true;
        }

        public Int32 GetDecimalPlaces()
        {
            DecimalPlacesService decimalPlacesService = new DecimalPlacesService();
            Int32 place = decimalPlacesService.GetDecimalPlaces(_increment);
            return place;
        }

        /// <summary>
        /// A null or non-double value fails with the invalid-type message before any numeric check
        /// runs.
        /// </summary>
        public IValidationResult Validate(IValueAbstruct value)
        {
            IValueDouble doubleValue = value as IValueDouble;
            if (doubleValue == null)
            {
                return new ValidationResult(false, _resourceProvider.GetString(GenericDataResourceProvider.Eid.ValidationError_InvalidType, false));
            }
            Double doubleValueObject = doubleValue.GetValue();
            return ValidateValue(doubleValueObject);
        }

        private IValidationResult ValidateValue(Double doubleValue)
        {
            DecimalPlacesService decimalPlacesService = new DecimalPlacesService();
            Int32 valuePlace = decimalPlacesService.GetDecimalPlaces(doubleValue);
            Int32 incrementtPlace = decimalPlacesService.GetDecimalPlaces(_increment);
            // A value may not have more decimal places than the increment, as both are counted by
            // DecimalPlacesService.
            Boolean decimalPlacesCheck = valuePlace <= incrementtPlace;
            // The comparisons are strict, but both bounds are widened by RANGE_CHECK_EPSILON, so
            // values equal to min or max pass: with max 10, 10 < 10 + epsilon holds.
            bool rangeCheckResult = 
                _min - DecimalPlacesService.RANGE_CHECK_EPSILON < doubleValue
                && doubleValue < _max + DecimalPlacesService.RANGE_CHECK_EPSILON;
            // Steps are counted from _min as origin, not from zero.
            IncrementCheckService incrementCheckService = new IncrementCheckService(_min, _increment);
            bool incrementResult = incrementCheckService.Check(doubleValue);
            Boolean result = decimalPlacesCheck && rangeCheckResult && incrementResult;
            if (!result)
            {
                // All three checks share one failure message that states the range and step, so it
                // does not say which check failed.
                return new ValidationResult(false, GetRangeInformation());
            }
            return new ValidationResult(true);
        }

        public String GetRangeInformation()
        {
            // Min, max and increment fill the resource format string as arguments 0, 1 and 2.
            return String.Format(_resourceProvider.GetString(GenericDataResourceProvider.Eid.Range_MinMaxIncrement, false), _min, _max, _increment);
        }

        public String GetUnit()
        {
            return _unit;
        }

        protected override CommandInfo CreateCommandInfo()
        {
            DecimalPlacesService decimalPlacesService = new DecimalPlacesService();
            Int32 digit = decimalPlacesService.GetDecimalPlaces(_increment);
            // With an increment that has 2 decimal places this gives "F2", so 3.14159 is shown as
            // "3.14".
            String displayValue = 
                "F" + digit.ToString();
            String value =
                Value.GetValue().ToString(displayValue);
            // The first string uses the current culture and this one the invariant culture, so a
            // decimal comma and a decimal point can differ between the two.
            String valueInvariant =
                Value.GetValue().ToString(displayValue,
                    System.Globalization.CultureInfo.InvariantCulture);
            return new CommandInfo(GetDisplayName(), GetDisplayNameInvariant(), value, valueInvariant, 
                _unit, _unitInvariant);
        }

        public IIDData CreateCurrentData()
        {
            // The exported data is always marked available and writable, whatever the command's
            // state.
            return new DoubleData(GetID(), GetDisplayName(), Default.GetValue(), 
                                            _unit, _min, _max, _increment, available: true, isReadonly: false, 
                                            value: Value.GetValue());
        }
    }
}

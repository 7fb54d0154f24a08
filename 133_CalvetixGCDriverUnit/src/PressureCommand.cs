/*
 * Wraps a pressure setting as a device command whose default and current values are kept in an
 * internal unit, while everything shown to a user, validated or exported is in a display unit.
 * Each conversion builds a fresh converter from the metadata: internal-to-display for output, and
 * display-to-internal for incoming arguments. Decimal places and increment are read from that
 * converter for the display side. Changes never mutate the command. TryCreateChanged and
 * CreateChangedByArg return new instances that carry over ID, names, default, limits, units,
 * metadata, performer and format. Validate checks a display-unit value for precision, range and
 * step before an argument is accepted.
 */
using System.Globalization;

using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCGenericData;
namespace Calvetix.GCDriver.Unit
{
    public class PressureCommand : GenericCommand<DoubleValue>
      , ICommandDouble
      , ICommandValidate
      , ICommandUnit
      , ICommandWithArgData
    {
        /// <summary>
        /// Source of converters and of display-unit min and max; every conversion and range query
        /// goes through it, so a null here only surfaces on first use, not at construction.
        /// </summary>
        private IPressureMetaData _metaData;
        private EPressureUnit _internalUnit;
        private EPressureUnit _displayUnit;
        /// <summary>
        /// Limits in the internal unit. The constructor always overwrites these initial values, and
        /// the metadata's GetMin and GetMax translate them into the display unit.
        /// </summary>
        private double _internalMin = double.MinValue;
        private double _internalMax = double.MaxValue;
        private GenericDataResourceProvider _resourceProvider = new GenericDataResourceProvider(); 

        public PressureCommand(string id, string deviceID, 
                              string displayName, string displayNameInvariant, 
                              double internalDefaultValue, double currentValue, 
                              double internalMin, double internalMax, 
                              EPressureUnit internalUnit, EPressureUnit displayUnit, 
                              IPressureMetaData metaData, IGenericCommandPerformer<DoubleValue> performer, ICommandXMLFormatArg format)
            : base(id, deviceID, displayName, displayNameInvariant, new DoubleValue(id, internalDefaultValue), new DoubleValue(id, currentValue), performer, format)
        {
            _metaData = metaData;

            _internalMin = internalMin;
            _internalMax = internalMax;
            _internalUnit = internalUnit;
            _displayUnit = displayUnit;

        }

        /// <summary>
        /// Shorter overload that starts the current value at the default.
        /// </summary>
        public PressureCommand(string id, string deviceID,
                              string displayName, string displayNameInvariant,
                              double internalDefaultValue, 
                              double internalMin, double internalMax, 
                              EPressureUnit internalUnit, EPressureUnit displayUnit,
                              IPressureMetaData metaData, IGenericCommandPerformer<DoubleValue> performer, ICommandXMLFormatArg format)
            : this(id, deviceID, displayName, displayNameInvariant, internalDefaultValue, internalDefaultValue ,internalMin, internalMax, internalUnit, displayUnit, metaData, performer, format)
        {
           
        }
        public override bool TryCreateChanged(string commandXML, out ICommand createdCommand)
        {
            // Format reads the value out of the command XML, using the current Value as a
            // template. Any result that is not a double, including null, makes the change fail
            // with a null command.
            IValueDouble receivedDoubleValue = Format.GetValue(Value, commandXML) as IValueDouble;
            if (receivedDoubleValue == null)
            {
                createdCommand = null;
                return false;
            }

            // The parsed value becomes the new current value as is, with no unit conversion.
            // CreateChangedByArg, by contrast, treats its argument as a display-unit value.
            createdCommand = new PressureCommand(
                GetID(), 
                GetDeviceID(), 
                GetDisplayName(), GetDisplayNameInvariant(),
                Default.GetValue(),
                receivedDoubleValue.GetValue(), 
                _internalMin, _internalMax, 
                _internalUnit, _displayUnit,
                _metaData,
                Performer,
                Format);
            return true;
        }

        public override ICommandWithArg CreateChangedByArg(IValueAbstruct value)
        {
            IValueDouble doubleValue = value as IValueDouble;
            // A non-double argument yields an unchanged copy rather than an error, so callers must
            // call Validate first if they need to reject it.
            if( doubleValue == null )
            {
                return new PressureCommand(
                    GetID(),
                    GetDeviceID(),
                    GetDisplayName(), GetDisplayNameInvariant(),
                    Default.GetValue(),
                    Value.GetValue(),
                    _internalMin, _internalMax,
                    _internalUnit, _displayUnit,
                    _metaData,
                    Performer,
                    Format);
            }

            // The argument is in the display unit, so the converter runs display-to-internal. For
            // example, with display Bar and internal Kpa, 1.5 is stored as 150.
            PressureUnitConverter converter = _metaData.CreateConverter(_displayUnit, _internalUnit);
            double doubleValueConverted = converter.Convert(doubleValue.GetValue());

            return new PressureCommand(
                    GetID(),
                    GetDeviceID(),
                    GetDisplayName(), GetDisplayNameInvariant(),
                    Default.GetValue(),
                    doubleValueConverted,
                    _internalMin, _internalMax,
                    _internalUnit, _displayUnit,
                    _metaData,
                    Performer,
                    Format);
        }

        /// <summary>
        /// Returns the decimal places of the display unit, since the display unit is the
        /// converter's destination.
        /// </summary>
        public int GetDecimalPlaces()
        {
            PressureUnitConverter converter = _metaData.CreateConverter(_internalUnit, _displayUnit);
            return converter.GetDecimalPlaces();
        }

        public IValidationResult Validate(IValueAbstruct value)
        {
            // 違う型が渡された場合はエラー
            IValueDouble doubleValue = value as IValueDouble;
            if( doubleValue == null )
            {
                return new ValidationResult(false, _resourceProvider.GetString(GenericDataResourceProvider.Eid.ValidationError_InvalidType, false));
            }
            double receivedDoubleValue = doubleValue.GetValue();
            return ValidateValue(receivedDoubleValue);
        }

        /// <summary>
        /// The checks run in the display unit, so the value passed in must already be a
        /// display-unit value, not an internal one.
        /// </summary>
        private IValidationResult ValidateValue(double doubleValue)
        {
            PressureUnitConverter converter = _metaData.CreateConverter(_internalUnit, _displayUnit);

            DecimalPlacesService decimalPlacesService = new DecimalPlacesService();
            int decimalPlacesOfConvertedInput = decimalPlacesService.GetDecimalPlaces(doubleValue);
            int decimalPlaces = converter.GetDecimalPlaces();            

            double min = _metaData.GetMin(_displayUnit, _internalMin, _internalUnit);
            double max = _metaData.GetMax(_displayUnit, _internalMax, _internalUnit);
            double increment = converter.GetIncrement();

            // All three conditions must hold. The input may have no more decimals than the display
            // unit allows. It must lie between min and max, widened by RANGE_CHECK_EPSILON on each
            // side so that boundary values with float noise pass. It must also sit on the
            // increment grid counted from min. For example, with 2 decimals allowed, 1.234 fails
            // the first check even when it is in range.
            bool result1 = decimalPlacesOfConvertedInput <= decimalPlaces;
            bool result2 = min - DecimalPlacesService.RANGE_CHECK_EPSILON < doubleValue && doubleValue < max + DecimalPlacesService.RANGE_CHECK_EPSILON;
            IncrementCheckService incrementCheckService = new IncrementCheckService(min, increment);
            bool result3 = incrementCheckService.Check(doubleValue);

            bool result =  result1 && result2 && result3;

            // Every failure returns the same range message; it does not say which check failed.
            if (!result)
            {
                return new ValidationResult(false, GetRangeInformation());
            }

            return new ValidationResult(true);
        }

        /// <summary>
        /// Builds the localized min, max and increment text with all three numbers in the display
        /// unit. The numbers are passed unformatted, so their appearance depends on the resource
        /// format string.
        /// </summary>
        public string GetRangeInformation()
        {
            PressureUnitConverter converter = _metaData.CreateConverter(_internalUnit, _displayUnit);
            
            double min = _metaData.GetMin(_displayUnit, _internalMin, _internalUnit);
            double max = _metaData.GetMax(_displayUnit, _internalMax, _internalUnit);
            double increment = converter.GetIncrement();

            return string.Format(
                _resourceProvider.GetString(GenericDataResourceProvider.Eid.Range_MinMaxIncrement, false),
                new object[]
                {
                    min,
                    max,
                    increment
                });

        }

        /// <summary>
        /// Returns the localized label of the display unit; GetUnitInvariant gives the
        /// culture-independent label of the same unit.
        /// </summary>
        public string GetUnit()
        {
            PressureUnitConverter converter = _metaData.CreateConverter(_internalUnit, _displayUnit);
            return converter.GetUnitDisplayString();
        }

        public string GetUnitInvariant()
        {
            PressureUnitConverter converter = _metaData.CreateConverter(_internalUnit, _displayUnit);

            return converter.GetUnitInvariantDisplayString();
        }
        /// <summary>
        /// The base default is in the internal unit. It is converted to the display unit so that
        /// the offered argument matches what Validate and CreateChangedByArg expect. A non-double
        /// default is returned untouched.
        /// </summary>
        public override IValueAbstruct GetDefaultArg()
        {
            IValueDouble tempValue = base.GetDefaultArg() as IValueDouble;
            if (tempValue == null)
            {
                return base.GetDefaultArg();
            }

            PressureUnitConverter converter = _metaData.CreateConverter(_internalUnit, _displayUnit);
            double converted = converter.Convert(tempValue.GetValue());

            return tempValue.CreateChanged(converted);
        }

        protected override CommandInfo CreateCommandInfo()
        {
            PressureUnitConverter converter = _metaData.CreateConverter(_internalUnit, _displayUnit);

            double converted = converter.Convert(Value.GetValue());

            // The current value is converted for display and fixed to the display unit's decimals.
            // For example, "F2" shows 150 kPa as 1.50 in Bar. One string follows the current
            // culture's decimal separator; the other uses the invariant culture.
            string formatstring = "F" + converter.GetDecimalPlaces().ToString();
            string convertedString = converted.ToString(formatstring);
            string convertedStringInvariant = converted.ToString(formatstring, CultureInfo.InvariantCulture);

            return new CommandInfo(GetDisplayName(),
                                   GetDisplayNameInvariant(),
                                   convertedString,
                                   convertedStringInvariant,
                                   GetUnit(),
                                   GetUnitInvariant());
        }

        /// <summary>
        /// Produces a snapshot entirely in display units: default, current value, min, max,
        /// increment and unit label are all converted, so consumers never see internal-unit
        /// numbers. The flags true and false sit in the positions PressureDoubleData names
        /// available and isReadonly.
        /// </summary>
        public IIDData CreateCurrentData()
        {
            PressureUnitConverter converter = _metaData.CreateConverter(_internalUnit, _displayUnit);

            double defaultValue = converter.Convert(Default.GetValue());
            double current = converter.Convert(Value.GetValue());
            double min = _metaData.GetMin(_displayUnit, _internalMin, _internalUnit);
            double max = _metaData.GetMax(_displayUnit, _internalMax, _internalUnit);
            double increment = converter.GetIncrement();
            DoubleData createdData = new DoubleData(
                GetID(),
                GetDisplayName(),
                defaultValue,
                GetUnit(),
                min,
                max,
                increment,
                true,
                false,
                current);

            return createdData;
        }
    }
}

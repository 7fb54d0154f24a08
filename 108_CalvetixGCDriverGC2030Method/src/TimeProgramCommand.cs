/*
 * Represents a time program command chosen from a fixed set held by a TimeProgramRange. The stored
 * value is the internal string of a TimeProgramNamedString, and the range maps that string to its
 * display text, device and command code. Update and Validate accept only strings that match an
 * entry. When nothing matches, the lookup helpers fall back to the GC device or to an undefined
 * code. CreateNCBMData turns the current choice plus a time and a value into one line of time
 * program data. The same range also supplies the device filter used to narrow the choices shown.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.GC2Def.NCBM;

namespace Calvetix.GCDriver.GC2030Method
{
    public class TimeProgramCommand : IIDData, IUpdatableMetaData, IMetaDataPossibleStringFilter, IMetaDataDisplayValue, IGCZMetaDataTimeProgramCommand
    {
		private string _id;
		private string _displayName;
		private string _defaultValue;
		private string _value;
		private bool _isReadonly;
        
        private TimeProgramRange _range;
        private bool _available = true;

        public TimeProgramCommand(string id, string displayName, string defaultValue, TimeProgramRange range,
            bool available, bool isReadonly)
        {
            _id = id;
            _displayName = displayName;
            _defaultValue = defaultValue;
            // The value starts at the default, which is not checked against the range here.
            _value = defaultValue;
            _available = available;
            _isReadonly = isReadonly;
            _range = range;
        }

        public IIDData CreateChanged(IValueAbstruct newValue)
        {
            // The copy starts at the default and keeps it if the update is rejected.
            var changed = new TimeProgramCommand(GetID(), GetDisplayName(), GetDefaultStringValue(), _range, IsAvailable(), IsReadonly());
            changed.Update(newValue);
            return changed;
        }

        public string GetDefaultStringValue()
        {
            return _defaultValue;
        }

        public IValueAbstruct GetValue()
        {
            return new StringValue(_id, _value);
        }

        public EUpdateResult Update(IValueAbstruct value)
        {
            // Checks run in this order: wrong ID, then wrong type, then a string that is not in
            // the range. The last case is also reported as InvalidType and leaves the value
            // unchanged.
            if (value.GetID() != _id) return EUpdateResult.InvalidID;
            var stringValue = value as IValueString;
            if (stringValue == null) return EUpdateResult.InvalidType;

            var inputValue = stringValue.GetValue();
            var exist = _range.GetAllRange().Exists(one => one.GetValue() == inputValue);

            if (!exist) return EUpdateResult.InvalidType;
            _value = inputValue;
            return EUpdateResult.Success;
        }

        public string GetID()
        {
            return _id;
        }

        public string GetDisplayName()
        {
            return _displayName;
        }

        public IValueAbstruct GetDefault()
        {
            return new StringValue(_id, _defaultValue);
        }

        public bool IsAvailable()
        {
            return _available;
        }

        public IValidationResult Validate(IValueAbstruct value)
        {
            var displayValue = value as IValueString;
            // Non-string input fails as an invalid data type before any range lookup.
            if (displayValue == null) return new ValidationResult(false, MethodMessageResource.Error_InvalidDataType);
            var stringvalue = displayValue.GetValue();
            return ValidateValue(stringvalue);
        }

        public IValidationResult Validate()
        {
            return ValidateValue(_value);
        }

        private IValidationResult ValidateValue(string stringvalue)
        {
            var exist = _range.GetAllRange().Exists(one => one.GetValue() == stringvalue);
            if (!exist)
                return new ValidationResult(false, string.Format(MethodMessageResource.Error_InvalidValue, GetRangeInformation()));
            return new ValidationResult(true);
        }

        public bool IsReadonly()
        {
            return _isReadonly;
        }

        public string GetRangeInformation()
        {
            var result = new StringBuilder();
            // With three entries, this appends each display value separated by the delimiter and a
            // space, with nothing after the last one. The result is then wrapped in the
            // possible-value message.
            for (int index = 0; index < _range.GetAllRange().Count(); index++)
            {
                result.Append(_range.GetAllRange()[index].GetDisplayValue());
                if (index < _range.GetAllRange().Count() - 1)
                {
                    result.Append(MethodMessageResource.Range_PossibleValue_Delimiter);
                    result.Append(" ");
                }
            }
            return string.Format(MethodMessageResource.Range_PossibleValue, result.ToString());
        }

        public INamedString[] GetNamedValues()
        {
            return _range.GetAllRange().ToArray();
        }

        public string GetDisplayValue()
        {
            // When the value does not cast to IValue, the raw internal string is returned instead.
            var imval = GetValue() as IValue;
            if (imval == null) return _value;
            return GetDisplayValue(imval);
        }

        public string GetDisplayValue(IValue value)
        {
            var stringValue = value as IValueString;
            // Returns null for a non-string value or for one that is not in the range.
            if (stringValue == null) return null;
            var ins = _range.GetAllRange().FirstOrDefault(one => one.GetValue() == stringValue.GetValue());
            if (ins == null) return null;

            return ins.GetDisplayValue();
        }

        public IValue GetInternalValue(string displayValue)
        {
            // Looks up an entry by its display text. The first matching entry wins, and unknown
            // text gives null.
            var ins = _range.GetAllRange().FirstOrDefault(one => one.GetDisplayValue() == displayValue);
            if (ins == null) return null;
            return new StringValue(_id, ins.GetValue());
        }

        /// <summary>
        /// Unlike CreateChanged, these setters change this instance in place.
        /// </summary>
        public void SetAvailable(bool available)
        {
            _available = available;
        }

        public void SetReadonly(bool isReadonly)
        {
            _isReadonly = isReadonly;
        }

        public string GetFilterName()
        {
            return MethodResource.TimeProgramDevice;
        }

        public INamedString[] GetFilter()
        {
            var result = new List<INamedString>();
            // Adds one filter entry per device, keyed by the device's key as a string, with its
            // paired value as the display text.
            foreach (var device in _range.GetDevices())
            {
                result.Add(new NamedString(device.Key.ToString(), device.Value));
            }
            return result.ToArray();
        }

        public INamedString[] GetFilteredNamedValues(string filterValue)
        {
            var parser = new EnumParser();
            ETimeProgramDevice device;
            // A filter value that does not parse falls back to the GC device.
            if (!parser.TryConvertToEnum(filterValue, out device))
            {
                device = ETimeProgramDevice.GC;
            }
            return _range.GetDeviceRange(device).ToArray();
        }

        public string GetTimeProgramDeviceName()
        {
            // With no matching entry, the device name falls back to the GC enum name.
            var currentinternalvalue = GetStringValue();
            var name = _range.GetTimeProgramNamedString(currentinternalvalue);
            if (name == null)
            {
                return ETimeProgramDevice.GC.ToString();
            }
            return name.GetDeviceName();
        }

        public string GetCommandName()
        {
            var currentinternalvalue = GetStringValue();
            var provider = new GCZEnumResourceProvider();
            var foundCommand = _range.GetTimeProgramNamedString(currentinternalvalue);
            // With no matching entry, the command name is the resource text for NotDefined.
            var timeProgramCode = foundCommand != null ? foundCommand.GetCode() : WSTimeProgramCode.NotDefined;
            return provider.Get(timeProgramCode);
        }

        public WSTimeProgramData.OneLineData CreateNCBMData(double time, double value)
        {
            var currentinternalvalue = GetStringValue();
            // Time and value are narrowed from double to float before the line is built. The
            // current value needs a matching entry in the range for a line to be produced.
            var converter = new DoubleFloatConverter();
            var param = _range.GetTimeProgramNamedString(currentinternalvalue);
            return param.CreateNCBMData(converter.ToFloat(time), converter.ToFloat(value));
        }

        public string GetFilterValue(string internalValue)
        {
            var ns = _range.GetTimeProgramNamedString(internalValue);
            // Internal values with no matching entry report the GC device.
            var value = ns != null ? ns.GetDevice() : ETimeProgramDevice.GC;
            return value.ToString();
        }

        public string GetStringValue()
        {
            return _value;
        }

        public bool IgnoreDefaultValueCreatingOriginal()
        {
            return true;
        }
    }
}

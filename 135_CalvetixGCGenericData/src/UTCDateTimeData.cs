/*
 * A date-time data item that stores DateTime values but exchanges them as XML date-time strings in
 * a StringValue under its ID. GetValue and GetDefault serialize with XmlConvert in UTC mode.
 * Update, CreateChanged and Validate parse the same form and treat a parse failure as an invalid
 * type. GetDisplayValue and GetInternalValue convert between that string form and a local,
 * culture-formatted short date. Availability, read-only state and the value can also be changed in
 * place.
 */
using System;
using Calvetix.GCKeyValueMetaData;
using System.Xml;

namespace Calvetix.GCGenericData
{
    public class UTCDateTimeData : IIDData, IMetaDataDisplayValue, IUpdatableMetaData
    {
        private string _id;
        private string _displayName;
        private DateTime _utcDefaultValue;
        private DateTime _utcValue;
        private bool _available = true;
        private bool _isReadonly;

        public UTCDateTimeData(string id, string displayName, DateTime utcDefaultValue, bool available, bool isReadonly, DateTime utcValue)
        {
            _id = id;
            _displayName = displayName;
            _utcDefaultValue = utcDefaultValue;
            _available = available;
            _isReadonly = isReadonly;
            _utcValue = utcValue;
        }

        public UTCDateTimeData(string id, string displayName, DateTime utcDefaultValue, bool available, bool isReadonly)
            : this(id, displayName, utcDefaultValue, available, isReadonly, utcDefaultValue)
        {
        }

        public IValueAbstruct GetValue()
        {
            // UTC mode converts a Local-kind value to UTC before formatting, so the string always
            // describes a UTC instant.
            string value = XmlConvert.ToString(_utcValue, XmlDateTimeSerializationMode.Utc);
            return new StringValue(_id, value);
        }

        /// <summary>
        /// The checks run in order: ID, then type, then parse. On any failure _utcValue is left
        /// unchanged.
        /// </summary>
        public EUpdateResult Update(IValueAbstruct value)
        {
            if (value.GetID() != _id)
            {
                return EUpdateResult.InvalidID;
            }
            IValueString stringValue = value as IValueString;
            if (stringValue == null)
            {
                return EUpdateResult.InvalidType;
            }
            try
            {
                // UTC mode yields a Utc-kind DateTime, converting a string that carries an offset
                // into UTC.
                _utcValue = XmlConvert.ToDateTime(stringValue.GetValue(), XmlDateTimeSerializationMode.Utc);
                return EUpdateResult.Success;
            }
            catch
            {
                return EUpdateResult.InvalidType;
            }
        }

        /// <summary>
        /// Unlike Update, this does not check the value's ID. A non-string value yields null. An
        /// unparseable string yields a copy whose value is reset to the default. Availability and
        /// read-only state are carried over in both cases.
        /// </summary>
        public virtual IIDData CreateChanged(IValueAbstruct value)
        {
            IValueString stringValueInstance = value as IValueString;
            if (stringValueInstance == null)
            {
                return null;
            }

            try
            {
                DateTime dateTime = XmlConvert.ToDateTime(stringValueInstance.GetValue(), XmlDateTimeSerializationMode.Utc);
                return new UTCDateTimeData(_id, _displayName, _utcDefaultValue, _available, _isReadonly, dateTime);
            }
            catch
            {
                // The five-argument constructor uses the default as the current value.
                return new UTCDateTimeData(_id, _displayName, _utcDefaultValue, _available, _isReadonly);
            }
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
            string value = XmlConvert.ToString(_utcDefaultValue, XmlDateTimeSerializationMode.Utc);
            return new StringValue(_id, value);
        }

        public IValidationResult Validate(IValueAbstruct value)
        {
            IValueString stringValue = value as IValueString;
            if (stringValue == null)
            {
                return new ValidationResult(false, GenericDataResource.ValidationError_InvalidType);
            }
            string str = stringValue.GetValue();
            try
            {
                XmlConvert.ToDateTime(str, XmlDateTimeSerializationMode.Utc);
            }
            catch
            {
                return new ValidationResult(false, GenericDataResource.ValidationError_InvalidType);
            }
            return new ValidationResult(true);
        }

        /// <summary>
        /// This overload has no value to check and always passes.
        /// </summary>
        public IValidationResult Validate()
        {
            return new ValidationResult(true);
        }

        public bool IsAvailable()
        {
            return _available;
        }

        public bool IsReadonly()
        {
            return _isReadonly;
        }

        public string GetRangeInformation()
        {
            return GenericDataResource.Range_DateTime;
        }

        public DateTime GetUTCValue()
        {
            return _utcValue;
        }

        /// <summary>
        /// Returns the stored default DateTime itself, whereas GetDefault returns its serialized
        /// string.
        /// </summary>
        public DateTime GetDefaultStringValue()
        {
            return _utcDefaultValue;
        }

        /// <summary>
        /// Stores the DateTime as given, with no Kind conversion, so GetUTCValue returns it
        /// unchanged; conversion to UTC happens only when GetValue serializes it.
        /// </summary>
        public EUpdateResult UpdateByDateTime(DateTime utcValue)
        {
            _utcValue = utcValue;
            return EUpdateResult.Success;
        }

        /// <summary>
        /// Converts to the machine's local time zone and formats it with the current culture's
        /// short date pattern, dropping the time of day. A non-string or unparseable value gives an
        /// empty string.
        /// </summary>
        public string GetDisplayValue(IValue value)
        {
            IValueString stringValue = value as IValueString;
            if (stringValue == null)
            {
                return string.Empty;
            }
            string str = stringValue.GetValue();
            try
            {
                DateTime utcTime = XmlConvert.ToDateTime(str, XmlDateTimeSerializationMode.Utc);
                DateTime localTime = utcTime.ToLocalTime();

                var shorttime = localTime.ToShortDateString();

                return shorttime;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Reverses GetDisplayValue. DateTime.Parse uses the current culture and returns an
        /// Unspecified-kind time, which ToUniversalTime treats as local. Because the display form
        /// has no time, the round trip yields local midnight expressed in UTC. On a parse failure
        /// the raw text becomes the value, and Validate rejects it unless it parses as an XML
        /// date-time.
        /// </summary>
        public IValue GetInternalValue(string displayValue)
        {
            try
            {
                DateTime localTime = DateTime.Parse(displayValue);
                DateTime utcTime = localTime.ToUniversalTime();
                string value = XmlConvert.ToString(utcTime, XmlDateTimeSerializationMode.Utc);
                return new StringValue(_id, value);
            }
            catch
            {
                return new StringValue(_id, displayValue);
            }
        }

        public void SetAvailable(bool available)
        {
            _available = available;
        }

        public void SetReadonly(bool isReadonly)
        {
            _isReadonly = isReadonly;
        }
    }
}

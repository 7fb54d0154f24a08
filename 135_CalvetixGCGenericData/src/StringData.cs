/*
 * Holds a string setting with an id, display name, default, current value and an inclusive length
 * range, plus availability and read-only flags. Shorter constructors fill a minimum length of 0, a
 * maximum of int.MaxValue and a starting value equal to the default. Validation passes the string
 * to the virtual ValidateValue, which subclasses extend before calling the length check here.
 * GetMinLength and GetMaxLength let subclasses copy the range into new instances.
 */
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    /// <summary>
    /// stringのメタ情報を表す
    /// </summary>
    public class StringData :
        IIDData,
        IUpdatableMetaData
    {
        /// <summary>
        /// No argument is checked, so a minimum above the maximum makes every length fail
        /// validation.
        /// </summary>
        public StringData(string id, string displayName,
            int minlength, int maxlength, string defaultValue,
            bool available, bool isReadonly, string value)
        {
            _id = id;
            _displayName = displayName;
            _minLength = minlength;
            _maxLength = maxlength;
            _defaultValue = defaultValue;
            _available = available;
            _isReadonly = isReadonly;
            _value = value;
        }

        public StringData(string id, string displayName, int maxlength, string defaultValue, bool available, bool isReadonly, string value)
            : this(id, displayName, 0, maxlength, defaultValue, available, isReadonly, value)
        { }

        public StringData(string id, string displayName, string defaultValue, bool available, bool isReadonly, string value)
            : this(id, displayName, 0, int.MaxValue, defaultValue, available, isReadonly, value)
        { }

        public StringData(string id, string displayName,
            int minlength, int maxlength, string defaultValue,
            bool available, bool isReadonly)
            : this(id, displayName, minlength, maxlength, defaultValue, available, isReadonly,
                   defaultValue)
        { }

        public StringData(string id, string displayName, int maxlength, string defaultValue, bool available, bool isReadonly)
            : this(id, displayName, 0, maxlength, defaultValue, available, isReadonly)
        { }

        public StringData(string id, string displayName, string defaultValue, bool available, bool isReadonly)
            : this(id, displayName, 0, int.MaxValue, defaultValue, available, isReadonly)
        { }

        protected int GetMinLength() { return _minLength; }
        protected int GetMaxLength() { return _maxLength; }
        /// <summary>
        /// Each call wraps the current string in a new StringValue.
        /// </summary>
        public IValueAbstruct GetValue()
        {
            return new StringValue(_id, _value);
        }

        public EUpdateResult Update(IValueAbstruct value)
        {
            // The id is compared before the type; either failure leaves the stored string
            // unchanged.
            if (value.GetID() != _id)
            {
                return EUpdateResult.InvalidID;
            }
            if (!(value is IValueString typedValue))
            {
                return EUpdateResult.InvalidType;
            }
            _value = typedValue.GetValue();

            return EUpdateResult.Success;
        }

        /// <summary>
        /// A value of another type gives null here, where Update would return InvalidType. The
        /// id of the value is never compared.
        /// </summary>
        public virtual IIDData CreateChanged(IValueAbstruct value)
        {
            if (!(value is IValueString typedValue))
            {
                return null;
            }

            // The copy keeps all current settings and takes the new string. It is always a plain
            // StringData, so subclasses override this method to keep their own type.
            return new StringData(
                _id, _displayName,
                _minLength, _maxLength, _defaultValue,
                _available, _isReadonly,
                typedValue.GetValue());
        }

        public string GetID() { return _id; }
        public string GetDisplayName() { return _displayName; }
        public IValueAbstruct GetDefault() { return new StringValue(_id, _defaultValue); }

        public IValidationResult Validate(IValueAbstruct value)
        {
            // A value of another type fails with the invalid-type message before any length check.
            if (!(value is IValueString stringValue))
            {
                return new ValidationResult(
                    false, GenericDataResource.ValidationError_InvalidType);
            }
            string stringData = stringValue.GetValue();
            return ValidateValue(stringData);
        }

        public IValidationResult Validate()
        {
            return ValidateValue(_value);
        }

        protected virtual IValidationResult ValidateValue(string valueinString)
        {
            int currentLength = valueinString.Length;

            // Both bounds are inclusive: with a minimum of 2 and a maximum of 5, "ab" and "abcde"
            // pass, while "a" and "abcdef" fail with the range text as the message.
            if (currentLength < _minLength || _maxLength < currentLength)
            {
                return new ValidationResult(
                    false, GetRangeInformation());
            }
            return new ValidationResult(true);
        }

        public bool IsAvailable() { return _available; }
        public bool IsReadonly() { return _isReadonly; }
        public string GetRangeInformation()
        {
            return GetRangeInformation(_minLength, _maxLength);
        }

        /// <summary>
        /// Overriding this changes the failure message of ValidateValue as well as
        /// GetRangeInformation; here the bounds fill Range_LengthMinMax.
        /// </summary>
        protected virtual string GetRangeInformation(int minLength, int maxLength)
        {
            return string.Format(GenericDataResource.Range_LengthMinMax, minLength, maxLength);
        }

        public string GetStringValue() { return _value; }
        public string GetDefaultStringValue() { return _defaultValue; }

        /// <summary>
        /// Stores the string without id or length checks; Validate must be called separately.
        /// </summary>
        public EUpdateResult UpdateByStringValue(string value)
        {
            _value = value;
            return EUpdateResult.Success;
        }

        public void SetAvailable(bool available) { _available = available; }
        public void SetReadonly(bool isReadonly) { _isReadonly = isReadonly; }

        #region private メンバ
        private string _id;
        private string _displayName;
        private string _defaultValue;
        private int _minLength;
        private string _value;
        private bool _isReadonly;
        /// <summary>
        /// The initializer is replaced by the constructor argument.
        /// </summary>
        private int _maxLength = int.MaxValue;
        private bool _available = true;
        #endregion
    }
}

using Calvetix.ChromeleonLCDriver.KeyValueMetaData;
namespace Calvetix.ChromeleonLCDriver.GenericData
{
    /// <summary>
    /// A text setting. Validate checks only the length; the value is stored unchanged, and null is
    /// not handled.
    /// </summary>
    public class StringData : IIDData
    {
        // ID
        private string _id;

        // DisplayName
        private string _displayName;

        // Value
        private string _defaultValue;
        private string _value;

        // Max Length
        private int _maxlength = int.MaxValue;

        // Availability
        private bool _available = true;

        //ReadandWrite
        private bool _isReadonly;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">DisplayName</param>
        /// <param name="defaultValue">DefaultValue</param>
        /// <param name="available">Availability</param>
        /// <param name="isReadonly">ReadandWrite</param>
        public StringData( string id, string displayName, string defaultValue, bool available, bool isReadonly)
        {
            _id = id;
            // Unlike IntData, a null or empty display name is kept as it is and does not fall back
            // to the id.
            _displayName = displayName;
            _defaultValue = defaultValue;
            _value = defaultValue;
            _available = available;
            _isReadonly = isReadonly;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">DisplayName</param>
        /// <param name="maxlength">Maximum value of length</param>
        /// <param name="defaultValue">DefaultValue</param>
        /// <param name="available">Availability</param>
        /// <param name="isReadonly">ReadandWrite</param>
        public StringData( string id, string displayName, int maxlength, string defaultValue, bool available, bool isReadonly)
        {
            _id = id;
            _displayName = displayName;
            _defaultValue = defaultValue;

            _maxlength = maxlength;

            _value = defaultValue;
            _available = available;
            _isReadonly = isReadonly;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">DisplayName</param>
        /// <param name="defaultValue">DefaultValue</param>
        /// <param name="available">Availability</param>
        /// <param name="isReadonly">ReadandWrite</param>
        /// <param name="value">Actual Value</param>
        public StringData(string id, string displayName, string defaultValue, bool available, bool isReadonly, string value)
        {
            _id = id;
            _displayName = displayName;
            _defaultValue = defaultValue;
            // This overload keeps the current value without a length check; Validate reports an
            // overlong one.
            _value = value;
            _available = available;
            _isReadonly = isReadonly;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">DisplayName</param>
        /// <param name="maxlength">Maximum value of length</param>
        /// <param name="defaultValue">DefaultValue</param>
        /// <param name="available">Availability</param>
        /// <param name="isReadonly">ReadandWrite</param>
        /// <param name="value">Actual Value</param>
        public StringData(string id, string displayName, int maxlength, string defaultValue, bool available, bool isReadonly, string value)
        {
            _id = id;
            _displayName = displayName;
            _defaultValue = defaultValue;
            _maxlength = maxlength;

            _value = value;
            _available = available;
            _isReadonly = isReadonly;
        }

        /// <summary>
        /// Get MaxLength.
        /// </summary>
        /// <returns>Maximum value of length</returns>
        protected int GetMaxLength()
        {
            return _maxlength;
        }

        /// <summary>
        /// Get Value.
        /// </summary>
        /// <returns>IValueAbstruct</returns>
        public IValueAbstruct GetValue()
        {
            return new StringValue(_id, _value);
        }

        /// <summary>
        /// Update IValueAbstruct.
        /// </summary>
        /// <param name="value">IValueAbstruct</param>
        /// <returns>Update Result</returns>
        public EUpdateResult Update(IValueAbstruct value)
        {
            // IDが異なる
            if (value.GetID() != _id)
            {
                return EUpdateResult.InvalidID;
            }

            // StringValueではない
            IValueString stringValue = value as IValueString;
            if (stringValue == null)
            {
                return EUpdateResult.InvalidType;
            }

            // 値を格納して更新完了
            _value = stringValue.GetValue();

            return EUpdateResult.Success;
        }

        /// <summary>
        /// CreateChanged.
        /// </summary>
        /// <param name="value">IValueAbstruct</param>
        /// <returns>IIDData</returns>
        public virtual IIDData CreateChanged(IValueAbstruct value)
        {
            IValueString stringValue = value as IValueString;
            if (stringValue == null)
            {
                // Unlike IntData, a value of the wrong type yields null instead of a copy.
                // StructAsCollectionData relies on a null result to reject an element.
                return null;
            }

            string optionValue = stringValue.GetValue();
            // The copy keeps the maximum length, so later validation of the new item uses the same
            // limit.
            return new StringData(_id, _displayName, _maxlength, _defaultValue, _available, _isReadonly, optionValue);
        }

        /// <summary>
        /// ID
        /// </summary>
        /// <returns>ID</returns>
        public string GetID()
        {
            return _id;
        }

        /// <summary>
        /// GetDisplayName.
        /// </summary>
        /// <returns>表示名</returns>
        public string GetDisplayName()
        {
            return _displayName;
        }

        /// <summary>
        /// GetDefault.
        /// </summary>
        /// <returns>The default value.</returns>
        public IValueAbstruct GetDefault()
        {
            return new StringValue(_id, _defaultValue);
        }

        /// <summary>
        /// Validate value.
        /// </summary>
        /// <param name="value">IValueAbstruct</param>
        /// <returns>Validation result.</returns>
        public IValidationResult Validate(IValueAbstruct value)
        {
            IValueString stringvalue = value as IValueString;
            if (stringvalue == null)
            {
                return new ValidationResult(false, GenericDataResource.ValidationError_InvalidType);
            }
            string valueinString = stringvalue.GetValue();
            return ValidateValue(valueinString);
        }

        /// <summary>
        /// Validate.
        /// </summary>
        /// <returns>Validation result.</returns>
        public IValidationResult Validate()
        {
            return ValidateValue(_value);
        }

        private IValidationResult ValidateValue(string valueinString)
        {
            // A null value would throw here, because it reads Length. A string exactly at the
            // limit passes; for a limit of 8, "abcdefgh" passes and "abcdefghi" fails.
            if (_maxlength < valueinString.Length)
            {
                return new ValidationResult(false, GetRangeInformation());
            }
            else
            {
                return new ValidationResult(true);
            }
        }

        /// <summary>
        /// IsAvailable.
        /// </summary>
        /// <returns>Availability</returns>
        public bool IsAvailable()
        {
            return _available;
        }

        /// <summary>
        /// IsReadonly.
        /// </summary>
        /// <returns>ReadandWrite</returns>
        public bool IsReadonly()
        {
            return _isReadonly;
        }

        /// <summary>
        /// Returns the range of valid values as a string.
        /// </summary>
        /// <returns>Range information.</returns>
        public string GetRangeInformation()
        {
            // Range_Length is given only the maximum length.
            return string.Format(GenericDataResource.Range_Length, _maxlength);
        }

        /// <summary>
        /// string value GetStringValue.
        /// </summary>
        /// <returns>string value</returns>
        public string GetStringValue()
        {
            return _value;
        }

        /// <summary>
        /// string value UpdateByStringValue
        /// </summary>
        /// <param name="value">string value</param>
        public EUpdateResult UpdateByStringValue(string value)
        {
            // Stores the value without a length check and always reports success.
            _value = value;
            return EUpdateResult.Success;
        }
    }
}

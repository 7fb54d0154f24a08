using Calvetix.ChromeleonLCDriver.KeyValueMetaData;

namespace Calvetix.ChromeleonLCDriver.GenericData
{
    /// <summary>
    /// A whole-number setting with an id, display name, default, unit, inclusive range and step,
    /// availability and read-only flag. The value is stored as given; range checks happen only in
    /// Validate, never on update.
    /// </summary>
    public class IntData : IIDData, IMetaDataUnit, IMetaDataMinMaxInt, IMetaDataIncrementInt
    {
        // ID
        private string _id = string.Empty;

        //DisplayName
        private string _displayName = string.Empty;

        // Value
        private int _value;

        // DefaultValue
        private int _defaultValue;

        // Unit
        private string _unit = string.Empty;

        // Value Range
        private int _minValue = int.MinValue;
        private int _maxValue = int.MaxValue;
        private int _increment = 1;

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
        /// <param name="unit">Unit(if there is no unit, set null orString.Empty)</param>
        /// <param name="min">MinValue</param>
        /// <param name="max">MaxValue</param>
        /// <param name="increment">Increment</param>
        /// <param name="available">Availability</param>
        /// <param name="isReadonly">ReadandWrite</param>
        public IntData(string id, string displayName, int defaultValue, string unit, int min, int max, int increment, bool available, bool isReadonly)
        {
            _id = id;
            // A null or empty display name falls back to the id, so a name is always present for
            // display.
            _displayName = string.IsNullOrEmpty(displayName) ? id : displayName;
            _defaultValue = defaultValue;
            // A null unit is stored as an empty string, so GetUnitString never returns null.
            _unit = unit == null ? string.Empty : unit;
            _minValue = min;
            _maxValue = max;
            _increment = increment;
            _available = available;
            _isReadonly = isReadonly;
            // A fresh item starts at its default value.
            _value = _defaultValue;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">DisplayName</param>
        /// <param name="defaultValue">DefaultValue</param>
        /// <param name="unit">Unit(if there is no unit, set null orString.Empty)</param>
        /// <param name="min">MinValue</param>
        /// <param name="max">MaxValue</param>
        /// <param name="increment">Increment</param>
        /// <param name="available">Availability</param>
        /// <param name="isReadonly">ReadandWrite</param>
        /// <param name="value">Actual Value</param>
        public IntData(string id, string displayName, int defaultValue, string unit, int min, int max, int increment, bool available, bool isReadonly, int value)
        {
            _id = id;
            _displayName = string.IsNullOrEmpty(displayName) ? id : displayName;
            _defaultValue = defaultValue;
            _unit = unit == null ? string.Empty : unit;
            _minValue = min;
            _maxValue = max;
            _increment = increment;
            _available = available;
            _isReadonly = isReadonly;
            // This overload sets the current value directly and does no range check, so an
            // out-of-range value is kept until Validate reports it.
            _value = value;
        }

        public IValueAbstruct GetValue()
        {
            return new IntValue(_id, _value);
        }

        public EUpdateResult Update(IValueAbstruct value)
        {
            // IDが異なる
            if (value.GetID() != _id)
            {
                return EUpdateResult.InvalidID;
            }

            // IntValueではない
            IValueInt intValue = value as IValueInt;
            if (intValue == null)
            {
                return EUpdateResult.InvalidType;
            }

            // 値を格納して更新完了
            _value = intValue.GetValue();

            return EUpdateResult.Success;
        }

        /// <summary>
        /// Always returns a new item, and this one stays unchanged. A value that is not a whole
        /// number yields a plain copy with the current value, never null.
        /// </summary>
        public virtual IIDData CreateChanged(IValueAbstruct newValue)
        {
            IValueInt intValue = newValue as IValueInt;
            if (intValue == null)
            {
                // 引数の値が不正だった場合はそのまま値を複製する
                return new IntData(_id, _displayName, _defaultValue, _unit, _minValue, _maxValue, _increment, _available, _isReadonly, _value);
            }
            int optionValue = intValue.GetValue();

            return new IntData(_id, _displayName, _defaultValue, _unit, _minValue, _maxValue, _increment, _available, _isReadonly, optionValue);
        }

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
        /// <returns>The default settings.</returns>
        public IValueAbstruct GetDefault()
        {
            return new IntValue(_id, _defaultValue);
        }

        /// <summary>
        /// IsAvailable.
        /// </summary>
        /// <returns>Whether this item can be used.</returns>
        public bool IsAvailable()
        {
            return _available;
        }

        /// <summary>
        /// Validate value.
        /// </summary>
        /// <param name="value">IValueAbstruct</param>
        /// <returns>Validation result.</returns>
        public IValidationResult Validate(IValueAbstruct value)
        {
            IValueInt intValue = value as IValueInt;
            if (intValue == null)
            {
                return new ValidationResult(false, GenericDataResource.ValidationError_InvalidType);
            }
            int intvalue = intValue.GetValue();
            return ValidateValue(intvalue);
        }

        /// <summary>
        /// IValidate.
        /// </summary>
        /// <returns>IValidationResult</returns>
        public IValidationResult Validate()
        {
            return ValidateValue(_value);
        }

        private IValidationResult ValidateValue(int intvalue)
        {
            // This is an inclusive min to max check for any increment; for min 0, max 10 and
            // increment 1, the values 0 to 10 pass and -1 and 11 fail. The step itself is not
            // checked, so 3 passes with increment 2.
            if (intvalue < _minValue || _maxValue < intvalue)
            {
                return new ValidationResult(false, GetRangeInformation());
            }
            else
            {
                return new ValidationResult(true);
            }
        }

        /// <summary>
        /// IsReadonly.
        /// </summary>
        /// <returns>IsReadonly</returns>
        public bool IsReadonly()
        {
            return _isReadonly;
        }

        /// <summary>
        /// Returns the range of valid values  as a string.
        /// </summary>
        /// <returns>Range information</returns>
        public string GetRangeInformation()
        {
            // Range_MinMaxIncrement is given min, max and increment in that order, so its
            // placeholders must follow that order.
            return string.Format(GenericDataResource.Range_MinMaxIncrement, _minValue, _maxValue, _increment);
        }

        /// <summary>
        /// Returns the unit of measurement as a string. 
        /// </summary>
        /// <returns>Unit</returns>
        public string GetUnitString()
        {
            return _unit;
        }

        /// <summary>
        /// Returns the maximum value.
        /// </summary>
        /// <returns>Maximum value</returns>
        public int GetMax()
        {
            return _maxValue;
        }

        /// <summary>
        /// Returns the minimum value.
        /// </summary>
        /// <returns>Minimum value</returns>
        public int GetMin()
        {
            return _minValue;
        }

        /// <summary>
        /// Returns the value of increments.
        /// </summary>
        /// <returns>>Value of increments</returns>
        public int GetIncrement()
        {
            return _increment;
        }

        /// <summary>
        /// int value GetIntValue.
        /// </summary>
        /// <returns>int value</returns>
        public int GetIntValue()
        {
            return _value;
        }

        /// <summary>
        /// int value UpdateByIntValue
        /// </summary>
        /// <param name="value"></param>
        public EUpdateResult UpdateByIntValue(int value)
        {
            // Like Update, this stores the value without any range check and always reports
            // success.
            _value = value;
            return EUpdateResult.Success;
        }
    }
}

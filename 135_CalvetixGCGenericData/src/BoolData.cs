/*
 * Holds one boolean setting identified by an id, with a display name, a default, a current value,
 * availability and read-only flags, and the two strings shown for true and false. Values leave as
 * BoolValue objects through GetValue and GetDefault. They come back either through Update, which
 * checks id and type and changes this instance, or through CreateChanged, which builds a new
 * instance and leaves this one alone. GetDisplayValue and GetInternalValue convert between a
 * boolean value and its display strings in both directions, and both Validate overloads accept
 * anything.
 */
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    public class BoolData : IIDData, IMetaDataNamedBool, IMetaDataDisplayValue, IUpdatableMetaData
    {
        private string _id;
        private string _displayName;
        private bool _defaultValue;
        private bool _value;
        private bool _available = true;
        private bool _isReadonly = false;
        /// <summary>
        /// Unless a constructor taking display names overwrites them, the display strings are
        /// bool.ToString results, "True" and "False".
        /// </summary>
        private string _trueDisplayValue = true.ToString();
        private string _falseDisplayValue = false.ToString();

        public BoolData(string id, string displayName, bool defaultValue, bool available, bool isReadonly)
        {
            _id = id;
            // A null or empty display name falls back to the id, so the id is what gets shown when
            // no name is given.
            _displayName = string.IsNullOrEmpty(displayName) ? id : displayName;
            _defaultValue = defaultValue;
            // The current value starts at the default; the overloads that take a value overwrite
            // it after this constructor has run.
            _value = _defaultValue;
            _available = available;
            _isReadonly = isReadonly;
        }

        public BoolData(string id, string displayName, bool defaultValue, bool available, bool isReadonly, bool value)
            : this(id, displayName, defaultValue, available, isReadonly)
        {
            _value = value;
        }

        /// <summary>
        /// The two display names are not checked; if they are equal, GetInternalValue maps that
        /// string to true, because it tests the true string first.
        /// </summary>
        public BoolData(string id, string displayName, bool defaultValue, bool available, bool isReadonly, string trueDisplayName, string falseDisplayName)
            : this(id, displayName, defaultValue, available, isReadonly)
        {
            _trueDisplayValue = trueDisplayName;
            _falseDisplayValue = falseDisplayName;
        }

        /// <summary>
        /// Chains through the value overload and then sets the display strings, so every field can
        /// be supplied; CreateChanged depends on this overload to make full copies.
        /// </summary>
        public BoolData(string id, string displayName, bool defaultValue, bool available, bool isReadonly, string trueDisplayName, string falseDisplayName, bool value)
            : this(id, displayName, defaultValue, available, isReadonly, value)
        {
            _trueDisplayValue = trueDisplayName;
            _falseDisplayValue = falseDisplayName;
        }

        public IValueAbstruct GetValue()
        {
            return new BoolValue(_id, _value);
        }

        /// <summary>
        /// The id is checked before the type, so a value with the wrong id reports InvalidID
        /// whatever its type; neither the read-only flag nor availability is consulted.
        /// </summary>
        public EUpdateResult Update(IValueAbstruct value)
        {
            if (value.GetID() != _id)
            {
                return EUpdateResult.InvalidID;
            }

            var boolValue = value as IValueBool;
            if (boolValue == null)
            {
                return EUpdateResult.InvalidType;
            }

            _value = boolValue.GetValue();
            return EUpdateResult.Success;
        }

        /// <summary>
        /// A non-bool value does not produce an error here but a copy holding the current value;
        /// the id of the incoming value is not compared.
        /// </summary>
        public virtual IIDData CreateChanged(IValueAbstruct value)
        {
            var boolValue = value as IValueBool;
            if (boolValue == null)
            {
                return new BoolData(_id, _displayName, _defaultValue, _available, _isReadonly, _trueDisplayValue, _falseDisplayValue, _value);
            }

            return new BoolData(_id, _displayName, _defaultValue, _available, _isReadonly, _trueDisplayValue, _falseDisplayValue, boolValue.GetValue());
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
            return new BoolValue(_id, _defaultValue);
        }

        /// <summary>
        /// Returns success for any argument, including values that are not booleans.
        /// </summary>
        public IValidationResult Validate(IValueAbstruct value)
        {
            //入力値が無いのでValidationで却下されることはない
            return new ValidationResult(true);
        }

        /// <summary>
        /// 現在保持している値でValidateする
        /// </summary>
        /// <returns>検証結果</returns>
        public IValidationResult Validate()
        {
            //入力値が無いのでValidationで却下されることはない
            return new ValidationResult(true);
        }

        public bool IsAvailable()
        {
            return _available;
        }

        /// <summary>
        /// 値が読み取り専用であるかないかの情報を返却する
        /// </summary>
        /// <returns>値が読み取り専用であるかないか</returns>
        public bool IsReadonly()
        {
            return _isReadonly;
        }

        public string GetRangeInformation()
        {
            return GenericDataResource.Range_BoolValue;
        }

        /// <summary>
        /// 値をBool型で取得
        /// </summary>
        /// <returns>値</returns>
        public bool GetBoolValue()
        {
            return _value;
        }

        public bool GetDefaultBoolValue()
        {
            return _defaultValue;
        }

        /// <summary>
        /// Sets the value without consulting the read-only flag and always reports Success.
        /// </summary>
        public EUpdateResult UpdateByBoolValue(bool value)
        {
            _value = value;
            return EUpdateResult.Success;
        }

        /// <summary>
        /// Returns null for anything that is not IValueBool; the value's id is not compared with
        /// this item's id.
        /// </summary>
        public string GetDisplayValue(IValue value)
        {
            var boolValue = value as IValueBool;
            if (boolValue == null)
            {
                return null;
            }

            if (!boolValue.GetValue())
            {
                return _falseDisplayValue;
            }
            return _trueDisplayValue;
        }

        /// <summary>
        /// The comparison is ordinal and case-sensitive: with the default strings, "True" gives
        /// true, while "true" matches neither and returns null.
        /// </summary>
        public IValue GetInternalValue(string displayValue)
        {
            if (_trueDisplayValue == displayValue)
            {
                return new BoolValue(_id, true);
            }
            else if (_falseDisplayValue == displayValue)
            {
                return new BoolValue(_id, false);
            }
            else
            {
                return null;
            }
        }

        public string GetTrueDisplayValue()
        {
            return _trueDisplayValue;
        }

        public string GetFalseDisplayValue()
        {
            return _falseDisplayValue;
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

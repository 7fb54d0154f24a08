/*
 * Holds a setting whose value is a member of an enum type, along with a table that maps each
 * selectable member to its display text. Values leave as StringValue objects carrying the member
 * text and come back through Enum.Parse in Update, CreateChanged, Validate and GetDisplayValue.
 * The table is either copied from a supplied dictionary or built by asking an
 * IEnumResourceProvider for each member's text. UpdateMetaData installs the table and flags. When
 * the type argument is a struct but not an enum, UpdateMetaData makes the item unavailable and
 * read-only. EnumDataSimpleVisible adds a visibility flag that its CreateChanged carries into the
 * copy.
 */
using Calvetix.GCKeyValueMetaData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Calvetix.GCGenericData
{
    public class EnumDataSimple<EnumType> : IIDData, IMetaDataPossibleString, IMetaDataDisplayValue, IUpdatableMetaData where EnumType : struct
    {
        private string _id;
        private string _displayName;
        private EnumType _defaultValue;
        private EnumType _value;
        private bool _available = true;
        private bool _isReadonly = false;

        /// <summary>
        /// Only keys of this table count as valid in the private Validate; the values are the
        /// display texts used in range information and reverse lookups.
        /// </summary>
        private Dictionary<EnumType, string> _valueDisplayValueTable = new Dictionary<EnumType, string>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">項目ID</param>
        /// <param name="displayName">表示名</param>
        /// <param name="defaultValue">初期値</param>
        /// <param name="valueDisplayValueTable">値の候補</param>
        /// <param name="available">利用可能性AvailableであるかないかのFlag</param>
        public EnumDataSimple(string id, string displayName, EnumType defaultValue, Dictionary<EnumType, string> valueDisplayValueTable, bool available, bool isReadonly, EnumType value)
        {
            _id = id;
            // UpdateMetaData runs before _value is assigned, so its range check sees
            // default(EnumType); the supplied value then overwrites it, even when it is not a
            // table key.
            UpdateMetaData(displayName, defaultValue, valueDisplayValueTable, available, isReadonly);

            _value = value;
        }

        public EnumDataSimple(string id, string displayName, EnumType defaultValue, List<EnumType> range, IEnumResourceProvider resourceProvider, bool available, bool isReadonly)
        {
            _id = id;
            // A member listed twice in the range makes Dictionary.Add throw while the table is
            // built.
            var valueDisplayValueTable = GetValueDisplayTable(range, resourceProvider);
            UpdateMetaData(displayName, defaultValue, valueDisplayValueTable, available, isReadonly);
            _value = _defaultValue;
        }

        private Dictionary<EnumType, string> GetValueDisplayTable(List<EnumType> range, IEnumResourceProvider resourceProvider)
        {
            Dictionary<EnumType, string> valueDisplayValueTable = new Dictionary<EnumType, string>();
            var enumType = typeof(EnumType);
            foreach (var choice in range)
            {
                // The provider is asked with the enum type's simple Name; with
                // DefaultEnumResourceProvider this gives keys such as "Mode_Auto".
                var entry = resourceProvider.Get(enumType.Name, choice.ToString());
                valueDisplayValueTable.Add(choice, entry);
            }
            return valueDisplayValueTable;
        }

        /// <summary>
        /// Protected so that subclasses can apply metadata again; the id is left untouched, and
        /// unlike in BoolData, an empty display name is not replaced by the id.
        /// </summary>
        protected void UpdateMetaData(string displayName, EnumType defaultValue, Dictionary<EnumType, string> valueDisplayValueTable, bool available, bool isReadonly)
        {
            _displayName = displayName;
            _defaultValue = defaultValue;

            var enumType = typeof(EnumType);
            // For a non-enum type the table is left as it is, and the flags are forced to
            // unavailable and read-only whatever the arguments say.
            if (!enumType.IsEnum)
            {
                _available = false;
                _isReadonly = true;
                _value = _defaultValue;
                return;
            }

            // The entries are copied, so later changes to the caller's dictionary do not affect
            // this instance.
            _valueDisplayValueTable.Clear();
            foreach (var pair in valueDisplayValueTable)
            {
                _valueDisplayValueTable.Add(pair.Key, pair.Value);
            }
            _available = available;
            _isReadonly = isReadonly;

            // During construction this only decides whether default(EnumType) is kept, since each
            // constructor sets _value afterwards; on a later call from a subclass, a current value
            // that is no longer a table key falls back to the default.
            var validationResult = Validate(_value);
            if (!validationResult.GetResult())
            {
                _value = _defaultValue;
            }
        }

        public EnumDataSimple(string id, string displayName, IEnumResourceProvider resourceProvider, bool available, bool isReadonly)
        {
            _id = id;

            // Enum.GetValues throws for a non-enum type, and First throws for an enum without
            // members, so this constructor needs a real enum that has at least one member.
            var range = Enum.GetValues(typeof(EnumType)).OfType<EnumType>().ToList();
            var defaultValue = range.First();
            var valueDisplayValueTable = GetValueDisplayTable(range, resourceProvider);
            UpdateMetaData(displayName, defaultValue, valueDisplayValueTable, available, isReadonly);
            _value = _defaultValue;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EnumDataSimple(string id, string displayName, EnumType defaultValue, IEnumResourceProvider resourceProvider, bool available, bool isReadonly)
            : this(id, displayName, resourceProvider, available, isReadonly)
        {
            // Replaces the first-member default chosen by the other constructor; this default is
            // not checked against the table.
            _defaultValue = defaultValue;
            _value = _defaultValue;
        }

        /// <summary>
        /// Membership depends on the table keys, not on the enum definition, so a defined member
        /// left out of the range is rejected.
        /// </summary>
        private IValidationResult Validate(EnumType value)
        {
            bool isInRange = _valueDisplayValueTable.ContainsKey(value);

            if (!isInRange)
            {
                return new ValidationResult(false, GenericDataResource.ValidationError_InvalidType);
            }
            else
            {
                return new ValidationResult(true);
            }
        }

        protected Dictionary<EnumType, string> Range
        {
            get { return _valueDisplayValueTable; }
        }

        public IValueAbstruct GetValue()
        {
            // The value is sent as its ToString text, for example "Auto"; an undefined numeric
            // value prints as its number.
            return new StringValue(_id, _value.ToString());
        }

        public EUpdateResult Update(IValueAbstruct value)
        {
            if (value.GetID() != _id)
            {
                return EUpdateResult.InvalidID;
            }

            // A non-enum type argument always gets InvalidType, even for a string value.
            if (!(value is IValueString) || !(typeof(EnumType).IsEnum))
            {
                return EUpdateResult.InvalidType;
            }
            else
            {
                IValueString stringValue = value as IValueString;
                try
                {
                    var inValue = stringValue.GetValue();
                    // Enum.Parse is case-sensitive and also accepts numeric strings. Table
                    // membership is not checked here, so Update can store a member outside the
                    // range. Parse failures are caught and reported as InvalidType, for example on
                    // a null, an empty string or an unknown name.
                    EnumType inEnumValue = (EnumType)Enum.Parse(typeof(EnumType), inValue);
                    _value = inEnumValue;
                    return EUpdateResult.Success;
                }
                catch
                {
                    return EUpdateResult.InvalidType;
                }
            }
        }

        /// <summary>
        /// Every path returns a new instance through the dictionary constructor. A non-string
        /// value, a non-enum type or unparsable text each produce a copy that keeps the current
        /// value.
        /// </summary>
        public virtual IIDData CreateChanged(IValueAbstruct newValue)
        {
            if (!(newValue is IValueString))
            {
                return new EnumDataSimple<EnumType>(_id, _displayName, _defaultValue, _valueDisplayValueTable, _available, _isReadonly, _value);
            }

            if (!(typeof(EnumType).IsEnum))
            {
                return new EnumDataSimple<EnumType>(_id, _displayName, _defaultValue, _valueDisplayValueTable, _available, _isReadonly, _value);
            }

            try
            {
                IValueString stringValue = newValue as IValueString;
                var stringValueStr = stringValue.GetValue();
                EnumType typeValue = (EnumType)Enum.Parse(typeof(EnumType), stringValueStr);
                return new EnumDataSimple<EnumType>(_id, _displayName, _defaultValue, _valueDisplayValueTable, _available, _isReadonly, typeValue);
            }
            catch
            {
                return new EnumDataSimple<EnumType>(_id, _displayName, _defaultValue, _valueDisplayValueTable, _available, _isReadonly, _value);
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
            return new StringValue(_id, _defaultValue.ToString());
        }

        public bool IsAvailable()
        {
            return _available;
        }

        public IValidationResult Validate(IValueAbstruct value)
        {
            var stringValue = value as IValueString;
            if (stringValue == null)
            {
                return new ValidationResult(false, GenericDataResource.ValidationError_InvalidType);
            }

            // For a non-enum type any string passes without parsing.
            if (!(typeof(EnumType).IsEnum))
            {
                return new ValidationResult(true);
            }

            try
            {
                var inValue = stringValue.GetValue();
                EnumType typeValue = (EnumType)Enum.Parse(typeof(EnumType), inValue);

                // A parsed member must still be a table key to pass.
                return this.Validate(typeValue);
            }
            catch
            {
                return new ValidationResult(false, GenericDataResource.ValidationError_InvalidType);
            }
        }

        /// <summary>
        /// 現在保持している値でValidateする
        /// </summary>
        /// <returns>検証結果</returns>
        public IValidationResult Validate()
        {
            return this.Validate(_value);
        }

        public bool IsReadonly()
        {
            return _isReadonly;
        }

        public string GetRangeInformation()
        {
            return CreateRangeInformation(_valueDisplayValueTable);
        }

        /// <summary>
        /// With display texts "Low" and "High" the builder holds "Low", the delimiter and then
        /// "High", and that text is put into the Range_PossibleValue format.
        /// </summary>
        protected string CreateRangeInformation(Dictionary<EnumType, string> valueDisplayValueTable)
        {
            var stringBuilder = new StringBuilder();
            // Each entry is appended as its display text in the dictionary's enumeration
            // order.
            for (int i = 0; i < valueDisplayValueTable.Count(); i++)
            {
                stringBuilder.Append(valueDisplayValueTable.ElementAt(i).Value);
                if (i < valueDisplayValueTable.Count() - 1)
                {
                    stringBuilder.Append(GenericDataResource.Range_PossibleValue_Delimiter);
                }
            }
            return string.Format(GenericDataResource.Range_PossibleValue, stringBuilder.ToString());
        }

        /// <summary>
        /// Each entry pairs the member name with its display text.
        /// </summary>
        public INamedString[] GetNamedValues()
        {
            var result = new List<INamedString>();
            foreach (var pair in _valueDisplayValueTable)
            {
                result.Add(new NamedString(pair.Key.ToString(), pair.Value));
            }
            return result.ToArray();
        }

        /// <summary>
        /// 選択可能値一覧を取得する
        /// </summary>
        /// <returns>選択可能値一覧</returns>
        public Dictionary<EnumType, string> GetEnumNamedValue()
        {
            Dictionary<EnumType, string> ret = new Dictionary<EnumType, string>();
            foreach (var pair in _valueDisplayValueTable)
            {
                ret.Add(pair.Key, pair.Value);
            }
            return ret;
        }

        public string GetDisplayValue()
        {
            // If the StringValue from GetValue does not implement IValue, the raw member text is
            // returned instead.
            var value = GetValue() as IValue;
            if (value == null)
            {
                return _value.ToString();
            }

            return GetDisplayValue(value);
        }

        public string GetDisplayValue(IValue value)
        {
            var @string = value as IValueString;
            if (@string == null)
            {
                return null;
            }

            if (!(typeof(EnumType).IsEnum))
            {
                return @string.GetValue();
            }

            try
            {
                EnumType valueType = (EnumType)Enum.Parse(typeof(EnumType), @string.GetValue());
                // A parsed member that is not a table key makes the indexer throw, and the catch
                // then returns the raw text.
                return _valueDisplayValueTable[valueType];
            }
            catch
            {
                return @string.GetValue();
            }
        }

        public IValue GetInternalValue(string displayValue)
        {
            // This is a reverse lookup by display text with ordinal equality; when two members
            // share a text, First returns the first pair in the dictionary's enumeration order.
            if (!_valueDisplayValueTable.Values.Contains(displayValue))
            {
                return null;
            }

            var val = _valueDisplayValueTable.First(one => one.Value == displayValue).Key;
            return new StringValue(_id, val.ToString());
        }

        /// <summary>
        /// Same lookup as GetInternalValue; when nothing matches, the out value is
        /// default(EnumType) and the result is false.
        /// </summary>
        public bool GetInternalEnumValue(string displayValue, out EnumType value)
        {
            if (!_valueDisplayValueTable.Values.Contains(displayValue))
            {
                value = default(EnumType);
                return false;
            }

            var val = _valueDisplayValueTable.First(one => one.Value == displayValue).Key;
            value = val;
            return true;
        }

        public EnumType GetDefaultValue()
        {
            return _defaultValue;
        }

        public string GetDefaultStringValue()
        {
            return _defaultValue.ToString();
        }

        public EnumType GetEnumValue()
        {
            return _value;
        }

        public string GetStringValue()
        {
            return _value.ToString();
        }

        /// <summary>
        /// Stores the member without any table or read-only check and always reports Success.
        /// </summary>
        public EUpdateResult UpdateByEnum(EnumType value)
        {
            _value = value;
            return EUpdateResult.Success;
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

    /// <summary>
    /// 表示項目切り替えが可能な「EnumDataSimple」
    /// </summary>
    public class EnumDataSimpleVisible<EnumType> : EnumDataSimple<EnumType>, IMetaDataVisible where EnumType : struct
    {
        /// <summary>
        /// Visibility is passed on to copies made by CreateChanged; other new instances start visible.
        /// </summary>
        private bool _isVisible = true;

        public EnumDataSimpleVisible(string id, string displayName, EnumType defaultValue, System.Collections.Generic.Dictionary<EnumType, string> valueDisplayValueTable, bool available, bool isReadonly, EnumType value)
            : base(id, displayName, defaultValue, valueDisplayValueTable, available, isReadonly, value)
        {
        }

        public EnumDataSimpleVisible(string id, string displayName, EnumType defaultValue, System.Collections.Generic.List<EnumType> range, IEnumResourceProvider resourceProvider, bool available, bool isReadonly)
            : base(id, displayName, defaultValue, range, resourceProvider, available, isReadonly)
        { }

        public EnumDataSimpleVisible(string id, string displayName, IEnumResourceProvider resourceProvider, bool available, bool isReadonly)
            : base(id, displayName, resourceProvider, available, isReadonly)
        { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EnumDataSimpleVisible(string id, string displayName, EnumType defaultValue, IEnumResourceProvider resourceProvider, bool available, bool isReadonly)
            : base(id, displayName, defaultValue, resourceProvider, available, isReadonly)
        {}

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // The copy gets this item's table through Range, which the constructor copies.
            var enumDataSimpleVisible = new EnumDataSimpleVisible<EnumType>(this.GetID(), this.GetDisplayName(),
                this.GetDefaultValue(), this.Range,
                this.IsAvailable(), this.IsReadonly(), this.GetEnumValue());
            // The new value is then applied through Update and its result ignored. A wrong id, a
            // wrong type or unparsable text leaves the copied current value in place.
            enumDataSimpleVisible.Update(value);
            // Visibility is copied explicitly, because the constructor always starts it at true.
            enumDataSimpleVisible.UpdateVisible(_isVisible);
            return enumDataSimpleVisible;
        }

        public bool IsVisible()
        {
            return _isVisible;
        }

        public void UpdateVisible(bool isVisible)
        {
            _isVisible = isVisible;
        }
    }
}

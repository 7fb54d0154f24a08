using System.Collections.Generic;
using System.Linq;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    /// <summary>
    /// Data which has Enum data
    /// </summary>
    public class EnumData : IIDData, IMetaDataPossibleString, IMetaDataDisplayValue, IUpdatableMetaData
    {
        #region members

        /// <summary>
        /// Identifier that every incoming value must match before Update accepts it; it is also the
        /// ID of every StringValue this data returns.
        /// </summary>
        string _id;
        string _displayName;
        string _defaultValue;
        string _value;

        bool _available = true;
        bool _isReadonly;
        private List<INamedString> _namedValueCollection = new List<INamedString>();

        #endregion

        #region constructor

        /// <summary>
        /// EnumDate constructor
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="displayName">Display Name</param>
        /// <param name="defaultValue">Default value</param>
        /// <param name="namedValues">Enum values</param>
        /// <param name="available"></param>
        /// <param name="isReadonly"></param>
        public EnumData(string id, string displayName, string defaultValue, List<INamedString> namedValues, bool available, bool isReadonly)
        {
            _id = id;
            _displayName = displayName;
            _defaultValue = defaultValue;
            // The current value starts at the default, so a freshly built instance always
            // validates if the default is one of the named values.
            _value = defaultValue;
            _available = available;
            // The entries are copied into a private list, so adding to or removing from the
            // caller's list afterwards does not change this data's choices.
            namedValues.ForEach(one => _namedValueCollection.Add(one));
            _isReadonly = isReadonly;
        }

        /// <summary>
        /// EnumDate 
        /// </summary>
        /// <param name="id"></param>
        /// <param name="displayName"></param>
        /// <param name="defaultValue"></param>
        /// <param name="namedValues"></param>
        /// <param name="available"></param>
        /// <param name="isReadonly"></param>
        /// <param name="value"></param>
        public EnumData(string id, string displayName, string defaultValue, List<INamedString> namedValues, bool available, bool isReadonly, string value)
            : this(id, displayName, defaultValue, namedValues, available, isReadonly)
        {
            // This overload sets the value without checking it against the named values, so
            // Validate() can fail on a freshly built instance.
            _value = value;
        }

        /// <summary>
        /// EnumDate
        /// </summary>
        /// <param name="id"></param>
        /// <param name="displayName"></param>
        /// <param name="enumType"></param>
        /// <param name="resourceProvider"></param>
        /// <param name="available"></param>
        /// <param name="isReadonly"></param>
        public EnumData(string id, string displayName, System.Type enumType, IEnumResourceProvider resourceProvider, bool available, bool isReadonly)
        {
            _id = id;
            _displayName = displayName;

            // When the type is not an enum, the data falls back to an unavailable, read-only
            // placeholder with one empty choice, and the available and isReadonly arguments are
            // ignored.
            if (!enumType.IsEnum)
            {
                _available = false;
                _isReadonly = true;
                _defaultValue = string.Empty;
                _value = string.Empty;
                _namedValueCollection.Add(new NamedString(string.Empty, string.Empty));
                return;
            }

            _available = available;

            // Choices follow the order of Enum.GetNames, which sorts by the enum's underlying
            // value. The first name becomes the default.
            string[] strings = System.Enum.GetNames(enumType);
            strings.ToList().
                ForEach(one =>
                    {
                        // The resource provider is asked once per enum member, using the enum
                        // type's simple name and the member name as keys.
                        string displayValue = resourceProvider.Get(enumType.Name, one);
                        _namedValueCollection.Add(new NamedString(one, displayValue));
                    });

            // Enum.GetNames returns an empty array for an enum with no members, so First() throws
            // in that case.
            _defaultValue = strings.First();
            _value = _defaultValue;
            _isReadonly = isReadonly;
        }

        /// <summary>
        /// EnumDate
        /// </summary>
        /// <param name="id"></param>
        /// <param name="displayName"></param>
        /// <param name="defaultValue"></param>
        /// <param name="enumType"></param>
        /// <param name="resourceProvider"></param>
        /// <param name="available"></param>
        /// <param name="isReadonly"></param>
        public EnumData(string id, string displayName, string defaultValue, System.Type enumType, IEnumResourceProvider resourceProvider, bool available, bool isReadonly)
            : this(id, displayName, enumType, resourceProvider, available, isReadonly)
        {
            // The given default replaces the first enum name but is not checked against the
            // choices. The non-enum placeholder path also reaches this line, so the placeholder's
            // empty default is overwritten here.
            _defaultValue = defaultValue;
            _value = defaultValue;
        }

        #endregion

        #region IIDDataValue Members

        /// <summary>
        /// Return the value of this data
        /// </summary>
        /// <returns>Value of this data</returns>
        public IValueAbstruct GetValue()
        {
            return new StringValue(_id, _value);
        }

        /// <summary>
        /// Update the value of this data
        /// </summary>
        /// <param name="value">New value</param>
        /// <returns>Result of update</returns>
        public EUpdateResult Update(IValueAbstruct value)
        {
            // Checks run in order: ID first, then type, then membership. On any failure the
            // current value is left unchanged.
            if (value.GetID() != _id)
            {
                return EUpdateResult.InvalidID;
            }

            IValueString stringValue = value as IValueString;
            if (stringValue == null)
            {
                return EUpdateResult.InvalidType;
            }

            string stringV = stringValue.GetValue();
            // Membership is tested against the internal values, not the display labels, and the
            // comparison is ordinal and case-sensitive.
            if (!_namedValueCollection.Exists(one => one.GetValue() == stringV))
            {
                return EUpdateResult.InvalidType;
            }

            _value = stringV;

            return EUpdateResult.Success;
        }

        /// <summary>
        /// Create new EnumData instance which has new value.
        /// </summary>
        /// <param name="newValue">New value</param>
        /// <returns>EnumData instance</returns>
        public virtual IIDData CreateChanged(IValueAbstruct newValue)
        {
            // Returns a new instance instead of mutating this one. An invalid or non-string input
            // yields a copy that keeps the current value.
            IValueString stringValue = newValue as IValueString;
            if (stringValue == null)
            {
                // The fallback copies share the same INamedString objects, but each copy gets its
                // own list.
                return new EnumData(_id, _displayName, _defaultValue, _namedValueCollection, _available, _isReadonly, _value);
            }

            string stringV = stringValue.GetValue();
            if (!_namedValueCollection.Exists(one => one.GetValue() == stringV))
            {
                return new EnumData(_id, _displayName, _defaultValue, _namedValueCollection, _available, _isReadonly, _value);
            }

            return new EnumData(_id, _displayName, _defaultValue, _namedValueCollection, _available, _isReadonly, stringV);
        }



        #endregion

        #region IIDGetter Members

        /// <summary>
        /// Return the ID
        /// </summary>
        /// <returns>ID</returns>
        public string GetID()
        {
            return _id;
        }

        /// <summary>
        /// Return display name
        /// </summary>
        /// <returns>Display name</returns>
        public string GetDisplayName()
        {
            return _displayName;
        }
        #endregion

        #region IMetaDataDefaultGetter Members

        /// <summary>
        /// Return the value of default
        /// </summary>
        /// <returns>Value of default</returns>
        public IValueAbstruct GetDefault()
        {
            return new StringValue(_id, _defaultValue);
        }

        #endregion

        #region IMetaDataAvailableGetter Members

        /// <summary>
        /// Returns whether this meta data is available or not
        /// </summary>
        /// <returns>Result, true, available, false, unavailable</returns>
        public bool IsAvailable()
        {
            return _available;
        }

        #endregion

        #region IMetaDataValueValidator Members

        /// <summary>
        /// Validate new value
        /// </summary>
        /// <param name="value">new value</param>
        /// <returns>Result of validate</returns>
        public IValidationResult Validate(IValueAbstruct value)
        {
            IValueString stringValue = value as IValueString;
            if (stringValue == null)
            {
                return new ValidationResult(false, GenericDataResource.ValidationError_InvalidType);
            }

            string stringV = stringValue.GetValue();

            return ValidateValue(stringV);
        }

        /// <summary>
        /// Validate this data value
        /// </summary>
        /// <returns>Result of validate</returns>
        public IValidationResult Validate()
        {
            return ValidateValue(_value);
        }

        private IValidationResult ValidateValue(string stringvalue)
        {
            bool stringDoesContained = _namedValueCollection.Exists(one => one.GetValue() == stringvalue);

            if (!stringDoesContained)
            {
                // The failure message lists every allowed display label, so its length grows with
                // the number of choices.
                return new ValidationResult(false, string.Format(GenericDataResource.Message_ValueIsNotCorrect, GetRangeInformation()));
            }

            return new ValidationResult(true);
        }

        #endregion

        #region IMetaDataReadonlyGetter Members

        /// <summary>
        /// Get whether this meta data is readonly or not.
        /// </summary>
        /// <returns>Result, true, readonly, false, readnwrite.</returns>
        public bool IsReadonly()
        {
            return _isReadonly;
        }

        #endregion

        #region IMetaDataRangeGetter Members

        /// <summary>
        /// Return the information of readable range 
        /// </summary>
        /// <returns>The information of readable range</returns>
        public string GetRangeInformation()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            // Example: for choices with labels A, B and C, the list becomes "A" + delimiter + " "
            // + "B" + delimiter + " " + "C". No delimiter is added after the last label.
            for (int i = 0; i < _namedValueCollection.Count(); i++)
            {
                sb.Append(_namedValueCollection[i].GetDisplayValue());
                if (i < _namedValueCollection.Count() - 1)
                {
                    sb.Append(GenericDataResource.Range_PossibleValue_Delimiter);
                    sb.Append(" ");
                }
            }

            return string.Format(GenericDataResource.Range_PossibleValue, sb.ToString());
        }


        #endregion

        #region IMetaDataNameValueGetter Members

        /// <summary>
        /// Return the array of values.
        /// </summary>
        /// <returns>Values.</returns>
        public INamedString[] GetNamedValues()
        {
            return _namedValueCollection.ToArray();
        }

        #endregion

        #region IMetaDataDisplayValue Members

        /// <summary>
        /// Return display value of this data
        /// </summary>
        /// <returns>Display value of this data</returns>
        public string GetDisplayValue()
        {
            // GetValue always returns a StringValue, so the fallback to the raw value only applies
            // if StringValue does not implement IValue.
            IValue value = GetValue() as IValue;
            if (value == null)
            {
                return _value;
            }

            return GetDisplayValue(value);
        }

        /// <summary>
        /// Return display value of input value
        /// </summary>
        /// <param name="value">Value</param>
        /// <returns>Display value</returns>
        public string GetDisplayValue(IValue value)
        {
            IValueString stringValue = value as IValueString;

            if (stringValue == null)
            {
                return null;
            }

            // If two entries share the same value, the label of the first one wins. Returns null
            // when the value is not a choice, rather than echoing it back.
            INamedString namedString = _namedValueCollection.FirstOrDefault(one => one.GetValue() == stringValue.GetValue());

            if (namedString == null)
            {
                return null;
            }

            return namedString.GetDisplayValue();
        }

        /// <summary>
        /// Return internal value 
        /// </summary>
        /// <param name="displayValue">Display Value</param>
        /// <returns>Value</returns>
        public IValue GetInternalValue(string displayValue)
        {
            // Reverse lookup by label. Duplicate labels resolve to the first entry, and an unknown
            // label yields null.
            INamedString namedString = _namedValueCollection.FirstOrDefault(one => one.GetDisplayValue() == displayValue);

            if (namedString == null)
            {
                return null;
            }

            return new StringValue(_id, namedString.GetValue());
        }
        #endregion

        #region IMetaDataEnumGetter Members

        /// <summary>
        /// Return the value of default converted to enum value
        /// </summary>
        /// <typeparam name="T">Enum type</typeparam>
        /// <returns>Value of default</returns>
        /// <remarks>
        /// If Enum type is not correct, it will return default value
        /// </remarks>
        public T GetDefaultValue<T>() where T : struct
        {
            System.Type type = typeof(T);

            if (!type.IsEnum)
            {
                return new T();
            }

            // Enum.Parse throws if the default is not a name of T. It does so for the empty
            // default of the non-enum placeholder too.
            return (T)System.Enum.Parse(type, _defaultValue);
        }

        public string GetDefaultStringValue()
        {
            return _defaultValue;
        }

        #endregion

        #region IMetaDataEnumValueGetter Members

        /// <summary>
        /// Return value of this data. The type of value is internal Enum type.
        /// </summary>
        /// <typeparam name="T">Type of Enum</typeparam>
        /// <returns>Value</returns>
        public T GetEnumValue<T>() where T : struct
        {
            System.Type type = typeof(T);

            if (!type.IsEnum)
            {
                return new T();
            }

            IValueString stringValue = GetValue() as IValueString;
            if (stringValue == null)
            {
                return new T();
            }

            string enumString = stringValue.GetValue();

            // Enum.Parse throws when the stored value is not a member name of T. The value is
            // parsed with case-sensitive matching.
            T enumV = (T)System.Enum.Parse(type, enumString);

            return enumV;
        }

        public string GetStringValue()
        {
            return _value;
        }

        #endregion

        #region IMetaDataEnumValueUpdater Members

        /// <summary>
        /// Update the value of this data.
        /// </summary>
        /// <typeparam name="T">Type of Enum</typeparam>
        /// <param name="value">New value</param>
        /// <returns>Result of update</returns>
        public EUpdateResult Update<T>(T value) where T : struct
        {
            System.Type type = typeof(T);

            if (!type.IsEnum)
            {
                return EUpdateResult.InvalidType;
            }

            // ToString of an enum gives its member name, which matches the names stored by the
            // enum-type constructors. A value that is not a defined member gives a number or a
            // flag list, fails the membership check and is rejected.
            string stringV = value.ToString();

            if (!_namedValueCollection.Exists(one => one.GetValue() == stringV))
            {
                return EUpdateResult.InvalidType;
            }

            _value = stringV;

            return EUpdateResult.Success;
        }

        #endregion


        #region IUpdatableMetaData Members
        /// <summary>
        /// Set available state
        /// </summary>
        /// <param name="available">available or unavailable</param>
        public void SetAvailable(bool available)
        {
            // Changing this state does not affect the stored value or the result of validation.
            _available = available;
        }

        /// <summary>
        /// Set readonly state
        /// </summary>
        /// <param name="isReadonly">readonly or not.</param>
        public void SetReadonly(bool isReadonly)
        {
            _isReadonly = isReadonly;
        }

        #endregion
    }
}

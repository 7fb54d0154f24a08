/*
 * Shows the reference gas as a read-only mirror of a separate makeup gas entry. Value, default,
 * range, named values and display text are all read from the wrapped entry. Update, UpdateByEnum
 * and SetReadonly change nothing. Only availability can be changed here. As a dependent entry, it
 * names the wrapped entry's ID as its single related ID and picks that entry's value out of the
 * candidate list.
 */
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.GCDriver.GC2030Config
{
    public class RefGasType : IIDData, IIDMetaData, IMetaDataPossibleString, IMetaDataDisplayValue,
                              IUpdatableMetaData, IMetaDataDependentGetValue, IMetaDataDependent
    {
        private string _id;
        private string _displayName;

        private bool _available = true;

        /// <summary>
        /// The wrapped makeup gas entry. CreateChanged shares this reference, so a copy tracks the
        /// same live value.
        /// </summary>
        private EnumDataSimple<CarGasType> _makupGasType;

        public RefGasType(string id,
                          string displayName,
                          bool available,
                          EnumDataSimple<CarGasType> makupGasType)
        {
            _id = id;
            _displayName = displayName;
            _available = available;

            _makupGasType = makupGasType;
        }

        #region IValue
        /// <summary>
        /// Takes the makeup gas's current enum name but labels it with this entry's own ID.
        /// </summary>
        public IValueAbstruct GetValue()
        {
           return new StringValue(_id, _makupGasType.GetEnumValue().ToString());
        }

        /// <summary>
        /// Accepts and discards any value. The shown value always comes from the wrapped entry.
        /// </summary>
        public EUpdateResult Update(IValueAbstruct value)
        {
            return EUpdateResult.Success;
        }
        #endregion IValue

        #region IIDData

        /// <summary>
        /// Ignores newValue and returns a copy with the same ID, name, availability and wrapped
        /// entry.
        /// </summary>
        public virtual IIDData CreateChanged(IValueAbstruct newValue)
        {
            return new RefGasType(_id, _displayName, _available, _makupGasType);
        }

        #endregion IIDData

        #region IMetaData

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
            return new StringValue(_id, _makupGasType.GetDefaultValue().ToString());
        }

        public bool IsAvailable()
        {
            return _available;
        }

        /// <summary>
        /// Both Validate overloads always pass, because this entry is never edited directly.
        /// </summary>
        public IValidationResult Validate(IValueAbstruct value)
        {
            return new ValidationResult(true);
        }

        public IValidationResult Validate()
        {
            return new ValidationResult(true);
        }

        public bool IsReadonly()
        {
            return true;
        }

        public string GetRangeInformation()
        {
            return _makupGasType.GetRangeInformation();
        }
        #endregion IMetaData

        #region IMetaDataPossibleString

        public INamedString[] GetNamedValues()
        {
            return _makupGasType.GetNamedValues();
        }
        #endregion IMetaDataPossibleString

        #region IMetaDataDisplayValue

        public string GetDisplayValue()
        {
            return _makupGasType.GetDisplayValue();
        }

        /// <summary>
        /// A string value is re-labelled with the wrapped entry's ID before the wrapped entry
        /// formats it. Any other kind of value is passed through unchanged.
        /// </summary>
        public string GetDisplayValue(IValue value)
        {
            var val = value as IValueString;
            if (val == null)
            {
                return _makupGasType.GetDisplayValue(value);
            }

            return _makupGasType.GetDisplayValue(
                new StringValue(_makupGasType.GetID(),
                                val.GetValue()));
        }
        #endregion IMetaDataDisplayValue

        #region IGetInternalValue

        /// <summary>
        /// The reverse of GetDisplayValue: a string result from the wrapped entry is re-labelled
        /// with this entry's ID, and any other kind of result is returned as it is.
        /// </summary>
        public IValue GetInternalValue(string displayValue)
        {
            var result = _makupGasType.GetInternalValue(displayValue);
            var val = result as IValueString;
            if (val == null)
            {
                return result;
            }

            return new StringValue(_id, val.GetValue());
        }
        #endregion IGetInternalValue

        #region IGetEnumValue
        public bool GetInternalEnumValue(string displayValue, out CarGasType value)
        {
            return _makupGasType.GetInternalEnumValue(displayValue, out value);
        }

        public CarGasType GetDefaultValue()
        {
            return _makupGasType.GetDefaultValue();
        }

        public string GetDefaultStringValue()
        {
            return _makupGasType.GetDefaultStringValue();
        }

        public CarGasType GetEnumValue()
        {
            return _makupGasType.GetEnumValue();
        }

        public string GetStringValue()
        {
            return _makupGasType.GetStringValue();
        }
        #endregion IGetEnumValue

        #region IUpdatable
        /// <summary>
        /// Nothing happens here, yet Success is still reported.
        /// </summary>
        public EUpdateResult UpdateByEnum(CarGasType value)
        {
            return EUpdateResult.Success;
        }
        #endregion

        #region ISetter

        public void SetAvailable(bool available)
        {
            _available = available;
        }

        public void SetReadonly(bool isReadonly)
        {
            //This value is always read only.
        }
        #endregion ISetter

        #region IMetaDataDependentGetValue
        /// <summary>
        /// Returns the first candidate whose ID equals the wrapped entry's ID, or null if none
        /// match. The value keeps the wrapped entry's ID, not this entry's ID.
        /// </summary>
        public IValueAbstruct GetValue(List<IValueAbstruct> candidateRelatedValues)
        {
            return candidateRelatedValues.FirstOrDefault(one => (one.GetID() == _makupGasType.GetID()));
        }
        public List<string> GetRelatedIDs()
        {
            return new List<string>(){ _makupGasType.GetID()};
        }
        #endregion IMetaDataDependentGetValue
    }
}

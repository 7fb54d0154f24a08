/*
 * Report value object that carries a fixed ID, display name, value text and unit text, and
 * satisfies the key-value metadata interfaces by acting as its own value. It can be built from
 * plain strings, or from another IIDData whose value is turned into text and whose unit is copied
 * when the source offers one. The value-side members refuse every change: Update reports
 * InvalidType, TryCreateChanged returns false, CreateChanged, validation and defaults return null,
 * and comparisons report a difference.
 */
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030.Report
{
    public class ReportMetatData : IIDData, IIDMetaData, IValue, IValueAbstruct, IMetaDataUnit
    {
        string _id = string.Empty;
        string _displayName = string.Empty;
        string _valueString = string.Empty;
        string _unitString = string.Empty;
        /// <summary>
        /// Only the bool overload can set this to false; every other constructor leaves it true.
        /// </summary>
        bool _isAvailable = true;

        public ReportMetatData(string id, string displayName, string valueString)
        { 
            _id = id;
            _displayName = displayName;
            _valueString = valueString;

            _isAvailable = true;
        }
        
        public ReportMetatData(string id, string displayName, string valueString, bool isAvailable):
            this(id, displayName, valueString)
        {
            _isAvailable = isAvailable;
        }

        /// <summary>
        /// Chains to the three-string constructor and then adds the unit; the availability
        /// assignment repeats what that constructor already set.
        /// </summary>
        public ReportMetatData(string id, string displayName, string valueString, string unitString):
            this(id, displayName, valueString)
        {
            _isAvailable = true;
            _unitString = unitString;
        }

        public ReportMetatData(IIDData originalData, string displayName)
        {
            _id = originalData.GetID();
            _displayName = displayName;
            _valueString = this.GetStringValue(originalData);
            
            // Unit text is copied only when the source implements IMetaDataUnit; otherwise it
            // stays empty.
            IMetaDataUnit unit = originalData as IMetaDataUnit;
            _unitString = unit != null ? unit.GetUnitString() : string.Empty;

            _isAvailable = true;
        }

        /// <summary>
        /// Picks text by priority. A display-value formatter on the source wins when the value is
        /// also an IValue, then double, int, bool and string values follow, and anything else gives
        /// an empty string. E.g. an IValueInt holding 5 with no formatter yields "5", and bool true
        /// yields "True". Number text comes from ToString, so it follows the current culture, and
        /// 1.5 may become "1,5".
        /// </summary>
        private string GetStringValue(IIDData originalData)
        {
            IValueAbstruct value = originalData.GetValue();
            
            IMetaDataDisplayValue displayValueGetter = originalData as IMetaDataDisplayValue;
            IValue nativeValue = value as IValue;

            if (displayValueGetter != null && nativeValue != null)
                return displayValueGetter.GetDisplayValue(nativeValue);

            IValueDouble doubleValue = value as IValueDouble;
            if (doubleValue != null)
                return doubleValue.GetValue().ToString();

            IValueInt intValue = value as IValueInt;
            if (intValue != null)
                return intValue.GetValue().ToString();

            IValueBool boolValue = value as IValueBool;
            if (boolValue != null)
                return boolValue.GetValue().ToString();

            IValueString stringValue = value as IValueString;
            if (stringValue != null)
                return stringValue.GetValue();

            return string.Empty;
        }
        
        #region IDData members
        public bool IsAvailable()
        {
            return _isAvailable;
        }

        public string GetDisplayName()
        {
            return _displayName;
        }

        public string GetID()
        {
            return _id;
        }

        public string GetDisplayString()
        {
            return _valueString;
        }

        /// <summary>
        /// Returns itself, so callers reach this same object through IValueAbstruct and IValue.
        /// </summary>
        public IValueAbstruct GetValue()
        {
            return this;
        }
        #endregion

        #region IMetaDataUnit members
        public string GetUnitString()
        {
            return _unitString;
        }
        #endregion

        #region IValueAbstruct members
        public IValueAbstruct GetDefault()
        {
            return null;
        }

        public bool IsReadonly()
        {
            return false;
        }

        public IValidationResult Validate(IValueAbstruct value)
        {
            return null;
        }

        public IValidationResult Validate()
        {
            return null;
        }

        public string GetRangeInformation()
        {
            return string.Empty;
        }

        public bool TryCreateChanged(IValueAbstruct value, out IValueAbstruct newValue)
        {
            newValue = null;
            return false;
        }

        /// <summary>
        /// Always reports a difference, even when given this same instance.
        /// </summary>
        public bool AreSame(IValueAbstruct otherValue)
        {
            return false;
        }

        /// <summary>
        /// Every update is refused as InvalidType, and the stored strings stay unchanged.
        /// </summary>
        public EUpdateResult Update(IValueAbstruct value)
        {
            return EUpdateResult.InvalidType;
        }

        public IIDData CreateChanged(IValueAbstruct value)
        {
            return null;
        }
        #endregion
    }
}

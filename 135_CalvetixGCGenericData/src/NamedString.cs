/*
 * Immutable pair of a stored value and the text shown for it; both strings are set once in the
 * constructor and returned unchanged by the getters.
 */
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    public class NamedString: INamedString
    {
        private string _value = string.Empty;
        private string _displayValue = string.Empty;

        public NamedString(string value, string displayValue)
        {
            this._value = value;
            this._displayValue = displayValue;
        }

        public string GetDisplayValue()
        {
            return this._displayValue;
        }

        public string GetValue()
        {
            return this._value;
        }
    }
}

/*
 * Holds a fixed pair of strings, a value and its display text, both set once in the constructor
 * and only read afterwards through the two getters.
 */
using Calvetix.ChromeleonLCDriver.KeyValueMetaData;

namespace Calvetix.ChromeleonLCDriver.GenericData
{
    public class NamedString : INamedString
    {
        // Value
        private string _value = string.Empty;
        private string _displayValue = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="value">Value.</param>
        /// <param name="displayValue">DisplayValue.</param>
        public NamedString( string value, string displayValue)
        {
            // Both arguments are stored as given, so a null passed in replaces the empty-string
            // field default and is what the getter returns.
            _value = value;
            _displayValue = displayValue;
        }

        /// <summary>
        /// Get DisplayValue.
        /// </summary>
        /// <returns>DisplayValue.</returns>
        public string GetDisplayValue()
        {
            return _displayValue;
        }

        /// <summary>
        /// Get Value.
        /// </summary>
        /// <returns>Value.</returns>
        public string GetValue()
        {
            return _value;
        }
    }
}

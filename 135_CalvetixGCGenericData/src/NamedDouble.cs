/*
 * Holds a numeric value together with the text used to display it; both are set only in the
 * constructor and are then only read back.
 */
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    public class NamedDouble : INamedDouble
    {
        private double _value;
        private string _displayValue = string.Empty;
        public NamedDouble(double value, string displayValue)
        {
            _value = value;
            _displayValue = displayValue;
        }
        public string GetDisplayValue()
        {
            return _displayValue;
        }

        public double GetValue()
        {
            return _value;
        }
    }
}

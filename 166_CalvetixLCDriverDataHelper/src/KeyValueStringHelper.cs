/*
 * Mutable ID/value pair implementing IUCKeyValueString, with both fields freely readable and
 * writable.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    internal class KeyValueStringHelper : IUCKeyValueString
    {
        private string _id;
        private string _value;

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Starts with both ID and Value null, so readers of Value must handle null until it is
        /// assigned.
        /// </summary>
        public KeyValueStringHelper()
        {
            _id = null;
            _value = null;
        }
    }
}

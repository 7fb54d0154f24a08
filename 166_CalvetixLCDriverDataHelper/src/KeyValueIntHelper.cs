/*
 * Mutable ID/value pair implementing IUCKeyValueInt, with both fields freely readable and
 * writable.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    internal class KeyValueIntHelper : IUCKeyValueInt
    {
        private string _id;
        private int _value;

        public int Value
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
        /// Sets the same defaults the runtime already gives: a null ID and 0, so callers must
        /// assign the ID.
        /// </summary>
        public KeyValueIntHelper()
        {
            _id = null;
            _value = 0;
        }
    }
}

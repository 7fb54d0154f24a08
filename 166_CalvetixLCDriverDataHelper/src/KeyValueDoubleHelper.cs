/*
 * Mutable ID/value pair implementing IUCKeyValueDouble, with both fields freely readable and
 * writable.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    internal class KeyValueDoubleHelper : IUCKeyValueDouble
    {
        private string _id;
        private double _value;

        public double Value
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
        /// Sets the same defaults the runtime already gives: a null ID and 0.0, so callers must
        /// assign the ID.
        /// </summary>
        public KeyValueDoubleHelper()
        {
            _id = null;
            _value = 0.0;
        }
    }
}

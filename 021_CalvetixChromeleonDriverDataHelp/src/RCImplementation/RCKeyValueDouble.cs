/*
 * Follows the same wrapper pattern as RCKeyValue, here for a double. The internal implementation
 * inherits its ID from RCKeyValueImplement and adds a settable Value, and GetInterface always
 * returns that same object.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonDriver.DataHelper.RCImplementation
{
    public class RCKeyValueDouble
    {
        private RCKeyValueDoubleImplement _keyValue;

        /// <summary>
        /// Default construction leaves ID null and Value 0.
        /// </summary>
        public RCKeyValueDouble()
        {
            _keyValue = new RCKeyValueDoubleImplement();
        }

        public RCKeyValueDouble(string id, double val)
        {
            _keyValue = new RCKeyValueDoubleImplement(id, val);
        }

        public IUCKeyValueDouble GetInterface()
        {
            return _keyValue;
        }
    }

    /// <summary>
    /// Its constructor with arguments passes id to the base constructor and stores val, and both
    /// stay settable through the interface afterwards.
    /// </summary>
    class RCKeyValueDoubleImplement : RCKeyValueImplement, IUCKeyValueDouble
    {
        double _value;

        public RCKeyValueDoubleImplement()
        {
        }

        public RCKeyValueDoubleImplement(string id, double val)
            : base(id)
        {
            _value = val;
        }

        public double Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }
    }
}

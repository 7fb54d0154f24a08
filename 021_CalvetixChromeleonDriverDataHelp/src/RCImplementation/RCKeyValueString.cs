/*
 * Follows the same wrapper pattern as RCKeyValue, here for a string. The internal implementation
 * inherits its ID from RCKeyValueImplement and adds a settable Value, and GetInterface always
 * returns that same object.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonDriver.DataHelper.RCImplementation
{
    public class RCKeyValueString
    {
        private RCKeyValueStringImplement _keyValue;

        /// <summary>
        /// Default construction leaves both ID and Value null.
        /// </summary>
        public RCKeyValueString()
        {
            _keyValue = new RCKeyValueStringImplement();
        }

        public RCKeyValueString(string id, string val)
        {
            _keyValue = new RCKeyValueStringImplement(id, val);
        }

        public IUCKeyValueString GetInterface()
        {
            return _keyValue;
        }
    }

    /// <summary>
    /// Its constructor with arguments passes id to the base constructor and stores val unchanged,
    /// including null.
    /// </summary>
    class RCKeyValueStringImplement : RCKeyValueImplement, IUCKeyValueString
    {
        string _value;

        public RCKeyValueStringImplement()
        {
        }

        public RCKeyValueStringImplement(string id, string val)
            : base(id)
        {
            _value = val;
        }

        public string Value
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

/*
 * Follows the same wrapper pattern as RCKeyValue, here for an int. The internal implementation
 * inherits its ID from RCKeyValueImplement and adds a settable Value, and GetInterface always
 * returns that same object.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonDriver.DataHelper.RCImplementation
{
    public class RCKeyValueInt
    {
        private RCKeyValueIntImplement _keyValue;

        /// <summary>
        /// Default construction leaves ID null and Value 0.
        /// </summary>
        public RCKeyValueInt()
        {
            _keyValue = new RCKeyValueIntImplement();
        }

        public RCKeyValueInt(string id, int val)
        {
            _keyValue = new RCKeyValueIntImplement(id, val);
        }

        public IUCKeyValueInt GetInterface()
        {
            return _keyValue;
        }
    }

    /// <summary>
    /// Its constructor with arguments passes id to the base constructor and stores val, and both
    /// stay settable afterwards.
    /// </summary>
    class RCKeyValueIntImplement : RCKeyValueImplement, IUCKeyValueInt
    {
        int _value;

        public RCKeyValueIntImplement()
        {
        }

        public RCKeyValueIntImplement(string id, int val)
            : base(id)
        {
            _value = val;
        }

        public int Value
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

/*
 * Follows the same wrapper pattern as RCKeyValue, here for a boolean. The public class only
 * creates and exposes the internal implementation, which inherits ID handling from
 * RCKeyValueImplement and adds a settable Value.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonDriver.DataHelper.RCImplementation
{
    public class RCKeyValueBool
    {
        private RCKeyValueBoolImplement _keyValue;

        /// <summary>
        /// Default construction leaves ID null and Value false.
        /// </summary>
        public RCKeyValueBool()
        {
            _keyValue = new RCKeyValueBoolImplement();
        }

        public RCKeyValueBool(string id, bool val)
        {
            _keyValue = new RCKeyValueBoolImplement(id, val);
        }

        public IUCKeyValueBool GetInterface()
        {
            return _keyValue;
        }
    }

    /// <summary>
    /// GetInterface hands out this object itself, so Value and ID set through the interface
    /// persist.
    /// </summary>
    class RCKeyValueBoolImplement : RCKeyValueImplement, IUCKeyValueBool
    {
        bool _value;

        public RCKeyValueBoolImplement()
        {
        }

        public RCKeyValueBoolImplement(string id, bool val)
            : base(id)
        {
            _value = val;
        }

        public bool Value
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

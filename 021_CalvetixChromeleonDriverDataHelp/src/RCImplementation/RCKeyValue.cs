/*
 * Wraps an internal IUCKeyValue implementation that holds only an ID. GetInterface returns the
 * same object every time, so ID changes made through it persist.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonDriver.DataHelper.RCImplementation
{
    public class RCKeyValue
    {
        private RCKeyValueImplement _keyValue;

        public RCKeyValue()
        {
            _keyValue = new RCKeyValueImplement();
        }

        public RCKeyValue(string id)
        {
            _keyValue = new RCKeyValueImplement(id);
        }

        public IUCKeyValue GetInterface()
        {
            return _keyValue;
        }
    }

    /// <summary>
    /// Base class for the typed key-value implementations. Its default constructor leaves ID null.
    /// </summary>
    class RCKeyValueImplement : IUCKeyValue
    {
        string _id;

        public RCKeyValueImplement()
        {

        }
        public RCKeyValueImplement(string id)
        {
            _id = id;
        }

        public string ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
    }
}

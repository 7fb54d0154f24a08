/*
 * Wraps an object that extends UCKeyValueImplement with a string Value and exposes it as
 * IUCKeyValueString; each GetInterface call returns the same instance.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation
{
    public class UCKeyValueString
    {
        private UCKeyValueStringImplement _keyValue = null;

        public UCKeyValueString()
        {
            _keyValue = new UCKeyValueStringImplement();
        }

        public UCKeyValueString(string id, string val)
        {
            _keyValue = new UCKeyValueStringImplement(id, val);
        }

        public IUCKeyValueString GetInterface()
        {
            return _keyValue;
        }
    }

    internal class UCKeyValueStringImplement : UCKeyValueImplement, IUCKeyValueString
    {
        private string _value;

        public UCKeyValueStringImplement()
        {
        }

        /// <summary>
        /// The ID is handed to the base constructor and only the value is stored here; the
        /// parameterless form leaves Value null.
        /// </summary>
        public UCKeyValueStringImplement(string id, string val)
            : base(id)
        {
            _value = val;
        }

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}

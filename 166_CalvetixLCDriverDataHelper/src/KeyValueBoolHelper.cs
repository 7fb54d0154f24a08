/*
 * Mutable ID/value pair implementing IUCKeyValueBool; with no explicit constructor, ID starts null
 * and Value starts false.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    internal class KeyValueBoolHelper : IUCKeyValueBool
    {
        private string _id;
        private bool _value;

        public bool Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }
    }
}

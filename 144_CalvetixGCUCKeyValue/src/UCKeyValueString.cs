/*
 * Holds a string value together with its key id. Both are settable, and no check is made against
 * any list of allowed choices.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.GCUCKeyValue
{
    public class UCKeyValueString : IUCKeyValueString
    {
        public UCKeyValueString(string id,string value)
        {
            ID = id;
            Value = value;
        }

        public string Value
        {
            get;
            set;
        }
        public string ID
        {
            get;
            set;
        }
    }
}

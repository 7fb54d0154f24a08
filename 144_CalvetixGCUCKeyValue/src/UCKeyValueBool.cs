/*
 * Holds a boolean value together with its key id. Both are plain settable properties with no
 * validation or change notification.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.GCUCKeyValue
{
    public class UCKeyValueBool : IUCKeyValueBool
    {
        public UCKeyValueBool(string id, bool value)
        {
            ID = id;
            Value = value;
        }

        public bool Value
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

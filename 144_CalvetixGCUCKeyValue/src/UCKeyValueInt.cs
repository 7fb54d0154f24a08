/*
 * Holds an integer value together with its key id. Both are plain settable properties with no
 * limit checks.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.GCUCKeyValue
{
    public class UCKeyValueInt : IUCKeyValueInt
    {
        public UCKeyValueInt(string id, int value)
        {
            ID = id;
            Value = value;
        }

        public int Value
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

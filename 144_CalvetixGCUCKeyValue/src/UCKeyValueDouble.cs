/*
 * Holds a double value together with its key id. Both are plain settable properties, with no range
 * or precision checks.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.GCUCKeyValue
{
    public class UCKeyValueDouble : IUCKeyValueDouble
    {
        public UCKeyValueDouble(string id,  double value)
        {
            ID = id;
            Value = value;
        }

        public double Value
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

/*
 * Describes one option of an enum property mapping: its display name, its integer DDK value and
 * its string CBM value, all set once in the public constructor.
 */
namespace Calvetix.ChromeleonGCDriver.CMDataHelper.DDKProperties
{
    public class EnumLabel
    {
        private string _name = null;
        private int _ddkValue;
        private string _ucValue = null;

        /// <summary>
        /// Private, so a label cannot be created without its three values.
        /// </summary>
        private EnumLabel()
        { }

        public EnumLabel(string name, int ddkValue, string ucValue)
        {
            this._name = name;
            this._ddkValue = ddkValue;
            this._ucValue = ucValue;
        }

        public string Name
        {
            get
            {
                return this._name;
            }
        }

        public int DDKValue
        {
            get
            {
                return this._ddkValue;
            }
        }

        public string CBMValue
        {
            get
            {
                return this._ucValue;
            }
        }
    }
}

using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// int 型のキー値です。
    /// </summary>
    public class KeyValueInt : KeyValueBase, IUCKeyValueInt, IUCKeyValue
    {
        /// <summary>
        /// 値
        /// </summary>
        private int _value;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="intValue">値</param>
        public KeyValueInt(string id, int intValue)
        {
            ID = id;
            // The value is set through the property, so a subclass gets the same state as direct
            // setting.
            Value = intValue;
        }

        /// <summary>
        /// 値
        /// </summary>
        public int Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// 複製を作成します。
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Clone uses the constructor, so the copy has the same ID and value.
            KeyValueInt clone = new KeyValueInt(ID, Value);
            return clone;
        }
    }
}

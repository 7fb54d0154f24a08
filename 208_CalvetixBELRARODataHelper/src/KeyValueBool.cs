using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// bool 型のキー値です。
    /// </summary>
    public class KeyValueBool : KeyValueBase, IUCKeyValueBool, IUCKeyValue
    {
        /// <summary>
        /// 値
        /// </summary>
        private bool _value;

        /// <summary>
        /// 値
        /// </summary>
        public bool Value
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
            // The clone holds the same ID and value and stays separate from the original.
            return new KeyValueBool() { ID = ID, Value = Value };
        }
    }
}

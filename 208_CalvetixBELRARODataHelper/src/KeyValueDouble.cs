using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// double 型のキー値です。
    /// </summary>
    public class KeyValueDouble : KeyValueBase, IUCKeyValueDouble, IUCKeyValue
    {
        /// <summary>
        /// 値
        /// </summary>
        private double _value;

        /// <summary>
        /// 値
        /// </summary>
        public double Value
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
            return new KeyValueDouble() { ID = ID, Value = Value };
        }
    }
}

using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// 名称付きの double 型キー値です。
    /// </summary>
    public class KeyValueDouble_Identification : KeyValueDouble, IUCKeyIdentificationDouble, IUCKeyIdentification
    {
        /// <summary>
        /// 名称
        /// </summary>
        private string _name;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="doubleValue">値</param>
        /// <param name="name">名称</param>
        public KeyValueDouble_Identification(string id, double doubleValue, string name)
        {
            ID = id;
            Value = doubleValue;
            // The name is fixed at construction, and Name has no setter.
            _name = name;
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// 複製を作成します。
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Clone keeps the Identification type and its name, not just a plain double key value.
            KeyValueDouble_Identification clone = new KeyValueDouble_Identification(ID, Value, _name);
            return clone;
        }
    }
}

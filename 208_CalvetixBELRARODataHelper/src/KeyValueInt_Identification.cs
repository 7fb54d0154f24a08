using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// 名称付きの int 型キー値です。
    /// </summary>
    public class KeyValueInt_Identification : KeyValueInt, IUCKeyIdentificationInt, IUCKeyIdentification
    {
        /// <summary>
        /// 名称
        /// </summary>
        private string _name;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="intValue">値</param>
        /// <param name="name">名称</param>
        public KeyValueInt_Identification(string id, int intValue, string name)
            : base(id, intValue)
        {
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
            // Clone keeps the name and the Identification type.
            KeyValueInt_Identification clone = new KeyValueInt_Identification(ID, Value, _name);
            return clone;
        }
    }
}

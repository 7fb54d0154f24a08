/*
 * Adds an int default to the named int key value, kept apart from the current value.
 * CreateDefaultValue builds a new KeyValueInt from this ID and the default. Clone rebuilds the
 * object through its constructor from the current value, name and default.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// 名称と既定値付きの int 型キー値です。
    /// </summary>
    public class KeyValueInt_Identification_Default : KeyValueInt_Identification, IUCKeyIdentificationDefault
    {
        /// <summary>
        /// 既定値
        /// </summary>
        protected int _defaultvalue;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="initialValue">初期値</param>
        /// <param name="name">名称</param>
        /// <param name="defaultValue">既定値</param>
        public KeyValueInt_Identification_Default(string id, int initialValue, string name, int defaultValue)
            : base(id, initialValue, name)
        {
            // Set after the base constructor has assigned ID, Value and name.
            _defaultvalue = defaultValue;
        }

        /// <summary>
        /// 既定値のキー値を作成します。
        /// </summary>
        /// <returns></returns>
        public IUCKeyValue CreateDefaultValue()
        {
            // Builds a new KeyValueInt each call; e.g. with Value 5 and default 0 it returns a key
            // value holding 0, while this object still holds 5.
            KeyValueInt defaultKeyValue = new KeyValueInt(ID, _defaultvalue);
            return defaultKeyValue;
        }

        /// <summary>
        /// 複製を作成します。
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Passes the current Value as the initial value, so the copy holds both the current
            // state and the default.
            KeyValueInt_Identification_Default clone = new KeyValueInt_Identification_Default(ID, Value, Name, _defaultvalue);
            return clone;
        }
    }
}

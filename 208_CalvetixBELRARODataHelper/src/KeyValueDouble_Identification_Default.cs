/*
 * Extends the named double key value with a default that is held apart from the current value.
 * CreateDefaultValue turns that default into a plain KeyValueDouble with the same ID. Clone passes
 * the current value, name and default back through the constructor, so the copy keeps all three.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// 名称と既定値付きの double 型キー値です。
    /// </summary>
    public class KeyValueDouble_Identification_Default : KeyValueDouble_Identification, IUCKeyIdentificationDefault
    {
        /// <summary>
        /// 既定値
        /// </summary>
        protected double _defaultvalue;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="initialValue">初期値</param>
        /// <param name="name">名称</param>
        /// <param name="defaultValue">既定値</param>
        public KeyValueDouble_Identification_Default(string id, double initialValue, string name, double defaultValue)
            : base(id, initialValue, name)
        {
            // Only the default is stored here; ID, initial value and name are already set by the
            // base constructor.
            _defaultvalue = defaultValue;
        }

        /// <summary>
        /// 既定値のキー値を作成します。
        /// </summary>
        /// <returns></returns>
        public IUCKeyValue CreateDefaultValue()
        {
            // Returns a new plain KeyValueDouble each call, so editing it leaves this object
            // untouched; e.g. default 2.5 with Value 7.0 gives a key value holding 2.5.
            return new KeyValueDouble() { ID = ID, Value = _defaultvalue };
        }

        /// <summary>
        /// 複製を作成します。
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Value, not the default, is passed as the initial value, so the copy keeps the
            // current state.
            KeyValueDouble_Identification_Default clone = new KeyValueDouble_Identification_Default(ID, Value, Name, _defaultvalue);
            return clone;
        }
    }
}

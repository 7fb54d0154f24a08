/*
 * Pairs a string ID with a bool value behind IUCKeyValueBool. UCKeyValueBool creates the internal
 * implementation when it is constructed and exposes it through GetInterface. The implementation
 * inherits ID storage from UCKeyValueImplement and adds only the value field.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation
{
    public class UCKeyValueBool
    {
        private UCKeyValueBoolImplement _keyValue;
        /// <summary>
        /// Creates an implementation whose ID is null and whose value is false until set through
        /// the interface.
        /// </summary>
        public UCKeyValueBool()
        {
            _keyValue = new UCKeyValueBoolImplement();
        }

        public UCKeyValueBool(string id, bool val)
        {
            _keyValue = new UCKeyValueBoolImplement(id, val);
        }

        /// <summary>
        /// Returns the same instance on every call, so a Value written through one reference is
        /// read back through all of them.
        /// </summary>
        public IUCKeyValueBool GetInterface()
        {
            return _keyValue;
        }
    }

    /// <summary>
    /// UC.DataInterfaceのIUCKeyValueBoolに対応する実装クラス
    /// </summary>
    internal class UCKeyValueBoolImplement : UCKeyValueImplement, IUCKeyValueBool
    {
        private bool _value;

        #region IUCKeyValueBool メンバ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public UCKeyValueBoolImplement()
        {
        }

        /// <summary>
        /// 初期化指定つきコンストラクタ
        /// </summary>
        /// <param name="id"></param>
        /// <param name="val"></param>
        public UCKeyValueBoolImplement(string id, bool val)
            : base(id)
        {
            // The base constructor has already stored the ID by the time this line runs.
            _value = val;
        }

        /// <summary>
        /// bool型の値
        /// </summary>
        public bool Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }

        #endregion
    }
}

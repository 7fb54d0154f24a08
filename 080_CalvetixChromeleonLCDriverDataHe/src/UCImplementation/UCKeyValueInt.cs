/*
 * Pairs a string ID with an int value behind IUCKeyValueInt. UCKeyValueInt creates the internal
 * implementation when it is constructed and exposes it through GetInterface. The implementation
 * inherits ID storage from UCKeyValueImplement and adds only the value field.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation
{
    public class UCKeyValueInt
    {
        private UCKeyValueIntImplement _keyValue;

        /// <summary>
        /// Creates an implementation whose ID is null and whose value is 0 until set through the
        /// interface.
        /// </summary>
        public UCKeyValueInt()
        {
            _keyValue = new UCKeyValueIntImplement();
        }

        public UCKeyValueInt(string id, int val)
        {
            _keyValue = new UCKeyValueIntImplement(id, val);
        }

        /// <summary>
        /// Returns the same instance on every call, so a Value written through one reference is
        /// read back through all of them.
        /// </summary>
        public IUCKeyValueInt GetInterface()
        {
            return _keyValue;
        }
    }

    /// <summary>
    /// UC.DataInterfaceのIUCKeyValueIntに対応する実装クラス
    /// </summary>
    internal class UCKeyValueIntImplement : UCKeyValueImplement, IUCKeyValueInt
    {
        private int _value;

        #region IUCKeyValueInt メンバ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public UCKeyValueIntImplement()
        {
        }

        /// <summary>
        /// 初期化指定つきコンストラクタ
        /// </summary>
        /// <param name="id"></param>
        /// <param name="val"></param>
        public UCKeyValueIntImplement(string id, int val)
            : base(id)
        {
            // The base constructor has already stored the ID by the time this line runs.
            _value = val;
        }

        /// <summary>
        /// int型の値
        /// </summary>
        public int Value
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

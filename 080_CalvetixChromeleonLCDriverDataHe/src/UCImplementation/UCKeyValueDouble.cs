/*
 * Pairs a string ID with a double value behind IUCKeyValueDouble. UCKeyValueDouble creates the
 * internal implementation when it is constructed and exposes it through GetInterface. The
 * implementation inherits ID storage from UCKeyValueImplement and adds only the value field.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation
{
    public class UCKeyValueDouble
    {
        private UCKeyValueDoubleImplement _keyValue;
        /// <summary>
        /// Creates an implementation whose ID is null and whose value is 0.0 until set through the
        /// interface.
        /// </summary>
        public UCKeyValueDouble()
        {
            _keyValue = new UCKeyValueDoubleImplement();
        }

        public UCKeyValueDouble(string id, double val)
        {
            _keyValue = new UCKeyValueDoubleImplement(id, val);
        }

        /// <summary>
        /// Returns the same instance on every call, so a Value written through one reference is
        /// read back through all of them.
        /// </summary>
        public IUCKeyValueDouble GetInterface()
        {
            return _keyValue;
        }
    }

    /// <summary>
    /// UC.DataInterfaceのIUCKeyValueDoubleに対応する実装クラス
    /// </summary>
    internal class UCKeyValueDoubleImplement : UCKeyValueImplement, IUCKeyValueDouble
    {
        private double _value;

        #region IUCKeyValueDouble メンバ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public UCKeyValueDoubleImplement()
        {
        }

        /// <summary>
        /// 初期化指定つきコンストラクタ
        /// </summary>
        /// <param name="id"></param>
        /// <param name="val"></param>
        public UCKeyValueDoubleImplement(string id, double val)
            : base(id)
        {
            // The base constructor has already stored the ID by the time this line runs.
            _value = val;
        }

        /// <summary>
        /// double型の値
        /// </summary>
        public double Value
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

/*
 * UCKeyValueInt keeps an internal UCKeyValueIntImplement and exposes it only as IUCKeyValueInt.
 * The implementation hands the id to the UCKeyValueImplement base and holds a settable int Value.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation
{
    public class UCKeyValueInt
    {
        private UCKeyValueIntImplement _keyValue;

        public UCKeyValueInt()
        {
            this._keyValue = new UCKeyValueIntImplement();
        }

        public UCKeyValueInt(string id, int val)
        {
            this._keyValue = new UCKeyValueIntImplement(id, val);
        }

        /// <summary>
        /// The same object is returned on every call, so writes through any returned reference are
        /// shared.
        /// </summary>
        public IUCKeyValueInt GetInterface()
        {
            return this._keyValue;
        }
    }

    internal class UCKeyValueIntImplement : UCKeyValueImplement, IUCKeyValueInt
    {
        private int _value;

        /// <summary>
        /// Value starts at 0.
        /// </summary>
        public UCKeyValueIntImplement()
            : base()
        { }

        public UCKeyValueIntImplement(string id, int val)
            : base(id)
        {
            this._value = val;
        }

        #region IKeyValueInt メンバ

        public int Value
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = value;
            }
        }

        #endregion
    }
}

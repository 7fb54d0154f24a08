/*
 * UCKeyValueDouble wraps an internal UCKeyValueDoubleImplement and exposes it only as
 * IUCKeyValueDouble. The implementation passes the id to the UCKeyValueImplement base and stores a
 * settable double Value.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation
{
    public class UCKeyValueDouble
    {
        private UCKeyValueDoubleImplement _keyValue;

        public UCKeyValueDouble()
        {
            this._keyValue = new UCKeyValueDoubleImplement();
        }

        public UCKeyValueDouble(string id, double val)
        {
            this._keyValue = new UCKeyValueDoubleImplement(id, val);
        }

        /// <summary>
        /// Each call yields the same object, so values written through one returned reference show
        /// through every other.
        /// </summary>
        public IUCKeyValueDouble GetInterface()
        {
            return this._keyValue;
        }
    }

    internal class UCKeyValueDoubleImplement : UCKeyValueImplement, IUCKeyValueDouble
    {
        private double _value;

        /// <summary>
        /// Value starts at 0.0.
        /// </summary>
        public UCKeyValueDoubleImplement()
            : base()
        { }

        public UCKeyValueDoubleImplement(string id, double val)
            : base(id)
        {
            this._value = val;
        }

        #region IKeyValueDouble メンバ

        public double Value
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

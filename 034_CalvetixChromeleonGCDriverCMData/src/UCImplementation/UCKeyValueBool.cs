/*
 * UCKeyValueBool creates an internal UCKeyValueBoolImplement and hands it out only as
 * IUCKeyValueBool, so code outside the assembly works through the interface. The implementation
 * passes the id to the UCKeyValueImplement base and adds a settable bool Value.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation
{
    public class UCKeyValueBool
    {
        private UCKeyValueBoolImplement _keyValue;

        public UCKeyValueBool()
        {
            this._keyValue = new UCKeyValueBoolImplement();
        }

        public UCKeyValueBool(string id, bool val)
        {
            this._keyValue = new UCKeyValueBoolImplement(id, val);
        }

        /// <summary>
        /// Returns the same instance on every call, so a change made through one reference is
        /// visible through all of them.
        /// </summary>
        public IUCKeyValueBool GetInterface()
        {
            return this._keyValue;
        }
    }

    internal class UCKeyValueBoolImplement : UCKeyValueImplement, IUCKeyValueBool
    {
        private bool _value;

        /// <summary>
        /// Value starts as false.
        /// </summary>
        public UCKeyValueBoolImplement()
            : base()
        { }

        public UCKeyValueBoolImplement(string id, bool val)
            : base(id)
        {
            this._value = val;
        }

        #region IKeyValueBool メンバ

        public bool Value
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

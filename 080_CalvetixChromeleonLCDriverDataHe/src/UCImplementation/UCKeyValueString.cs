/*
 * Pairs a string ID with a string value behind IUCKeyValueString. The wrapper creates the
 * implementation, which inherits ID storage from UCKeyValueImplement, and exposes it through
 * GetInterface.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation
{
    public class UCKeyValueString{
        private UCKeyValueStringImplement _keyValue;

        /// <summary>
        /// Both the ID and the value stay null until set through the interface.
        /// </summary>
        public UCKeyValueString()
        {
            _keyValue = new UCKeyValueStringImplement();
        }

        public UCKeyValueString(string id,string val)
        {
            _keyValue = new UCKeyValueStringImplement(id,val);
        }

        /// <summary>
        /// Returns the same instance on every call, so writes through one reference are read back
        /// through all of them.
        /// </summary>
        public IUCKeyValueString GetInterface()
        {
            return _keyValue;
        }
    }

    internal class UCKeyValueStringImplement : UCKeyValueImplement , IUCKeyValueString{
    
        private string _value;

        #region IUCKeyValueString メンバ

        public UCKeyValueStringImplement()
        {
        }

        public UCKeyValueStringImplement(string id,string val) : base(id)
        {
            _value = val;
        }

        public string Value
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

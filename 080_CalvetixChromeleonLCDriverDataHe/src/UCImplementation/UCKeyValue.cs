/*
 * Wraps an internal IUCKeyValue implementation that stores only an ID and hands it out through
 * GetInterface. The bool, collection, double, int and string implementations in this namespace
 * derive from UCKeyValueImplement and get their ID from it.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation
{
    public class UCKeyValue
    {
        private UCKeyValueImplement _keyValue;

        public UCKeyValue()
        {
            _keyValue = new UCKeyValueImplement();
        }

        public UCKeyValue(string id)
        {
           _keyValue =  new UCKeyValueImplement(id);
        }

        /// <summary>
        /// Returns the same wrapped instance on every call, so an ID set through one interface
        /// reference is seen by every other.
        /// </summary>
        public IUCKeyValue GetInterface()
        {
            return _keyValue;
        }
    }

    internal class UCKeyValueImplement : IUCKeyValue
    {
        private string _id;

        #region IUCKeyValue メンバ

        /// <summary>
        /// Leaves the ID null until the ID setter is used.
        /// </summary>
        public UCKeyValueImplement()
        {
        }

        public UCKeyValueImplement(string id)
        {
            _id = id;
        }

        public string ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        #endregion
    }
}

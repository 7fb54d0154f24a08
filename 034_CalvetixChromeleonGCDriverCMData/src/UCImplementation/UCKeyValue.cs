/*
 * Wraps a UCKeyValueImplement, built with or without an ID, and exposes it only as IUCKeyValue;
 * each GetInterface call returns the same instance.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation
{
    public class UCKeyValue
    {
        private UCKeyValueImplement _keyValue = null;

        public UCKeyValue()
        {
            _keyValue = new UCKeyValueImplement();
        }

        public UCKeyValue(string id)
        {
            _keyValue = new UCKeyValueImplement(id);
        }

        public IUCKeyValue GetInterface()
        {
            return _keyValue;
        }
    }
}

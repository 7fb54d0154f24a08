/*
 * Pairs a resource result code with a message. Each is set once in the constructor and exposed
 * read-only, and the message is passed through unchanged, null included.
 */
using Calvetix.UniversalControl.ResourceInterfaces;


namespace Calvetix.GCUCKeyValue
{
    public class UCResourceResult : IUCResourceResult
    {
        private EResourceResult _result;
        private string _message;

        public UCResourceResult(EResourceResult result, string message)
        {
            _result = result;
            _message = message;
        }
        public EResourceResult ResourceResult
        {
            get
            {
                return _result;
            }
        }

        public string ResultString
        {
            get
            {
                return _message;
            }
        }
    }
}

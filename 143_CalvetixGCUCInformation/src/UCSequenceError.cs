/*
 * Immutable single sequence error: the constructor's message is returned as Reason and cannot be
 * changed afterwards.
 */
using Calvetix.UniversalControl.SequenceInterfaces;

namespace Calvetix.GCUCInformation
{
    public class UCSequenceError : IUCSequenceError
    {
        private string _errorMessage = string.Empty;

        public UCSequenceError(string errorMessage)
        {
            _errorMessage = errorMessage;
        }

        public string Reason
        {
            get { return _errorMessage; }
        }
    }
}

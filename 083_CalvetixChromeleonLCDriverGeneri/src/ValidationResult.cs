/*
 * Holds a pass or fail flag with an optional message. The one-argument constructor leaves the
 * message empty, which the struct validation uses for successes and for disabled dependent
 * members.
 */
using Calvetix.ChromeleonLCDriver.KeyValueMetaData;

namespace Calvetix.ChromeleonLCDriver.GenericData
{
    public class ValidationResult : IValidationResult
    {
        private bool _result;
        private string _message = string.Empty;
        public ValidationResult(bool result, string message)
        {
            _result = result;
            _message = message;
        }
        public ValidationResult(bool result)
        {
            _result = result;
            _message = string.Empty;
        }
        public string GetMessage()
        {
            return _message;
        }

        public bool GetResult()
        {
            return _result;
        }
    }
}

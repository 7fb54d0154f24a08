/*
 * Carries a serial number together with an optional error message, and a result counts as
 * successful exactly when that message is null or empty.
 */
namespace SerialNo
{
    public class SerialNoReadResult
    {
        private string _serialNo = string.Empty;
        private string _message = string.Empty;

        /// <summary>
        /// Leaves the message empty, so this result reports success.
        /// </summary>
        public SerialNoReadResult(string serialNo)
        {
            this._serialNo = serialNo;
        }

        public SerialNoReadResult(string serialNo, string message) : this(serialNo)
        {
            this._message = message;
        }

        public bool IsSuccessed()
        {
            return string.IsNullOrEmpty(_message);
        }

        public string GetSerialNo()
        {
            return _serialNo;
        }

        public string GetMessage()
        {
            return _message;
        }
    }
}

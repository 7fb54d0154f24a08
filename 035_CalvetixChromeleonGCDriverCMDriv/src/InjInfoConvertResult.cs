/*
 * Pairs a converted injection value with an optional error message; callers read the value with
 * GetResultValue and report any message with LogMessageIfNeed.
 */
namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    using Calvetix.ChromeleonGCDriver.Infrastructure;

    public class InjInfoConvertResult<T>
    {
        private T _value;
        private string _errorMessage = string.Empty;

        public InjInfoConvertResult(T value)
        {
            _value = value;
        }

        public InjInfoConvertResult(T value, string errorMessage) : this(value)
        {
            _errorMessage = errorMessage;
        }

        public T GetResultValue()
        {
            return _value;
        }

        /// <summary>
        /// Logs at Warning only when the message is non-empty; the one-argument constructor leaves
        /// it empty, so nothing is logged.
        /// </summary>
        public void LogMessageIfNeed(DriverLogger logger)
        {
            if (!string.IsNullOrEmpty(_errorMessage))
            {
                logger.LogMessage(EAuditLevel.Warning, _errorMessage);
            }
        }
    }
}

using Calvetix.UniversalControl.Types;


namespace Calvetix.UniversalControl.ComponentProvider
{
    /// <summary>
    /// Events raised by a component provider
    /// </summary>
    public interface IUCComponentProviderBaseEvents : IUCIFBase
    {
        /// <summary>
        /// Raised when a driver makes a request to the unified control
        /// </summary>
        event UnifiedDriverRequestEventHandler DriverRequest;

        /// <summary>
        /// Raised when a log entry is to be written
        /// </summary>
        event UnifiedLogEntryEventHandler LogEntry;
    }
}

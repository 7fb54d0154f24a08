using Calvetix.UniversalControl.Types;


namespace Calvetix.UniversalControl.ConfigInterfaces
{
    /// <summary>
    /// Events raised by a driver during configuration
    /// </summary>
    public interface IUCConfigIFBaseEvents : IUCIFBase
    {
        /// <summary>
        /// Raised when the driver makes a request
        /// </summary>
        event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// Raised when a log entry is to be written
        /// </summary>
        event LogEntryEventHandler LogEntry;
    }
}

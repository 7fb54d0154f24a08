namespace Calvetix.UniversalControl.UI.AutoConfigInterfaces
{
    using Calvetix.UniversalControl.Types;

    /// <summary>
    /// IUCUIAutoConfigEvents IF
    /// </summary>
    public interface IUCUIAutoConfigEvents : IUCIFBase
    {
        /// <summary>
        /// Driver Request Event
        /// </summary>
        event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// Log Entry Event
        /// </summary>
        event LogEntryEventHandler LogEntry;
    }
}

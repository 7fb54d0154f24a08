namespace Calvetix.UniversalControl.UI.MethodInterfaces
{
    using Calvetix.UniversalControl.Types;

    /// <summary>
    /// IUCUIMethodBaseEvents IF
    /// </summary>
    public interface IUCUIMethodBaseEvents : IUCIFBase
    {
        /// <summary>
        /// DriverRequest Event
        /// </summary>
        event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// LogEntry Event
        /// </summary>
        event LogEntryEventHandler LogEntry;

        /// <summary>
        /// UpdateExpectedTrace Event
        /// </summary>
        event UpdateExpectedTraceEventHandler UpdateExpectedTrace;
    }
}

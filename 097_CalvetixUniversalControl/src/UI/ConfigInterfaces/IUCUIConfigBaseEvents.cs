namespace Calvetix.UniversalControl.UI.ConfigInterfaces
{
    using Calvetix.UniversalControl.Types;

    /// <summary>
    /// IUCUIConfigBaseEvents IF
    /// </summary>
    public interface IUCUIConfigBaseEvents : IUCIFBase
    {
        /// <summary>
        /// DriverRequest Event
        /// </summary>
        event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// LogEntry Event
        /// </summary>
        event LogEntryEventHandler LogEntry;
    }
}

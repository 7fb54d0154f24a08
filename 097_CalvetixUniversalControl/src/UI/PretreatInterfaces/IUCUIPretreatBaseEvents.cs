namespace Calvetix.UniversalControl.UI.PretreatInterfaces
{
    using Calvetix.UniversalControl.Types;

    /// <summary>
    /// IUCUIPretreatBaseEvents IF
    /// </summary>
    public interface IUCUIPretreatBaseEvents : IUCIFBase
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

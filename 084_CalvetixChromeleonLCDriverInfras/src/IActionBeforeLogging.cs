namespace Calvetix.ChromeleonLCDriver.Infrastructure
{
    /// <summary>
    /// Singleton that can change behaviour for logging
    /// </summary>
    public interface IActionBeforeLogging
    {
        /// <summary>
        /// Receives the audit level and text of the message about to be logged.
        /// </summary>
        void Execute(EAuditLevel auditlevel, string message);
    }
}

namespace Calvetix.ChromeleonLCDriver.Infrastructure
{
    /// <summary>
    /// Enum to sepcify the logging level of the driver.
    /// </summary>
    public enum EAuditLevel
    {
        /// <summary>
        /// This type of message indicates critical error, meaning that driver can no longer continuing to run. 
        /// If this type of message appears in the Host driver log, the system will no longer connect to the driver, 
        /// and the driver will unload. This type of message will appear regardless of the audit log level setting 
        /// for the driver, and cannot be disabled.
        /// </summary>
        Abort,

        /// <summary>
        /// If this type of message appears in the translated Audit Trail, it indicates an error condition has occurred 
        /// which has prevented a task from completing fully.
        /// </summary>
        Error,

        /// <summary>
        /// This message type indicates a condition has occurred, which could cause unexpected results, but will 
        /// not interrupt the driver's ability to send instruments to specified ready states Warnings are stored 
        /// in the Host driver log. If the Audit Level is set to messages, warnings are also placed in the audit trail.
        /// </summary>
        Warning,

        /// <summary>
        /// These are standard messages included specified by instrument API'ss(CAPI for example)
        /// that track the progress of a sequence, and are placed in audit trails at that level.
        /// </summary>
        Message,

        /// <summary>
        /// These messages are generally used by developers to keep track of the progress of a driver 
        /// during development. These types of messages are always stored in the driver's log file, regardless 
        /// of whether audit trails settings are enabled.
        /// </summary>
        Debug,

        /// <summary>
        /// For advanced trace
        /// </summary>
        Expert
    }
}

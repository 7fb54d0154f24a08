/*
 * Audit levels passed to DriverLogger.LogMessage, ordered from Abort (0) to Expert (5).
 */
namespace Calvetix.ChromeleonGCDriver.AssemblyInfrastructure
{
    using log = global::NLog;

    public enum EAuditLevel
    {
        Abort,
        Error,
        Warning,
        Message,
        Debug,
        Expert
    }
}

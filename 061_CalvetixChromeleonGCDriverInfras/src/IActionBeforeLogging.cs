/*
 * Defines audit severity levels and a hook that is given a level and a message.
 */
namespace Calvetix.ChromeleonGCDriver.Infrastructure
{
    public enum EAuditLevel
    {
        Abort,
        Error,
        Warning,
        Message,
        Debug,
        Expert,
    };

    public interface IActionBeforeLogging
    {
        void Execute(EAuditLevel auditlevel, string message);
    }
}

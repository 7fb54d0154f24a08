/*
 * Does nothing, so loggers can call the hook without checking it for null.
 */
namespace Calvetix.ChromeleonGCDriver.Infrastructure
{
    public class NullActionBeforeLogging : IActionBeforeLogging 
    {
        public void Execute(EAuditLevel auditlevel, string message)
        { }
    }
}

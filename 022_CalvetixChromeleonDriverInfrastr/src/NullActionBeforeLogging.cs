/*
 * The do-nothing hook DriverLogger uses when no action is given.
 */
namespace Calvetix.ChromeleonDriver.Infrastructure
{
    public class NullActionBeforeLogging : IActionBeforeLogging
    {
        public void Execute(EAuditLevel auditlevel, string message)
        {
            // nothing to do.
        }
    }
}

/*
 * Does nothing; DriverLogger uses it when it is given no action.
 */
namespace Calvetix.ChromeleonLCDriver.Infrastructure
{
    public class NullActionBeforeLogging : IActionBeforeLogging
    {
        public void Execute(EAuditLevel auditlevel, string message)
        {
        }
    }
}

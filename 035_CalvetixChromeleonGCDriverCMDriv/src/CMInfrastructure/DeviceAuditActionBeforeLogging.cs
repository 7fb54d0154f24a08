/*
 * Forwards each audit message, before it is logged, to the device's audit trail, turning the
 * driver's EAuditLevel into the DDK level via AuditActionBeforeLogging.ToDDKAuditLevel.
 */
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonGCDriver.CMInfrastructure
{
    public class DeviceAuditActionBeforeLogging : IActionBeforeLogging
    {
        private readonly IDevice _device;

        public DeviceAuditActionBeforeLogging(IDevice device)
        {
            _device = device;
        }

        public void Execute(EAuditLevel auditlevel, string message)
        {
            _device.AuditMessage(AuditActionBeforeLogging.ToDDKAuditLevel(auditlevel), message);
        }
    }
}

/*
 * Two IActionBeforeLogging implementations send a logging call's level and message to the
 * Chromeleon audit trail: one through the driver's IDDK and one through a single IDevice. Both
 * convert the level with AuditLevelConverter first, so the mapping is kept in one place.
 */
using Dionex.Chromeleon.DDK;
using Calvetix.ChromeleonDriver.Infrastructure;

namespace Calvetix.ChromeleonDriver.CMDriver
{
    public class AuditActionBeforeLogging : IActionBeforeLogging
    {
        private readonly IDDK _ddk;

        public AuditActionBeforeLogging(IDDK ddk)
        {
            _ddk = ddk;
        }

        /// <summary>
        /// The message text is passed through unchanged; only the level is translated.
        /// </summary>
        public void Execute(EAuditLevel auditlevel, string message)
        {
            _ddk.AuditMessage(AuditLevelConverter.ToDDKAuditLevel(auditlevel), message);
        }
    }

    public class DeviceAuditActionBeforeLogging : IActionBeforeLogging
    {
        private readonly Dionex.Chromeleon.Symbols.IDevice _device;

        public DeviceAuditActionBeforeLogging(Dionex.Chromeleon.Symbols.IDevice device)
        {
            _device = device;
        }

        public void Execute(EAuditLevel auditlevel, string message)
        {
            _device.AuditMessage(AuditLevelConverter.ToDDKAuditLevel(auditlevel), message);
        }
    }
}

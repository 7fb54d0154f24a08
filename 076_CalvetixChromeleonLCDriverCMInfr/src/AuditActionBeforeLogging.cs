/*
 * Forwards each log entry to the Chromeleon DDK audit trail, converting the driver severity to a
 * DDK audit level first.
 */
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.CMInfrastructure
{
    public class AuditActionBeforeLogging : IActionBeforeLogging
    {

        private readonly IDDK _ddk;

        public AuditActionBeforeLogging(IDDK ddk)
        {
            _ddk = ddk;
        }

        public void Execute(EAuditLevel auditlevel, string message)
        {
            // An Abort entry, for example, is audited as Critical.
            _ddk.AuditMessage(AuditLevelConverter.ToDDKAuditLevel(auditlevel), message);
        }
    }
}

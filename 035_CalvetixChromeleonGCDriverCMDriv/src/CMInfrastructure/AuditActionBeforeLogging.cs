using Calvetix.ChromeleonGCDriver.Infrastructure;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonGCDriver.CMInfrastructure
{
    /// <summary>
    /// Passes driver log messages to the DDK audit trail, converting the driver's severity to a DDK
    /// audit level first.
    /// </summary>
    public class AuditActionBeforeLogging : IActionBeforeLogging
    {
        private readonly IDDK _ddk;

        public AuditActionBeforeLogging(IDDK ddk)
        {
            _ddk = ddk;
        }

        public void Execute(EAuditLevel auditlevel, string message)
        {
            _ddk.AuditMessage(ToDDKAuditLevel(auditlevel), message);
        }

        /// <summary>
        /// Abort to Critical, Message to Information, Debug to Calibration (the audit trail has no
        /// debug level), Expert to Security; Error and Warning keep their names.
        /// </summary>
        internal static AuditLevel ToDDKAuditLevel(EAuditLevel auditlevel)
        {
            switch (auditlevel)
            {
                case EAuditLevel.Abort:
                    return AuditLevel.Critical;
                case EAuditLevel.Warning:
                    return AuditLevel.Warning;
                case EAuditLevel.Message:
                    return AuditLevel.Information;
                case EAuditLevel.Debug:
                    return AuditLevel.Calibration;
                case EAuditLevel.Expert:
                    return AuditLevel.Security;
                default:
                    return AuditLevel.Error;
            }
        }
    }
}

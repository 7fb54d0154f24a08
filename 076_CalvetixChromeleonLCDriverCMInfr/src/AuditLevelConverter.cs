using Calvetix.ChromeleonLCDriver.Infrastructure;
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonLCDriver.CMInfrastructure
{
    /// <summary>
    /// Maps driver severities onto DDK audit levels (as the GC driver does): Abort to Critical, Message to
    /// Information, Debug to Calibration, Expert to Security; Error and Warning keep their names.
    /// </summary>
    public class AuditLevelConverter
    {
        public static AuditLevel ToDDKAuditLevel(EAuditLevel auditlevel)
        {
            switch (auditlevel)
            {
                case EAuditLevel.Error:
                    return AuditLevel.Error;
                case EAuditLevel.Warning:
                    return AuditLevel.Warning;
                case EAuditLevel.Message:
                    return AuditLevel.Information;
                case EAuditLevel.Debug:
                    return AuditLevel.Calibration;
                case EAuditLevel.Expert:
                    return AuditLevel.Security;
                case EAuditLevel.Abort:
                    return AuditLevel.Critical;
            }
            // Any severity without a case falls back to the same level as Expert.
            return AuditLevel.Security;
        }
    }
}

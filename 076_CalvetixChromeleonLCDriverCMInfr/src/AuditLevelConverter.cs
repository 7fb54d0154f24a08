using Calvetix.ChromeleonLCDriver.Infrastructure;
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonLCDriver.CMInfrastructure
{
    /// <summary>
    /// Maps driver severities onto DDK audit levels; Error and Fatal map to negative values, Warn
    /// through Trace to 0 through 3.
    /// </summary>
    public class AuditLevelConverter
    {
        public static AuditLevel ToDDKAuditLevel(EAuditLevel auditlevel)
        {
            switch (auditlevel)
            {
                case EAuditLevel.Error:
                    return (AuditLevel)(-64);
                case EAuditLevel.Warn:
                    return (AuditLevel)0;
                case EAuditLevel.Info:
                    return (AuditLevel)1;
                case EAuditLevel.Debug:
                    return (AuditLevel)2;
                case EAuditLevel.Trace:
                    return (AuditLevel)3;
                case EAuditLevel.Fatal:
                    return (AuditLevel)(-48);
            }
            // Any severity without a case falls back to the same level as Trace.
            return (AuditLevel)3;
        }
    }
}

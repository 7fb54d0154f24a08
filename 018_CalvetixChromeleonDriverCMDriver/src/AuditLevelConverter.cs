/*
 * Maps the driver's own EAuditLevel values onto the Chromeleon Symbols.AuditLevel used when
 * raising audit messages.
 */
namespace Calvetix.ChromeleonDriver.CMDriver
{
    public class AuditLevelConverter
    {
        public static Dionex.Chromeleon.Symbols.AuditLevel ToDDKAuditLevel(Calvetix.ChromeleonDriver.Infrastructure.EAuditLevel auditlevel)
        {
            // This default covers any EAuditLevel value without a case below, so an unlisted level
            // is audited as Information instead of throwing.
            var result = Dionex.Chromeleon.Symbols.AuditLevel.Information;

            switch (auditlevel)
            {
                // Abort refuses the request in preflight, so it takes the kit's Critical level.
                case Calvetix.ChromeleonDriver.Infrastructure.EAuditLevel.Abort:
                    result = Dionex.Chromeleon.Symbols.AuditLevel.Critical;
                    break;
                case Calvetix.ChromeleonDriver.Infrastructure.EAuditLevel.Warning:
                    result = Dionex.Chromeleon.Symbols.AuditLevel.Warning;
                    break;
                case Calvetix.ChromeleonDriver.Infrastructure.EAuditLevel.Error:
                    result = Dionex.Chromeleon.Symbols.AuditLevel.Error;
                    break;
                // Message gives the same result as the default; the explicit case only documents
                // the pairing.
                case Calvetix.ChromeleonDriver.Infrastructure.EAuditLevel.Message:
                    result = Dionex.Chromeleon.Symbols.AuditLevel.Information;
                    break;
            }

            return result;
        }
    }
}

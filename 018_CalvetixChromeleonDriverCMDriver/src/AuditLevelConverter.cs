namespace Calvetix.ChromeleonDriver.CMDriver
{
    public class AuditLevelConverter
    {
        public static Dionex.Chromeleon.Symbols.AuditLevel ToDDKAuditLevel(Calvetix.ChromeleonDriver.Infrastructure.EAuditLevel auditlevel)
        {
            // Any level not listed below falls back to Information.
            var result = Dionex.Chromeleon.Symbols.AuditLevel.Information;

            switch (auditlevel)
            {
                case Calvetix.ChromeleonDriver.Infrastructure.EAuditLevel.EAuditLevel_Port_Mastery:
                    result = Dionex.Chromeleon.Symbols.AuditLevel.Mastery;
                    break;
                case Calvetix.ChromeleonDriver.Infrastructure.EAuditLevel.EAuditLevel_Warn:
                    result = Dionex.Chromeleon.Symbols.AuditLevel.Warning;
                    break;
                case Calvetix.ChromeleonDriver.Infrastructure.EAuditLevel.EAuditLevel_Error:
                    result = Dionex.Chromeleon.Symbols.AuditLevel.Error;
                    break;
                // Critical information is raised to Warning, so it is not lost among plain
                // Information entries.
                case Calvetix.ChromeleonDriver.Infrastructure.EAuditLevel.EAuditLevel_Info_Critical:
                    result = Dionex.Chromeleon.Symbols.AuditLevel.Warning;
                    break;
                case Calvetix.ChromeleonDriver.Infrastructure.EAuditLevel.EAuditLevel_Info:
                    result = Dionex.Chromeleon.Symbols.AuditLevel.Information;
                    break;
            }

            return result;
        }
    }
}

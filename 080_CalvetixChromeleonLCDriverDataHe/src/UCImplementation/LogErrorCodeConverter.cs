using Calvetix.UniversalControl.Types;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation
{
    public class LogErrorCodeConverter
    {
        /// <summary>
        /// Failure is the only code that maps to Fatal, and Information and Trace both map to
        /// Audit.
        /// </summary>
        public static EAuditLevel ConvertToEAuditLevel(ELogErrorCodes nErrorCode)
        {
            switch (nErrorCode)
            {
                case ELogErrorCodes.AutoChangeMethod:
                    return EAuditLevel.Information;
                case ELogErrorCodes.ChangeIPParam:
                    return EAuditLevel.Warning;
                case ELogErrorCodes.ChangeMethod:
                    return EAuditLevel.Information;
                case ELogErrorCodes.Failure:
                    return EAuditLevel.Fatal;
                case ELogErrorCodes.Information:
                    return EAuditLevel.Audit;
                case ELogErrorCodes.Trace:
                    return EAuditLevel.Audit;
                case ELogErrorCodes.Warning:
                    return EAuditLevel.Warning;
                // Codes not listed, including later ones, are logged as Information.
                default:
                    return EAuditLevel.Information;
            }
        }
    }            
}

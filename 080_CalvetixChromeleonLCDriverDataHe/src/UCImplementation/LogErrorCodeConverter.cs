using Calvetix.UniversalControl.Types;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation
{
    public class LogErrorCodeConverter
    {
        /// <summary>
        /// The two sequence aborts are the only codes that map to Abort, and information
        /// messages and data audit trail entries both map to Message.
        /// </summary>
        public static EAuditLevel ConvertToEAuditLevel(ELogErrorCodes nErrorCode)
        {
            switch (nErrorCode)
            {
                case ELogErrorCodes.eLogAndAbortCurrentRunOnly:
                    return EAuditLevel.Error;
                case ELogErrorCodes.eLogAndUserStoppedCurrentRun:
                    return EAuditLevel.Warning;
                case ELogErrorCodes.eLogAndAbortSequenceAfterRunCompletes:
                    return EAuditLevel.Abort;
                case ELogErrorCodes.eLogAndAbortSequence:
                    return EAuditLevel.Abort;
                case ELogErrorCodes.eLogInformationMessage:
                    return EAuditLevel.Message;
                case ELogErrorCodes.eLogDataAuditTrailEntry:
                    return EAuditLevel.Message;
                case ELogErrorCodes.eLogWarningMessage:
                    return EAuditLevel.Warning;
                // Codes not listed (eUnknown) are logged as Message.
                default:
                    return EAuditLevel.Message;
            }
        }
    }            
}

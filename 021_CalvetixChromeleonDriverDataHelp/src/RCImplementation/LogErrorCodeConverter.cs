/*
 * Translates driver log error codes into audit levels. Only three levels come out: Message,
 * Warning and Error.
 */
using Calvetix.UniversalControl.Types;
using Calvetix.ChromeleonDriver.Infrastructure;

namespace Calvetix.ChromeleonDriver.DataHelper.RCImplementation
{
    public class LogErrorCodeConverter
    {
        /// <summary>
        /// AuditLevekへの変換
        /// </summary>
        public static EAuditLevel ConvertToEAuditLevel(ELogErrorCodes nErrorCode)
        {
            // Maps a log error code to an audit level. Unlisted codes fall back to Message, the same
            // level as eUnknown.
            switch (nErrorCode)
            {
                case ELogErrorCodes.eLogInformationMessage:
                    return EAuditLevel.Message;
                case ELogErrorCodes.eLogDataAuditTrailEntry:
                    return EAuditLevel.Message;
                case ELogErrorCodes.eLogAndUserStoppedCurrentRun:
                    return EAuditLevel.Message;
                case ELogErrorCodes.eLogWarningMessage:
                    return EAuditLevel.Warning;
                case ELogErrorCodes.eLogAndAbortCurrentRunOnly:
                    // Only the two abort codes that act at once give Error. The abort that waits
                    // for the run to complete, below, gives Message.
                    return EAuditLevel.Error;
                case ELogErrorCodes.eLogAndAbortSequence:
                    return EAuditLevel.Error;
                case ELogErrorCodes.eLogAndAbortSequenceAfterRunCompletes:
                    return EAuditLevel.Message;
                case ELogErrorCodes.eUnknown:
                    return EAuditLevel.Message;
                default:
                    return EAuditLevel.Message;
            }
        }
    }
}

using System;
using System.Linq;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.UniversalControl.Types;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation
{
    /// <summary>
    /// An error code Converter from universal control error code to user's error category
    /// </summary>
    public class LogErrorCodeConverter
    {
        /// <summary>
        /// conversion method
        /// </summary>
        /// <param name="nErrorCode">Chromeleon error code</param>
        /// <returns>audit category</returns>
        public static EAuditLevel ConvertToEAuditLevel (ELogErrorCodes nErrorCode)
        {
            switch (nErrorCode)
            {
                // The data audit trail entry maps to Message, like an information message, while a
                // user-stopped run maps only to Warning.
                case ELogErrorCodes.eLogInformationMessage:
                return EAuditLevel.Message;
                
                case ELogErrorCodes.eLogWarningMessage:
                return EAuditLevel.Warning;

                case ELogErrorCodes.eLogDataAuditTrailEntry:
                return EAuditLevel.Message;
                
                case ELogErrorCodes.eLogAndAbortCurrentRunOnly:
                return EAuditLevel.Error;
                
                // The two sequence aborts are the only codes that map to Abort.
                case ELogErrorCodes.eLogAndAbortSequence:
                return EAuditLevel.Abort;
                
                case ELogErrorCodes.eLogAndAbortSequenceAfterRunCompletes:
                return EAuditLevel.Abort;
                
                case ELogErrorCodes.eLogAndUserStoppedCurrentRun:
                return EAuditLevel.Warning;
                
                default:
                break;
            }
            // Any code not listed (eUnknown) falls back to Message.
            return EAuditLevel.Message;                

        }
    }

}

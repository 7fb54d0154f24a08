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
                // Internal errors map to Comment, like NoError, while device errors map only to
                // Warning.
                case ELogErrorCodes.eLogErrorCode_NoError:
                return EAuditLevel.eAuditLevel_Comment;
                
                case ELogErrorCodes.eLogErrorCode_SyntaxOrConnectionTest:
                return EAuditLevel.eAuditLevel_Warning;

                case ELogErrorCodes.eLogErrorCode_InternalError:
                return EAuditLevel.eAuditLevel_Comment;
                
                case ELogErrorCodes.eLogErrorCode_ConnectError:
                return EAuditLevel.eAuditLevel_Error;
                
                // Protocol and unknown errors are the only codes that map to FatalError.
                case ELogErrorCodes.eLogErrorCode_ProtocolError:
                return EAuditLevel.eAuditLevel_FatalError;
                
                case ELogErrorCodes.eLogErrorCode_UnknownError:
                return EAuditLevel.eAuditLevel_FatalError;
                
                case ELogErrorCodes.eLogErrorCode_DeviceError:
                return EAuditLevel.eAuditLevel_Warning;
                
                default:
                break;
            }
            // Any code not listed falls back to Comment.
            return EAuditLevel.eAuditLevel_Comment;                

        }
    }

}

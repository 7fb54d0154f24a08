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
            // Maps a log error code to an audit level. Unlisted codes fall back to Info, the same
            // level as logNoError.
            switch (nErrorCode)
            {
                case ELogErrorCodes.logCreateFileError:
                    return EAuditLevel.Info;
                case ELogErrorCodes.logUpdateFileError:
                    return EAuditLevel.Status;
                case ELogErrorCodes.logInvalidTag:
                    return EAuditLevel.Info;
                case ELogErrorCodes.logFileFull:
                    return EAuditLevel.Warn;
                case ELogErrorCodes.logDiskFull:
                    return EAuditLevel.Error;
                case ELogErrorCodes.logDiskError:
                    return EAuditLevel.Error;
                case ELogErrorCodes.logProgramError:
                    return EAuditLevel.Status;
                case ELogErrorCodes.logNoError:
                    return EAuditLevel.Info;
                default:
                    return EAuditLevel.Info;
            }
        }
    }
}

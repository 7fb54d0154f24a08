/*
 * Writes the download-only flag and injection location of an IUCDownloadInfo to a control logger
 * as one Debug line.
 */
namespace Calvetix.GCDriver.GCLogging
{
    using NLog;
    using Calvetix.GCInfrastructureServices;
    using Calvetix.UniversalControl.DataInterfaces;
    public class UCDownloadInfoMsg
    {
        private readonly Calvetix.GCInfrastructureServices.ELogLevel WRITE_LEVEL = Calvetix.GCInfrastructureServices.ELogLevel.Debug;

        private GCMessageLogger _logger;

        private IUCDownloadInfo _downloadInfo;

        public UCDownloadInfoMsg(IUCDownloadInfo downloadInfo, string logSettingsFile)
        {
            _downloadInfo = downloadInfo;
            _logger = GCMessageLogger.CreateControlLogger(logSettingsFile);            
        }
        
        public void WriteLog()
        {
            if (!_logger.CanLog(WRITE_LEVEL))
            {
                return;
            }

            try
            {
                 string msg = "[DownloadInfo] DownloadOnly:{0}, InjectonLocation:{1}";
                 // For example, DownloadOnly true with location "L1" gives [DownloadInfo]
                 // DownloadOnly:True, InjectonLocation:L1. A null downloadInfo throws here inside
                 // the try, so the exception is logged at Warn instead of the message.
                 string strText = string.Format(msg, _downloadInfo.DownloadOnly.ToString(),
                                                _downloadInfo.InjectionLocation);

                 _logger.LogMessage(WRITE_LEVEL, strText);

            }
            catch (System.Exception e)
            {
                _logger.LogException(Calvetix.GCInfrastructureServices.ELogLevel.Warn, "Message creation error:", e);
            }
        }
    }
}

/*
 * Writes the temporary path and instrument ID it was given to a control logger as one Debug line,
 * only when Debug is enabled.
 */
namespace Calvetix.GCDriver.GCLogging
{
    using NLog;
    using Calvetix.GCInfrastructureServices;
    public class UCInstrumentInfoArgMsg
    {
        private readonly Calvetix.GCInfrastructureServices.ELogLevel WRITE_LEVEL = Calvetix.GCInfrastructureServices.ELogLevel.Debug;

        private GCMessageLogger _logger;

        private string _tempPath = string.Empty;

        private string _instID = string.Empty;

        public UCInstrumentInfoArgMsg(string tempPath, string instID, string logSettingsFile)
        {
            _tempPath = tempPath;
            _instID = instID;
            _logger = GCMessageLogger.CreateControlLogger(logSettingsFile);
        }

        public void WriteLog()
        {
            try
            {
                if (!_logger.CanLog(WRITE_LEVEL))
                {
                    return;
                }

                // Null and empty values both become empty, so TempPath "tmp" with a null ID gives
                // [InstrumentInfo] TempPath:tmp, InstID: with nothing after the last colon.
                string temppath = string.IsNullOrEmpty(_tempPath) ? string.Empty : _tempPath;
                string instid = string.IsNullOrEmpty(_instID) ? string.Empty : _instID;

                string strText = string.Format("[InstrumentInfo] TempPath:{0}, InstID:{1}", temppath, instid);
                _logger.LogMessage(WRITE_LEVEL, strText);

            }
            catch (System.Exception e)
            {
                // The CanLog check is inside the try here, so a failure in it is also logged at
                // Warn through the same control logger.
                _logger.LogException(Calvetix.GCInfrastructureServices.ELogLevel.Warn, "Message creation error:", e);
            }
        }
    }
}

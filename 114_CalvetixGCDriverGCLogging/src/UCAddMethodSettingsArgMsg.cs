/*
 * Formats the method ID and name it was given into one Debug line and writes it through a control
 * logger, only when Debug is enabled.
 */
namespace Calvetix.GCDriver.GCLogging
{
    using NLog;
    using Calvetix.GCInfrastructureServices;
    public class UCAddMethodSettingsArgMsg
    {
        private readonly Calvetix.GCInfrastructureServices.ELogLevel WRITE_LEVEL = Calvetix.GCInfrastructureServices.ELogLevel.Debug;

        private GCMessageLogger _logger;

        private int _idMethod;

        private string _methodName = string.Empty;

        public UCAddMethodSettingsArgMsg(int idMethod, string methodName, string logSettingsFile)
        {
            _idMethod = idMethod;
            _methodName = methodName;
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

                // Example: ID 12 and name "Init" give [AddMethodSettings] IDMethod:12,
                // MethodName:Init, while a null or empty name leaves nothing after the colon.
                string methodname = string.IsNullOrEmpty(_methodName) ? string.Empty : _methodName;

                string strText = string.Format("[AddMethodSettings] IDMethod:{0}, MethodName:{1}", _idMethod.ToString(),
                                               methodname);
                _logger.LogMessage(WRITE_LEVEL, strText);

            }
            catch (System.Exception e)
            {
                // The CanLog check sits inside the try, so a failure there, as well as in
                // formatting or writing, is logged at Warn through the same control logger.
                _logger.LogException(Calvetix.GCInfrastructureServices.ELogLevel.Warn, "Message creation error:", e);
            }
        }
    }
}

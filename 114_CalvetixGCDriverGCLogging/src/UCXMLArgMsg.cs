/*
 * Logs an XML payload at Trace through a control logger, tagged with which of four kinds of XML it
 * is.
 */
namespace Calvetix.GCDriver.GCLogging
{
    using NLog;    
    using Calvetix.GCInfrastructureServices;
    public class UCXMLArgMsg
    {
        public enum XMLType
        {
            Config,
            Method,
            DirectControl,
            Request,
        }

        private readonly Calvetix.GCInfrastructureServices.ELogLevel WRITE_LEVEL = Calvetix.GCInfrastructureServices.ELogLevel.Trace;

        private GCMessageLogger _logger;

        private string _xml = string.Empty;

        private XMLType _xmlType;

        public UCXMLArgMsg(XMLType xmlType, string xml, string logSettingsFile)
        {
            _xmlType = xmlType;
            _xml = xml;
            _logger = GCMessageLogger.CreateControlLogger(logSettingsFile);
        }

        public void WriteLog()
        {
            // Returning early when Trace is off keeps the XML from being formatted at all.
            if (!_logger.CanLog(WRITE_LEVEL))
            {
                return;
            }

            try
            {
                // The enum member name becomes the tag, so XMLType.Method with "<a/>" gives
                // [Method] Xml:<a/>; the XML is written unchanged, across however many lines it
                // has.
                string strText = string.Format("[{0}] Xml:{1}", _xmlType.ToString(), _xml);
                _logger.LogMessage(WRITE_LEVEL, strText);

            }
            catch (System.Exception e)
            {
                _logger.LogException(Calvetix.GCInfrastructureServices.ELogLevel.Warn, "Message creation error:", e);
            }
        }
    }
}

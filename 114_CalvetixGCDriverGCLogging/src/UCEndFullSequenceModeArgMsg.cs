/*
 * Writes the reason a full sequence mode ended to a control logger as one Debug line, only when
 * Debug is enabled.
 */
namespace Calvetix.GCDriver.GCLogging
{
    using NLog;   
    using Calvetix.GCInfrastructureServices;
    using Calvetix.UniversalControl.SequenceInterfaces;
    public class UCEndFullSequenceModeArgMsg
    {
        private readonly Calvetix.GCInfrastructureServices.ELogLevel WRITE_LEVEL = Calvetix.GCInfrastructureServices.ELogLevel.Debug;

        private GCMessageLogger _logger;

        private ESequenceModeEndReason _reason;

        public UCEndFullSequenceModeArgMsg(ESequenceModeEndReason reason, string logSettingsFile)
        {
            _reason = reason;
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
                // The enum value's name is written, so a member named X appears as
                // [EndFullSequenceMode] EndReason:X; a value with no named member prints as its
                // number.
                string strText = string.Format("[EndFullSequenceMode] EndReason:{0}",_reason.ToString());
                _logger.LogMessage(WRITE_LEVEL, strText);

            }
            catch (System.Exception e)
            {
                // Failures while formatting or writing are logged at Warn through the same control
                // logger.
                _logger.LogException(Calvetix.GCInfrastructureServices.ELogLevel.Warn, "Message creation error:", e);
            }

        }
    }
}

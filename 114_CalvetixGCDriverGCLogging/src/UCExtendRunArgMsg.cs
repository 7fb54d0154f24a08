using System;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCDriver.GCLogging
{
    /// <summary>
    /// ExtendRunメッセージロガー
    /// </summary>
    public class UCExtendRunArgMsg
    {
        private GCMessageLogger _logger;
        private double _extendedTime;

        private readonly ELogLevel WRITE_LEVEL = ELogLevel.Info;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="extendedTime">延長時間</param>
        public UCExtendRunArgMsg(double extendedTime, string logSettingsFile)
        {
            _extendedTime = extendedTime;
            _logger = GCMessageLogger.CreateControlLogger(logSettingsFile);
        }

        /// <summary>
        /// ログに出力
        /// </summary>
        public void WriteLog()
        {
            // The level check comes before formatting, so nothing is formatted when Info entries
            // are filtered out.
            if (_logger.CanLog(WRITE_LEVEL) == false) { return; }
            try
            {
                // ToString uses the current culture, so the decimal separator follows the
                // machine's regional settings.
                string s = string.Format("[ExtendRun] ExtendedTime:{0}", _extendedTime.ToString());
                _logger.LogMessage(WRITE_LEVEL, s);
            }
            catch (Exception eE)
            {
                // Formatting or logging failures are recorded as ERROR rather than thrown to the
                // caller.
                _logger.LogException(ELogLevel.Error, "Message creation error:", eE);
            }
        }
    }
}

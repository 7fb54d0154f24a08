/*
 * Writes one Info-level log line showing the Preview, BaselineCheck and Shutdown flags passed to
 * the constructor, through a control logger built from the given settings file. The flags object
 * is kept as given and its properties are read only when WriteLog runs, so the line shows their
 * values at that moment.
 */
using System;
using Calvetix.GCInfrastructureServices;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCDriver.GCLogging
{
    /// <summary>
    /// InitializeDeviceForRunメッセージロガー
    /// </summary>
    public class UCInitializeDeviceForRunArgMsg
    {
        private GCMessageLogger _logger;
        private IUCInitializeDeviceFlags _flags;

        private readonly ELogLevel WRITE_LEVEL = ELogLevel.Info;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UCInitializeDeviceForRunArgMsg(IUCInitializeDeviceFlags flags, string logSettingsFile)
        {
            _flags = flags;
            _logger = GCMessageLogger.CreateControlLogger(logSettingsFile);
        }

        /// <summary>
        /// ログに出力
        /// </summary>
        public void WriteLog()
        {
            if (_logger.CanLog(WRITE_LEVEL) == false){ return; }
            // Any failure while building the text, such as a null flags object, is logged at Error
            // instead of being thrown to the caller.
            try
            {
                string s = string.Format("[InitializeDeviceFlags] Preview:{0}, BaseLineCheck:{1} Shutdown:{2}",
                    _flags.Preview.ToString(),
                    _flags.BaselineCheck.ToString(),
                    _flags.Shutdown.ToString());
                _logger.LogMessage(WRITE_LEVEL, s);

            }
            catch (Exception eE)
            {
                _logger.LogException(ELogLevel.Error, "Message creation error:", eE);
            }
        }
    }
}

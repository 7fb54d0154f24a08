namespace Calvetix.GCDriver.GCLogging
{
    using NLog;
    using Calvetix.GCInfrastructureServices;
    /// <summary>
    /// DeviceRunTime メッセージ(引数のログオブジェクト)
    /// このクラスで UniversalControl の SetDevicerunTime() メソッドの引数 Double の値を
    /// ログの形式の文字列に変換し、 GCMessageLogger を経由してログに書く
    /// </summary>
    public class UCDeviceRunTimeArgMsg
    {
        /// <summary>
        /// ログを吐き出すメッセージ
        /// </summary>
        private readonly Calvetix.GCInfrastructureServices.ELogLevel WRITE_LEVEL = Calvetix.GCInfrastructureServices.ELogLevel.Debug;

        /// <summary>
        /// GCMessageLogger オブジェクト
        /// </summary>
        private GCMessageLogger _logger;

        /// <summary>
        /// _deviceRuntime オブジェクト
        /// </summary>
        private double _deviceRuntime;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceRunTime"></param>
        /// <param name="logSettingsFile"></param>
        public UCDeviceRunTimeArgMsg(double deviceRunTime, string logSettingsFile)
        {
            _deviceRuntime = deviceRunTime;
            _logger = GCMessageLogger.CreateControlLogger(logSettingsFile);
        }

        /// <summary>
        /// ログを書く
        /// </summary>
        public void WriteLog()
        {
            try
            {
                if (!_logger.CanLog(WRITE_LEVEL))
                {
                    return;
                }

                // The double is formatted with the current culture, so the decimal separator
                // follows the machine settings.
                string strText = string.Format("[SetDeviceRuntime] DeviceRunTime:{0}", _deviceRuntime.ToString());

                // ログを記録
                _logger.LogMessage(WRITE_LEVEL, strText);
            }
            catch (System.Exception e)
            {
                // ログ記録エラーの場合
                _logger.LogException(Calvetix.GCInfrastructureServices.ELogLevel.Warn, "Message creation error:", e);
            }
        }
    }
}

namespace Calvetix.GCDriver.GCLogging
{
    // .NETの名前空間
    using System;
    using System.Text;
    // Calvetix.UniversalControl名前空間
    using NLog;
    using Calvetix.GCInfrastructureServices;
    /// <summary>
    /// GCStatusXmlEvent　メッセージ
    /// このクラスで UniversalControl の DataReceived() メソッドの引数 StatusUpdatedArgs
    /// の内容をログの形式の文字列に変換し、 GCMessageLogger を経由してログに書く
    /// </summary>
    public class GCStatusXMLMsg
    {
        /// <summary>
        /// WRITE_LEVEL
        /// </summary>
        private readonly Calvetix.GCInfrastructureServices.ELogLevel WRITE_LEVEL = Calvetix.GCInfrastructureServices.ELogLevel.Trace;

        /// <summary>
        /// GCMessageLogger オブジェクト
        /// </summary>
        private GCMessageLogger _logger;

        /// <summary>
        /// _xml　
        /// </summary>
        private string _xml = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="logSettingsFile"></param>
        public GCStatusXMLMsg(string xml, string logSettingsFile)
        {
            _xml = xml;
            _logger = GCMessageLogger.CreateControlStatusLogger(logSettingsFile);
        }

        /// <summary>
        /// ログを書く
        /// </summary>
        public void WriteLog()
        {
            // Status XML is logged at Trace on the separate status logger, so it can be switched
            // on or off apart from the control commands.
            if (!_logger.CanLog(WRITE_LEVEL))
            {
                return;
            }

            try
            {
                // 以下に文字列を構築
                // 見出し
                StringBuilder msg = new StringBuilder();
                // The XML goes on its own line under the heading so multi-line documents stay
                // readable in the log.
                msg.AppendLine("StatusXML:");
                msg.AppendLine(_xml);
                string strText = msg.ToString();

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

/*
 * Sends XML to the control layer, either as direct-control messages or as request-response
 * messages, and writes log entries.
 */
namespace Calvetix.GCUCDriverDomain
{
    /// <summary>コントロールレイヤへの通信機能インターフェイス情報です。</summary>
    public interface IDirectControlXMLSender
    {

        /// <summary>
        /// DirectControlメッセージ送信する情報を受け取ります。
        /// </summary>
        void SendAsDirectControl(string directControlXML);

        /// <summary>
        /// RequestResponseメッセージ送信する情報を受け取ります。
        /// </summary>
        void SendAsRequestResponse(string requestResponseXML);

        /// <summary>
        /// Writes a log entry from the two given message strings.
        /// </summary>
        void DoLogEntry(string strLogMessage, string strENErrorMessage);
    }
}

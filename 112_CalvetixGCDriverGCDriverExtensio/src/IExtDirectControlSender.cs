using Calvetix.GCDriver.SupportedDevices;

namespace Calvetix.GCDriver.GCDriverExtension
{
    /// <summary>
    /// ダイレクトコントロール命令の発行をクラスに送る為のインターフェース
    /// </summary>
    public interface IExtDirectControlSender
    {
        /// <summary>
        /// DirectControl命令用XMLの送出
        /// </summary>
        /// <param name="dllID">DLLID</param>
        /// <param name="directControlXML">送出XML</param>
        void SendAsDirectControl(EDllID dllID, string directControlXML);

        /// <summary>
        /// RequestClient命令用XMLの送出
        /// </summary>
        /// <param name="dllID">DLLID</param>
        /// <param name="requestResponseXML">送出XML</param>
        void SendAsRequestResponse(EDllID dllID, string requestResponseXML);


        /// <summary>
        /// ログ記録
        /// </summary>
        /// <param name="strLogMessage"></param>
        /// <param name="strENLogMessage"></param>
        void DoLogEntry(string strLogMessage, string strENLogMessage);

    }
}

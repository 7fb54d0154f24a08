/*
 * Passes this driver's outgoing direct-control XML, request-response XML and log entries on to an
 * extension sender. Both XML kinds are tagged with the DLL ID given at construction; log entries
 * are passed on without it.
 */
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCDriver.HS10
{
    /// <summary>
    /// 外部からの受信データをGCUCDriverLib.dllに送るためのクラスです。
    /// </summary>
    public class HSExternalDirectControlSender : IDirectControlXMLSender
    {
        private SupportedDevices.EDllID _dllID;
        private IExtDirectControlSender _extensionSender;

        /// <summary>
        /// The ID given here is attached to each XML message forwarded below.
        /// </summary>
        public HSExternalDirectControlSender( SupportedDevices.EDllID dllID, IExtDirectControlSender externalSender )
        {
            this._dllID = dllID;
            this._extensionSender = externalSender;
        }

        #region IDirectControlXMLSender メンバ

        /// <summary>
        /// XMLを受け取って上位モジュールに送ります。
        /// </summary>
        public void SendAsDirectControl(string directControlXML)
        {
            _extensionSender.SendAsDirectControl(this._dllID, directControlXML);
        }

        /// <summary>
        /// リクエストへの応答データのXMLを渡します
        /// </summary>
        public void SendAsRequestResponse(string requestResponseXML)
        {
            this._extensionSender.SendAsRequestResponse(this._dllID, requestResponseXML);
        }

        /// <summary>
        /// ドライバ内で起きた出来事をロギングするように依頼します。
        /// </summary>
        /// <param name="strLogMessage">ログメッセージ</param>
        /// <param name="strENLogMessage">ログメッセージの英語版</param>
        public void DoLogEntry(string strLogMessage, string strENLogMessage)
        {
            // Unlike the two XML methods, this passes no DLL ID with the log entry.
            this._extensionSender.DoLogEntry(strLogMessage, strENLogMessage);
        }

        #endregion
    }
}

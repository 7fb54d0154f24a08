using Calvetix.GCDriver.HS20DirectControl;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// 외부로 디바이스 제어정보를 보낸다.
    /// </summary>
    public class HSExternalDirectControlSender : IDirectControlXMLSender
    {
        /// <summary>
        /// The DLL ID is fixed at construction and is stamped on every control message forwarded
        /// through this sender.
        /// </summary>
        private EDllID _dllID;
        private GCDriverExtension.IExtDirectControlSender _extensionSender;

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="dllID">DLL ID</param>
        /// <param name="externalSender">외부 제어 전송 클래스</param>
        public HSExternalDirectControlSender(EDllID dllID, GCDriverExtension.IExtDirectControlSender externalSender)
        {
            this._dllID = dllID;
            this._extensionSender = externalSender;
        }

        /// <summary>
        /// 제어용 XML 데이터를 전송한다. 전송 후에는 응답을 기다리지 않고 리턴한다.
        /// </summary>
        /// <param name="directControlXML">제어용 XML 데이터</param>
        public void SendAsDirectControl(string directControlXML)
        {
            // The call goes straight to the extension sender with no null check, so a null sender
            // given to the constructor fails here at first use.
            this._extensionSender.SendAsDirectControl(this._dllID, directControlXML);
        }

        /// <summary>
        /// 제어용 XML 데이터를 전송한다. 전송 후에는 응답을 기다린다.
        /// </summary>
        /// <param name="requestResponseXML">제어용 XML 데이터</param>
        public void SendAsRequestResponse(string requestResponseXML)
        {
            this._extensionSender.SendAsRequestResponse(this._dllID, requestResponseXML);
        }

        /// <summary>
        /// Extension DLL 로 로그 메시지를 전달한다.
        /// </summary>
        /// <param name="strLogMessage">로그 메시지</param>
        /// <param name="strENLogMessage">영문 로그 메시지</param>
        public void DoLogEntry(string strLogMessage, string strENLogMessage)
        {
            // Unlike the control calls, log entries carry no DLL ID, and both the local-language
            // and English texts are passed through unchanged.
            this._extensionSender.DoLogEntry(strLogMessage, strENLogMessage);
        }
    }
}

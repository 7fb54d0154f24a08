using System;
using Agilent.RapidControl.GenericInterfaces;
using Agilent.RapidControl.UI.StatusInterfaces;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    /// <summary>
    /// Carries request/response data to listeners, holding either a generic control or a status UI
    /// control, depending on the constructor used.
    /// </summary>
    public class RequestResponseEventArgs : EventArgs
    {
        public bool IsRequestResponse { get; set; }

        public string XmlData { get; set; }

        public IRCGenericIFCommonControl RequestResponse { get; set; }

        public IRCUIStatusControl RequestResponseStatusUI { get; set; }

        /// <summary>
        /// Leaves RequestResponseStatusUI null, so listeners must check which control property is
        /// set.
        /// </summary>
        public RequestResponseEventArgs(bool isRequestResponse, string xmlData, IRCGenericIFCommonControl requestResponse)
        {
            IsRequestResponse = isRequestResponse;
            XmlData = xmlData;
            RequestResponse = requestResponse;
        }

        /// <summary>
        /// Leaves RequestResponse null; this is the counterpart of the constructor above.
        /// </summary>
        public RequestResponseEventArgs(bool isRequestResponse, string xmlData, IRCUIStatusControl iRCUIStatusControl)
        {
            IsRequestResponse = isRequestResponse;
            XmlData = xmlData;
            RequestResponseStatusUI = iRCUIStatusControl;
        }
    }
}

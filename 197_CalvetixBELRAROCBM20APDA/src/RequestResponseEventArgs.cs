/*
 * Carries the data for a request/response event: a flag, an XML payload, and a control of one of
 * two interface types.
 */
using System;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.UI.StatusInterfaces;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    public class RequestResponseEventArgs : EventArgs
    {
        public bool IsRequestResponse { get; set; }

        public string XmlData { get; set; }

        public IUCGenericIFCommonControl RequestResponse { get; set; }

        public IUCUIStatusControl RequestResponseStatusUI { get; set; }

        /// <summary>
        /// Sets only the generic control, so RequestResponseStatusUI stays null until assigned.
        /// </summary>
        public RequestResponseEventArgs(bool isRequestResponse, string xmlData, IUCGenericIFCommonControl requestResponse)
        {
            IsRequestResponse = isRequestResponse;
            XmlData = xmlData;
            RequestResponse = requestResponse;
        }

        /// <summary>
        /// Sets only the status UI control, leaving RequestResponse null.
        /// </summary>
        public RequestResponseEventArgs(bool isRequestResponse, string xmlData, IUCUIStatusControl iRCUIStatusControl)
        {
            IsRequestResponse = isRequestResponse;
            XmlData = xmlData;
            RequestResponseStatusUI = iRCUIStatusControl;
        }
    }
}

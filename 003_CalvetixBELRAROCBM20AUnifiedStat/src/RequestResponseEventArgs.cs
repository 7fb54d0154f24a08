using System;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.UI.StatusInterfaces;

namespace Calvetix.BELRARO.CBM20A.UnifiedStatus
{
    /// <summary>
    /// Event argument of RequestResponseEvent.
    /// </summary>
    public class RequestResponseEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets DeviceNumber.
        /// </summary>
        public int DeviceNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets IsRequestResponse.
        /// </summary>
        public bool IsRequestResponse
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets XmlData.
        /// </summary>
        public string XmlData
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Command.
        /// </summary>
        public string Command
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets RequestResponse.
        /// </summary>
        public IUCGenericIFCommonControl RequestResponse
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets RequestResponseStatusUI.
        /// </summary>
        public IUCUIStatusControl RequestResponseStatusUI
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RequestResponseEventArgs"/> class.
        /// </summary>
        /// <param name="isRequestResponse">
        /// True for RequestResponse, False for DirectControl.
        /// </param>
        /// <param name="xmlData">
        /// Information describing the XML.
        /// </param>
        /// <param name="requestResponse">
        /// The request response. RequestResponse driver object.
        /// </param>
        /// <param name="deviceNumber">
        /// Device number.
        /// </param>
        public RequestResponseEventArgs(bool isRequestResponse, string xmlData, IUCGenericIFCommonControl requestResponse, int deviceNumber)
        {
            // Each constructor fills only one of RequestResponse and RequestResponseStatusUI; the
            // other stays null, so consumers must check which overload built the args.
            this.DeviceNumber = deviceNumber;
            this.IsRequestResponse = isRequestResponse;
            this.XmlData = xmlData;
            this.RequestResponse = requestResponse;
            // Command is parsed once at construction. Later changes to XmlData do not update it,
            // and empty or malformed XML gives Command as "" rather than null.
            Command = RequestResponseParser.GetCommandInRequestResponse(xmlData);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RequestResponseEventArgs"/> class.
        /// </summary>
        /// <param name="isRequestResponse">
        /// True for RequestResponse, False for DirectControl.
        /// </param>
        /// <param name="xmlData">
        /// Information describing the XML.
        /// </param>
        /// <param name="iRCUIStatusControl">
        /// The request response status ui object.
        /// </param>
        /// <param name="deviceNumber">
        /// Device number.
        /// </param>
        public RequestResponseEventArgs(bool isRequestResponse, string xmlData, IUCUIStatusControl iRCUIStatusControl, int deviceNumber)
        {
            this.DeviceNumber = deviceNumber;
            this.IsRequestResponse = isRequestResponse;
            this.XmlData = xmlData;
            this.RequestResponseStatusUI = iRCUIStatusControl;
            // Like the other overload, this leaves Command as "" for null, empty or unparsable
            // XML, so handlers can compare it without a null check.
            Command = RequestResponseParser.GetCommandInRequestResponse(xmlData);
        }
    }
}

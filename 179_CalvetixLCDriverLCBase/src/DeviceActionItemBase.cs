/*
 * Base for a command item that sends one command to an LC module and whose availability depends on
 * driver state. Execute wraps the command ID in a serialized ControlRequest and hands it out
 * through the RequestResponse event. The host later feeds the reply into ReturnedRequestResponse,
 * which drops replies for other commands and logs any non-OK result. Driver information is pulled
 * through a DriverRequestHelper whose delegate raises the DriverRequest event, so a subscriber
 * must answer that event for access rights, run state and online mode to be known. OnValidate
 * combines these checks to decide whether the item can be used now.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.ResourceInterfaces;

using System.Xml.Linq;
using System.Globalization;

namespace Calvetix.LCDriver.LCBase
{
    public class DeviceActionItemBase : UCGenericItem, IUCGenericItemAction, IUCGenericIFCommonEvents, IUCGenericIFCommonControlEvents
    {
        #region Field
        /// <summary>
        /// Command identifier sent in every request and used to match replies.
        /// </summary>
        protected readonly string _commandID;
        /// <summary>
        /// Starts as Unchecked and is exposed through CheckState; subclasses can change it.
        /// </summary>
        protected EItemCheckState _checkState;
        protected DriverRequestHelper _driverRequestHelper;
        protected DeviceAccessRights _deviceAccessRights;
        #endregion Field

        #region Private Field
        /// <summary>
        /// Set after the first validation, so Update and its driver query run once per instance.
        /// </summary>
        private bool _updated;
        private bool _hasRequestResponseHandler;
        #endregion Private Field

        #region Constructor
        protected DeviceActionItemBase(String id, String name, String enName, String description, bool isCheckStyle, string command)
            : base(id, name, enName, description, isCheckStyle)
        {
            _commandID = command;
            _checkState = EItemCheckState.Unchecked;
            // The helper calls back into DoDriverRequest, so its queries reach whoever handles
            // DriverRequest.
            _driverRequestHelper = new DriverRequestHelper(new DriverRequestDelegate(DoDriverRequest));
            // Snapshot of the rights taken at construction; Update replaces it after refreshing
            // the helper.
            _deviceAccessRights = _driverRequestHelper.DeviceAccessRights;

            _updated = false;
        }
        #endregion Constructor

        #region Property
        public EItemCheckState CheckState
        {
            get { return _checkState; }
        } 
        #endregion Property

        #region Method
        public void Execute()
        {
            OnExecute();
        }

        /// <summary>
        /// Virtual so subclasses can send a richer request; the base version sends only the command
        /// ID.
        /// </summary>
        protected virtual void OnExecute()
        {
            ControlRequest request = new ControlRequest();
            request.Command = _commandID;

            // Serializing into a StringWriter yields the XML text that is passed to listeners.
            XmlSerializer serializer = ControlRequest.Serializer;
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, request);
            DoRequestResponse(writer.ToString());
        }

        protected void DoRequestResponse(String requestXml)
        {
            FireRequestResponse(requestXml);
        }

        /// <summary>
        /// Recomputed on every validation because handlers can be attached or removed after
        /// construction.
        /// </summary>
        private void CheckRequestResponseHander()
        {
            _hasRequestResponseHandler = false;
            if (RequestResponse != null)
            {
                _hasRequestResponseHandler = true;
            }
        }

        #region Override
        /// <summary>
        /// Checks run in this order: a one-time refresh, then a RequestResponse listener must
        /// exist, then manual control must be allowed, and finally the driver must be online. For
        /// example, IdleOnly with a run in progress returns false before online mode is asked.
        /// </summary>
        protected override bool OnValidate()
        {
            if (_updated == false)
            {
                Update();
                _updated = true;
            }
            
            CheckRequestResponseHander();
            if (_hasRequestResponseHandler == false)
            {
                return false;
            }
            if (_deviceAccessRights.ManualControlMode == ManualControlMode.Never)
            {
                return false;
            }
            if (_deviceAccessRights.ManualControlMode == ManualControlMode.IdleOnly)
            {
                if (IsRunning())
                {
                    return false;
                }
            }
            return _driverRequestHelper.IsOnlineMode;
        }
        #endregion Override

        /// <summary>
        /// Asks the driver again and takes the new access rights; override this to refresh extra
        /// state.
        /// </summary>
        protected virtual void Update()
        {
            _driverRequestHelper.UpdateInformation();
            _deviceAccessRights = _driverRequestHelper.DeviceAccessRights;
        }

        /// <summary>
        /// A null reply or any result other than eSuccess counts as not running.
        /// </summary>
        protected bool IsRunning()
        {
            IUCDriverRequestBoolean result = _driverRequestHelper.QueryIsRunning();
            if (result == null)
            {
                return false;
            }
            if (result.ReturnValue != EDriverRequestReturnValue.eSuccess)
            {
                return false;
            }
            return result.RequestValue;
        }

        public void ReturnedRequestResponse(String xmlResponse)
        {
            // Empty or null replies are ignored.
            if (String.IsNullOrEmpty(xmlResponse) == true)
            {
                return;
            }

            // The reply must be well-formed XML with a Command child; a parse failure throws to
            // the caller.
            XElement response = XElement.Parse(xmlResponse);
            // Replies carrying another command's ID are ignored.
            if (response.Element("Command").Value != _commandID)
            {
                return;
            }

            OnReturnedRequestResponse(response);
        }
        protected virtual void OnReturnedRequestResponse(XElement response)
        {
            // The Data element holds the ResultData XML as text; anything other than OK is
            // written to the log.
            ResultData result = ResultData.Serializer.Deserialize(new StringReader(response.Element("Data").Value)) as ResultData;
            if (result.ResourceResult == EResourceResult.OK.ToString())
            {
                return;
            }

            String strLocalizedMessage;
            String strEnglishMessage;
            CreateResponseMessageString(result.ResourceResult, out strLocalizedMessage, out strEnglishMessage);
            FireLogEntry(strLocalizedMessage, strEnglishMessage);
        }

        /// <summary>
        /// An Unavailable result uses the not-connected text and any other failure the
        /// failed-to-execute text, as the modules answer them; the English one is taken from the
        /// invariant culture.
        /// </summary>
        protected void CreateResponseMessageString(String resourceResult, out String localizedMessage, out String englishMessage)
        {
            String messageID = resourceResult == EResourceResult.Unavailable.ToString() ? "DirectCommand_Failed_NotConnected" : "DirectCommand_Failed_FailedToExecute";
            localizedMessage = String.Format(CommonData.Resources.MessageString.ResourceManager.GetString(messageID, CommonData.Resources.MessageString.Culture), _name);
            englishMessage = String.Format(CommonData.Resources.MessageString.ResourceManager.GetString(messageID, CultureInfo.InvariantCulture), _name);
        }
        #endregion Method

        #region Event
        public event DriverRequestEventHandler DriverRequest;
        public event LogEntryEventHandler LogEntry;

        protected void FireLogEntry(string strLogMessage, String strENErrorMessage)
        {
            if (LogEntry != null)
            {
                LogEntry(strLogMessage, strENErrorMessage);
            }
        }

        protected void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
        {
            if (DriverRequest != null)
            {
                DriverRequest(identifiers, ref driverRequestList);
            }
        }

        /// <summary>
        /// Returns null when no DriverRequest handler is attached; otherwise a handler fills the
        /// array through the ref argument.
        /// </summary>
        private IUCDriverRequest[] DoDriverRequest(string[] identifiers)
        {
            IUCDriverRequest[] result = null;
            FireDriverRequest(identifiers, ref result);
            return result;
        }

        public event DirectControlEventHandler DirectControl;
        public event RequestResponseEventHandler RequestResponse;

        protected void FireDirectControl(String xmlData)
        {
            if (DirectControl != null)
            {
                DirectControl(xmlData);
            }
        }

        protected void FireRequestResponse(String xmlData)
        {
            // Nothing is sent when no listener is attached.
            if (RequestResponse != null)
            {
                RequestResponse(xmlData);
            }
        }
        #endregion Event
    }
}

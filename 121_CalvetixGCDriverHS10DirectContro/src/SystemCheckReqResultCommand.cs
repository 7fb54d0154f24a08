/*
 * Takes no argument; reads the last system-check result from the device and returns it as response
 * data. Execute asks the controller for the result and wraps it, together with the HS10
 * configuration, in a ResultRequestResponse attached to a successful DefaultCommandResult. A
 * missing controller or a thrown exception gives the matching error result. Its results carry no
 * command info, and its log and reject messages are empty. TryParseResponse rebuilds the response
 * from XML.
 */
using Calvetix.GCDriver.HS10Config;
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCDriver.HS10CtrlNET;

namespace Calvetix.GCDriver.HS10DirectControl
{
    public class SystemCheckReqResultCommand : ICommandResponseProvider
    {

        public static readonly string ID_SYSTEMCHECK_REQ_RESULT = "SystemCheck_RequestResult";
        public static readonly string CATEGORY = "Standard";

        private ICommandXMLFormatNoArg _format = new HS10CommandXMLFormat(CATEGORY);

        private IHS10SystemCheck _systemCheckCtrl;

        private HS10ConfigData _HS10ConfigData;

        private string _id = string.Empty;

        /// <summary>
        /// Leaves the controller and configuration null, so Execute on this instance returns the
        /// not-configured result.
        /// </summary>
        public SystemCheckReqResultCommand()
        {
            _id = ID_SYSTEMCHECK_REQ_RESULT;
        }

        public SystemCheckReqResultCommand(IHS10SystemCheck systemCheckCtrl, HS10ConfigData HS10ConfigData)
        {
            _id = ID_SYSTEMCHECK_REQ_RESULT;
            _systemCheckCtrl = systemCheckCtrl;
            _HS10ConfigData = HS10ConfigData;
        }

        protected SystemCheckReqResultCommand(string id, IHS10SystemCheck systemCheckCtrl, HS10ConfigData HS10ConfigData)
        {
            _id = id;
            _systemCheckCtrl = systemCheckCtrl;
            _HS10ConfigData = HS10ConfigData;
        }

        /// <summary>
        /// Virtual factory used by TryCreateChanged so a derived class can return its own type. It
        /// passes the current ID on.
        /// </summary>
        protected virtual ICommand CreateInstance(IHS10SystemCheck systemCheckCtrl, HS10ConfigData HS10ConfigData)
        {
            return new SystemCheckReqResultCommand(GetID(), systemCheckCtrl, HS10ConfigData);
        }

        public string GetID()
        {
            return _id;
        }

        public string GetDeviceID()
        {
            return HS10CommandProvider.DEVICE_ID;
        }

        public string GetDisplayName()
        {
            return DirectControlResource.SystemCheckRequestResult;
        }

        public string CreateXML()
        {
            return _format.CreateXML(GetID());
        }

        public bool TryCreateChanged(string commandXML, out ICommand createdCommand)
        {
            // Only the Command/ID text must equal this instance's ID. The new command reuses this
            // instance's controller and configuration.
            bool validate = _format.Validate(GetID(), commandXML);

            createdCommand = validate ? CreateInstance(_systemCheckCtrl, _HS10ConfigData) : null;

            return validate;
        }

        public ICommandResult Execute()
        {

            var errorResultCreator = new ErrorResultFactory();
            if (_systemCheckCtrl == null)
            {
                // Only the controller is checked; a null configuration is passed to the response
                // unchanged.
                return errorResultCreator.CreateNotConfiguredResult(GetID(), null);
            }

            try
            {
                HS10SystemCheckResult result;
                // The controller fills the out result. If this call throws, the catch below turns
                // the exception into an error result.
                _systemCheckCtrl.GetSystemCheckResult(out result);

                ResultRequestResponse response = new ResultRequestResponse(
                    GetID(),
                    true,
                    _HS10ConfigData,
                    result
                );

                // The response goes in as the result's payload, with empty messages.
                return new DefaultCommandResult(GetID(), null, true, string.Empty, string.Empty, response);
            }
            catch
            {
                return errorResultCreator.CreateErrorOccured(GetID(), null);
            }
        }

        public void GetMessage(out string message, out string messageInvariant)
        {
            message = string.Empty;
            messageInvariant = string.Empty;
        }

        public void GetRejectMessage(string reason, string reasonInvariant, out string message, out string messageInvariant)
        {
            message = string.Empty;
            messageInvariant = string.Empty;
        }

        public bool TryParseResponse(string responseXML, out ICommandResponse response)
        {
            // Returns true whenever the constructor returns; how malformed XML is handled is left
            // to ResultRequestResponse.
            response = new ResultRequestResponse(responseXML);
            return true;
        }
    }
}

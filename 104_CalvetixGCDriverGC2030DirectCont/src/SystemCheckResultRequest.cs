/*
 * Command that asks the system check controller for its latest result. It returns that result,
 * together with the GC configuration, inside a ResultRequestResponse. It takes no argument, so its
 * XML carries only the command ID, and TryCreateChanged only validates that ID. The
 * single-argument constructor builds an instance without a controller, whose Execute always
 * returns a not-configured result. Subclasses can set their own ID through the protected
 * constructor and return their own type by overriding CreateInstance.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCUCDriverDomain;
using Calvetix.TalleDex.DALTENIX;
using Calvetix.TalleDex.DALTENIX.SystemCheck;
using System;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    public class SystemCheckResultRequest : ICommandResponseProvider
    {
        public static readonly string ID_SYSTEMCHECK_REQ_RESULT = "SystemCheck_RequestResult";

        public static readonly string CATEGORY = "Standard";


        private IGCZSystemCheck _systemCheckCtrl;

        private GCZConfigData _gczConfigData;


        ICommandXMLFormatNoArg _format = new GCZCommandXMLFormat(CATEGORY);


        string _id = string.Empty;

        string _deviceID = string.Empty;



        /// <summary>
        /// Controller and configuration are null here, so this instance can describe and validate
        /// the command but not execute it.
        /// </summary>
        public SystemCheckResultRequest(string deviceID):
            this(deviceID, null, null)
        {
        }

        public SystemCheckResultRequest(string deviceID, IGCZSystemCheck systemCheckCtrl, GCZConfigData gczConfigData)
        {
            _id = ID_SYSTEMCHECK_REQ_RESULT;
            _deviceID = deviceID;
            _systemCheckCtrl = systemCheckCtrl;
            _gczConfigData = gczConfigData;
        }

        protected SystemCheckResultRequest(string id, string deviceID, IGCZSystemCheck systemCheckCtrl, GCZConfigData gczConfigData)
        {
            _id = id;
            _deviceID = deviceID;
            _systemCheckCtrl = systemCheckCtrl;
            _gczConfigData = gczConfigData;
        }

        /// <summary>
        /// Passes GetID(), so a new instance keeps an ID set by a subclass even when this base
        /// version builds the base type.
        /// </summary>
        protected virtual ICommand CreateInstance(IGCZSystemCheck systemCheckCtrl, GCZConfigData gczConfigData)
        {
            return new SystemCheckResultRequest(GetID(), GetDeviceID(), systemCheckCtrl, gczConfigData);
        }



        public String GetID()
        {
            return _id;
        }

        public String GetDeviceID()
        {
            return _deviceID;
        }

        public String GetDisplayName()
        {
            return DirectControlResource.System_SystemCheckRequestResult;
        }

        public String CreateXML()
        {
            return _format.CreateXML(GetID());
        }

        public bool TryCreateChanged(string commandXML, out ICommand createdCommand)
        {
            // Invalid XML gives false and a null command. Valid XML gives a new instance sharing
            // the same controller and configuration.
            var ret = _format.Validate(GetID(), commandXML);
            createdCommand = ret ? CreateInstance(_systemCheckCtrl, _gczConfigData) : null;
            return ret;
        }

        public ICommandResult Execute()
        {
            var errFac = new GCZErrorResultFactory();
            // Checked before the try block. A missing controller is reported as not configured,
            // not as an error.
            if (_systemCheckCtrl == null) return errFac.CreateNotConfiguredResult(GetID(), null);
            try
            {
                SystemCheckResult result;
                // The configuration object goes into the response as it is. An exception from this
                // call or from building the response becomes an error-occurred result.
                _systemCheckCtrl.GetSystemCheckResult(out result);
                return new DefaultCommandResult(GetID(), null, true, string.Empty, string.Empty, 
                    new ResultRequestResponse(GetID(), true, _gczConfigData, result));
            }
            catch
            {
                return errFac.CreateErrorOccured(GetID(), null);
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
            // Always returns true. How the XML is read is left to the ResultRequestResponse
            // constructor.
            response = new ResultRequestResponse(responseXML);
            return true;
        }
    }
}

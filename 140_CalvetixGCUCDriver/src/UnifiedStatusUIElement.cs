/*
 * Adapts an IStatusUIElement to a unified device: it stores a device ID, a sender and an error
 * logger, then registers itself as the element's external direct-control sender. Configure, given
 * config XML, or SetDeviceStatusWithConfig, given status XML, has to run first; until then _sender
 * and _logger are null, so sends and log entries are dropped silently. XML sent out by the element
 * gets the stored device ID attached before going to the sender, while incoming status, responses
 * and read-only states are handed to the element.
 */
using Calvetix.GCUCDriverUI;
using Calvetix.GCUCDriverDomain;


namespace Calvetix.GCUCDriver
{
    public class UnifiedStatusUIElement : IDirectControlXMLSender
    {
        /// <summary>
        /// int.MinValue means no device ID has been assigned, and GetDevieID returns it until one
        /// of the two setup methods runs.
        /// </summary>
        private int _deviceID = int.MinValue;

        private IStatusUIElement _statusUIElement;

        private bool _isConfigured = false;

        private IUnifiedDirectControlSender _sender = null;
        private IUnifiedErrorLogger _logger = null;

        public UnifiedStatusUIElement(IStatusUIElement statusUIElement)
        {
            _statusUIElement = statusUIElement;
        }

        public IStatusUIElement StatusUIElement
        {
            get
            {
                return _statusUIElement;
            }
        }

        public bool IsCorresponding(string xmlConfigSettings)
        {
            return _statusUIElement.IsCorresponding(xmlConfigSettings);
        }

        public bool IsCorrespondingStatus(string xmlStatus)
        {
            return _statusUIElement.IsCorrespondingStatus(xmlStatus);
        }

        public void Configure(int deviceID, string xmlConfigSettings, IUnifiedDirectControlSender sender, IUnifiedErrorLogger logger)
        {
            _deviceID = deviceID;
            _logger = logger;
            _sender = sender;

            _statusUIElement.SetConfigSettings(xmlConfigSettings);
            // Registering this wrapper rather than the sender sends every message from the element
            // through SendAsDirectControl or SendAsRequestResponse here, where _deviceID is added.
            _statusUIElement.SetExternalDirectControlSender(this);

            _isConfigured = true;
        }

        /// <summary>
        /// Works like Configure except that the element receives status XML instead of config
        /// settings; it still marks this wrapper as configured.
        /// </summary>
        public void SetDeviceStatusWithConfig(int deviceID, string xmlStatus, IUnifiedDirectControlSender sender, IUnifiedErrorLogger logger)
        {
            _deviceID = deviceID;
            _logger = logger;
            _sender = sender;

            _statusUIElement.SetDeviceStatus(xmlStatus);
            _statusUIElement.SetExternalDirectControlSender(this);

            _isConfigured = true;
        }

        public bool IsConfigured()
        {
            return _isConfigured;
        }

        public int GetDevieID()
        {
            return _deviceID;
        }


        public void SendAsDirectControl(string directControlXML)
        {
            // A message sent before Configure or SetDeviceStatusWithConfig is discarded without
            // any error.
            if (_sender == null)
            {
                return;
            }
            
            _sender.SendAsDirectControl(_deviceID, directControlXML);
        }

        public void SendAsRequestResponse(string requestResponseXML)
        {
            if (_sender == null)
            {
                return;
            }
            
            _sender.SendAsRequestResponse(_deviceID, requestResponseXML);
        }
        public void ReturnedRequestResponse(string xmlResponse)
        {
            _statusUIElement.ReturnedRequestResponse(xmlResponse);
        }

        public void SetDeviceStatus(string xmlStatus)
        {
            _statusUIElement.SetDeviceStatus(xmlStatus);
        }

        /// <summary>
        /// The EDirectControlRW value goes to the element's SetReadonly unchanged.
        /// </summary>
        public void SetCDSReadonly(EDirectControlRW cdsReadOnly)
        {
           _statusUIElement.SetReadonly(cdsReadOnly);
        }

        public void SetSystemCheckReadonly(bool isInSystemCheck)
        {
            _statusUIElement.SetSystemChecking(isInSystemCheck);
        }
               
        public void DoLogEntry(string strLogMessage, string strENErrorMessage)
        {
            // Before a logger has been given, the entry is dropped without any error.
            if(_logger == null)
            {
                return;
            }

            _logger.DoLogEntry(strLogMessage, strENErrorMessage);
        }
            
    }
}

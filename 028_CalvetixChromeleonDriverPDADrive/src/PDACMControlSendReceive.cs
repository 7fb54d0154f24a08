/*
 * Forwards a send/receive command string from the DDK to a newly created control interface and
 * returns the device's XML reply. DoSendReceive parses the input as command XML and forwards only
 * the RCRequest command. RequestResponse rebuilds the configuration from the stored string,
 * creates the interface, applies the request's config XML and issues the request. No device state
 * is kept between calls, and the failure paths shown return an empty string.
 */
using Dionex.Chromeleon.DDK;
using Calvetix.ChromeleonDriver.DataHelper;
using Calvetix.ChromeleonDriver.Infrastructure;
using System;

namespace Calvetix.ChromeleonDriver.PDA.Driver
{
    class PDACMControlSendReceive
    {
        private DriverLogger _logger;
        string _configuration;

        public PDACMControlSendReceive(string configuration)
        {
            _logger = new DriverLogger(this, "");
            _configuration = configuration;
        }

        public string DoSendReceive(IDDK ddk, string inputString)
        {
            // Null or empty input returns before any parsing.
            if (string.IsNullOrEmpty(inputString))
            {
                return string.Empty;
            }
            SendReceiveCommand command = new SendReceiveCommand();
            command.SetCommandXml(inputString);
            switch (command.Command)
            {
                case SendReceiveCommandType.RCRequest:
                    return RequestResponse(command.Argument);
                default:
                    return string.Empty;
            }
        }

        private string RequestResponse(string input)
        {
            try
            {
                // Order matters: the config XML carried in the request is applied before the
                // request is sent.
                DDKConfig config = new DDKConfig(_configuration);
                Infrastructure.RCCreator creator = new Infrastructure.RCCreator(config.PackageKey);
                Calvetix.UniversalControl.ControlInterfaces.IUCControlDeviceControl controlifDevice =
                    creator.CreateControlIF(config.DeviceSettings.ModuleID) as Calvetix.UniversalControl.ControlInterfaces.IUCControlDeviceControl;
                ConfigRequestResponse requestResponse = ConfigRequestResponse.Parse(input);
                controlifDevice.SetConfigSettings(requestResponse.ConfigXml);
                string xmlResponse;
                controlifDevice.DoRequestResponse(requestResponse.XmlRequest, out xmlResponse);
                return xmlResponse;
            }
            catch(Calvetix.UniversalControl.Types.UCControlException ex)
            {
                // Control-layer errors are logged at Error level and any other exception at Abort
                // level; both fall through to the empty return.
                _logger.LogMessage(EAuditLevel.Error, ex.Message, ex);
            }
            catch(Exception ex)
            {
                _logger.LogMessage(EAuditLevel.Abort, ex.Message, ex);
            }
            return string.Empty;
        }
    }
}

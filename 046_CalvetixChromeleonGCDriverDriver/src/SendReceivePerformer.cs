/*
 * Parses a send/receive command string and sends it to one of three handlers: a request/response
 * exchange with a module, a direct control command, or auto-configuration. Each handler builds a
 * new UCCreator from the package key and a fresh control interface for every call. Empty input,
 * unknown command types and failures all give an empty string, except auto-configuration, which
 * reports errors inside its XML result.
 */
using System;
using Calvetix.ChromeleonGCDriver.CMDataHelper;
using Calvetix.ChromeleonGCDriver.Configuration;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.UniversalControl.AutoConfigControlInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    public class SendReceivePerformer
    {
        private DriverLogger _logger;

        /// <summary>
        /// Key used to build each UCCreator; when empty, the module-based commands return without
        /// doing anything.
        /// </summary>
        private string _packageKey = string.Empty;

        public SendReceivePerformer(string packageKey, DriverLogger logger)
        {
            _logger = logger;
            _packageKey = packageKey;
        }

        public string DoSendReceive(string inputString)
        {
            if (string.IsNullOrEmpty(inputString))
            {
                return string.Empty;
            }

            SendReceiveCommand command = new SendReceiveCommand(inputString);
            // The command type chooses the handler; any other type falls through to an empty
            // result.
            if (command.Command == SendReceiveCommandType.UCRequest)
            {
                return RequestResponse(command.ModuleID, command.Argument);
            }
            else if (command.Command == SendReceiveCommandType.AutoConfig)
            {
                return PerformAutoConfig(command.Argument);
            }
            else if (command.Command == SendReceiveCommandType.UCCommand)
            {
                return DoDirectControl(command.ModuleID, command.Argument);
            }

            return string.Empty;
        }

        /// <summary>
        /// Applies the config XML, sends the XML request and returns the device's response text.
        /// UCControlException is logged at Warning and any other exception at Abort; both give an
        /// empty string.
        /// </summary>
        private string RequestResponse(string moduleID, string input)
        {            
            if (string.IsNullOrEmpty(_packageKey) ||
                string.IsNullOrEmpty(moduleID))
            {
                return string.Empty;
            }
            try
            {
                UCCreator creator = new UCCreator(_packageKey);

                IUCControlDeviceControl deviceControl = creator.CreateControlIF(moduleID) as IUCControlDeviceControl;
                ConfigRequestResponse command = ConfigRequestResponse.Parse(input);

                // The config settings are applied before the request, so the device answers with
                // the config from this command.
                deviceControl.SetConfigSettings(command.ConfigXml);
                string result;
                deviceControl.DoRequestResponse(command.XmlRequest, out result);

                (deviceControl as IDisposable)?.Dispose();
                return result;
            }
            catch (UCControlException ue)
            {
                _logger.LogMessage(EAuditLevel.Warning, ue.Message, ue);
            }
            catch (Exception e)
            {
                _logger.LogMessage(EAuditLevel.Abort, e.Message, e);
            }

            return string.Empty;
        }

        /// <summary>
        /// Runs the command on the module for its side effects; the result is always an empty
        /// string, whether or not it succeeds.
        /// </summary>
        private string DoDirectControl(string moduleID, string input)
        {
            if (string.IsNullOrEmpty(_packageKey) ||
                string.IsNullOrEmpty(moduleID))
            {
                return string.Empty;
            }
            try
            {
                UCCreator creator = new UCCreator(_packageKey);
                IUCControlDeviceControl deviceControl = creator.CreateControlIF(moduleID) as IUCControlDeviceControl;
                ConfigRequestResponse command = ConfigRequestResponse.Parse(input);

                deviceControl.SetConfigSettings(command.ConfigXml);
                deviceControl.DoDirectControl(command.XmlRequest);

                (deviceControl as IDisposable)?.Dispose();
            }
            catch (UCControlException ue)
            {
                _logger.LogMessage(EAuditLevel.Warning, ue.Message, ue);
            }
            catch (Exception e)
            {
                _logger.LogMessage(EAuditLevel.Abort, e.Message, e);
            }

            return string.Empty;
        }

        /// <summary>
        /// Works without checking the package key. Any exception is turned into an AutoConfigResult
        /// that carries the error message, so the caller always receives XML and nothing is logged.
        /// </summary>
        private string PerformAutoConfig(string input)
        {
            try
            {
                string configXml = input;

                UCCreator creator = new UCCreator(_packageKey);
                IUCAutoConfigControlIF autoConfig = creator.CreateAutoConfigIF() as IUCAutoConfigControlIF;
                autoConfig.SetAutoConfigInfo(configXml);

                string[] guidList;
                string[] deviceNameList;
                // The device GUIDs and device names come back as two arrays and are both given to
                // the result.
                autoConfig.GetDeviceInformation(out guidList, out deviceNameList);

                AutoConfigResult result = new AutoConfigResult(_packageKey, guidList, deviceNameList);
                return result.ToXML();
            }
            catch (Exception e)
            {
                AutoConfigResult result = new AutoConfigResult(_packageKey, e.Message);
                return result.ToXML();
            }
        }
    }
}

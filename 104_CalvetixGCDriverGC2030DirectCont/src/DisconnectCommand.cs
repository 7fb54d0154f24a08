/*
 * Represents a no-argument disconnect command for one device, which builds and checks its XML
 * through a category-based format and executes only when a call-control handler is attached. The
 * public constructor leaves the handler null. CreateChanged returns a copy bound to a given
 * handler, and TryCreateChanged copies whatever handler the current instance holds. Execute on a
 * bound instance calls termination through the handler, then logs a localized and an invariant
 * message naming the device.
 */
using System.Text;
using System.Globalization;
using Calvetix.GCUCDriverDomain;
using Calvetix.UniversalControl.Types;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    public class DisconnectCommand : ICommandCallControlIF
    {
        public static readonly string COMMAND_ID = "Disconnect";
        public static readonly string CATEGORY = "Connection";

        private IGCZCallIFCommandHandler _handler;
        private ICommandXMLFormatNoArg _format = new GCZCommandXMLFormat(CATEGORY);
        private string _deviceID = string.Empty;
        private string _deviceName = string.Empty;

        public DisconnectCommand(string deviceID, string deviceName)
        {
            _deviceID = deviceID;
            _deviceName = deviceName;
        }

        /// <summary>
        /// Private, so a handler can only be attached through CreateChanged, which keeps the device
        /// ID and name of the instance it is called on.
        /// </summary>
        private DisconnectCommand(string deviceID, string deviceName, IGCZCallIFCommandHandler handler)
        {
            _deviceID = deviceID;
            _deviceName = deviceName;
            _handler = handler;
        }

        public ICommandCallControlIF CreateChanged(IGCZCallIFCommandHandler handler)
        {
            return new DisconnectCommand(_deviceID, _deviceName, handler);
        }

        public string GetID()
        {
            return COMMAND_ID;
        }

        public string GetDeviceID()
        {
            return _deviceID;
        }

        public string GetDisplayName()
        {
            return DirectControlResource.System_Disconnect;
        }

        public string CreateXML()
        {
            return _format.CreateXML(COMMAND_ID);
        }

        public bool TryCreateChanged(string commandXML, out ICommand createdCommand)
        {
            bool valid = _format.Validate(COMMAND_ID, commandXML);
            // The new command reuses this instance's handler, so XML parsed on a handler-less
            // instance yields a command whose Execute returns the not-configured result.
            createdCommand = valid ? new DisconnectCommand(_deviceID, _deviceName, _handler) : null;
            return valid;
        }

        public ICommandResult Execute()
        {
            // Without a handler nothing is terminated or logged; a not-configured result carrying
            // this command's ID is returned instead.
            if (_handler == null)
            {
                var factory = new GCZErrorResultFactory();
                return factory.CreateNotConfiguredResult(GetID(),null);
            }

            // The log entry and success result are produced only after PerformTermination returns;
            // if it throws, neither happens.
            _handler.PerformTermination();

            string messageJp = DirectControlMessageResource.Information_Disconnect; // 日本語
            string message = string.Format(messageJp, _deviceName);

            // The same resource key is looked up for the invariant culture, so the log call
            // receives both a localized and a culture-independent text, each formatted with the
            // device name.
            string messageInvariantBase = DirectControlMessageResource.ResourceManager.GetString("Information_Disconnect", CultureInfo.InvariantCulture); // 英語

            string messageInvariant = string.Format(messageInvariantBase, _deviceName);

            _handler.LogMessage(ELogErrorCodes.eLogInformationMessage, message, messageInvariant);
            return new DefaultCommandResult(COMMAND_ID, null, true, string.Empty, string.Empty);
        }

        #region 未使用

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

        #endregion
    }
}

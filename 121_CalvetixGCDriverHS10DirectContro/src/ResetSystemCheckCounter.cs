/*
 * A command with the ID "SetSystemCheckReady" under the category "SystemCheckCounter", taking no
 * argument. It serializes to and validates command XML through HS10CommandXMLFormat, and rebuilds
 * itself from XML whose ID matches. It holds no device controller. Its results, including the one
 * from Execute, carry no command info, and its log and reject messages are empty strings.
 */
using Calvetix.GCInfrastructureServices;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCDriver.HS10CtrlNET;

namespace Calvetix.GCDriver.HS10DirectControl
{
    public class ResetSystemCheckCounter : ICommandCallControlIF
    {
        public static readonly string COMMAND_ID = "SetSystemCheckReady";
        public static readonly string CATEGORY = "SystemCheckCounter"; 

        private ICommandXMLFormatNoArg _format = new HS10CommandXMLFormat(CATEGORY);
        public EControlIFFunction GetFunctionName()
        {
            return EControlIFFunction.ResetSystemCheckCounter;
        }
        /// <summary>
        /// Uses COMMAND_ID and a null command info; the success flag and both messages come from
        /// the caller.
        /// </summary>
        public ICommandResult CreateResult(bool result, string errorMessage, string errorMessageInEN)
        {
            return new DefaultCommandResult(COMMAND_ID, null, result, errorMessage, errorMessageInEN);
        }
        public string GetID()
        {
            return COMMAND_ID;
        }

        public string GetDeviceID()
        {
            return HS10CommandProvider.DEVICE_ID;
        }

        public string GetDisplayName()
        {
            return DirectControlResource.SetSystemCheckReady;
        }

        public string CreateXML()
        {
            return _format.CreateXML(COMMAND_ID);
        }

        /// <summary>
        /// Validation compares only the ID text, so any XML whose Command/ID is
        /// "SetSystemCheckReady" yields a new instance. Otherwise the out value is null.
        /// </summary>
        public bool TryCreateChanged(string commandXML, out ICommand createdCommand)
        {
            bool validate = _format.Validate(COMMAND_ID, commandXML);

            createdCommand = validate ? new ResetSystemCheckCounter() : null;

            return validate;

        }
        public ICommandResult Execute()
        {
            return new DefaultCommandResult(GetID(), null, true);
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
    }
}

/*
 * Command that asks for the system check counter to be reset, identified by COMMAND_ID and the
 * HS20 device ID. It takes no argument, so CreateXML writes only the ID under the
 * SystemCheckCounter category, and TryCreateChanged accepts XML that the same format validates.
 * GetFunctionName names the control-interface function for the request. Execute, CreateResult and
 * the two message methods return fixed values.
 */
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCDriver.HS20DirectControl
{
    /// <summary>
    /// システムチェックカウンタリセット要求コマンド (ID "SetSystemCheckReady")。
    /// The driver performs it through GetFunctionName; Execute does no device work itself.
    /// </summary>
    public class ResetSystemCheckCounter : ICommandCallControlIF
    {
        public static readonly string COMMAND_ID = "SetSystemCheckReady";
        public static readonly string CATEGORY = "SystemCheckCounter";

        private ICommandXMLFormatNoArg _format = new HS20CommandXMLFormat(CATEGORY);

        public EControlIFFunction GetFunctionName()
        {
            return EControlIFFunction.ResetSystemCheckCounter;
        }

        public ICommandResult CreateResult(bool result, string errorMessage, string errorMessageInEN)
        {
            // The result carries no command info (null), only the outcome and the two error
            // messages.
            return new DefaultCommandResult(COMMAND_ID, null, result, errorMessage, errorMessageInEN);
        }

        public string GetID()
        {
            return COMMAND_ID;
        }

        public string GetDeviceID()
        {
            return HS20CommandProvider.DEVICE_ID;
        }

        public string GetDisplayName()
        {
            return DirectControlResource.SetSystemCheckReady;
        }

        public string CreateXML()
        {
            return _format.CreateXML(COMMAND_ID);
        }

        public bool TryCreateChanged(string commandXML, out ICommand createdCommand)
        {
            bool validate = _format.Validate(COMMAND_ID, commandXML);
            // The command holds no state, so valid XML just yields a new default instance; invalid
            // XML gives null and false.
            createdCommand = validate ? new ResetSystemCheckCounter() : null;
            return validate;
        }

        public ICommandResult Execute()
        {
            return new DefaultCommandResult(GetID(), null, true);
        }

        public void GetMessage(out string message, out string messageInvariant)
        {
            // Both texts are empty, unlike commands that build their messages from a CommandInfo.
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

/*
 * Provides a no-argument command for one device that builds and checks its XML through a
 * category-based format and whose Execute reports success without any device action.
 * TryCreateChanged yields a fresh instance for the same device only when the XML passes
 * validation; otherwise the out value is null and false is returned.
 */
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    public class ResetSystemCheckCounter : ISystemCheckResetCounterCommand
    {
        /// <summary>
        /// This is the ID written into and checked against the command XML, and the one GetID and
        /// the result report.
        /// </summary>
        public static readonly string COMMAND_ID = "SetSystemCheckReady";
        public static readonly string CATEGORY = "SystemCheckCounter";

        private ICommandXMLFormatNoArg _format = new GCZCommandXMLFormat(CATEGORY);
        private string _deviceID = string.Empty;

        public ResetSystemCheckCounter(string deviceID)
        {
            _deviceID = deviceID;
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
            return DirectControlResource.System_SetSystemCheckReady;
        }

        public string CreateXML()
        {
            return _format.CreateXML(COMMAND_ID);
        }

        public bool TryCreateChanged(string commandXML, out ICommand createdCommand)
        {
            bool valid = _format.Validate(COMMAND_ID, commandXML);
            createdCommand = valid ? new ResetSystemCheckCounter(_deviceID) : null;
            return valid;
        }

        public ICommandResult Execute()
        {
            // No handler or device call is involved; the result only reports success under this
            // command's ID.
            return new DefaultCommandResult(GetID(), null, true);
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

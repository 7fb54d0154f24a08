/*
 * Command that stops a running system check on the HS20 through an IHSSystemCheck controller.
 * Execute turns the outcome into a command result: not-configured when no controller was given, an
 * error result when StopSystemCheck throws, and success otherwise. The XML form has no values, so
 * CreateXML and TryCreateChanged only write and check the ID under the Standard category. Log and
 * reject messages share one CommandInfo built from the stop-system-check message resource.
 */
using System.Globalization;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCDriver.HS20CtrlNET;

namespace Calvetix.GCDriver.HS20DirectControl
{
    /// <summary>
    /// システムチェック停止コマンド (引数なし: XMLのValuesは空)
    /// </summary>
    public class SystemCheckStopCommand : ICommand
    {
        public static readonly string ID_SYSTEMCHK_STOP = "SystemCheck_Stop";
        public static readonly string CATEGORY = "Standard";

        private ICommandXMLFormatNoArg _format = new HS20CommandXMLFormat(CATEGORY);

        /// <summary>
        /// Without a controller, Execute returns the not-configured result.
        /// </summary>
        private IHSSystemCheck _systemCheckCtrl;

        public SystemCheckStopCommand()
        {
        }

        public SystemCheckStopCommand(IHSSystemCheck systemCheckCtrl)
        {
            _systemCheckCtrl = systemCheckCtrl;
        }

        public string GetID()
        {
            return ID_SYSTEMCHK_STOP;
        }

        public string GetDeviceID()
        {
            return HS20CommandProvider.DEVICE_ID;
        }

        public string GetDisplayName()
        {
            return DirectControlResource.SystemCheckStop;
        }

        public string CreateXML()
        {
            return _format.CreateXML(GetID());
        }

        public bool TryCreateChanged(string commandXML, out ICommand createdCommand)
        {
            bool validate = _format.Validate(GetID(), commandXML);
            // The copy keeps this instance's controller.
            createdCommand = validate ? new SystemCheckStopCommand(_systemCheckCtrl) : null;
            return validate;
        }

        public ICommandResult Execute()
        {
            ErrorResultFactory errorFactory = new ErrorResultFactory();
            // Built before the controller check so that every result, including the not-configured
            // one, carries the same message info.
            CommandInfo commandInfo = CreateCommandInfo();

            if (_systemCheckCtrl == null)
            {
                return errorFactory.CreateNotConfiguredResult(GetID(), commandInfo);
            }

            try
            {
                _systemCheckCtrl.StopSystemCheck();
            }
            catch
            {
                // Any exception from the controller is caught and reported as an error result, so
                // Execute itself does not throw for a failed stop.
                return errorFactory.CreateErrorOccured(GetID(), commandInfo);
            }

            return new DefaultCommandResult(GetID(), commandInfo, true);
        }

        public void GetMessage(out string message, out string messageInvariant)
        {
            CommandInfo commandInfo = CreateCommandInfo();
            message = commandInfo.CreateLogMessage();
            messageInvariant = commandInfo.CreateInvaliantLogMessage();
        }

        public void GetRejectMessage(string reason, string reasonInvariant, out string message, out string messageInvariant)
        {
            CommandInfo commandInfo = CreateCommandInfo();
            message = commandInfo.CreateRejectMessage(reason);
            messageInvariant = commandInfo.CreateInvaliantRejectMessage(reasonInvariant);
        }

        private CommandInfo CreateCommandInfo()
        {
            // The first text is looked up in the resource culture, the second with the invariant
            // culture, giving both a localized and a culture-independent log text from the same
            // key.
            return CommandInfo.CreateAsState(DirectControlResource.StopSystemCheckMessage,
                DirectControlResource.ResourceManager.GetString("StopSystemCheckMessage", CultureInfo.InvariantCulture));
        }
    }
}

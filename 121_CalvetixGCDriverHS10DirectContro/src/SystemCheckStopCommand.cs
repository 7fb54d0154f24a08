/*
 * Takes no argument and stops a running system check. It serializes to command XML under the
 * category "Standard" and rebuilds itself from XML whose ID is "SystemCheck_Stop". On Execute it
 * calls StopSystemCheck on the controller and returns success, a not-configured result when no
 * controller was given, or an error result when the call throws. Results, log messages and reject
 * messages all use the stop message in both the current and the invariant culture.
 */
using Calvetix.GCUCDriverDomain;
using System.Text;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCDriver.HS10CtrlNET;

namespace Calvetix.GCDriver.HS10DirectControl
{
    public class SystemCheckStopCommand : ICommand
    {
        public static readonly string ID_SYSTEMCHK_STOP = "SystemCheck_Stop";
        public static readonly string CATEGORY = "Standard";

        private IHS10SystemCheck _systemCheckCtrl;
        /// <summary>
        /// Leaves the controller null, so Execute on this instance returns the not-configured
        /// result.
        /// </summary>
        public SystemCheckStopCommand()
        {

        }

        public SystemCheckStopCommand(IHS10SystemCheck systemCheckCtrl)
        {
            _systemCheckCtrl = systemCheckCtrl;
        }


        private ICommandXMLFormatNoArg _format = new HS10CommandXMLFormat(CATEGORY);

        public string GetID()
        {
            return ID_SYSTEMCHK_STOP;
        }

        public string GetDeviceID()
        {
            return HS10CommandProvider.DEVICE_ID;
        }

        public string GetDisplayName()
        {
            return DirectControlResource.SystemCheckStop;
        }


        public string GetDisplayNameInvariant()
        {
            // Reads the same resource property as GetDisplayName, but through the getter, to
            // produce the invariant-culture text.
            InvariantCultureStringGetter getter = new InvariantCultureStringGetter(DirectControlResource.ResourceManager);

            return getter.Get(() => DirectControlResource.SystemCheckStop);
        }

        public string CreateXML()
        {
            return _format.CreateXML(GetID());
        }

        public bool TryCreateChanged(string commandXML, out ICommand createdCommand)
        {
            // The rebuilt command takes over this instance's controller, so a command parsed from
            // XML can still execute.
            bool validate = _format.Validate(GetID(), commandXML);

            createdCommand = validate ? new SystemCheckStopCommand(_systemCheckCtrl) : null;

            return validate;
        }

        public ICommandResult Execute()
        {

            var errorResultCreator = new ErrorResultFactory();
            // Built before the null check, so the not-configured result also carries the stop
            // message.
            CommandInfo commandInfo = CommandInfo.CreateAsState(DirectControlResource.StopSystemCheckMessage,
                DirectControlResource.ResourceManager.GetString("StopSystemCheckMessage", System.Globalization.CultureInfo.InvariantCulture)
                );

            if (_systemCheckCtrl == null)
            {
                return errorResultCreator.CreateNotConfiguredResult(GetID(), commandInfo);
            }

            try
            {
                _systemCheckCtrl.StopSystemCheck();
            }
            catch
            {
                // Any exception from the controller becomes a generic error result with the
                // command name, and the exception is dropped.
                return errorResultCreator.CreateErrorOccured(GetID(), commandInfo);
            }

            return new DefaultCommandResult(GetID(), commandInfo, true);

        }

        public void GetMessage(out string message, out string messageInvariant)
        {
            CommandInfo commandInfo = CommandInfo.CreateAsState(DirectControlResource.StopSystemCheckMessage,
                DirectControlResource.ResourceManager.GetString("StopSystemCheckMessage", System.Globalization.CultureInfo.InvariantCulture)
                );

            message = commandInfo.CreateLogMessage();
            messageInvariant = commandInfo.CreateInvaliantLogMessage();
        }

        public void GetRejectMessage(string reason, string reasonInvariant, out string message, out string messageInvariant)
        {
            CommandInfo commandInfo = CommandInfo.CreateAsState(DirectControlResource.StopSystemCheckMessage,
                DirectControlResource.ResourceManager.GetString("StopSystemCheckMessage", System.Globalization.CultureInfo.InvariantCulture)
                );

            // The caller's reason is added in each language: the localized reason to the localized
            // message, and the invariant reason to the invariant message.
            message = commandInfo.CreateRejectMessage(reason);
            messageInvariant = commandInfo.CreateInvaliantRejectMessage(reasonInvariant);

        }
    }
}

/*
 * Wraps a request to stop the system check as a command that can be written to XML, rebuilt from
 * XML, executed and logged. Execute calls StopSystemCheck on the controller passed at construction
 * and turns the outcome into a command result, using GCZErrorResultFactory for failures. Execute,
 * GetMessage and GetRejectMessage each build the same state info from the StopSystemCheckMessage
 * resource, so results, log lines and reject lines describe the command alike, each with a
 * current-culture and an invariant text.
 */
using System.Globalization;
using System.Linq.Expressions;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCUCDriverDomain;
using Calvetix.TalleDex.DALTENIX;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    public class SystemCheckStopCommand : ISystemCheckStopCommand
    {
        public static readonly string ID_SYSTEMCHK_STOP = "SystemCheck_Stop";
        public static readonly string CATEGORY = "Standard";

        private IGCZSystemCheck _systemCheckCtrl;

        private string _deviceID = string.Empty;
        private ICommandXMLFormatNoArg _format = new GCZCommandXMLFormat(CATEGORY);

        /// <summary>
        /// Without a controller, Execute returns the not-configured result instead of stopping
        /// anything.
        /// </summary>
        public SystemCheckStopCommand(string deviceID)
        {
            _deviceID = deviceID;
        }

        public SystemCheckStopCommand(string deviceID, IGCZSystemCheck systemCheckCtrl)
        {
            _deviceID = deviceID;
            _systemCheckCtrl = systemCheckCtrl;
        }

        public string GetID()
        {
            return ID_SYSTEMCHK_STOP;
        }

        public string GetDeviceID()
        {
            return _deviceID;
        }

        public string GetDisplayName()
        {
            return DirectControlResource.System_SystemCheckStop;
        }

        public string GetDisplayNameInvariant()
        {
            var getter = new InvariantCultureStringGetter(DirectControlResource.ResourceManager);
            return getter.Get((() => DirectControlResource.System_SystemCheckStop));
        }

        public string CreateXML()
        {
            return _format.CreateXML(GetID());
        }

        /// <summary>
        /// The XML is checked only against this command's ID, since the command takes no argument;
        /// on success the new command shares this one's device ID and controller, otherwise it is
        /// null and false is returned.
        /// </summary>
        public bool TryCreateChanged(string commandXML, out ICommand createdCommand)
        {
            var isValid = _format.Validate(GetID(), commandXML);
            createdCommand = isValid ? new SystemCheckStopCommand(_deviceID, _systemCheckCtrl) : null;
            return isValid;
        }

        public ICommandResult Execute()
        {
            var errorResultFactory = new GCZErrorResultFactory();
            var commandInfo = CommandInfo.CreateAsState(DirectControlResource.StopSystemCheckMessage,
                DirectControlResource.ResourceManager.GetString("StopSystemCheckMessage", CultureInfo.InvariantCulture));

            // Three outcomes: no controller gives a not-configured failure, any exception from
            // StopSystemCheck gives a failure naming the command, and otherwise success.
            if (_systemCheckCtrl == null)
            {
                return errorResultFactory.CreateNotConfiguredResult(GetID(), commandInfo);
            }

            try
            {
                _systemCheckCtrl.StopSystemCheck();
            }
            catch
            {
                return errorResultFactory.CreateErrorOccured(GetID(), commandInfo);
            }
            return new DefaultCommandResult(GetID(), commandInfo, true);
        }

        public void GetMessage(out string message, out string messageInvariant)
        {
            var commandInfo = CommandInfo.CreateAsState(DirectControlResource.StopSystemCheckMessage,
                DirectControlResource.ResourceManager.GetString("StopSystemCheckMessage", CultureInfo.InvariantCulture));
            message = commandInfo.CreateLogMessage();
            messageInvariant = commandInfo.CreateInvaliantLogMessage();
        }

        /// <summary>
        /// The reason is passed in both cultures so each reject message embeds the reason text of
        /// its own language.
        /// </summary>
        public void GetRejectMessage(string reason, string reasonInvariant, out string message, out string messageInvariant)
        {
            var commandInfo = CommandInfo.CreateAsState(DirectControlResource.StopSystemCheckMessage,
                DirectControlResource.ResourceManager.GetString("StopSystemCheckMessage", CultureInfo.InvariantCulture));
            message = commandInfo.CreateRejectMessage(reason);
            messageInvariant = commandInfo.CreateInvaliantRejectMessage(reasonInvariant);
        }
    }
}

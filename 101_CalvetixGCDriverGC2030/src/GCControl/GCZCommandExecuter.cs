/*
 * Turns a control XML string into a command and runs it against the device handler, subject to the
 * current control status. PerformControl asks each command from the provider to parse the XML and
 * rejects the match with a logged reason if the status forbids commands. Otherwise the command is
 * bound to resources and the handler, then executed. Status changes happen in two steps:
 * system-check triggers and counter resets before execution, and the stopped flag only after a
 * stop succeeds.
 */
using Calvetix.GCDriver.GC2030DirectControl;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCInfrastructureServices;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.UniversalControl.Types;
namespace Calvetix.GCDriver.GC2030.GCControl
{
    public class GCZCommandExecuter
    {
        readonly GCZCommandProvider _commandProvider;
        private IGCZCallIFCommandHandler _handler;
        private ILogger _logger;


        public GCZCommandExecuter(GCZCommandProvider commandProvider, IGCZCallIFCommandHandler handler, ILogger logger)
        {
            _commandProvider = commandProvider;
            _handler = handler;
            _logger = logger;
        }

        /// <summary>
        /// Returns the first command, in provider order, whose TryCreateChanged accepts the XML.
        /// Returns null when none does, and PerformControl then returns null as well.
        /// </summary>
        private ICommand GetCommand(string controlXML)
        {
            foreach (var command in _commandProvider.GetCommandCollection())
            {
                ICommand changed;
                if (command.TryCreateChanged(controlXML, out changed))
                {
                    return changed;
                }
            }
            return null;
        }

        /// <summary>
        /// Resource binding runs first and its output is then bound to the handler, so a command
        /// implementing both interfaces gets both. The cast requires _handler to implement
        /// IUCResourcesProvider, or it throws InvalidCastException.
        /// </summary>
        private ICommand CreateUpdatedIfNeed(ICommand command)
        {
            ICommand result = command;
            var usingResourceCommand = command as ICommandUseResourceArg;
            if (usingResourceCommand != null)
            {
                IUCResources resource;
                ((IUCResourcesProvider)_handler).GetResourceInterface(usingResourceCommand.GetResourceIdentifer(), out resource);
                result = usingResourceCommand.CreateChangedByResources(resource);
            }

            var callIFCommand = result as ICommandCallControlIF;
            if (callIFCommand != null)
            {
                result = callIFCommand.CreateChanged(_handler);
            }

            // The trace entry records the ID and XML of the command as passed in, not of the
            // updated result.
            _logger.LogValue(ELogLevel.Trace, command.GetID(), command.CreateXML());

            return result;
        }

        /// <summary>
        /// The checks are exclusive: a perform command returns early, so a command implementing
        /// several of these interfaces triggers only the first matching action. Stop and
        /// reset-counter both reset the counter.
        /// </summary>
        private void UpdateStatus(ICommand command, GCZControlStatus controlStatus)
        {

            var systemCheckPerform = command as ISystemCheckPerformCommand;
            if(systemCheckPerform != null)
            {
                controlStatus.SetSystemCheckTriggered(systemCheckPerform.IsSilent());
                return;
            }

            var systemCheckStop = command as ISystemCheckStopCommand;
            if (systemCheckStop != null)
            {
                controlStatus.ResetSystemCheckCounter();
                return;
            }

            var systemCheckResetCounter = command as ISystemCheckResetCounterCommand;
            if(systemCheckResetCounter != null)
            {
                controlStatus.ResetSystemCheckCounter();
            }
        }

        /// <summary>
        /// Marks the check stopped only when execution reported OK. A failed stop keeps only the
        /// counter reset that UpdateStatus applied before execution.
        /// </summary>
        private void UpdateStatusAfterExecuted(ICommand command, GCZControlStatus controlStatus, bool result)
        {

            var systemCheckStop = command as ISystemCheckStopCommand;
            if (systemCheckStop != null)
            {
                if(result)
                {
                    controlStatus.SetSystemCheckStopped();
                }
            }
        }





        public ICommandResult PerformControl(string controlXML, GCZControlStatus controlStatus, IControlIFLogMessage writer)
        {
            var command = GetCommand(controlXML);
            if (command == null)
            {
                return null;   
            }

            var option = new GC2030OptionalSettings();
            // A command is blocked when the status forbids commands and it is not ICommandAnytime.
            // The empty branch lets it through anyway if direct control on pseudo run is enabled
            // and the device is pseudo running.
            if (!controlStatus.CanPerformCommand() && !(command is ICommandAnytime))
            {
                if(option.DirectControlOnPseudoRun && controlStatus.IsInPseudoRunning())
                {

                }
                else
                {
                    _logger.LogMessage(ELogLevel.Warn, ErrorMessage.RunHasBeenTriggered);
                    var errorMsgAccessor = new InvariantCultureStringGetter(ControlError.ResourceManager); 
                    string reason;
                    string message;
                    command.GetRejectMessage(ControlError.CMDRejectReason_InRun, errorMsgAccessor.Get(() => ControlError.CMDRejectReason_InRun), out reason, out message);
                    writer.LogMessage(ELogErrorCodes.eLogInformationMessage, reason, message);
                    // A rejection still returns a result rather than null, so callers can tell a
                    // rejected command from XML that matched no command.
                    return new DefaultCommandResult(command.GetID(), null, true);                    
                }
            }

            {
                string reason;
                string message;
                command.GetMessage(out reason, out message);
                writer.LogMessage(ELogErrorCodes.eLogInformationMessage, reason, message);
            }
            _logger.LogMessage(ELogLevel.Trace, string.Format("CommandID:{0}", command.GetID()));
            // Binding must precede UpdateStatus and Execute, because the status checks and
            // execution use the updated command.
            var updatedCommand = CreateUpdatedIfNeed(command);
            UpdateStatus(updatedCommand, controlStatus);
            var result = updatedCommand.Execute();
            if (!result.IsOK())
            {
                // On failure, both forms of the error message go to the handler log, and the
                // failed result is still returned to the caller.
                _handler.LogMessage(ELogErrorCodes.eLogWarningMessage, result.GetErrorMessage(false), result.GetErrorMessage(true));
            }
            UpdateStatusAfterExecuted(updatedCommand, controlStatus, result.IsOK());
            return result;
        }
    }
}

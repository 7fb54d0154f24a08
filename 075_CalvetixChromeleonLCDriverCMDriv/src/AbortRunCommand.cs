/*
 * Defines the AbortRun command and the two handlers that respond to it. The command is registered
 * under the AbortRun name with the general command type and an empty UC key. The CMCommand base
 * constructor subscribes the supplied action and preflight action to the symbol's OnCommand and
 * OnPreflightCommand events. Both handlers act on the device only through ICMDeviceSystemCommand.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.CMDriver.Resources;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// AbortRun Drive Command Information.
    /// </summary>
    public class AbortRunCommand : CMCommand
    {
        /// <summary>
        /// DDK Command Name.
        /// </summary>
        public static readonly string DDKCommandName = "AbortRun";

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="command"></param>
        /// <param name="commandAction"></param>
        /// <param name="preflightCommandAction"></param>
        public AbortRunCommand(ICommand command, ICommandAction commandAction, IPreflightCommandAction preflightCommandAction) : base(PropertyType.GeneralCommandType(), DDKCommandName, command, "", commandAction, preflightCommandAction) { }
    }

    /// <summary>
    /// AbortRun Command Action.
    /// </summary>
    public class AbortRunCommandAction : ICommandAction
    {
        private IDDK _ddk;
        private ICMDeviceSystemCommand _device;
        private DriverLogger _logger;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="ddk"></param>
        /// <param name="device"></param>
        public AbortRunCommandAction(IDDK ddk, ICMDevice device, DriverLogger logger)
        {
            _ddk = ddk;
            // The cast yields null when the device does not implement ICMDeviceSystemCommand.
            // Execute checks for that case instead of the constructor failing.
            _device = device as ICMDeviceSystemCommand;
            _logger = logger;
        }

        /// <summary>
        /// command process
        /// </summary>
        /// <param name="args"></param>
        public void Execute(CommandEventArgs args)
        {
            // Without system-command support the abort is skipped and only a message is logged, so
            // the command has no effect on such modules.
            if (_device == null)
            {
                _logger.LogMessage(EAuditLevel.Message, "Module not supported Abort command.");
                return;
            }

            // AbortRun
            _device.AbortRun();

            _logger.LogMessage(EAuditLevel.Message, Message.COMMAND_OnAbortRun);
        }
    }

    public class AbortRunPreflightCommandAction : IPreflightCommandAction
    {
        private ICMDeviceSystemCommand _device;
        private DriverLogger _logger;

        public AbortRunPreflightCommandAction(ICMDevice device, DriverLogger logger)
        {
            _device = device as ICMDeviceSystemCommand;
            _logger = logger;
        }

        public void Execute(CommandEventArgs args)
        {
            // The order of checks matters. A semantic check passes silently, and a ready check
            // while running a sample is logged as an error. Any other non-manual context is also
            // an error, and only a manual context reaches the debug log.
            if (args.RunContext.IsSemanticCheck)
            {
                return;
            }
            else if (args.RunContext.IsReadyCheck && args.RunContext.IsSample)
            {
                // error
                _logger.LogMessage(EAuditLevel.Error, string.Format(Message.ERROR_InvalidScriptIsSet, args.Command.Name));
            }
            else if (!args.RunContext.IsManual)
            {
                // error
                _logger.LogMessage(EAuditLevel.Error, string.Format(Message.ERROR_ManualMethodPropertyExecution, args.Command.Name));
            }
            else
            {
                _logger.LogMessage(EAuditLevel.Debug, Message.WARNING_PreflightAbortRunCommand);
            }
        }
    }
}

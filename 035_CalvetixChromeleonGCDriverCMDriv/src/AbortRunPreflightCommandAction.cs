/*
 * Preflight check for the AbortRun command. When the run context is not manual, it logs a warning
 * naming the command and returns. In a manual run it only logs a debug message. The device field
 * comes from an as-cast, so it is null when the device lacks ICMDeviceSystemCommand.
 */
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.CMDriver.Resources;
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// AbortRunコマンドのプリフライト処理
    /// </summary>
    public class AbortRunPreflightCommandAction : IPreflightCommandAction
    {
        private ICMDeviceSystemCommand _device;
        private DriverLogger _logger = null;

        public AbortRunPreflightCommandAction(ICMDevice device, DriverLogger logger)
        {
            _device = device as ICMDeviceSystemCommand;
            _logger = logger;
        }

        public void Execute(CommandEventArgs args)
        {
            if (!args.RunContext.IsManual)
            {
                _logger.LogMessage(EAuditLevel.Warning, string.Format(Message.ERROR_ManualMethodPropertyExecution, args.Command.Name));
                return;
            }
            _logger.LogMessage(EAuditLevel.Debug, Message.WARNING_PreflightAbortRunCommand);
        }
    }
}

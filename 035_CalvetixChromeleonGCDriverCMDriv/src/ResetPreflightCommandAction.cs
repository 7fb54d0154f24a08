/*
 * Preflight handler for a reset command. When the run is not manual, it logs an error naming the
 * command and returns. In a manual run, it only logs a warning.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Resources = Calvetix.ChromeleonGCDriver.CMDriver.Resources;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class ResetPreflightCommandAction : IPreflightCommandAction
    {
        private ICMDeviceSystemCommand _device;
        private DriverLogger _logger;

        public ResetPreflightCommandAction(ICMDevice device, DriverLogger logger)
        {
            // The as cast stores null when the device does not implement ICMDeviceSystemCommand.
            this._device = device as ICMDeviceSystemCommand;
            this._logger = logger;
        }

        public void Execute(CommandEventArgs args)
        {
            if (!args.RunContext.IsManual)
            {
                this._logger.LogMessage(EAuditLevel.Error,
                    string.Format(Resources.Message.ERROR_ManualMethodPropertyExecution, args.Command.Name));
                return;
            }

            _logger.LogMessage(EAuditLevel.Warning, Resources.Message.WARNING_PreflightResetCommand);
        }
    }
}

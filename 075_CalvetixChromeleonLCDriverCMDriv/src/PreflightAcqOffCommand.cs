/*
 * Preflight check that logs an error when acquisition is switched on or off in a manual run,
 * unless a manual run is already active or this is the pre-execution check; non-manual contexts
 * pass silently.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.CMDriver {
    public class PreflightAcqOffCommand : IPreflightCommandAction {
        private readonly DriverLogger _logger;
        private readonly IDeviceControl _control;

        public PreflightAcqOffCommand(DriverLogger logger, IDeviceControl control) {
            _logger = logger;
            _control = control;
        }

        public void Execute(CommandEventArgs args) {
            // Without device control, the manual-run state cannot be read, so the check logs its
            // own error and stops.
            if (_control == null) {
                _logger.LogMessage(EAuditLevel.Error, "Device control was not set.");
                return;
            }

            //マニュアルRUN以外はなにもチェックしない
            if (!args.RunContext.IsManual) {
                return;
            }

            //Manualだけど実行中はなにもしない
            if (_control.IsManualRun) {
                return;
            }

            //マニュアルRUN中でプリフライトチェックの場合は何もしない
            if (args.RunContext.IsManual && args.RunContext.IsPreExecCheck) {
                return;
            }

            _logger.LogMessage(EAuditLevel.Error, Resources.Message.ERROR_ManualAcqOnOffNotAllowed);
        }
    }
}

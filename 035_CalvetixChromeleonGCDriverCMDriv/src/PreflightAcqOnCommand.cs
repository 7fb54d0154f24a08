/*
 * Preflight check for the acquisition-on command. It logs an error and stops when no device
 * control was given, does nothing for non-manual runs, and aborts when the device is offline. A
 * device that is not idle logs a duplicate-run abort, but the check goes on. For manual runs it
 * then registers a callback on the run's custom data, and that callback logs an abort saying
 * manual acquisition on/off is not allowed.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Resources = Calvetix.ChromeleonGCDriver.CMDriver.Resources;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class PreflightAcqOnCommand : IPreflightCommandAction
    {
        private readonly DriverLogger _logger;
        private readonly IDeviceControl _control;

        public PreflightAcqOnCommand(DriverLogger logger, IDeviceControl control)
        {
            this._logger = logger;
            this._control = control;
        }

        public void Execute(CommandEventArgs args)
        {
            if (this._control == null)
            {
                _logger.LogMessage(EAuditLevel.Error, "Device control was not set.");
                return;
            }

            if (!args.RunContext.IsManual)
            {
                return;
            }

            if(this._control.ConnectionState != DDKConnectionState.Online)
            {
                _logger.LogMessage(EAuditLevel.Abort, Resources.Message.Error_Offline);
                return;
            }

            // There is no return here, unlike the offline case, so the audit callback below is
            // still registered.
            if (this._control.DDKRunState != DDKRunState.Idle)
            {
                _logger.LogMessage(EAuditLevel.Abort, string.Format(Resources.Message.ERROR_DuplicateRun));
            }

            // The run's CustomData must be a RunContextData; any other type makes the as cast
            // yield null before AddManualExecutionAuditMessage is called.
            var rundata = args.RunContext.CustomData as RunContextData;
            rundata.AddManualExecutionAuditMessage(() =>
            {
                _logger.LogMessage(EAuditLevel.Abort, Resources.Message.ERROR_ManualAcqOnOffNotAllowed);
            });
        }
    }
}

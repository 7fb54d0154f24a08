/*
 * Handles the 'Acquisition On' command during preflight. It stops if device control is missing, if
 * the run is not manual, or if it is a manual pre-execution check. It logs an error and stops when
 * the device is offline. Otherwise it queues an audit action on the run's RunContextData that
 * later logs that manual acquisition on/off is not allowed.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.CMDriver.Resources;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
	// Preflightの結果にかかわらず、'Acquisition On'が実行された。
	public class PreflightAcqOnCommand : IPreflightCommandAction
	{
		private readonly DriverLogger _logger;

		private readonly IDeviceControl _control;

		public PreflightAcqOnCommand(DriverLogger logger, IDeviceControl control)
		{
			_logger = logger;
			_control = control;
		}

		public void Execute(CommandEventArgs args)
		{
			if (null == _control)
			{
				_logger.LogMessage(EAuditLevel.Warning, "Device control was not set.");
				return;
			}

			if (false == args.RunContext.IsManual) { return; }

			if ((true == args.RunContext.IsManual)
				&& (true == args.RunContext.IsPreExecCheck))
			{
				return;
			}

			if (DDKConnectionState.Online != _control.ConnectionState)
			{
				_logger.LogMessage(EAuditLevel.Error, Message.Error_Offline);
				return;
			}

			// A non-idle run state is logged as a duplicate run, but execution still continues to
			// the queuing step.
			if (DDKRunState.Idle != _control.DDKRunState)
			{
				_logger.LogMessage(EAuditLevel.Error, string.Format(Message.ERROR_DuplicateRun));
			}

			var runContext = (args.RunContext.CustomData as RunContextData);

			runContext.AddManualExecutionAuditMessage(
				 delegate
				 {
					 _logger.LogMessage(EAuditLevel.Error, Message.ERROR_ManualAcqOnOffNotAllowed);
				 }
			);
		}
	}
}

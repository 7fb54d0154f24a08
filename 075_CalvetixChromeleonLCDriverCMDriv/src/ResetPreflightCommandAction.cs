/*
 * Preflight check for Reset. It stays silent during semantic checks, and it reports an error when
 * Reset appears in a sample's ready check or outside manual runs. Otherwise it passes with a
 * warning.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CMDriver.Resources;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.CMDriver {
	public class ResetPreflightCommandAction : IPreflightCommandAction {
		private ICMDeviceSystemCommand _device;
		private DriverLogger _logger;
		public ResetPreflightCommandAction(ICMDevice device, DriverLogger logger) {
			_device = device as ICMDeviceSystemCommand;
			_logger = logger;
		}
		public void Execute(CommandEventArgs args) {

			// Semantic checks return before any message, even in sample or non-manual contexts.
			if(args.RunContext.IsSemanticCheck) {
				return;
			}

			//シーケンスからの実行はありえない
			if(args.RunContext.IsReadyCheck && args.RunContext.IsSample) {
				_logger.LogMessage(EAuditLevel.Error, string.Format(Message.ERROR_InvalidScriptIsSet, args.Command.Name));
				return;
			}
			//マニュアル以外では実行できない
			if(!args.RunContext.IsManual) {
				_logger.LogMessage(EAuditLevel.Error, string.Format(Message.ERROR_ManualMethodPropertyExecution, args.Command.Name));
				return;
			}

			// Reaching this point means a manual run, so only a warning-level message is logged.
			_logger.LogMessage(EAuditLevel.Warning, Message.WARNING_PreflightResetCommand);
			//プリフライトチェックで警告をだす
		}
	}
}

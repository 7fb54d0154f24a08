/*
 * Handles the preflight check for the AbortRun command. In a non-manual run context it logs an
 * error naming the command and stops; in a manual context it logs a warning. Initialize does
 * nothing.
 */
using Dionex.Chromeleon.Symbols;

using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.DriverEngine;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
	/// <summary>
	/// AbortRun命令の動作クラス
	/// </summary>
	public class AbortRunPreflightCommandAction : IPreflightCommandDirectAction
	{
		private ILoggingAndSystemAudit _logger;

		public AbortRunPreflightCommandAction(ILoggingAndSystemAudit logger)
		{
			_logger = logger;
		}

		public void Execute(CommandEventArgs args)
		{
			// A non-manual run logs an error and returns early, so only a manual run reaches the
			// warning.
			if (args.RunContext.IsManual == false)
			{
				_logger.Execute(EAuditLevel.Error, string.Format(
					Messages.ERROR_ManualMethodPropertyExecution, 
					args.Command.Name));
				return;
			}


			_logger.Execute(EAuditLevel.Warning, Messages.WARNING_PreflightAbortRunCommand);
		}

		public void Initialize(ControlIFCollection controlIFList,
			UnifiedControlState controlState) { }
	}
}

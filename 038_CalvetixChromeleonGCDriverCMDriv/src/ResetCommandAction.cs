/*
 * Command action for Reset. It calls Reset on the supplied system control and logs the reset. A
 * module without a system control gets a "not supported" message instead. Initialize does nothing.
 */
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
	/// <summary>
	/// Resetコマンドの操作クラス
	/// </summary>
	public class ResetCommandAction : ICommandAction
	{
		#region フィールド
		private ICMSystemControl _systemControl = null;
		private Calvetix.ChromeleonGCDriver.DriverEngine.ILoggingAndSystemAudit _logger;
		#endregion

		#region コンストラクタ
		public ResetCommandAction(ICMSystemControl systemControl,
			Calvetix.ChromeleonGCDriver.DriverEngine.ILoggingAndSystemAudit logger)
		{
			_systemControl = systemControl;
			_logger = logger;
		}
		#endregion

		#region メソッド

		public void ExecuteCommand(CommandEventArgs args)
		{
			// A null system control means the module has no Reset support; this logs a message and
			// returns without failing.
			if(_systemControl == null)
			{
				_logger.Execute(AssemblyInfrastructure.EAuditLevel.Message, "Module not supported Reset command.");
				return;
			}

			// The reset happens before the log entry, so the COMMAND_OnReset message is written
			// only after Reset returns.
			_systemControl.Reset();
			_logger.Execute(AssemblyInfrastructure.EAuditLevel.Message, Messages.COMMAND_OnReset);
		}

        public void Initialize(DriverEngine.ControlIFCollection controlIFList, 
            Calvetix.ChromeleonGCDriver.DriverEngine.UnifiedControlState controlState)
        {
        }
		#endregion
	}

}

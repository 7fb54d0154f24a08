/*
 * Preflight check on the PositionVolume property set. It logs the configured error message when
 * the set comes from a real manual run and ignores it otherwise.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.DriverEngine;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
	/// <summary>
	/// PositionVolumeのプロパティのPreflight動作クラス
	/// </summary>
	public class PositionVolumePreflightAction : ISetPropertyAction
	{
		#region フィールド
		readonly private ILoggingAndSystemAudit _logger;
		private string _errorMessage = string.Empty;
		#endregion

		#region コンストラクタ

		public PositionVolumePreflightAction(string errorMessage, ILoggingAndSystemAudit logger)
		{
			_errorMessage = errorMessage;
			_logger = logger;
		}
		#endregion

		#region ISetPropertyAction メンバ
		public void Execute(SetPropertyEventArgs args)
		{
			// The error is logged only if a run context exists, it is not a semantic check, and it
			// is manual. A null context or a semantic check logs nothing.
			if (
			    (args.RunContext != null)
			 && (args.RunContext.IsSemanticCheck == false)
			 && (args.RunContext.IsManual == true)
			   )
			{
				_logger.Execute(EAuditLevel.Error, _errorMessage);
			}
		}
		#endregion
	}
}

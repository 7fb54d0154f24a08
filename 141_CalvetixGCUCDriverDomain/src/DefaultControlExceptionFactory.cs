using System;
using Calvetix.GCInfrastructureServices;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.GCUCDriverDomain
{
	/// <summary>
	/// 制御器用の IControlExceptionFactory　の標準実装クラスです。
	/// 　ログのロガーは可変に出来ます。
	/// </summary>
	public class DefaultControlExceptionFactory : IControlExceptionFactory
	{
		#region 変数
		/// <summary>
		/// ログ用のロガー　ILogger
		/// </summary>
		private ILogger _logger;
		#endregion

		public DefaultControlExceptionFactory()
		{
			// With no logger given, a DefaultLogger is used, so _logger is set by this
			// constructor.
			this._logger = new DefaultLogger();
		}

		public DefaultControlExceptionFactory(ILogger logger)
		{
			this._logger = logger;
		}

		#region IControlExceptionFactory メンバ
		/// <summary>
		/// 環境依存なく例外を生成する
		/// </summary>
		/// <param name="actionCode"></param>
		/// <param name="strErrorMessage"></param>
		/// <param name="exception"></param>
		/// <returns></returns>
		public UCControlException Create(UCControlException.UCActions actionCode, string strErrorMessage, Exception exception)
		{
			var level = this.GetLogLevel(actionCode);

			// A null message is turned into an empty string before it reaches the exception
			// constructor.
			var message
				= (string.IsNullOrEmpty(strErrorMessage)) ? string.Empty : strErrorMessage;

			// When an inner exception is given it takes priority, and the message text is not
			// passed to the exception. The message is still written to the log.
			var exceptionThrow
				= (exception != null) ? new UCControlException(actionCode, exception) : new UCControlException(actionCode, message);

			// Every exception is logged when it is created, at a level chosen from the action
			// code. For example, LogInformationMessage logs at Info and LogAndAbortSequence at Error.
			this._logger.LogException(level, strErrorMessage, exceptionThrow);

			return exceptionThrow;
		}

		public UCControlException Create(UCControlException.UCActions actionCode, string strErrorMessage)
		{
			return this.Create(actionCode, strErrorMessage, null);
		}
		#endregion

		/// <summary>
		/// ログを記録する際のフラグの取得
		/// </summary>
		/// <param name="actionCode"></param>
		/// <returns></returns>
		private ELogLevel GetLogLevel(UCControlException.UCActions actionCode)
		{
			if (
				(actionCode == UCControlException.UCActions.LogInformationMessage) ||
				(actionCode == UCControlException.UCActions.LogAndUserStoppedCurrentRun) )
			{
				// INFO相当
				return ELogLevel.Info;
			}

			if (actionCode == UCControlException.UCActions.LogWarningMessage)
			{
				// WARN相当
				return ELogLevel.Warn;
			}

			if (
				(actionCode == UCControlException.UCActions.LogAndAbortSequence) ||
				(actionCode == UCControlException.UCActions.LogAndAbortCurrentRunOnly) ||
				(actionCode == UCControlException.UCActions.LogAndAbortSequenceAfterRunCompletes) )
			{
				// ERROR相当
				return ELogLevel.Error;
			}

			if (actionCode == UCControlException.UCActions.LogDataAuditTrailEntry)
			{
				// DEBUG相当
				return ELogLevel.Debug;
			}

			// それ以外
			return ELogLevel.Info;
		}
	}
}

/*
 * Carries out an HS20 direct-control command when the user triggers it by hand. Execute proceeds
 * only for a manual run context, an Idle run state and a control that supports direct requests. It
 * then builds a request XML from the stored category and UC command name, sends it, and hands the
 * reply to ParseResponse, which logs a warning when the reply is empty or its XML text is not
 * "true". PreflightDirectControlCommand is the method-time counterpart and logs an abort entry
 * when the device is busy.
 */
using System;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.CMDriver;
using Calvetix.ChromeleonGCDriver.CMInfrastructure;
using Calvetix.ChromeleonGCDriver.CMDataHelper;
using Calvetix.ChromeleonGCDriver.DataValidator;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;
using Calvetix.ChromeleonGCDriver.MethodOperator;
using Calvetix.UniversalControl;
using System.Xml.Linq;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver.DDKCommands
{
    /// <summary>
    /// HS20 用のDirect Control コマンドアクション
    /// </summary>
	public class  HS20CommandAction : ICommandAction
	{
		/// <summary>
		/// All fields are set once in the constructor; each instance serves the single command
		/// symbol it is attached to.
		/// </summary>
		private readonly DriverLogger _logger;
		private readonly IDeviceControl _control;
		private readonly EnumCategoryParam _category;
		private readonly String _ddkName = "";
		private readonly String _ucCommand = "";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="control"></param>
        /// <param name="ddkName"></param>
        /// <param name="ucName"></param>
        /// <param name="category"></param>
        /// <param name="notUseInDemo">Demo モード時のコマンドライン</param>
		public HS20CommandAction(DriverLogger logger, IDeviceControl control, String ddkName, String ucName, EnumCategoryParam category, bool notUseInDemo = false)
		{
			this._logger = logger;
			this._control = control;
			this._ddkName = ddkName;
			this._ucCommand = ucName;
			this._ucCommand = ucName;
			this._category = category;
		}

        /// <summary>
        /// 指定されたコマンドを実行する
        /// </summary>
        /// <param name="args"></param>
		public void Execute(CommandEventArgs args)
		{
			IRunContext context = args.RunContext;
			// Commands fired from a method or sequence run context are ignored here; only
			// interactive use sends a request.
			if (!context.IsManual)
			{
				return;
			}
			if (_control.DDKRunState != DDKRunState.Idle)
			{
				//ダウンしている時はシーケンス実行中は実行できない。
				return;
			}

			// Direct control is an optional capability of the control object, detected with a type
			// test.
			IDeviceControlDirect direct = _control as IDeviceControlDirect;
			if (direct == null)
			{
				_logger.LogMessage(EAuditLevel.Error, "Module not supported Direct Control.");
				return;
			}
			// The request category is the one passed to the constructor.
			String req = HS20DoDirectControlData.CreateRequestXml(_category, _ucCommand, null);
			String resp = "";
			// The call fills resp with the device reply; an empty reply is reported as unavailable
			// by ParseResponse.
			direct.DoRequestResponse(req, out resp, true);
			ParseResponse(resp);
		}

        /// <summary>
        /// 応答を解析し、失敗時は警告を記録します
        /// </summary>
        /// <param name="response"></param>
		private void ParseResponse(string response)
		{
			if (string.IsNullOrEmpty(response))
			{
				_logger.LogMessage(EAuditLevel.Warning, string.Format("{0} is unavailable now.", _ddkName));
			}
			else
			{
				// XElement.Parse throws on text that is not well-formed XML. Only the element's
				// concatenated text is compared, so <Result>true</Result> counts as success while
				// any other text, including "True", logs a warning.
				XElement xml = XElement.Parse(response);
				if (xml.Value != COMMAND_RESULT_SUCCESS)
				{
					_logger.LogMessage(EAuditLevel.Warning, string.Format("{0} is unavailable now.", _ddkName));
				}
			}
		}

		/// <summary>
		/// Compared with the reply text by ordinal string inequality, so case matters.
		/// </summary>
		internal static readonly String COMMAND_RESULT_SUCCESS = "true";

        /// <summary>
        /// メソッド実行時にダイレクトコマンドを禁止する
        /// </summary>
        /// <param name="args"></param>
		public void PreflightDirectControlCommand(CommandEventArgs args)
		{
			IDeviceControlDirect direct = _control as IDeviceControlDirect;
			if (direct == null)
			{
				_logger.LogMessage(EAuditLevel.Error, "Module not supported Direct Control.");
				return;
			}
			// Unlike Execute, which returns silently when the device is busy, a non-idle state
			// here writes an Abort-level log entry naming the command.
			if (_control.DDKRunState != DDKRunState.Idle)
			{
				_logger.LogMessage(EAuditLevel.Abort,
					String.Format(Calvetix.ChromeleonGCDriver.HS20.Driver.Resources.Message.ERROR_ManualDuringRunExecution, args.Command.Name));
			}
		}
	}
}

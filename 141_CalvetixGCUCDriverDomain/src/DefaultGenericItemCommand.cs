/*
 * Adapts one command into a designer item. Execute takes the command's XML and raises
 * RequestResponse with it, and the host later passes the reply to ReturnedRequestResponse, which
 * parses it when the command can read responses. The item is never checked, never check-style and
 * always enabled, and its name and description both come from the command's display name. Raising
 * each event is wrapped in debug enter/exit logging. An event with no subscribers is skipped, and
 * for the driver-request and log-entry events an error is logged.
 */
using Calvetix.GCInfrastructureServices;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.GCUCDriverDomain
{
	/// <summary>
	/// デザイナ上で操作可能なコマンドの標準実装
	/// </summary>
	public class DefaultGenericItemCommand : IUCGenericItemAction, IUCGenericIFCommonControl
	{
		#region 変数
		/// <summary>
		/// ログを管理する
		/// </summary>
		ILogger _logger;

		/// <summary>
		/// このデータの実体
		/// </summary>
		ICommand _command;

		/// <summary>
		/// ID
		/// </summary>
		string _id = string.Empty;

		/// <summary>
		/// レスポンス
		/// </summary>
		ICommandResponse _response;
		#endregion

		#region 初期化
		public DefaultGenericItemCommand(ILogger logger, ICommand command)
		{
			this._logger = logger;
			this._command = command;
			this._id = command.GetID();
		}

		/// <summary>
		/// Chaining runs the other constructor first, so this id replaces the one taken from the
		/// command, and the item's ID can differ from the command's.
		/// </summary>
		public DefaultGenericItemCommand(string id, ILogger logger, ICommand command)
			: this(logger, command)
		{
			this._id = id;
		}

		#endregion

		#region IUCGenericItem メンバ
		/// <summary>
		/// チェック状態を取得する
		/// </summary>
		public EItemCheckState CheckState
		{
			get { return EItemCheckState.Unchecked; }
		}

		/// <summary>
		/// 実行する
		/// </summary>
		public void Execute()
		{
			// 実行するコマンドの情報をコマンドから取得
			string xml = _command.CreateXML();
			// The XML reflects the command's value at the moment of execution, since it is built
			// fresh on each call.
			this.SendAsRequestResponse(xml);
		}

		/// <summary>
		/// アイテムの説明情報を取得する
		/// </summary>
		public string Description
		{
			get { return _command.GetDisplayName(); }
		}

		/// <summary>
		/// アイテムを使用可能と指示する
		/// </summary>
		public bool Enabled
		{
			get { return true; }
		}

		/// <summary>
		/// アイテムを一意で識別するIDを取得する
		/// </summary>
		public string ID
		{
			get { return _id; }
		}

		/// <summary>
		/// チェックボックススタイルのボタンかを取得する
		/// </summary>
		public bool IsCheckStyleItem
		{
			get { return false; }
		}

		/// <summary>
		/// 表示する名称を取得する
		/// </summary>
		public string Name
		{
			get { return _command.GetDisplayName(); }
		}
		#endregion

		#region IUCGenericItemObjectChangedEvent メンバ
		public event ObjectChangedEventHandler Changed;

		private void NotifyObjectChanged()
		{
			if (Changed == null) return;

			this.Changed();
		}
		#endregion

		#region IUCGenericItemCommonControlEvents メンバ
		public void ReturnedRequestResponse(string xmlResponse)
		{
			// Commands that cannot parse responses leave the stored response untouched.
			var respProvider = _command as ICommandResponseProvider;
			if (respProvider == null)
				return;

			respProvider.TryParseResponse(xmlResponse, out this._response);
		}
		#endregion

		#region IUCGenericIFCommonEvents メンバ 関連処理

		/// <summary>
		/// 制御器問い合わせイベント
		/// </summary>
		public event DriverRequestEventHandler DriverRequest;

		/// <summary>
		/// ログ記録イベント
		/// </summary>
		public event LogEntryEventHandler LogEntry;

		/// <summary>
		/// 制御器とデバイス固有仕様で通信を行う
		/// </summary>
		private void FireDriverRequestEventHandler(string[] identifers, ref IUCDriverRequest[] driverRequestList)
		{
			try
			{
				_logger.LogFunctionEnter(ELogLevel.Debug);

				if (DriverRequest == null)
				{
					_logger.LogMessage(ELogLevel.Error, "DriverRequest event was null");
					return;
				}

				// Handlers receive the array by reference and may replace it; the caller then sees
				// the replacement.
				DriverRequest(identifers, ref driverRequestList);
			}
			finally
			{
				// The finally block logs the exit even when a handler throws or the null check
				// returns early.
				_logger.LogFunctionExit(ELogLevel.Debug);
			}
		}

		public void DoLogEntry(string strLogMessage, string strENErrorMessage)
		{
			try
			{
				_logger.LogFunctionEnter(ELogLevel.Debug);

				if (LogEntry == null)
				{
					_logger.LogMessage(ELogLevel.Error, "LogEntryt event was null.");
					return;
				}

				LogEntry(strLogMessage, strENErrorMessage);
			}
			finally
			{
				_logger.LogFunctionExit(ELogLevel.Debug);
			}
		}
		#endregion

		#region IUCGenericItemCommonControlEvents メンバ
		public event DirectControlEventHandler DirectControl;

		public event RequestResponseEventHandler RequestResponse;

		#region Request Response メッセージを送信する
		public void SendAsDirectControl(string directControlXML)
		{
			try
			{
				_logger.LogFunctionEnter(ELogLevel.Debug);

				// With no subscribers the XML is dropped without logging an error, unlike in
				// DoLogEntry and FireDriverRequestEventHandler.
				if (DirectControl == null)
					return;

				DirectControl(directControlXML);
			}
			finally
			{
				_logger.LogFunctionExit(ELogLevel.Debug);
			}
		}

		public void SendAsRequestResponse(string requestResponseXML)
		{
			try
			{
				_logger.LogFunctionEnter(ELogLevel.Debug);

				if (RequestResponse == null)
					return;

				RequestResponse(requestResponseXML);
			}
			finally
			{
				_logger.LogFunctionExit(ELogLevel.Debug);
			}
		}
		#endregion
		#endregion
	}
}

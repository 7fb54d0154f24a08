/*
 * Defines event arguments that carry an XML payload and the command name taken from it. It also
 * defines a class that relays a status control's log, direct-control, request-response and
 * driver-request callbacks as its own .NET events, tagged with a device number. Handlers are
 * attached to the status control once, in the constructor, and detached in the finalizer. Each
 * relay builds its argument object and raises its event only when it has subscribers; otherwise
 * the callback is dropped.
 */
using System;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.LCDriver.LC2030.UnifiedStatus
{
	#region リクエスト・レスポンス用イベント引数クラス
	/// <summary>
	/// リクエスト・レスポンス用イベント引数クラス
	/// </summary>
	public class RequestResponseEventArgs : EventArgs
	{
		/// <summary>
		/// デバイス番号を取得または設定
		/// </summary>
		public int DeviceNumber { get; set; }
		/// <summary>
		/// リクエスト・レスポンスかダイレクトコントロールかを取得または設定
		/// </summary>
		public bool IsRequestResponse { get; set; }
		/// <summary>
		/// 送受信データ（XMLデータ）を取得または設定
		/// </summary>
		public string XmlData { get; set; }
		/// <summary>
		/// 送受信データ内のコマンドを取得または設定
		/// </summary>
		public string Command { get; set; }
		/// <summary>
		/// IUCGenericIFCommonControlを取得または設定
		/// </summary>
		public IUCGenericIFCommonControl RequestResponse { get; set; }
		/// <summary>
		/// IUCUIStatusControlを取得または設定
		/// </summary>
		public IUCUIStatusControl RequestResponseStatusUI { get; set; }

		/// <summary>
		/// RequestResponseEventArgsデータの初期化
		/// </summary>
		public RequestResponseEventArgs(bool isRequestResponse, string xmlData, IUCGenericIFCommonControl requestResponse, int deviceNumber)
		{
			DeviceNumber = deviceNumber;
			IsRequestResponse = isRequestResponse;
			XmlData = xmlData;
			RequestResponse = requestResponse;
			// Command is the inner text of the first Command element in the XML, or an empty
			// string when the data is null, empty, not well-formed or has no such element.
			Command = RequestResponseParser.GetCommandInRequestResponse(xmlData);

			return;
		}
		/// <summary>
		/// RequestResponseEventArgsデータの初期化
		/// </summary>
		public RequestResponseEventArgs(bool isRequestResponse, string xmlData, IUCUIStatusControl iRCUIStatusControl, int deviceNumber)
		{
			DeviceNumber = deviceNumber;
			IsRequestResponse = isRequestResponse;
			XmlData = xmlData;
			// This overload fills RequestResponseStatusUI and leaves RequestResponse null; the
			// other overload does the reverse.
			RequestResponseStatusUI = iRCUIStatusControl;
			Command = RequestResponseParser.GetCommandInRequestResponse(xmlData);

			return;
		}
	}
	#endregion


	/// <summary>
	/// LC2030と同じStatusUIを使用する、LC-2030以外のデバイスが
	/// 個別処理するために使われるクラス
	/// </summary>
	public class ModuleStatusUI
	{
		/// <summary>
		/// アクティビティログを追加
		/// </summary>
		public event EventHandler<AddActivityLogEventArgs> AddLogEvent;

		/// <summary>
		/// リクエスト・レスポンス データ送受信完了
		/// </summary>
		public event EventHandler<RequestResponseEventArgs> RequestResponseEvent;

		/// <summary>
		/// Q013292: Unified対応(接続機器情報取得)
		/// UFDriver(ドライバ共通化I/Fを持っているドライバ)の場合に発生するイベントです。
		/// UICommonControlのUnifiedDriveRequestイベントのラッパーイベントです。
		/// </summary>
		public event EventHandler<UnifiedDriverRequestEventArgs> DriverRequestEvent;

		/// <summary>
		/// デバイスの区別をする場合に使用し、
		/// デバイスの区別が必要のない場合には0を指定
		/// </summary>
		public int DeviceNumber { get; set; }

		/// <summary>
		/// IUCUIStatusControl を取得・設定します。
		/// </summary>
		public IUCUIStatusControl StatusUI { get; set; }

		/// <summary>
		/// 「ドライバーの情報」ボタンが押下された時に使用される、IUCGenericItemUI を取得・設定します。
		/// </summary>
		public IUCGenericItemUI ActionAboutUI { get; set; }

		#region コンストラクタ、デストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ModuleStatusUI() : this(0, null)
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ModuleStatusUI(int deviceNum, IUCUIStatusControl statusUI)
		{
			DeviceNumber = deviceNum;
			StatusUI = statusUI;
			// With the parameterless constructor StatusUI is null, so no handlers are attached;
			// assigning StatusUI afterwards does not attach them either, since Initialize is only
			// called here.
			if (StatusUI != null) {
				this.Initialize();
			}
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~ModuleStatusUI()
		{
			// Detaches the four handlers from the control currently held in StatusUI.
			this.FinalRelease();
		}

		#endregion

		#region オブジェクトの初期化・終了時処理

		/// <summary>
		/// 初期化時処理を実行します。
		/// </summary>
		private void Initialize()
		{
			if (StatusUI == null) {
				return;
			}

			// Each handler added here must be removed in FinalRelease with the same method, or the
			// control keeps a reference to this object.
			StatusUI.LogEntry += LogEntry;
			StatusUI.DirectControl += DirectControl;
			StatusUI.RequestResponse += RequestResponse;
			StatusUI.DriverRequest += DriverRequest;
		}

		/// <summary>
		/// コントロールを解放します。
		/// </summary>
		private void FinalRelease()
		{
			if (StatusUI == null) {
				return;
			}

			StatusUI.LogEntry -= LogEntry;
			StatusUI.DirectControl -= DirectControl;
			StatusUI.RequestResponse -= RequestResponse;
			StatusUI.DriverRequest -= DriverRequest;
		}

		#endregion

		#region 各処理のイベント


		/// <summary>
		/// ログエントリイベント
		/// </summary>
		private void LogEntry(string strLogMessage, string strENErrorMessage)
		{
			// Without subscribers the log and English error messages are discarded.
			if (AddLogEvent != null) {
				AddActivityLogEventArgs e = new AddActivityLogEventArgs(strLogMessage, strENErrorMessage);
				AddLogEvent(this, e);
			}
		}


		/// <summary>
		/// Q013292: Unified対応(接続機器情報取得)
		/// UICommonControlのUnifiedDriveRequestイベントのラッパー。
		/// 主にUFドライバ共通イベント用に使われる。
		/// 
		/// DriveRequestはRef渡しとして使われている。
		/// </summary>
		private void DriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
		{
			// The list is copied back through the ref parameter, so a subscriber can replace it by
			// setting e.DriverRequestList; with no subscribers the caller's list is left
			// unchanged.
			if (DriverRequestEvent != null) {
				UnifiedDriverRequestEventArgs e = new UnifiedDriverRequestEventArgs(identifiers, driverRequestList, DeviceNumber);
				DriverRequestEvent(this, e);
				driverRequestList = e.DriverRequestList;
			}
		}


		/// <summary>
		/// ダイレクトコントロール
		/// </summary>
		private void DirectControl(string xmlData)
		{
			if (RequestResponseEvent != null) {

				// The null is cast to pick the IUCUIStatusControl overload, so for direct control
				// both control properties of the arguments stay null and IsRequestResponse is
				// false.
				RequestResponseEventArgs e = new RequestResponseEventArgs(false, xmlData, (IUCUIStatusControl)null, DeviceNumber);
				RequestResponseEvent(this, e);
			}

			return;
		}
		/// <summary>
		/// リクエスト・レスポンス送受信完了
		/// </summary>
		private void RequestResponse(string xmlData)
		{
			if (RequestResponseEvent != null) {
				// Request-response arguments carry true and the current StatusUI, letting
				// subscribers reach the control that produced the response.
				RequestResponseEventArgs e = new RequestResponseEventArgs(true, xmlData, this.StatusUI, DeviceNumber);
				RequestResponseEvent(this, e);
			}
		}
		#endregion
	}
}

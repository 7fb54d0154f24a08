/*
 * Shows a PDA module's status tile: a status indicator, a module tile frame, three system buttons
 * and a hidden error-detail panel, all bound through a BindingSource to one
 * ModuleStatusTileAction. Host calls for config, status, errors and actions are passed on to that
 * action and to _data. The action's events come back through the handlers below and are raised
 * again as this control's DriverRequest, DirectControl, RequestResponse and LogEntry events. Size
 * changes choose a Small or Full layout, and ResizePanel then sizes and places every child.
 */
using System;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.PDA;

namespace Calvetix.LCDriver.CBM20A.PDA
{
	/// <summary>
	/// CalvetixPDAStatusUI
	/// </summary>
	public partial class CalvetixPDAStatusUI : UserControl,
		Calvetix.UniversalControl.UI.StatusInterfaces.IUCUIStatusControl,
		Calvetix.UniversalControl.UI.StatusInterfaces.IUCUIStatusBase,
		Calvetix.UniversalControl.UI.StatusInterfaces.IUCUIStatusBaseEvents,
		Calvetix.UniversalControl.IUCIFBase,
		Calvetix.UniversalControl.UI.StatusInterfaces.IUCUIStatusControlEvents,
		ITilePanel
	{
		#region メンバ変数

		/// <summary>指定可能なパネルパターン</summary>
		private EnumTileSize _currentPanelSize;

		/// <summary>
		/// Holds the state parsed from the config and status XML, and the tile's StatusUI; its
		/// DeviceName becomes the tile's ModuleName.
		/// </summary>
		private CalvetixPdaStatusData _data = new CalvetixPdaStatusData();

		/// <summary>
		/// UIとドライバのやり取りを行う
		/// </summary>
		private ModuleStatusTileAction _statusTileAction = new ModuleStatusTileAction();

		#endregion

		#region constructor

		/// <summary>
		/// ステータス画面のコンストラクタです
		/// </summary>
		public CalvetixPDAStatusUI()
		{
			// Must run first, because the tile frame and the binding source used below are created
			// here.
			InitializeComponent();

			// ステータスインタフェースの作成さらに、ステータスインタフェースに当該UIを格納
			StatusUI statusUI = _data.ModuleStatusUI = _tileFrameUI.GetStatusUI();
			// Gives this control, as ITilePanel, to the status UI taken from the tile frame.
			statusUI.SetTilePanel(this);
			_data.ModuleStatusUI = statusUI;

			// These handlers pass the action's log, request and response events on to the matching
			// public events of this control.
			this._statusTileAction.AddActivityLogEvent += new EventHandler<AddActivityLogEventArgs>(StatusTileAction_AddActivityLogEvent);
			this._statusTileAction.DriverRequested += new EventHandler<DriverRequestEventArgs>(StatusTileAction_DriverRequested);
			this._statusTileAction.RequestResponseCalled += new EventHandler<RequestResponseEventArgs>(StatusTileAction_RequestResponseCalled);

			// データソースにアクションFormをセット
			this._moduleStatusTileActionBindingSource.DataSource = this._statusTileAction;
		}
		#endregion

		#region IUCUIStatusControl メンバー
		/// <summary>
		/// ドライバから要求した情報が送られてきます。
		/// 具体的な取得手段にはDriverRequestがあります。
		/// </summary>
		/// <param name="xmlResponse">応答のXML文字列</param>
		public void ReturnedRequestResponse(string xmlResponse)
		{
			// The action raises its requests through DriverRequested; the host's XML answer comes
			// back here and goes to the same action.
			this._statusTileAction.ReturnedRequestResponse(xmlResponse);
		}

		/// <summary>
		/// コンフィグウィンドウのOKボタンが押された時にコンフィグ値が送られてきます
		/// </summary>
		public void SetConfigSettings(string xmlConfigSettings)
		{
			// Runs before the empty check, so the layout is applied again even when the config
			// string is null or empty.
			this.ResizePanel();

			if (string.IsNullOrEmpty(xmlConfigSettings)) return;

			try
			{
				// If parsing throws, the message is logged as both the display and the English
				// text, and ModuleName keeps its old value.
				this._data.SetConfigSettings(xmlConfigSettings);

				// タイルメニューの分光器名
				this._statusTileAction.ModuleName = this._data.DeviceName;
			}
			catch (Exception ex)
			{
				// 表示言語で記録
				NotifyLogEntry(ex.Message, ex.Message);
			}
		}

		/// <summary>
		/// 監視ウインドウにステータス情報を送ります
		/// </summary>
		public void SetDeviceStatus(string xmlStatus)
		{

			// An empty status string is ignored. Both consumers read the same XML in order, so if
			// _data throws, the action is not updated for that status.
			if (string.IsNullOrEmpty(xmlStatus)) return;

			try
			{
				this._data.UpdateStatusUI(xmlStatus);
				this._statusTileAction.UpdateStatusUI(xmlStatus);
			}
			catch (Exception ex)
			{
				NotifyLogEntry(ex.Message, ex.Message);
			}
		}

		/// <summary>
		/// ヘルプボタンのイベントハンドラで呼ばれます
		/// </summary>
		public void ShowHelp()
		{
			// The button click and the host both reach help through this method.
			UIHelpProcedure.ShowHelp(this, UIHelpProcedure.EnumHelpID.CBM20APDA);
		}

		/// <summary>
		/// 指令発送イベント
		/// </summary>
		public event Calvetix.UniversalControl.Types.DriverRequestEventHandler DriverRequest;
		/// <summary>
		/// The array is passed by ref so a subscriber can fill or replace it; with no subscriber it
		/// stays as the caller gave it.
		/// </summary>
		private void FireDriverRequest(string[] identifiers, ref Calvetix.UniversalControl.DataInterfaces.IUCDriverRequest[] driverRequestList)
		{
			if (this.DriverRequest != null)
			{
				this.DriverRequest(identifiers, ref driverRequestList);
			}
		}

		/// <summary>
		/// ログ発行イベント
		/// </summary>
		public event Calvetix.UniversalControl.Types.LogEntryEventHandler LogEntry;
		private void NotifyLogEntry(string log, string enLog)
		{
			// The English text always goes to the driver log, even when no one subscribes to
			// LogEntry.
			Calvetix.LCDriver.Logger.DriverLogger.LogMessage(Calvetix.LCDriver.Logger.DriverLogger.LogLevel.Information, enLog);

			if (this.LogEntry != null)
			{
				this.LogEntry(log, enLog);
			}
		}

		/// <summary>
		/// 指令発行イベント
		/// </summary>
		public event Calvetix.UniversalControl.Types.DirectControlEventHandler DirectControl;
		private void FireDirectControl(string xmlData)
		{
			if (this.DirectControl != null)
			{
				this.DirectControl(xmlData);
			}
		}

		/// <summary>
		/// 応答送信イベント
		/// </summary>
		public event Calvetix.UniversalControl.Types.RequestResponseEventHandler RequestResponse;
		/// <summary>
		/// 応答発行（イベント）処理
		/// </summary>
		/// <param name="xmlData">応答情報</param>
		private void FireRequestResponse(string xmlData)
		{
			if (this.RequestResponse != null)
			{
				this.RequestResponse(xmlData);
			}
		}

		#endregion // イベントで情報を送る時にはここを使う

		public int StatusSIL
		{
			set
			{
			}
		}

		/// <summary>
		/// PDA状態値
		/// </summary>
		public int StatusPDA
		{
			// Write-only; the raw value is handed to the action, which updates the bound status
			// values.
			set
			{
				//PDA状態値
				this._statusTileAction.UpdatePdaStatus(value);
			}
		}

		#region ITilePanel メンバー

		/// <summary>
		/// システムステータスの更新
		/// </summary>
		/// <param name="updateData"></param>
		public void UpdateSystemStatus(UpdateSystemStatusData updateData)
		{
			this._statusTileAction.UpdateSystemStatus(updateData);
		}

		#endregion

		#region ITilePanel メンバー

		/// <summary>
		/// アクションを追加する
		/// </summary>
		/// <param name="actionType"></param>
		/// <param name="action"></param>
		public void AddAction(EnumActionType actionType, Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemBase action)
		{
			// Actions are kept by the action object, which later shows them through ShowActionUI,
			// system check and about.
			this._statusTileAction.AddAction(actionType, action);
		}

		/// <summary>
		/// エラーコードの更新
		/// </summary>
		/// <param name="errorData"></param>
		public void UpdateErrorCode(ErrorDetailData errorData)
		{
		}

		/// <summary>
		/// エラーコードの更新
		/// </summary>
		/// <param name="errorData"></param>
		public void UpdatePdaErrorCode(ErrorDetailData errorData)
		{
			//エラーがない場合
			if (null == errorData)
			{
				// The list is cleared, not kept, on each rejected input. For example, a PDA error
				// with code 0 clears the list, and a None-module error with code 5 is kept.
				this._statusTileAction.ErrorCodeList = null;
				return;
			}

			//モジュールが違う場合はエラーコードを更新しない
			if (ErrorDetailData.ErrorModuleType.PDA != errorData.ModuleType
				&& ErrorDetailData.ErrorModuleType.None != errorData.ModuleType)
			{
				this._statusTileAction.ErrorCodeList = null;
				return;
			}

			//正常な場合はエラーコードを更新しない
			if (errorData.ErrorCode == 0)
			{
				this._statusTileAction.ErrorCodeList = null;
				return;
			}

			// ErrorCodeList is bound to the detail UI's ErrorList, so setting it refreshes the
			// panel's contents.
			this._statusTileAction.ErrorCodeList = errorData;
		}

		/// <summary>
		/// アクションの表示
		/// </summary>
		/// <param name="actionUI"></param>
		/// <param name="isModal"></param>
		public void ShowActionUI(ITilePanelActionBase actionUI, bool isModal)
		{
			// The status panel's current width and height set the size of the area the action UI
			// gets, with this control as its owner.
			this._statusTileAction.ShowActionUI(actionUI, isModal, this._ultraPanelStatusUI.Width, this._ultraPanelStatusUI.Height, this);
		}

		#endregion

		#region イベントハンドラ
		/// <summary>
		/// 詳細ボタンクリックイベント
		/// </summary>
		private void ShowErrorDitail_Click(object sender, EventArgs e)
		{
			// With no error stored, a click only makes sure the panel is hidden.
			if (null == this._statusTileAction.ErrorCodeList)
			{
				this._ultraPanelErrorDetail.Visible = false;
				return;
			}

			// The clear action is handed over on every open, so the detail UI always uses the
			// action's current one.
			this._errorDetailUI.ClearErrorAction = this._statusTileAction.ClearErrorAction as Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemAction;

			// EnableShowErrorDetail also drives the button's Enabled state and the detail UI's
			// HasError, so the panel opens only while an error is flagged.
			this._ultraPanelErrorDetail.Visible = this._statusTileAction.EnableShowErrorDetail;
		}

		/// <summary>
		/// エラー詳細画面の「閉じる」ボタンl
		/// </summary>
		private void _errorDetailUI_CloseButtonClicked(object sender, EventArgs e)
		{
			this._ultraPanelErrorDetail.Visible = false;
		}

		/// <summary>
		/// 詳細ボタンの有効/無効が変更された時（エラー表示ウィンドウが開いていたら閉じる）
		/// </summary>
		private void _buttonShowErrorDitail_EnabledChanged(object sender, EventArgs e)
		{
			// Only a click opens the error detail.
			this._ultraPanelErrorDetail.Visible = false;
		}

		/// <summary>
		/// システム点検ボタンのクリック時の処理
		/// </summary>
		private void SystemCheck_Click(object sender, EventArgs e)
		{
			this._statusTileAction.ShowSystemCheckUI();
		}

		/// <summary>
		/// ヘルプボタンのクリック時の処理
		///（共通ヘルプを開く）
		/// </summary>
		private void Help_Click(object sender, EventArgs e)
		{
			this.ShowHelp();
		}

		/// <summary>
		/// アバウトUIボタンのクリック時
		/// </summary>
		private void _tileFrameUI_AboutButtonClick(object sender, EventArgs e)
		{
			this._statusTileAction.ShowAboutUI();
		}

		/// <summary>
		/// サイズ変更イベント
		/// </summary>
		private void UnifiedStatusUI_SizeChanged(object sender, EventArgs e)
		{
			//親の領域が最大サイズ以上の場合は最大表示モード、それ以外は最小表示モードに切り替える
			EnumTileSize currentPanelSize = EnumTileSize.Small;
			// Full is chosen only when the parent's client area is at least MaximumSize (509×300)
			// in both width and height. For example, a parent of 520×290 gives Small.
			if (this.MaximumSize.Width <= this.Parent.ClientSize.Width)
			{
				if (this.MaximumSize.Height <= this.Parent.ClientSize.Height)
				{
					currentPanelSize = EnumTileSize.Full;
				}
				else
				{
					currentPanelSize = EnumTileSize.Small;
				}
			}
			else
			{
				currentPanelSize = EnumTileSize.Small;
			}

			//上記で算出したモードとパネルモードが違っていたらパネルデータを再読み込みする
			if (this._currentPanelSize != currentPanelSize)
			{// パネルサイズが異なる場合、サイズ変更を行う
				// Only a change of mode resizes. ResizePanel sets Size, which raises this handler
				// again, but the mode depends on the parent's size, so the second call finds no
				// change and stops.
				this._currentPanelSize = currentPanelSize;
				this.ResizePanel();
			}
		}

		private void StatusTileAction_AddActivityLogEvent(object sender, AddActivityLogEventArgs e)
		{
			NotifyLogEntry(e.Log, e.EnLog);
		}

		private void StatusTileAction_DriverRequested(object sender, DriverRequestEventArgs e)
		{
			Calvetix.UniversalControl.DataInterfaces.IUCDriverRequest[] requestList = e.DriverRequestList;
			// A property cannot be passed by ref, so the list is copied out and then written back,
			// letting the action see what subscribers filled in.
			FireDriverRequest(e.Identifiers, ref requestList);
			e.DriverRequestList = requestList;
		}

		private void StatusTileAction_RequestResponseCalled(object sender, RequestResponseEventArgs e)
		{
			// Non-request traffic goes out as DirectControl. Request responses are sent and their
			// args are recorded in the action's list.
			if (false == e.IsRequestResponse)
			{
				FireDirectControl(e.XmlData);
			}
			else
			{
				FireRequestResponse(e.XmlData);

				this._statusTileAction.RequestResponseEventArgsList.Add(e);
			}
		}


		#endregion イベントハンドラ

		#region パネルサイズの変更

		/// <summary>
		/// 現在設定されているパネルサイズに応じてレイアウトを変更する
		/// </summary>
		private void ResizePanel()
		{
			// 大きさに影響を与えるものについて、大きさを変える前に情報を与える
			this._statusIndicatorUI.ResizePanel(this._currentPanelSize);
			// Children get the new mode before any size is set, so that their own sizes are ready
			// when the positions below are computed.
			this._tileFrameUI.TileSize = this._currentPanelSize;
			this._buttonShowErrorDitail.ResizePanel(this._currentPanelSize);
			this._buttonSystemCheck.ResizePanel(this._currentPanelSize);
			this._buttonHelp.ResizePanel(this._currentPanelSize);

			// 大きさを変えるもの
			switch (this._currentPanelSize)
			{
				case EnumTileSize.Small:
					// Small: 372×220 overall, with the panels at their minimum sizes and the error
					// panel flush left.
					this.Size = this.MinimumSize;
					this._ultraPanelStatusTileUI.Size = this._ultraPanelStatusTileUI.MinimumSize;
					this._ultraPanelUnifiedStatusFrameUI.Size = this._ultraPanelUnifiedStatusFrameUI.MinimumSize;
					this._ultraPanelStatusUI.Size = this._ultraPanelStatusUI.MinimumSize;
					this._ultraPanelSystemButtonUI.Size = this._ultraPanelSystemButtonUI.MinimumSize;
					this._ultraPanelErrorDetail.Left = 0;
					break;
				case EnumTileSize.Full:
					this.Size = this.MaximumSize;
					this._ultraPanelStatusTileUI.Size = this._ultraPanelStatusTileUI.MaximumSize;
					this._ultraPanelUnifiedStatusFrameUI.Size = this._ultraPanelUnifiedStatusFrameUI.MaximumSize;
					this._ultraPanelStatusUI.Size = this._ultraPanelStatusUI.MaximumSize;
					this._ultraPanelSystemButtonUI.Size = this._ultraPanelSystemButtonUI.MaximumSize;
					// Full centres the error panel over the frame: (495 − 332) / 2 = 81.
					this._ultraPanelErrorDetail.Left = (this._ultraPanelUnifiedStatusFrameUI.Width - this._ultraPanelErrorDetail.Width) / 2;
					break;
				default:
					break;
			}

			// UIパネル上子要素の配置調整
			// 固定している分　大きさが変わったら要再配置

			// 説明的位置
			this._ultraPanelUnifiedStatusFrameUI.Top = this._ultraPanelStatusTileUI.Height;
			// Places the button column to the right of the status panel: at x 332 in Small and x
			// 455 in Full.
			this._ultraPanelSystemButtonUI.Left = this._ultraPanelStatusUI.Width;
			// In Small this is 40 + 2 = 42.
			this._ultraPanelErrorDetail.Top = this._ultraPanelUnifiedStatusFrameUI.Top + 2;

			// 余白から求める分
			this._buttonShowErrorDitail.Top = (this._ultraPanelStatusTileUI.Height - this._buttonShowErrorDitail.Height) / 2;
			// Lines the system check button up with the error panel, 2 below the frame's top.
			this._buttonSystemCheck.Top = this._ultraPanelUnifiedStatusFrameUI.Top + 2;
			// Keeps 3 px below the help button. With a 32-high button in Small, this gives 220 −
			// 35 = 185.
			this._buttonHelp.Top = this._ultraPanelSystemButtonUI.Height - (this._buttonHelp.Height + 3);

			// 中央
			this._buttonShowErrorDitail.Left = (this._ultraPanelSystemButtonUI.Width - this._buttonShowErrorDitail.Width) / 2;
			// All three buttons share the centred left of the error button; in Small with 32-wide
			// buttons this is (40 − 32) / 2 = 4.
			this._buttonSystemCheck.Left = this._buttonShowErrorDitail.Left;
			this._buttonHelp.Left = this._buttonShowErrorDitail.Left;
		}
		#endregion パネルサイズの変更
	}
}

/*
 * A status tile control shows an indicator and a row of operation buttons, and sends button clicks
 * to a StatusTileAction. That action is created on the first AddAction call, and the same call
 * subscribes to its five events. Those events flow back here as activity log entries, re-raised
 * error details, per-button enable changes and driver requests, which are handed to the base
 * class. UpdateStatus copies values from BindingData into the indicator and button states, and
 * ResizePanel switches between the two layouts. AddAction must run before UpdateDeviceStatus or
 * UpdatePdaDeviceStatus, and BindingData must be set before UpdateStatus or ShowHelp.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.LCDriver.LC2030.UnifiedStatus
{
	/// <summary>
	/// 統合ステータスパネル(ローカルコントロール).
	/// </summary>
	public class StatusTileUI : UnifiedStatusBaseUI
	{
		/// <summary>
		/// アクションのエラー内容変化時に発生するイベント．
		/// </summary>
		public event EventHandler<ErrorDetailInformationAddedEventArgs> ErrorDetailInformationAdded;

		#region スタータスデータ

		/// <summary>
		/// May be null. The click handlers then fall back to the button's own IsStatusOn state, but
		/// UpdateStatus and ShowHelp read it without checking.
		/// </summary>
		private StatusTileData _statusTileData;
		/// <summary>
		/// パネルのステータスデータ．
		/// </summary>
		public StatusTileData BindingData
		{
			get { return _statusTileData; }
			set { _statusTileData = value; }
		}

		#endregion

		#region StatusTileAction関連メソッド

		/// <summary>
		/// デバイス番号．
		/// </summary>
		/// <remarks>
		/// ステータスタイルではデフォルトで"ALL"が入っているので，
		/// 個別デバイスメッセージのログを表示する場合はコンストラクタが呼び出された直後に設定すること．
		/// </remarks>
		public int DeviceNumber
		{
			get { return _deviceNumber; }
			set
			{
				_deviceNumber = value;
				// If an action already exists, the new number is passed to it at once; otherwise
				// only the field changes.
				if (_statusTileAction != null)
				{
					_statusTileAction.DeviceNumber = _deviceNumber;
				}
			}
		}
		/// <summary>
		/// The default of -1 is handed unchanged to the action when it is created, unless
		/// DeviceNumber has been set before then.
		/// </summary>
		private int _deviceNumber = -1;

		/// <summary>
		/// Stays null until the first AddAction call. CheckAction relies on that null to block
		/// every click handler except Help.
		/// </summary>
		private StatusTileAction _statusTileAction;

		/// <summary>
		/// コンストラクタ．
		/// </summary>
		public StatusTileUI()
		{
			InitializeComponent();

			// The same setting decides in ResizePanel whether the help button sits after Connect
			// or skips its slot.
			_buttonConnect.Visible = OptionalSettings.Settings.ConnectActionEnabled;

			// ボタンを無効にする．
			// ※本当なら，初期状態は分析開始していないので，動作中のボタンは無効にしたいが．．．
			_buttonShowErrorDitail.Enabled = false;
			// Help is left enabled. The operation buttons are turned back on one at a time through
			// ActionStateChanged from the action.
			_buttonActivate.Enabled       = false;
			_buttonAutoPurge.Enabled      = false;
			_buttonConnect.Enabled        = false;
			_buttonLCStop.Enabled         = false;
			_buttonSystemCheck.Enabled    = false;
			_buttonInstrumentPower.Enabled = false;
		}

		/// <summary>
		/// 終了処理．
		/// </summary>
		~StatusTileUI()
		{
			// The null check covers a tile that never received an action, since the handlers are
			// attached only in AddAction.
			if (_statusTileAction != null)
			{
				_statusTileAction.AddActivityLogEvent -= _statusTileAction_AddActivityLogEvent;
				_statusTileAction.ErrorDetailInformationAdded -= _statusTileAction_ErrorDetailInformationAdded;
				_statusTileAction.ActionStateChanged -= _statusTileAction_ActionStateChanged;
				_statusTileAction.DriverRequested -= _statusTileAction_DriverRequested;
				_statusTileAction.RequestResponseCalled -= _statusTileAction_RequestResponseCalled;
			}
		}

		/// <summary>
		/// 動作クラスを登録する．
		/// </summary>
		/// <remarks>
		/// 本メソッドは，プロパティダイアログにドライバを登録させるために公開されていて，
		/// StatusTileUIのユーザが直接的に本メソッドを呼び出すことはない．
		/// </remarks>
		/// <param name="actionType">動作名．</param>
		/// <param name="action">動作クラスのインスタンス．</param>
		public void AddAction(EnumActionType actionType, IUCGenericItemBase action)
		{
			// Only the first call creates the action and attaches the handlers. Later calls reuse
			// the same instance, so each handler is attached once and every registered action
			// shares one DeviceNumber.
			if (_statusTileAction == null)
			{
				_statusTileAction = new StatusTileAction();
				// Copies a DeviceNumber that was set before any action existed; the setter alone
				// cannot reach an action that does not exist yet.
				_statusTileAction.DeviceNumber = _deviceNumber;
				_statusTileAction.AddActivityLogEvent += _statusTileAction_AddActivityLogEvent;
				_statusTileAction.ErrorDetailInformationAdded += _statusTileAction_ErrorDetailInformationAdded;
				_statusTileAction.ActionStateChanged += _statusTileAction_ActionStateChanged;
				_statusTileAction.DriverRequested += _statusTileAction_DriverRequested;
				_statusTileAction.RequestResponseCalled += _statusTileAction_RequestResponseCalled;
			}
			// Registration itself is done by the action, so what happens with a duplicate
			// actionType depends on StatusTileAction.
			_statusTileAction.AddAction(actionType, action);
		}

		/// <summary>
		/// 動作クラスから指定した動作名の動作クラスを取得する．
		/// </summary>
		/// <remarks>
		/// 参照用にパブリックに公開されているが，ステータスタイルはレイアウトパネルと違ってユーザが
		/// AddActionメソッドを呼び出すことがないので，実質的にGetActionを呼び出した時点でNullでReturnされる．
		/// なお，Inject時にIMultiFunctionIntegratedTileInterfaceを継承したクラスの場合，
		/// StatusTileUIに対してAddActionを実行してくれるので動作クラスへの参照が可能．
		/// </remarks>
		/// <param name="actionType">動作名。</param>
		/// <param name="action">動作クラス。</param>
		public void GetAction(EnumActionType actionType, out IUCGenericItemBase action)
		{
			// With nothing registered yet, the out parameter is set to null instead of being left
			// for the action to fill.
			if (_statusTileAction == null)
			{
				action = null;
				return;
			}
			_statusTileAction.GetAction(actionType, out action);
		}

		/// <summary>
		/// ボタンのEnableプロパティを一括操作する．
		/// </summary>
		/// <param name="enabled">
		/// Enableプロパティの設定値．
		/// </param>
		private void EnableAllButton(bool enabled)
		{
			// The help button is left out, so it stays usable even when no action exists.
			_buttonShowErrorDitail.Enabled = enabled;
			_buttonActivate.Enabled       = enabled;
			_buttonSystemCheck.Enabled    = enabled;
			_buttonAutoPurge.Enabled      = enabled;
			_buttonLCStop.Enabled         = enabled;
			_buttonConnect.Enabled        = enabled;
			_buttonInstrumentPower.Enabled = enabled;
		}

		/// <summary>
		/// データパッケージ処理。
		/// </summary>
		/// <param name="xmlStatus">XML形式のステータス。</param>
		internal void UpdateDeviceStatus(string xmlStatus)
		{
			// There is no null check here, unlike the click handlers, so AddAction must already
			// have created the action.
			_statusTileAction.UpdateDeviceStatus(xmlStatus);
		}

		/// <summary>
		/// データパッケージ処理。
		/// </summary>
		/// <param name="xmlStatus">XML形式のステータス。</param>
		internal void UpdatePdaDeviceStatus(string xmlStatus)
		{
			// Same precondition as UpdateDeviceStatus: the action must already exist.
			_statusTileAction.UpdatePdaDeviceStatus(xmlStatus);
		}

		/// <summary>
		/// Actionのインスタンスが存在しない場合はボタンを非活性化する.
		/// </summary>
		private bool CheckAction()
		{
			// Returns false and disables all seven operation buttons when no action exists; each
			// click handler then returns without doing anything.
			bool retValue = true;

			if (_statusTileAction == null)
			{
				retValue = false;

				EnableAllButton(false);
			}
			return retValue;
		}

		#endregion

		#region UI

		/// <summary>
		/// エラー詳細ボタン押下。
		/// エラー詳細メソッドを呼び出します。
		/// </summary>
		/// <param name="sender">呼び出し元。</param>
		/// <param name="e">ボタンのイベント。</param>
		private void _buttonShowErrorDitail_Click(object sender, EventArgs e)
		{
			if (!CheckAction())
			{
				return;
			}

			// If the data, the indicate data or the error list is missing, null is passed to
			// ShowErrorInformation instead of skipping the call.
			ErrorDetailData errorData = null;

			if (_statusTileData == null ||
				_statusTileData.StatusIndicateData == null ||
				_statusTileData.StatusIndicateData.ErrorCodeList == null)
			{
				errorData = null;
			}
			else
			{
				errorData = _statusTileData.StatusIndicateData.ErrorCodeList;
			}

			_statusTileAction.ShowErrorInformation(errorData);
		}

		/// <summary>
		/// エラー詳細ボタンイベント。
		/// </summary>
		/// <param name="sender">呼び出し元。</param>
		/// <param name="e">ボタンのイベント。</param>
		private void _buttonShowErrorDitail_EnabledChanged(object sender, EventArgs e)
		{
			// Only a click asks for the error display; UpdateStatus setting Enabled from HasError
			// does not.
		}

		/// <summary>
		/// アクティベート開始/停止ボタン押下。
		/// アクティベートメソッドを呼び出します。
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		/// <param name="e">ボタンのイベント。</param>
		private void _buttonActivate_Click(object sender, EventArgs e)
		{
			if (!CheckAction())
			{
				return;
			}

			// With data, the request is the opposite of the reported IsActivateOn. Without data,
			// the button flips its own IsStatusOn and sends the new value: false becomes true and
			// Activate(true) is sent.
			var isIndicate = true;
			if (_statusTileData == null || _statusTileData.StatusIndicateData == null)
			{
				isIndicate = !_buttonActivate.IsStatusOn;
				_buttonActivate.IsStatusOn = !_buttonActivate.IsStatusOn;
			}
			else
			{
				isIndicate = !_statusTileData.StatusIndicateData.IsActivateOn;
			}

			_statusTileAction.Activate(isIndicate);
		}

		/// <summary>
		/// システム チェックボタン押下。
		/// システム チェックメソッドを呼び出します。
		/// </summary>
		/// <param name="sender">呼び出し元。</param>
		/// <param name="e">ボタンのイベント。</param>
		private void _buttonSystemCheck_Click(object sender, EventArgs e)
		{
			if (!CheckAction())
			{
				return;
			}

			// システムチェック
			_statusTileAction.SystemCheck();
		}

		/// <summary>
		/// オートパージ ボタン押下。
		/// オートパージメソッドを呼び出します。
		/// </summary>
		/// <param name="sender">呼び出し元。</param>
		/// <param name="e">ボタンのイベント。</param>
		private void _buttonAutoPurge_Click(object sender, EventArgs e)
		{
			if (!CheckAction())
			{
				return;
			}

			// オートパージ
			_statusTileAction.Autopurge();
		}

		/// <summary>
		/// 全体停止要求 ボタン押下。
		/// 全体停止要求メソッドを呼び出します。
		/// </summary>
		/// <param name="sender">呼び出し元。</param>
		/// <param name="e">ボタンのイベント。</param>
		private void _buttonLCStop_Click(object sender, EventArgs e)
		{
			if (!CheckAction())
			{
				return;
			}

			// 全体停止要求
			_statusTileAction.LCStop();
		}

		/// <summary>
		/// 接続/切断ボタン押下。
		/// 接続/切断メソッドを呼び出します。
		/// </summary>
		/// <param name="sender">呼び出し元。</param>
		/// <param name="e">イベント引数。</param>
		private void _buttonConnect_Click(object sender, EventArgs e)
		{
			if (!CheckAction())
			{
				return;
			}

			// With data, connect is requested only when SystemStatus is Ready or
			// WaitingForStartSignal, and any other status sends false. Without data, the button
			// toggles its own state as Activate does.
			bool isConnect = true;
			if (_statusTileData == null || _statusTileData.StatusIndicateData == null)
			{
				isConnect = !_buttonConnect.IsStatusOn;
				_buttonConnect.IsStatusOn = !_buttonConnect.IsStatusOn;
			}
			else
			{
				isConnect = _statusTileData.StatusIndicateData.SystemStatus == EnumSystemStatus.Ready
					|| _statusTileData.StatusIndicateData.SystemStatus == EnumSystemStatus.WaitingForStartSignal;
			}

			// 接続/切断
			_statusTileAction.Connect(isConnect);
		}

		/// <summary>
		/// 電源供給開始／停止ボタン押下イベント。
		/// 電源供給開始／停止メソッドを呼び出します。
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		/// <param name="e">イベント引数。</param>
		private void _buttonInstrumentPower_Click(object sender, EventArgs e)
		{
			if (!CheckAction())
			{
				return;
			}

			// Without data, the request is always false. With data, it is the opposite of the
			// reported IsInstrumentPowerOn.
			var isInstrumentPowerOn = true;
			if (_statusTileData == null || _statusTileData.StatusIndicateData == null)
			{
				isInstrumentPowerOn = false;
			}
			else
			{
				isInstrumentPowerOn = !_statusTileData.StatusIndicateData.IsInstrumentPowerOn;
			}

			// 電源供給開始／停止
			_statusTileAction.InstrumentPowerOn(isInstrumentPowerOn);
		}

		/// <summary>
		/// ヘルプ押下。
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		/// <param name="e">イベント引数。</param>
		private void _buttonHelp_Click(object sender, EventArgs e)
		{
			ShowHelp();
		}

		/// <summary>
		/// ドライバヘルプの表示
		/// </summary>
		public void ShowHelp()
		{
			// The help topic is a fixed number turned into a string. SystemType comes from
			// BindingData, so BindingData must not be null.
			HelpProcedure.ShowHelp(this, 1245217.ToString(), _statusTileData.SystemType);
		}

		#region メッセージログ

		/// <summary>
		/// アクションのメッセージログ付加依頼が発生したタイミングで発信します．
		/// </summary>
		/// <param name="sender">イベント発生元。</param>
		/// <param name="e">メッセージログ情報。</param>
		void _statusTileAction_AddActivityLogEvent(object sender, AddActivityLogEventArgs e)
		{
			// Hands the log entry to the base class's AddActivityLog unchanged.
			AddActivityLog(e);
		}

		#endregion

		#region エラー内容変化イベント

		/// <summary>
		/// アクションのエラー内容変化イベント通知．
		/// </summary>
		/// <param name="sender">イベント発生元．</param>
		/// <param name="e">詳細エラーデータ．</param>
		void _statusTileAction_ErrorDetailInformationAdded(object sender, ErrorDetailInformationAddedEventArgs e)
		{
			// Re-raises with this control as sender, so subscribers see the tile and not the
			// action object.
			if (ErrorDetailInformationAdded != null)
			{
				ErrorDetailInformationAdded(this, e);
			}
		}

		#endregion
		
		#region ドライバアクティビティ要求イベント

		/// <summary>
		/// アクションの状態変化イベント通知．
		/// </summary>
		/// <param name="sender">イベント発生元．</param>
		/// <param name="e">アクションの状態変化イベント情報．</param>
		void _statusTileAction_ActionStateChanged(object sender, ActionStateChangedEventArgs e)
		{
			// Maps each command type to its button's Enabled state, and types not listed are
			// ignored. The error detail button is missing here because UpdateStatus drives it from
			// HasError, and help is never disabled.
			switch (e.ChangedAction)
			{
				case StatusTileAction.EnumCommnadType.Activate:
					_buttonActivate.Enabled   = e.IsEbabled;
					break;
				case StatusTileAction.EnumCommnadType.SystemCheck:
					_buttonSystemCheck.Enabled = e.IsEbabled;
					break;
				case StatusTileAction.EnumCommnadType.Autopurge:
					_buttonAutoPurge.Enabled  = e.IsEbabled;
					break;
				case StatusTileAction.EnumCommnadType.LCStop:
					_buttonLCStop.Enabled     = e.IsEbabled;
					break;
				case StatusTileAction.EnumCommnadType.Connect:
					_buttonConnect.Enabled    = e.IsEbabled;
					break;
				case StatusTileAction.EnumCommnadType.InstrumentPower:
					_buttonInstrumentPower.Enabled = e.IsEbabled;
					break;
			}
		}

		#endregion

		#region メッセージ: Driver_Requestイベント

		/// <summary>
		/// アクションのドライバへのイベント要求イベント通知．
		/// </summary>
		/// <param name="sender">イベント発生元．</param>
		/// <param name="e">ドライバへのイベント要求情報．</param>
		void _statusTileAction_DriverRequested(object sender, UnifiedDriverRequestEventArgs e)
		{
			// Passed to the base class, which takes the request onward to the driver.
			DoDriverRequested(e);
		}

		/// <summary>
		/// アクションのレスポンス要求イベント通知．
		/// </summary>
		/// <param name="sender">イベント発生元．</param>
		/// <param name="e">レスポンス要求情報．</param>
		void _statusTileAction_RequestResponseCalled(object sender, RequestResponseEventArgs e)
		{
			// Passed to the base class in the same way as driver requests.
			DoRequestResponse(e);
		}

		#endregion

		#region パネルサイズ変更

		/// <summary>
		/// パネルサイズ変更。
		/// </summary>
		/// <param name="panelSize">パネルサイズ（増感/減感）。</param>
		internal void ResizePanel(EnumTileSize panelSize)
		{
			// ステータスインジケータUIのリサイズ
			_statusIndicatorUI.ResizePanel(panelSize);

			// ボタンのリサイズ
			_buttonShowErrorDitail.ResizePanel(panelSize);
			_buttonActivate.ResizePanel(panelSize);
			_buttonSystemCheck.ResizePanel(panelSize);
			_buttonAutoPurge.ResizePanel(panelSize);
			_buttonLCStop.ResizePanel(panelSize);
			_buttonConnect.ResizePanel(panelSize);
			_buttonInstrumentPower.ResizePanel(panelSize);
			_buttonHelp.ResizePanel(panelSize);

			// Each later button is placed at the previous button's Left plus space, on the same
			// Top. Normal: Activate 408, SystemCheck 440, AutoPurge 472, LCStop 504,
			// InstrumentPower 536, Connect 568, Help 600. Large uses 557 with steps of 42.
			int space = 32;

			switch (panelSize)
			{
				// ノーマルサイズ
				case EnumTileSize.Normal:
					// Normal takes the control's MinimumSize of 665x40, and Large takes its
					// MaximumSize of 905x54. Any other size value keeps the current Size and
					// positions and uses a step of 32.
					Size = MinimumSize;
					_buttonShowErrorDitail.Location = new Point(335, 5);
					_buttonActivate.Location        = new Point(408, 5);
					space = 32;
					break;

				// ワイドサイズ
				case EnumTileSize.Large:
					Size = MaximumSize;
					_buttonShowErrorDitail.Location = new Point(456, 7);
					_buttonActivate.Location        = new Point(557, 7);
					space = 42;
					break;
			}

			// The chain order puts InstrumentPower before Connect, so Connect is the last
			// operation button and Help follows it.
			_buttonSystemCheck.Location    = new Point(_buttonActivate.Left + space, _buttonActivate.Top);
			_buttonAutoPurge.Location      = new Point(_buttonSystemCheck.Left + space, _buttonSystemCheck.Top);
			_buttonLCStop.Location         = new Point(_buttonAutoPurge.Left + space, _buttonAutoPurge.Top);
			_buttonInstrumentPower.Location = new Point(_buttonLCStop.Left + space, _buttonLCStop.Top);
			_buttonConnect.Location        = new Point(_buttonInstrumentPower.Left + space, _buttonInstrumentPower.Top);
			if (OptionalSettings.Settings.ConnectActionEnabled)
			{
				_buttonHelp.Location = new Point(_buttonConnect.Left + space, _buttonConnect.Top);
			}
			else
			{
				// When Connect is hidden, Help jumps two steps past InstrumentPower. It lands
				// where it would be if Connect were visible, 536 + 64 = 600 at Normal size.
				_buttonHelp.Location = new Point(_buttonInstrumentPower.Left + 2 * space, _buttonInstrumentPower.Top);
			}
		}

		#endregion

		/// <summary>
		/// ステータス表示を更新する。
		/// </summary>
		public void UpdateStatus()
		{
			// *** データパッケージ***
			{
				// 標準保持時間
				_statusIndicatorUI.RetentionTime = _statusTileData.StatusIndicateData.RetentionTime;
				// 分析時間
				_statusIndicatorUI.StopTime      = _statusTileData.StatusIndicateData.AnalysisTime;
				// システム状態
				_statusIndicatorUI.SystemStatus  = _statusTileData.StatusIndicateData.SystemStatus;

				// エラー詳細ボタン
				_buttonShowErrorDitail.Enabled = _statusTileData.StatusIndicateData.HasError;
				// アクティベート ボタン
				_buttonActivate.IsStatusOn = _statusTileData.StatusIndicateData.IsActivateOn;
				// 接続／切断ボタン
				_buttonConnect.IsStatusOn = _statusTileData.StatusIndicateData.IsConnect;
				// UpdateStatus reads BindingData and StatusIndicateData with no null checks, so
				// both must be set before calling it. HasError sets the error button's Enabled,
				// and three flags set the IsStatusOn display state of Activate, Connect and Power.
				_buttonInstrumentPower.IsStatusOn = _statusTileData.StatusIndicateData.IsInstrumentPowerOn;
			}
		}

		#endregion

		/// <summary>
		/// 使用しているリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here, and only when disposing; child
			// controls are left to base.Dispose.
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		
		#region コンポーネント デザイナで生成されたコード

		private System.ComponentModel.IContainer components;

		private Calvetix.LCDriver.CBM20A.CommonUI.StatusIndicatorUI _statusIndicatorUI;

		private SystemOperationButton _buttonShowErrorDitail;
		private SystemOperationButton _buttonActivate;
		private SystemOperationButton _buttonSystemCheck;
		private SystemOperationButton _buttonAutoPurge;
		private SystemOperationButton _buttonLCStop;
		private SystemOperationButton _buttonConnect;
		/// <summary>
		/// Every button uses the same 32x32 minimum and 42x42 maximum size, which matches the 32
		/// and 42 step sizes in ResizePanel.
		/// </summary>
		private SystemOperationButton _buttonHelp;
		private SystemOperationButton _buttonInstrumentPower;

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusTileUI));
			this._statusIndicatorUI = new Calvetix.LCDriver.CBM20A.CommonUI.StatusIndicatorUI();
			this._buttonInstrumentPower = new Calvetix.LCDriver.LC2030.UnifiedStatus.SystemOperationButton();
			this._buttonActivate = new Calvetix.LCDriver.LC2030.UnifiedStatus.SystemOperationButton();
			this._buttonSystemCheck = new Calvetix.LCDriver.LC2030.UnifiedStatus.SystemOperationButton();
			this._buttonHelp = new Calvetix.LCDriver.LC2030.UnifiedStatus.SystemOperationButton();
			this._buttonConnect = new Calvetix.LCDriver.LC2030.UnifiedStatus.SystemOperationButton();
			this._buttonLCStop = new Calvetix.LCDriver.LC2030.UnifiedStatus.SystemOperationButton();
			this._buttonAutoPurge = new Calvetix.LCDriver.LC2030.UnifiedStatus.SystemOperationButton();
			this._buttonShowErrorDitail = new Calvetix.LCDriver.LC2030.UnifiedStatus.SystemOperationButton();
			this.SuspendLayout();
			// 
			// _statusIndicatorUI
			// 
			this._statusIndicatorUI.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(88)))), ((int)(((byte)(92)))));
			this._statusIndicatorUI.IsCalvetixPDA = false;
			resources.ApplyResources(this._statusIndicatorUI, "_statusIndicatorUI");
			this._statusIndicatorUI.MaximumSize = new System.Drawing.Size(452, 54);
			this._statusIndicatorUI.MinimumSize = new System.Drawing.Size(332, 40);
			this._statusIndicatorUI.Name = "_statusIndicatorUI";
			this._statusIndicatorUI.PdaStatus = Calvetix.LCDriver.CommonData.EnumPdaStatus.NotConnected;
			this._statusIndicatorUI.RetentionTime = 9.79D;
			this._statusIndicatorUI.StopTime = 189.6D;
			this._statusIndicatorUI.SystemStatus = Calvetix.LCDriver.CommonData.EnumSystemStatus.NotConnected;
			// 
			// _buttonInstrumentPower
			// 
			this._buttonInstrumentPower.BackColor = System.Drawing.Color.Transparent;
			this._buttonInstrumentPower.DisableButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(72)))), ((int)(((byte)(76)))));
			this._buttonInstrumentPower.DisableImage = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.Sys_PowerOn_D;
			this._buttonInstrumentPower.DisableImageLargeSize = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.L_Sys_PowerOn_D;
			this._buttonInstrumentPower.IsStatusOn = false;
			resources.ApplyResources(this._buttonInstrumentPower, "_buttonInstrumentPower");
			this._buttonInstrumentPower.MaximumSize = new System.Drawing.Size(42, 42);
			this._buttonInstrumentPower.MinimumSize = new System.Drawing.Size(32, 32);
			this._buttonInstrumentPower.Name = "_buttonInstrumentPower";
			this._buttonInstrumentPower.NormalButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(36)))), ((int)(((byte)(38)))));
			this._buttonInstrumentPower.NormalImage = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.Sys_PowerOn_N;
			this._buttonInstrumentPower.NormalImageLargeSize = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.L_Sys_PowerOn_N;
			this._buttonInstrumentPower.StatusOnButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(205)))), ((int)(((byte)(255)))));
			this._buttonInstrumentPower.StatusOnImage = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.Sys_PowerOn_S;
			this._buttonInstrumentPower.StatusOnImageLargeSize = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.L_Sys_PowerOn_S;
			this._buttonInstrumentPower.Click += new System.EventHandler(this._buttonInstrumentPower_Click);
			// 
			// _buttonActivate
			// 
			this._buttonActivate.BackColor = System.Drawing.Color.Transparent;
			this._buttonActivate.DisableButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(72)))), ((int)(((byte)(76)))));
			this._buttonActivate.DisableImage = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.Sys_Act_D;
			this._buttonActivate.DisableImageLargeSize = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.L_Sys_Act_D;
			this._buttonActivate.IsStatusOn = false;
			resources.ApplyResources(this._buttonActivate, "_buttonActivate");
			this._buttonActivate.MaximumSize = new System.Drawing.Size(42, 42);
			this._buttonActivate.MinimumSize = new System.Drawing.Size(32, 32);
			this._buttonActivate.Name = "_buttonActivate";
			this._buttonActivate.NormalButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(36)))), ((int)(((byte)(38)))));
			this._buttonActivate.NormalImage = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.Sys_Act_N;
			this._buttonActivate.NormalImageLargeSize = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.L_Sys_Act_N;
			this._buttonActivate.StatusOnButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(205)))), ((int)(((byte)(255)))));
			this._buttonActivate.StatusOnImage = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.Sys_Act_S;
			this._buttonActivate.StatusOnImageLargeSize = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.L_Sys_Act_S;
			this._buttonActivate.Click += new System.EventHandler(this._buttonActivate_Click);
			// 
			// _buttonSystemCheck
			// 
			this._buttonSystemCheck.BackColor = System.Drawing.Color.Transparent;
			this._buttonSystemCheck.DisableButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(72)))), ((int)(((byte)(76)))));
			this._buttonSystemCheck.DisableImage = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.Sys_Check_D;
			this._buttonSystemCheck.DisableImageLargeSize = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.L_Sys_Check_D;
			this._buttonSystemCheck.IsStatusOn = false;
			resources.ApplyResources(this._buttonSystemCheck, "_buttonSystemCheck");
			this._buttonSystemCheck.MaximumSize = new System.Drawing.Size(42, 42);
			this._buttonSystemCheck.MinimumSize = new System.Drawing.Size(32, 32);
			this._buttonSystemCheck.Name = "_buttonSystemCheck";
			this._buttonSystemCheck.NormalButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(36)))), ((int)(((byte)(38)))));
			this._buttonSystemCheck.NormalImage = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.Sys_Check_N;
			this._buttonSystemCheck.NormalImageLargeSize = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.L_Sys_Check_N;
			this._buttonSystemCheck.StatusOnButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(205)))), ((int)(((byte)(255)))));
			this._buttonSystemCheck.StatusOnImage = null;
			this._buttonSystemCheck.StatusOnImageLargeSize = null;
			this._buttonSystemCheck.Click += new System.EventHandler(this._buttonSystemCheck_Click);
			// 
			// _buttonHelp
			// 
			this._buttonHelp.BackColor = System.Drawing.Color.Transparent;
			this._buttonHelp.DisableButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(72)))), ((int)(((byte)(76)))));
			this._buttonHelp.DisableImage = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.Sys_Help_D;
			this._buttonHelp.DisableImageLargeSize = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.L_Sys_Help_D;
			this._buttonHelp.IsStatusOn = false;
			resources.ApplyResources(this._buttonHelp, "_buttonHelp");
			this._buttonHelp.MaximumSize = new System.Drawing.Size(42, 42);
			this._buttonHelp.MinimumSize = new System.Drawing.Size(32, 32);
			this._buttonHelp.Name = "_buttonHelp";
			this._buttonHelp.NormalButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(36)))), ((int)(((byte)(38)))));
			this._buttonHelp.NormalImage = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.Sys_Help_N;
			this._buttonHelp.NormalImageLargeSize = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.L_Sys_Help_N;
			this._buttonHelp.StatusOnButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(205)))), ((int)(((byte)(255)))));
			this._buttonHelp.StatusOnImage = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.Sys_Connect_S;
			this._buttonHelp.StatusOnImageLargeSize = null;
			this._buttonHelp.Click += new System.EventHandler(this._buttonHelp_Click);
			// 
			// _buttonConnect
			// 
			this._buttonConnect.BackColor = System.Drawing.Color.Transparent;
			this._buttonConnect.DisableButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(72)))), ((int)(((byte)(76)))));
			this._buttonConnect.DisableImage = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.Sys_Connect_D;
			this._buttonConnect.DisableImageLargeSize = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.L_Sys_Connect_D;
			this._buttonConnect.IsStatusOn = false;
			resources.ApplyResources(this._buttonConnect, "_buttonConnect");
			this._buttonConnect.MaximumSize = new System.Drawing.Size(42, 42);
			this._buttonConnect.MinimumSize = new System.Drawing.Size(32, 32);
			this._buttonConnect.Name = "_buttonConnect";
			this._buttonConnect.NormalButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(36)))), ((int)(((byte)(38)))));
			this._buttonConnect.NormalImage = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.Sys_Connect_N;
			this._buttonConnect.NormalImageLargeSize = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.L_Sys_Connect_N;
			this._buttonConnect.StatusOnButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(205)))), ((int)(((byte)(255)))));
			this._buttonConnect.StatusOnImage = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.Sys_Connect_S;
			this._buttonConnect.StatusOnImageLargeSize = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.L_Sys_Connect_S;
			this._buttonConnect.Click += new System.EventHandler(this._buttonConnect_Click);
			// 
			// _buttonLCStop
			// 
			this._buttonLCStop.BackColor = System.Drawing.Color.Transparent;
			this._buttonLCStop.DisableButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(72)))), ((int)(((byte)(76)))));
			this._buttonLCStop.DisableImage = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.Sys_LCStop_D;
			this._buttonLCStop.DisableImageLargeSize = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.L_Sys_LCStop_D;
			this._buttonLCStop.IsStatusOn = false;
			resources.ApplyResources(this._buttonLCStop, "_buttonLCStop");
			this._buttonLCStop.MaximumSize = new System.Drawing.Size(42, 42);
			this._buttonLCStop.MinimumSize = new System.Drawing.Size(32, 32);
			this._buttonLCStop.Name = "_buttonLCStop";
			this._buttonLCStop.NormalButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(36)))), ((int)(((byte)(38)))));
			this._buttonLCStop.NormalImage = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.Sys_LCStop_N;
			this._buttonLCStop.NormalImageLargeSize = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.L_Sys_LCStop_N;
			this._buttonLCStop.StatusOnButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(205)))), ((int)(((byte)(255)))));
			this._buttonLCStop.StatusOnImage = null;
			this._buttonLCStop.StatusOnImageLargeSize = null;
			this._buttonLCStop.Click += new System.EventHandler(this._buttonLCStop_Click);
			// 
			// _buttonAutoPurge
			// 
			this._buttonAutoPurge.BackColor = System.Drawing.Color.Transparent;
			this._buttonAutoPurge.DisableButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(72)))), ((int)(((byte)(76)))));
			this._buttonAutoPurge.DisableImage = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.Sys_Autopurge_D;
			this._buttonAutoPurge.DisableImageLargeSize = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.L_Sys_Autopurge_D;
			this._buttonAutoPurge.IsStatusOn = false;
			resources.ApplyResources(this._buttonAutoPurge, "_buttonAutoPurge");
			this._buttonAutoPurge.MaximumSize = new System.Drawing.Size(42, 42);
			this._buttonAutoPurge.MinimumSize = new System.Drawing.Size(32, 32);
			this._buttonAutoPurge.Name = "_buttonAutoPurge";
			this._buttonAutoPurge.NormalButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(36)))), ((int)(((byte)(38)))));
			this._buttonAutoPurge.NormalImage = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.Sys_Autopurge_N;
			this._buttonAutoPurge.NormalImageLargeSize = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.L_Sys_Autopurge_N;
			this._buttonAutoPurge.StatusOnButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(205)))), ((int)(((byte)(255)))));
			this._buttonAutoPurge.StatusOnImage = null;
			this._buttonAutoPurge.StatusOnImageLargeSize = null;
			this._buttonAutoPurge.Click += new System.EventHandler(this._buttonAutoPurge_Click);
			// 
			// _buttonShowErrorDitail
			// 
			this._buttonShowErrorDitail.BackColor = System.Drawing.Color.Transparent;
			this._buttonShowErrorDitail.DisableButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(72)))), ((int)(((byte)(76)))));
			this._buttonShowErrorDitail.DisableImage = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.Sys_Error_D;
			this._buttonShowErrorDitail.DisableImageLargeSize = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.L_Sys_Error_D;
			this._buttonShowErrorDitail.IsStatusOn = false;
			resources.ApplyResources(this._buttonShowErrorDitail, "_buttonShowErrorDitail");
			this._buttonShowErrorDitail.MaximumSize = new System.Drawing.Size(42, 42);
			this._buttonShowErrorDitail.MinimumSize = new System.Drawing.Size(32, 32);
			this._buttonShowErrorDitail.Name = "_buttonShowErrorDitail";
			this._buttonShowErrorDitail.NormalButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(36)))), ((int)(((byte)(38)))));
			this._buttonShowErrorDitail.NormalImage = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.Sys_Error_N;
			this._buttonShowErrorDitail.NormalImageLargeSize = global::Calvetix.LCDriver.LC2030.UnifiedStatus.Properties.Resources.L_Sys_Error_N;
			this._buttonShowErrorDitail.StatusOnButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(205)))), ((int)(((byte)(255)))));
			this._buttonShowErrorDitail.StatusOnImage = null;
			this._buttonShowErrorDitail.StatusOnImageLargeSize = null;
			this._buttonShowErrorDitail.Click += new System.EventHandler(this._buttonShowErrorDitail_Click);
			this._buttonShowErrorDitail.EnabledChanged += new System.EventHandler(this._buttonShowErrorDitail_EnabledChanged);
			// 
			// StatusTileUI
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(88)))), ((int)(((byte)(92)))));
			this.Controls.Add(this._buttonInstrumentPower);
			this.Controls.Add(this._buttonActivate);
			this.Controls.Add(this._buttonSystemCheck);
			this.Controls.Add(this._buttonHelp);
			this.Controls.Add(this._buttonConnect);
			this.Controls.Add(this._buttonLCStop);
			this.Controls.Add(this._buttonAutoPurge);
			this.Controls.Add(this._buttonShowErrorDitail);
			this.Controls.Add(this._statusIndicatorUI);
			this.MaximumSize = new System.Drawing.Size(905, 54);
			this.MinimumSize = new System.Drawing.Size(665, 40);
			this.Name = "StatusTileUI";
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);

		}
		#endregion
	}
}

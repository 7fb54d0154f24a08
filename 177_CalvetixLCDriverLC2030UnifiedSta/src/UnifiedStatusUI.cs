/*
 * Composes the unified status screen from a status tile docked at the top and a frame that fills
 * the rest, both fed from one UnifiedStatusData. Configuration and status XML arrive per device
 * number. The data object maps device numbers to module status UIs and records which devices are
 * the system controller and the PDA detector, and the status of those devices is also pushed to
 * the tile. Log entries, requests, direct control and driver requests raised by the tile, the
 * frame or the data object all pass through the relay handlers and leave through this control's
 * public events. Status flags, errors and actions from the tile panel side go into the tile's
 * indicate data.
 */
using System;
using System.Windows.Forms;

using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Calvetix.UniversalControl.UI.UnifiedStatusInterfaces;

namespace Calvetix.LCDriver.LC2030.UnifiedStatus
{
	/// <summary>
	/// 統合ステータス画面。システムのステータスタイルと、構成に名前のあるモジュールの
	/// ステータスUIを載せたタイルを並べて表示する。
	/// </summary>
	public class UnifiedStatusUI : UserControl, IUCUIUnifiedStatusControl, ITilePanel
	{
		public event UnifiedDriverRequestEventHandler DriverRequest;
		public event UnifiedLogEntryEventHandler LogEntry;
		public event UnifiedDirectControlEventHandler UnifiedDirectControl;
		public event UnifiedRequestResponseEventHandler UnifiedRequestResponse;

		/// <summary>
		/// システム種別（"OEM_AB100" ならシステムコントローラーは OEM 用の画面）。
		/// </summary>
		private readonly string _systemType;
		/// <summary>
		/// Owns the per-device status UIs and the tile's bound data, and is disposed together with
		/// this control.
		/// </summary>
		private readonly UnifiedStatusData _unifiedStatusData = new UnifiedStatusData();
		private StatusTileUI _statusTileUI;
		private UnifiedStatusFrameUI _unifiedStatusFrameUI;

		public UnifiedStatusUI()
			: this("")
		{
		}

		public UnifiedStatusUI(string systemType)
		{
			// Kept for SetConfigSettings and also copied into the tile data before the tile is
			// bound to it.
			_systemType = systemType;
			_unifiedStatusData.StatusTile.SystemType = systemType;
			// Handlers are wired into the data object before any configuration arrives, so events
			// it raises go through the same relays as the tile's.
			_unifiedStatusData.AddLogEventHandler = this.OnActivityLogAdded;
			_unifiedStatusData.RequestResponseEvenHandler = this.OnRequestResponse;
			_unifiedStatusData.UnifiedDriverRequestEventHandler = this.OnDriverRequested;

			_statusTileUI = new StatusTileUI();
			_statusTileUI.BindingData = _unifiedStatusData.StatusTile;
			_statusTileUI.Dock = DockStyle.Top;
			_statusTileUI.ActivityLogAdded += this.OnActivityLogAdded;
			_statusTileUI.RequestResponseCalled += this.OnRequestResponse;
			_statusTileUI.DriverRequested += this.OnDriverRequested;

			_unifiedStatusFrameUI = new UnifiedStatusFrameUI();
			_unifiedStatusFrameUI.Dock = DockStyle.Fill;
			_unifiedStatusFrameUI.ActivityLogAdded += this.OnActivityLogAdded;

			this.SuspendLayout();
			// Order matters: docking is laid out from the last-added control back, so the tile
			// takes its top strip first and the Fill frame gets the remainder.
			this.Controls.Add(_unifiedStatusFrameUI);
			this.Controls.Add(_statusTileUI);
			this.Name = "UnifiedStatusUI";
			// The initial size is the tile's width by the sum of both heights.
			this.Size = new System.Drawing.Size(_statusTileUI.Width, _statusTileUI.Height + _unifiedStatusFrameUI.Height);
			this.ResumeLayout(false);
		}

		#region IUCUIUnifiedStatusControl

		/// <summary>
		/// デバイスの構成を受け取り、そのモジュールのステータスUIを生成してタイルに載せる。
		/// </summary>
		public void SetConfigSettings(int deviceNum, string xmlConfigSettings)
		{
			bool acquireUpdateUI;
			// Returns the device's component kind; when acquireUpdateUI comes back true, the
			// frame's tile list is refreshed from the data object.
			EnumComponentID componentID = _unifiedStatusData.SetConfigSettings(deviceNum, xmlConfigSettings, this, out acquireUpdateUI, _systemType);
			// システム操作ボタンの要求はシステムコントローラーのデバイスへ送る
			if (componentID == EnumComponentID.SYSCON)
			{
				_statusTileUI.DeviceNumber = deviceNum;
			}
			if (acquireUpdateUI)
			{
				_unifiedStatusFrameUI.TileFrameDataList = _unifiedStatusData.TileFrameDataList;
			}
		}

		/// <summary>
		/// デバイスのステータスをそのモジュールのステータスUIへ渡す。
		/// </summary>
		public void SetDeviceStatus(int deviceNum, string xmlStatus)
		{
			IUCUIStatusControl statusUI;
			// A device with no registered status UI is skipped here but can still match the system
			// controller or PDA checks below.
			if (_unifiedStatusData.GetStatusUI(deviceNum, out statusUI))
			{
				statusUI.SetDeviceStatus(xmlStatus);
			}
			// システム操作ボタンのアクションはシステムコントローラーの状態で有効・無効が決まる
			bool hasSystemController = (_unifiedStatusData.GetSystemControllerDeviceNum() >= 0);
			// A negative number means no system controller is configured; the first check keeps a
			// negative deviceNum from matching it.
			if (hasSystemController && deviceNum == _unifiedStatusData.GetSystemControllerDeviceNum())
			{
				_statusTileUI.UpdateDeviceStatus(xmlStatus);
			}
			// The PDA data is always updated, but the tile is told only when a system controller
			// exists; for example, PDA status without a system controller updates the data object
			// alone.
			if (deviceNum == _unifiedStatusData.GetPdaDetectorDeviceNum())
			{
				_unifiedStatusData.UpdatePdaDeviceStatus(xmlStatus);
				if (hasSystemController)
				{
					_statusTileUI.UpdatePdaDeviceStatus(xmlStatus);
				}
			}
		}

		/// <summary>
		/// リクエスト・レスポンスの応答を要求元のステータスUIへ返す。
		/// </summary>
		public void ReturnedRequestResponse(int deviceNum, string xmlResponse)
		{
			IUCUIStatusControl statusUI;
			// Responses for devices without a registered status UI are dropped.
			if (_unifiedStatusData.GetStatusUI(deviceNum, out statusUI))
			{
				statusUI.ReturnedRequestResponse(xmlResponse);
			}
		}

		public void ShowHelp()
		{
			_statusTileUI.ShowHelp();
		}

		#endregion

		#region ITilePanel

		public int StatusSIL
		{
			set
			{
				// Unlike UpdateSystemStatus and UpdateErrorCode, no UpdateStatus call follows this
				// write.
				_unifiedStatusData.StatusTile.StatusIndicateData.AutosamplerStatus = value;
			}
		}

		public int StatusPDA
		{
			set
			{
				_unifiedStatusData.StatusTile.StatusIndicateData.PdaStatus = value;
			}
		}

		/// <summary>
		/// システムコントローラーから届いたシステム状態をステータスタイルに表示する。
		/// </summary>
		public void UpdateSystemStatus(UpdateSystemStatusData updateData)
		{
			StatusIndicateData indicate = _unifiedStatusData.StatusTile.StatusIndicateData;
			indicate.IsConnect = updateData.IsConnected;
			indicate.IsActivateOn = updateData.isActivateOn;
			indicate.IsInstrumentPowerOn = updateData.IsInstrumentPowerOn;
			// RunTime maps to RetentionTime and StopTime maps to AnalysisTime.
			indicate.RetentionTime = updateData.RunTime;
			indicate.AnalysisTime = updateData.StopTime;
			indicate.SystemStatus = updateData.SystemStatus;
			// Passed inverted: a power-on flag of false becomes IsPowerDown(true).
			_unifiedStatusData.IsPowerDown(!updateData.IsInstrumentPowerOn);
			// Called after every field is set, so the tile refreshes once with a consistent state.
			_statusTileUI.UpdateStatus();
		}

		public void AddAction(EnumActionType actionType, IUCGenericItemBase action)
		{
			_statusTileUI.AddAction(actionType, action);
			// Registered with both the tile and the data object, while GetAction reads from the
			// tile only.
			_unifiedStatusData.AddAction(actionType, action);
		}

		public void GetAction(EnumActionType actionType, out IUCGenericItemBase action)
		{
			_statusTileUI.GetAction(actionType, out action);
		}

		public void UpdateErrorCode(ErrorDetailData errorData)
		{
			_unifiedStatusData.StatusTile.StatusIndicateData.ErrorCodeList = errorData;
			_statusTileUI.UpdateStatus();
		}

		public void UpdatePdaErrorCode(ErrorDetailData errorData)
		{
			// PDA errors go into the same error list and replace whatever list was there.
			this.UpdateErrorCode(errorData);
		}

		public void ShowActionUI(ITilePanelActionBase actionUI, bool isModal)
		{
			// A new frame is made for each call, and nothing is shown when the action is not a
			// Control.
			ActionFrameUI frame = new ActionFrameUI();
			frame.AddControl(actionUI, "");
			if (!frame.CanShow)
			{
				return;
			}
			if (isModal)
			{
				frame.ShowDialog();
			}
			else
			{
				frame.Show();
			}
		}

		#endregion

		#region イベント中継

		private void OnActivityLogAdded(object sender, AddActivityLogEventArgs e)
		{
			if (LogEntry != null)
			{
				// Only the two log values are passed on; the sender is dropped.
				LogEntry(e.Log, e.EnLog);
			}
		}

		private void OnRequestResponse(object sender, RequestResponseEventArgs e)
		{
			// IsRequestResponse picks the outgoing event: true goes out as a request-response and
			// false as direct control, each only when something has subscribed.
			if (e.IsRequestResponse)
			{
				if (UnifiedRequestResponse != null)
				{
					UnifiedRequestResponse(e.DeviceNumber, e.XmlData);
				}
			}
			else if (UnifiedDirectControl != null)
			{
				UnifiedDirectControl(e.DeviceNumber, e.XmlData);
			}
		}

		private void OnDriverRequested(object sender, UnifiedDriverRequestEventArgs e)
		{
			if (DriverRequest != null)
			{
				IUCDriverRequest[] driverRequestList = e.DriverRequestList;
				// Passed by ref so a subscriber can replace the list; the result is written back
				// into the event args for the raiser to read.
				DriverRequest(e.Identifiers, ref driverRequestList);
				e.DriverRequestList = driverRequestList;
			}
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The data object is disposed only on explicit disposal, not on the finalizer
				// path.
				_unifiedStatusData.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

/*
 * Shows one instrument's status tile: a status indicator plus operation buttons whose clicks go to
 * a StatusTileAction, which the first AddAction call creates. Until that call, the six action
 * buttons start disabled, and any click that reaches CheckAction disables them again; afterwards,
 * ActionStateChanged events from the action enable or disable each button per command. Status
 * values arrive through BindingData but reach the indicator and button images only when
 * UpdateStatus is called, so BindingData and its StatusIndicateData must be set first. Events from
 * the action are passed outward: activity-log, driver-request and request-response events to
 * base-class methods, and error-detail events to this class's own ErrorDetailInformationAdded.
 * ResizePanel switches between the Normal and Large layouts by resizing each child and placing the
 * buttons in a chain starting from the Activate button.
 */
namespace Calvetix.BELRARO.CBM20A.UnifiedStatus
{
    using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Calvetix.BELRARO.CBM20A.CommonData;
	using Calvetix.UniversalControl.GenericInterfaces;
    using Calvetix.BELRARO.CBM20A.CommonUI;
	using Calvetix.BELRARO.CBM20A.CbmNet;


    /// <summary>
    ///	 ユニファイドステータスタイル指定時に表示される処理部のUIクラス
    /// </summary>
	public partial class StatusTileUI : Calvetix.BELRARO.CBM20A.UnifiedStatus.UnifiedStatusBaseUI
    {
        #region **Declare**

        /// <summary>
        /// 表示するステータスタイルのデータ
        /// </summary>
        private StatusTileData _statusTileData;

        /// <summary>
        /// ステータスタイルのActionを処理するオブジェクト
        /// </summary>
        private StatusTileAction _statusTileAction;

        /// <summary>
        /// 後始末に必要なコンポーネント類の集合を取得または設定します。
        /// </summary>
        private IContainer components;

        /// <summary>
        /// 現在表示しているデバイスの番号
        /// </summary>
        private int _deviceNumber = -1;

        /// <summary>
        /// Re-raised with this tile as the sender whenever the action raises its own
        /// ErrorDetailInformationAdded; nothing raises it before AddAction has created the action
        /// and subscribed to it.
        /// </summary>
        public event EventHandler<ErrorDetailInformationAddedEventArgs> ErrorDetailInformationAdded;

        #endregion

        #region **Properties**

        /// <summary>
        /// UnifiedのUI情報のセットとゲット
        /// </summary>
        public StatusTileData BindingData
        {
            // Only stores the reference; nothing on screen changes until UpdateStatus reads it.
            // The click handlers read it at click time, so while it is null, Activate and Connect
            // fall back to toggling the button's own state.
            set
            {
                _statusTileData = value;
            }
            get
            {
                return _statusTileData;
            }
        }

        /// <summary>
        /// パネル上部にタブを持つ場合に、そのタブに表示すべきデバイス番号。
        /// </summary>
        public int DeviceNumber
        {
            get
            {
                return _deviceNumber;
            }
            set
            {
                _deviceNumber = value;
                // The action may not exist yet; AddAction copies _deviceNumber when it creates
                // one, so the number reaches the action whichever call comes first. Until set, the
                // value is -1.
                if (_statusTileAction != null) _statusTileAction.DeviceNumber = _deviceNumber;
            }
        }

        #endregion

        /// <summary>
        /// データと、それらを処理するオブジェクトを生成します。
        /// </summary>
		public StatusTileUI()
        {
            InitializeComponent();
            // ResizePanel reads the same setting to decide where Help goes; Connect is only
            // hidden, and it still receives Enabled changes like the other buttons.
            _buttonConnect.Visible = OptionalSettings.Settings.ConnectActionEnabled;

            //Actionを虎に来たStatus　の時は　すべて　無効にします。
            _buttonShowErrorDitail.Enabled = false;
            _buttonActivate.Enabled = false;
            _buttonAutoPurge.Enabled = false;
            _buttonConnect.Enabled = false;
            _buttonLCStop.Enabled = false;
            // Help is left enabled because its click never needs an action object.
            _buttonSystemCheck.Enabled = false;

        }

        /// <summary>
        /// オブジェクトを廃棄し、処分する必要があるリソースを解放する前に、 ガーベッジ コレクタによって呼び出されます。
        /// </summary>
        ~StatusTileUI()
        {
            // Removes the same five handlers that AddAction attaches, and only if AddAction ever
            // created the action.
            if (_statusTileAction != null)
            {
                _statusTileAction.AddActivityLogEvent -= new System.EventHandler<AddActivityLogEventArgs>(_statusTileAction_AddActivityLogEvent);
                _statusTileAction.ErrorDetailInformationAdded -= new System.EventHandler<ErrorDetailInformationAddedEventArgs>(_statusTileAction_ErrorDetailInformationAdded);
                _statusTileAction.ActionStateChanged -= new System.EventHandler<ActionStateChangedEventArgs>(this._statusTileAction_ActionStateChanged);
                _statusTileAction.DriverRequested -= this._statusTileAction_DriverRequested;
                _statusTileAction.RequestResponseCalled -= this._statusTileAction_RequestResponseCalled;
}
        }

        /// <summary>
        /// Statusコマンドを実行するクラスを取り替えます。
        /// </summary>
        /// <param name="actionType">変更を行うActionコマンドの種類</param>
        /// <param name="action">変更するActionクラスのインスタンス</param>
        public void AddAction(EnumActionType actionType, IUCGenericItemBase action)
        {
            // The action object is created once, on the first call; later calls only register
            // another action type on that same object. DeviceNumber is copied before the handlers
            // are attached, so the action starts with the tile's current number.
            if (_statusTileAction == null)
            {
                _statusTileAction = new StatusTileAction();
                _statusTileAction.DeviceNumber = _deviceNumber;
                _statusTileAction.AddActivityLogEvent += new System.EventHandler<AddActivityLogEventArgs>(this._statusTileAction_AddActivityLogEvent);
                _statusTileAction.ErrorDetailInformationAdded += new System.EventHandler<ErrorDetailInformationAddedEventArgs>(_statusTileAction_ErrorDetailInformationAdded);
                _statusTileAction.ActionStateChanged += new System.EventHandler<ActionStateChangedEventArgs>(this._statusTileAction_ActionStateChanged);
                this._statusTileAction.DriverRequested += this._statusTileAction_DriverRequested;
                this._statusTileAction.RequestResponseCalled += this._statusTileAction_RequestResponseCalled;
}
            _statusTileAction.AddAction(actionType, action);
        }

        /// <summary>
        /// Statusコマンドを実行するクラスを返します。
        /// </summary>
        /// <param name="actionType">値を取得するActionコマンドの種類</param>
        /// <param name="action">変更するActionクラスのインスタンス</param>
		public void GetAction(EnumActionType actionType,out IUCGenericItemBase action)
        {
            // Requires a prior AddAction; with no action object this dereferences null and throws
            // NullReferenceException.
            _statusTileAction.GetAction(actionType, out action);
        }

        /// <summary>
        /// 操作ボタンの有効と無効を切り替えます。
        /// </summary>
        /// <param name="enabled">操作ボタンを有効にする場合は、trueを設定する。</param>
        private void EnableAllButton(bool enabled)
        {
            // Help is not in this list, so it stays usable even when CheckAction finds no action.
            _buttonShowErrorDitail.Enabled = enabled;	//Error表示
            _buttonActivate.Enabled = enabled;			//Activate
            _buttonSystemCheck.Enabled = enabled;		//SysCheck
            _buttonAutoPurge.Enabled = enabled;			//Auto Purge
            _buttonLCStop.Enabled = enabled;			//LC Stop
            _buttonConnect.Enabled = enabled;			//Connect
        }

        /// <summary>
        /// Passes the XML status text on unchanged; like GetAction, it requires the action to
        /// exist.
        /// </summary>
        internal void UpdateDeviceStatus(string xmlStatus)
        {
            this._statusTileAction.UpdateDeviceStatus(xmlStatus);
        }

        /// <summary>
        /// Same as UpdateDeviceStatus, but calls the action's PDA variant.
        /// </summary>
        internal void UpdatePdaDeviceStatus(string xmlStatus)
        {
            this._statusTileAction.UpdatePdaDeviceStatus(xmlStatus);
        }

        #region **Action Button Event**

        /// <summary>
        /// Actionの検査をします。
        /// </summary>
        /// <returns>Actionの有効・無効</returns>
        private bool CheckAction()
        {
            // Returns false and disables all six action buttons when no action has been added, so
            // an early click leaves the buttons disabled instead of failing; once the action
            // exists, it always returns true.
            bool ret = true;

            if (_statusTileAction == null)
            {
                ret = false;

                EnableAllButton(false);
            }

            return ret;
        }

        /// <summary>
        /// エラー詳細画面表示ボタンを押すと、エラー詳細画面を表示を開始するイベント
        /// </summary>
		private void _buttonShowErrorDitail_Click(object sender, System.EventArgs e)
        {
            if (!CheckAction())
            {
                return;
            }

            // Missing tile data or indicator data is not treated as an error: null is passed to
            // ShowErrorInformation as the error list.
            ErrorDetailData errorCodeList = null;
            if (_statusTileData == null)
            {
                errorCodeList = null;
            }
            else if (_statusTileData.StatusIndicateData == null)
            {
                errorCodeList = null;
            }
            else
            {
                errorCodeList = _statusTileData.StatusIndicateData.ErrorCodeList;
            }

            _statusTileAction.ShowErrorInformation(errorCodeList);
        }

        /// <summary>
        /// Only a click asks for the error display; a change of Enabled, whether from
        /// UpdateStatus or EnableAllButton, does not.
        /// </summary>
        private void _buttonShowErrorDitail_EnabledChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Activateボタンをおすと、Activateを開始するイベント
        /// </summary>
		private void _buttonActivate_Click(object sender, System.EventArgs e)
        {
            if (!CheckAction())
            {
                return;
            }

            // Without status data, the button tracks its own on-state: for example, IsStatusOn
            // false becomes true and Activate(true) is sent. With status data, the request is the
            // inverse of the reported IsActivateOn and the button image is left alone;
            // UpdateStatus sets it from the next status.
            bool isOn = true;
            if (_statusTileData == null)
            {
                isOn = !(_buttonActivate.IsStatusOn);
                _buttonActivate.IsStatusOn = !(_buttonActivate.IsStatusOn);
            }
            else if (_statusTileData.StatusIndicateData == null)
            {
                isOn = !(_buttonActivate.IsStatusOn);
                _buttonActivate.IsStatusOn = !(_buttonActivate.IsStatusOn);
            }
            else
            {
                isOn = !_statusTileData.StatusIndicateData.IsActivateOn;
            }

            this._statusTileAction.Activate(isOn);
        }

        /// <summary>
        /// SysCheckボタンを押すと、SysCheck　を開始するイベント
        /// </summary>
		private void _buttonSystemCheck_Click(object sender, System.EventArgs e)
        {
            if (!CheckAction())
            {
                return;
            }

            // SystemCheck, Autopurge and LCStop take no argument, so these three handlers do not
            // read the status data.
            this._statusTileAction.SystemCheck();
        }

        /// <summary>
        /// AutoPurgeボタンをおすと、AutoPurgeを開始するイベント
        /// </summary>
		private void _buttonAutoPurge_Click(object sender, System.EventArgs e)
        {
            if (!CheckAction())
            {
                return;
            }

            this._statusTileAction.Autopurge();
        }

        /// <summary>
        /// LCStopボタンをおすと、LCStopを開始するイベント
        /// </summary>
		private void _buttonLCStop_Click(object sender, System.EventArgs e)
        {
            if (!CheckAction())
            {
                return;
            }

            this._statusTileAction.LCStop();
        }

        /// <summary>
        /// Connectボタンをおすと、Connectを開始するイベント
        /// </summary>
		private void _buttonConnect_Click(object sender, System.EventArgs e)
        {
            if (!CheckAction())
            {
                return;
            }

            // Same fallback as Activate when status data is missing: the button's own IsStatusOn
            // is flipped and the new value is sent.
            bool isOn = true;
            if (_statusTileData == null)
            {
                isOn = !(_buttonConnect.IsStatusOn);
                _buttonConnect.IsStatusOn = !(_buttonConnect.IsStatusOn);
            }
            else if (_statusTileData.StatusIndicateData == null)
            {
                isOn = !(_buttonConnect.IsStatusOn);
                _buttonConnect.IsStatusOn = !(_buttonConnect.IsStatusOn);
            }
            else
            {
                // With status data present, the request depends on SystemStatus rather than the
                // button state: Ready or Running asks for true and any other status asks for false.
                // The button image is left for UpdateStatus to set from IsConnect.
                isOn = (_statusTileData.StatusIndicateData.SystemStatus == EnumSystemStatus.Ready ||
                _statusTileData.StatusIndicateData.SystemStatus == EnumSystemStatus.Running);
            }
            _statusTileAction.Connect(isOn);
        }

        /// <summary>
        /// Helpボタンをおすと、Helpを開始するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _buttonHelp_Click(object sender, EventArgs e)
        {
            // Does not go through CheckAction, so Help works before any action has been added.
            ShowHelp();
        }
        #endregion

        #region ** Helpのイベント **

        /// <summary>
        /// Helpを表示する。
        /// </summary>
        public void ShowHelp()
        {
            UIHelpProcedure.ShowHelp(this, UIHelpProcedure.EnumHelpID.RC_Instrument_Status);
        }
        #endregion

        #region **ASCOMイベントの処理**

        /// <summary>
        /// StatusTileActionのアクティビティ履歴追加通知を受け取る
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void _statusTileAction_AddActivityLogEvent(object sender, AddActivityLogEventArgs e)
        {
            //親クラスへ受けた通知を伝播する
            this.AddActivityLog(e);
        }

		private void _statusTileAction_ErrorDetailInformationAdded(object sender, ErrorDetailInformationAddedEventArgs e)
		{
			//エラー情報表示通知があるかチェックし、
			//リスナが存在する場合は、リスナへエラー情報表示通知を通知する。
			if (this.ErrorDetailInformationAdded != null)
				this.ErrorDetailInformationAdded(this, e);
		}
		/// <summary>
		/// ステータスタイルのActionオブジェクトから
		/// ActionStateChangedイベントを受け取り、操作ボタンを制御する。
		/// </summary>
		/// <param name="sender">イベント送信元のオブジェクト</param>
		/// <param name="e">イベント情報（送信先のクラスで得たいデータは、ここに詰める）</param>

		private void _statusTileAction_ActionStateChanged(object sender, ActionStateChangedEventArgs e)
		{
			// Each command type maps to exactly one button, and any other value is ignored. The
			// error-detail and Help buttons have no case, so the error button's Enabled changes
			// only through UpdateStatus and EnableAllButton.
			switch(e.ChangedAction)
			{
				case StatusTileAction.EnumCommnadType.Activate:
					_buttonActivate.Enabled = e.IsEbabled;		//Activate
					break;
				case StatusTileAction.EnumCommnadType.SystemCheck:
					_buttonSystemCheck.Enabled = e.IsEbabled;		//SysCheck
					break;
				case StatusTileAction.EnumCommnadType.Autopurge:
					_buttonAutoPurge.Enabled = e.IsEbabled;		//Auto Purge
					break;
				case StatusTileAction.EnumCommnadType.LCStop:
					_buttonLCStop.Enabled = e.IsEbabled;			//LC Stop
					break;
				case StatusTileAction.EnumCommnadType.Connect:
                    _buttonConnect.Enabled = e.IsEbabled;		//Connect

					break;
				default:
					break;
			}
        }

        /// <summary>
        /// Handed to the base class's DoDriverRequested unchanged; request-response events below
        /// are forwarded the same way to DoRequestResponse.
        /// </summary>
        private void _statusTileAction_DriverRequested(object sender, UnifiedDriverRequestEventArgs e)
        {
            DoDriverRequested(e);
        }

        private void _statusTileAction_RequestResponseCalled(object sender, RequestResponseEventArgs e)
        {
            DoRequestResponse(e);
        }

        #endregion

        /// <summary>
        /// パネルのサイズを変更します。
        /// </summary>
        /// <param name="panelSize">EnumTileSizeによる</param>
        internal void ResizePanel(EnumTileSize panelSize)
        {
            // Each child resizes itself first; the positions below are then set for the chosen
            // size.
            _statusIndicatorUI.ResizePanel(panelSize);
            _buttonShowErrorDitail.ResizePanel(panelSize);
            _buttonActivate.ResizePanel(panelSize);
            _buttonSystemCheck.ResizePanel(panelSize);
            _buttonAutoPurge.ResizePanel(panelSize);
            _buttonLCStop.ResizePanel(panelSize);
            _buttonConnect.ResizePanel(panelSize);
            _buttonHelp.ResizePanel(panelSize);

            // ボタン間の幅
            int buttonMargin = 32;

            switch (panelSize)
            {
                case EnumTileSize.Normal:

                    // Normal takes the minimum size of 665x40, and Large takes the maximum of
                    // 905x54.
                    this.Size = this.MinimumSize;

                    _buttonShowErrorDitail.Location = new Point(335, 5);
                    _buttonActivate.Location = new Point(408, 5);
                    buttonMargin = 32;
                    break;
                case EnumTileSize.Large:

                    this.Size = this.MaximumSize;

                    _buttonShowErrorDitail.Location = new Point(456, (5 + 2));
                    _buttonActivate.Location = new Point(557, (5 + 2));
                    buttonMargin = 42;
                    break;
                default:
                    break;
            }

            // Positions chain from Activate: Normal gives x = 408, 440, 472, 504 and 536 for
            // Activate through Connect, and Large gives 557, 599, 641, 683 and 725. For any other
            // size, the tile size and the error and Activate positions stay as they are, and the
            // margin of 32 is used.
            _buttonSystemCheck.Location = new Point(_buttonActivate.Left + buttonMargin, _buttonActivate.Top);
            _buttonAutoPurge.Location = new Point(_buttonSystemCheck.Left + buttonMargin, _buttonSystemCheck.Top);
            _buttonLCStop.Location = new Point(_buttonAutoPurge.Left + buttonMargin, _buttonAutoPurge.Top);
            _buttonConnect.Location = new Point(_buttonLCStop.Left + buttonMargin, _buttonLCStop.Top);
            // When Connect is hidden, Help skips its slot, so Help lands at the same x either way
            // (568 for Normal, 767 for Large) and the gap stays empty.
            if (OptionalSettings.Settings.ConnectActionEnabled)
            {
                _buttonHelp.Location = new Point(_buttonConnect.Left + buttonMargin, _buttonConnect.Top);
            }
            else
            {
                _buttonHelp.Location = new Point(_buttonLCStop.Left + (buttonMargin * 2), _buttonLCStop.Top);
            }
        }

        /// <summary>
        /// 状態表示を更新します。
        /// </summary>
        public void UpdateStatus()
        {
            // BindingData and its StatusIndicateData must be set; unlike the click handlers,
            // nothing here checks for null. AnalysisTime is shown as the indicator's StopTime.
            _statusIndicatorUI.RetentionTime = this._statusTileData.StatusIndicateData.RetentionTime;
            _statusIndicatorUI.StopTime = this._statusTileData.StatusIndicateData.AnalysisTime;
            _statusIndicatorUI.SystemStatus = this._statusTileData.StatusIndicateData.SystemStatus;

            // Enabled follows HasError; the error display opens only on a click.
            _buttonShowErrorDitail.Enabled = this._statusTileData.StatusIndicateData.HasError;
            // Only the on-state images change here; Enabled for Activate and Connect still comes
            // from ActionStateChanged.
            _buttonActivate.IsStatusOn = this._statusTileData.StatusIndicateData.IsActivateOn;
            _buttonConnect.IsStatusOn = this._statusTileData.StatusIndicateData.IsConnect;
        }

        #region ** 本オブジェクトの破棄 **

        /// <summary>
        /// オブジェクトを廃棄し、処分する必要があるリソースを解放するのに使用します。管理対象アンマネージド リソースの両方を解放します。
        /// </summary>
        /// <param name="disposing">マネージ リソースおよびアンマネージド リソースの両方を破棄する場合は true、アンマネージド リソースだけを破棄する場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it is not null, while the
            // base Dispose runs in every case.
            if (disposing && this.components != null) this.components.Dispose();
            base.Dispose(disposing);
        }

        #endregion
    }
}

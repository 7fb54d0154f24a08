/*
 * Shows a PDA module's status tile. Device status XML, status numbers and error codes are passed
 * to a ModuleStatusTileAction, and a CalvetixPdaStatusData also receives the status and config
 * XML. The binding source from the designer then pushes the action's properties into the status
 * indicator, the three side buttons, the error detail panel and the tile frame. Requests and log
 * lines raised by the tile frame or the action are relayed out through the DriverRequest,
 * LogEntry, DirectControl and RequestResponse events. When the size changes, the control picks
 * Normal or Large and ResizePanel lays out the panels and buttons from their minimum or maximum
 * sizes.
 */
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.DataHelper;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.BELRARO.CBM20A.PDA {
    public partial class CalvetixPDAStatusUI : UserControl, IUCUIStatusControl, ITilePanel {

        /// <summary>
        /// 現在のパネルサイズ
        /// </summary>
        private EnumTileSize _currentPanelSize;

        /// <summary>
        /// ステータスタイル動作
        /// </summary>
        private ModuleStatusTileAction _statusTileAction = new ModuleStatusTileAction();

        /// <summary>
        /// InitializeComponent has to run first, because it creates _tileFrameUI and the binding
        /// source. The binding source's DataSource is then switched from the designer's type to
        /// this action instance, so the bound controls follow its property changes.
        /// </summary>
        public CalvetixPDAStatusUI() {
            InitializeComponent();
            StatusUI statusUI = _data.ModuleStatusUI = _tileFrameUI.GetStatusUI();
            statusUI.SetTilePanel(this);
            _data.ModuleStatusUI = statusUI;
            _statusTileAction.AddActivityLogEvent += new EventHandler<AddActivityLogEventArgs>(StatusTileAction_AddActivityLogEvent);
            _statusTileAction.DriverRequested += new EventHandler<DriverRequestEventArgs>(StatusTileAction_DriverRequested);
            _statusTileAction.RequestResponseCalled += new EventHandler<RequestResponseEventArgs>(StatusTileAction_RequestResponseCalled);
            _moduleStatusTileActionBindingSource.DataSource = _statusTileAction;
        }

        #region NotifyEvent

        public event DriverRequestEventHandler DriverRequest;
        /// <summary>
        /// The array goes by ref so a subscriber can replace it or fill it in. With no subscriber
        /// the caller's array is left as it was.
        /// </summary>
        private void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList) {
            if (null != DriverRequest) {
                DriverRequest(identifiers, ref driverRequestList);
            }
        }
        public event LogEntryEventHandler LogEntry;
        /// <summary>
        /// Writes enLog to the developer log at Error level on every call, even when nobody
        /// subscribes to LogEntry.
        /// </summary>
        private void NotifyLogEntry(string log, string enLog) {
            // 開発者用ログ出力
            DriverLogger.LogMessage(DriverLogger.LogLevel.Error, enLog);


            // RapidControlEvent
            if (null == LogEntry) return;
            LogEntry(log, enLog);
        }
        public event DirectControlEventHandler DirectControl;
        private void FireDirectControl(string xmlData) {
            if (null != DirectControl) {
                DirectControl(xmlData);
            }
        }
        public event RequestResponseEventHandler RequestResponse;
        private void FireRequestResponse(string xmlData) {
            if (null != RequestResponse) {
                RequestResponse(xmlData);
            }
        }
        #endregion

        /// <summary>
        /// Passes a response back to the action, which also holds the request arguments recorded in
        /// StatusTileAction_RequestResponseCalled.
        /// </summary>
        public void ReturnedRequestResponse(string xmlResponse) {
            _statusTileAction.ReturnedRequestResponse(xmlResponse);
        }

        /// <summary>
        /// コンフィグ情報取得
        /// </summary>
        /// <param name="xmlConfigSettings"></param>
        public void SetConfigSettings(string xmlConfigSettings) {
            // ResizePanel runs before the empty check, so the layout is applied even when no
            // config is given. Parse failures are logged, not thrown, and ModuleName then keeps
            // its earlier value.
            ResizePanel();
            if (string.IsNullOrEmpty(xmlConfigSettings)) {
                return;
            }
            try {
                _data.SetConfigSettings(xmlConfigSettings);
                _statusTileAction.ModuleName = _data.DeviceName;
            } catch (Exception ex) {
                NotifyLogEntry(ex.Message, ex.Message);
            }
        }

        /// <summary>
        /// ステータスUI部品管理
        /// </summary>
        private CalvetixPdaStatusData _data = new CalvetixPdaStatusData();

        /// <summary>
        /// This status control does not support run volume updates, so every call throws.
        /// </summary>
        public void SetCurrentRunInfo(double volume) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// デバイスステータス情報取得
        /// </summary>
        /// <param name="xmlStatus"></param>
        public void SetDeviceStatus(string xmlStatus) {
            // Empty status is ignored. Both updates share one try block, so if _data throws, the
            // action is not updated for that XML and the exception message is logged.
            if (string.IsNullOrEmpty(xmlStatus)) {
                return;
            }
            try {
                _data.UpdateStatusUI(xmlStatus);
                _statusTileAction.UpdateStatusUI(xmlStatus);
            } catch (Exception ex) {
                NotifyLogEntry(ex.Message, ex.Message);
            }
        }

        /// <summary>
        /// ヘルプ表示
        /// </summary>
        public void ShowHelp() {
            UIHelpProcedure.ShowHelp(this, UIHelpProcedure.EnumHelpID.RC_Instrument_Status_CalvetixPDA);
        }

        #region ReceiveStatusNumberInformation
        /// <summary>
        /// システムステータス情報取得
        /// </summary>
        public int StatusSIL {
            // Accepted only to satisfy the interface; the value is discarded.
            set {
                // Nothing
            }
        }
        /// <summary>
        /// Setting this forwards the raw PDA status number to the action, which drives the bound
        /// PdaStatus of the indicator.
        /// </summary>
        public int StatusPDA {
            set {
                _statusTileAction.UpdatePdaStatus(value);
            }
        }
        public void UpdateSystemStatus(UpdateSystemStatusData updateData) {
            _statusTileAction.UpdateSystemStatus(updateData);
        }
        #endregion

        #region IStatusAction

        public void AddAction(EnumActionType actionType, IUCGenericItemBase action) {
            _statusTileAction.AddAction(actionType, action);
        }
        /// <summary>
        /// Actions can be added but not read back; this always throws.
        /// </summary>
        public void GetAction(EnumActionType actionType, out IUCGenericItemBase action) {
            throw new NotSupportedException();
        }
        #endregion IStatusAction

        #region ErrorDetail
        /// <summary>
        /// Errors reported with a module ID are ignored here; only UpdatePdaErrorCode changes the
        /// error list.
        /// </summary>
        public void UpdateErrorCode(ErrorDetailData.ErrorModuleType errorModule, int errorCode, byte errorModuleID) {
            // Nothing
        }

        public void UpdatePdaErrorCode(ErrorDetailData.ErrorModuleType errorModule, int errorCode) {
            // Any module other than PDA or Unknown clears the list, and so does a zero code. For
            // example, (Unknown, 5) stores code 5 tagged as PDA, and (PDA, 0) clears it.
            // ErrorCodeList is bound to the error detail panel's ErrorList.
            if (errorModule != ErrorDetailData.ErrorModuleType.PDA && errorModule != ErrorDetailData.ErrorModuleType.Unknown) {
                _statusTileAction.ErrorCodeList = null;
                return;
            }
            if (0 == errorCode) {
                _statusTileAction.ErrorCodeList = null;
                return;

            }
            ErrorDetailData errorCodeList = new ErrorDetailData();
            errorCodeList.ErrorCode = errorCode;
            errorCodeList.ModuleType = ErrorDetailData.ErrorModuleType.PDA;
            _statusTileAction.ErrorCodeList = errorCodeList;
        }

        #endregion ErrorDetail

        /// <summary>
        /// ユーザーアクション画面表示
        /// </summary>
        /// <param name="actionUI"></param>
        /// <param name="isModal"></param>
        public void ShowActionUI(ITilePanelActionBase actionUI, bool isModal) {
            // Passes the status panel's current size so the action UI can fit the status area,
            // which differs between Normal and Large.
            _statusTileAction.ShowActionUI(actionUI, isModal, _ultraPanelStatusUI.Width, _ultraPanelStatusUI.Height, this);
        }

        /// <summary>
        /// エラー詳細表示、非表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowErrorDitail_Click(object sender, EventArgs e) {
            // With no stored error the panel stays hidden. Otherwise the detail view gets the
            // clear-error action before it is shown, and visibility follows EnableShowErrorDetail.
            if (null == _statusTileAction.ErrorCodeList) {
                _ultraPanelErrorDetail.Visible = false;
                return;
            }
            _errorDetailUI.ClearErrorAction = _statusTileAction.ClearErrorAction as IUCGenericItemAction;
            _ultraPanelErrorDetail.Visible = _statusTileAction.EnableShowErrorDetail;
        }

        /// <summary>
        /// エラー詳細を閉じるボタンが押されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _errorDetailUI_CloseButtonClicked(object sender, EventArgs e) {
            _ultraPanelErrorDetail.Visible = false;
        }

        /// <summary>
        /// When the bound enable state changes, an open error detail closes; only a click opens it.
        /// </summary>
        private void _buttonShowErrorDitail_EnabledChanged(object sender, EventArgs e) {
            _ultraPanelErrorDetail.Visible = false;
        }

        /// <summary>
        /// SystemCheckボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemCheck_Click(object sender, EventArgs e) {
            _statusTileAction.ShowSystemCheckUI();
        }

        /// <summary>
        /// ヘルプ表示ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Help_Click(object sender, EventArgs e) {
            ShowHelp();
        }

        private void _tileFrameUI_AboutButtonClick(object sender, EventArgs e) {
            _statusTileAction.ShowAboutUI();
        }

        /// <summary>
        /// ステータスUIサイズ変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UnifiedStatusUI_SizeChanged(object sender, EventArgs e) {
            // サイズによってボタンサイズ・フレームのステータス表示数を変える
            EnumTileSize tileSize = EnumTileSize.Normal;
            // The tile is Large only when the parent's client area can hold MaximumSize (509x300)
            // in both width and height. For example, a 600x280 parent gives Normal, because 280 is
            // less than 300.
            if (MaximumSize.Width <= Parent.ClientSize.Width && MaximumSize.Height <= Parent.ClientSize.Height) {
                tileSize = EnumTileSize.Large;
            }
            else {
                tileSize = EnumTileSize.Normal;
            }
            // ResizePanel sets this.Size, which raises SizeChanged again. This comparison stops
            // that second call from laying the panel out again.
            if (_currentPanelSize != tileSize) {
                _currentPanelSize = tileSize;
                ResizePanel();
            }
        }

        private void StatusTileAction_AddActivityLogEvent(object sender, AddActivityLogEventArgs e) {
            NotifyLogEntry(e.Log, e.EnLog);
        }

        private void StatusTileAction_DriverRequested(object sender, DriverRequestEventArgs e) {
            // The event's entries are copied into a local array so they can pass by ref to the
            // outward event. Afterwards, each index up to the original length is copied back into
            // the event's list.
            IUCDriverRequest[] driverRequestList = new IUCDriverRequest[e.DriverRequestList.Length];
            for (int i = 0; i < e.DriverRequestList.Length; ++i) {
                driverRequestList[i] = e.DriverRequestList[i];
            }
            FireDriverRequest(e.Identifiers, ref driverRequestList);
            for (int i = 0; i < e.DriverRequestList.Length; ++i) {
                e.DriverRequestList[i] = driverRequestList[i];
            }
        }

        private void StatusTileAction_RequestResponseCalled(object sender, RequestResponseEventArgs e) {
            // Direct-control XML is only forwarded. Request-response XML is forwarded, and its
            // arguments are then kept in the action's list so that a later ReturnedRequestResponse
            // can be handled.
            if (!e.IsRequestResponse) {
                FireDirectControl(e.XmlData);
            }
            else {
                FireRequestResponse(e.XmlData);
                _statusTileAction.RequestResponseEventArgsList.Add(e);
            }
        }

        /// <summary>
        /// パネル・フレーム・ボタンをサイズ変更する
        /// </summary>
        private void ResizePanel() {
            // サイズによってボタンサイズ・フレームのステータス表示数を変える
            _statusIndicatorUI.ResizePanel(this._currentPanelSize);
            // The indicator, the tile frame and the buttons are resized first. The positions below
            // use the new button sizes.
            this._tileFrameUI.TileSize = this._currentPanelSize;

            this._buttonShowErrorDitail.ResizePanel(this._currentPanelSize);
            this._buttonSystemCheck.ResizePanel(this._currentPanelSize);
            this._buttonHelp.ResizePanel(this._currentPanelSize);

            // Panelサイズ
            switch (this._currentPanelSize) {
                // In Normal, every panel takes its minimum size and the error detail sits at the
                // left edge.
                case EnumTileSize.Normal:
                    this.Size = this.MinimumSize;
                    this._ultraPanelStatusTileUI.Size = this._ultraPanelStatusTileUI.MinimumSize;
                    this._ultraPanelUnifiedStatusFrameUI.Size = this._ultraPanelUnifiedStatusFrameUI.MinimumSize;
                    this._ultraPanelStatusUI.Size = this._ultraPanelStatusUI.MinimumSize;
                    this._ultraPanelSystemButtonUI.Size = this._ultraPanelSystemButtonUI.MinimumSize;
                    this._ultraPanelErrorDetail.Left = 0;
                    break;
                // In Large, the panels take their maximum sizes. The error detail is centred over
                // the frame: (495 - 332) / 2 = 81.
                case EnumTileSize.Large:
                    this.Size = this.MaximumSize;
                    this._ultraPanelStatusTileUI.Size = this._ultraPanelStatusTileUI.MaximumSize;
                    this._ultraPanelUnifiedStatusFrameUI.Size = this._ultraPanelUnifiedStatusFrameUI.MaximumSize;
                    this._ultraPanelStatusUI.Size = this._ultraPanelStatusUI.MaximumSize;
                    this._ultraPanelSystemButtonUI.Size = this._ultraPanelSystemButtonUI.MaximumSize;
                    this._ultraPanelErrorDetail.Left = (this._ultraPanelUnifiedStatusFrameUI.Width - _ultraPanelErrorDetail.Width) / 2;
                    break;
            }
            // The frame is stacked under the status tile (40 or 54). The button column sits right
            // of the status panel (332 or 455). The error detail starts 2 pixels below the frame's
            // top edge.
            this._ultraPanelUnifiedStatusFrameUI.Top = this._ultraPanelStatusTileUI.Height;
            this._ultraPanelSystemButtonUI.Left = this._ultraPanelStatusUI.Width;
            this._ultraPanelErrorDetail.Top = this._ultraPanelUnifiedStatusFrameUI.Top + 2;

            // ボタン
            this._buttonShowErrorDitail.Top = (this._ultraPanelStatusTileUI.Height - _buttonShowErrorDitail.Height) / 2;
            this._buttonSystemCheck.Top = this._ultraPanelUnifiedStatusFrameUI.Top + 2;
            // The help button sits 3 pixels above the column's bottom edge. In Normal this gives
            // 220 - (32 + 3) = 185.
            this._buttonHelp.Top = this._ultraPanelSystemButtonUI.Height - (this._buttonHelp.Height + 3);

            // All three buttons share the error button's centred Left. In Normal, (40 - 32) / 2 =
            // 4.
            this._buttonShowErrorDitail.Left = (this._ultraPanelSystemButtonUI.Width - this._buttonShowErrorDitail.Width) / 2;
            this._buttonSystemCheck.Left = this._buttonShowErrorDitail.Left;
            this._buttonHelp.Left = this._buttonShowErrorDitail.Left;
        }
    }
}

/*
 * Shows a system controller's status as a tile inside a tile panel. Configuration XML and device
 * status XML arrive through SetConfigSettings and SetDeviceStatus and are parsed. The parsed data
 * goes to a shared TileData object that every tile view is bound to, and also into one reused
 * system-status record that is handed to the panel. Six tile controls (normal, simple and detail,
 * each in two sizes) are built once, and changing TileState or TileSize swaps which one is the
 * only child control. Configuration also builds action items through GenericIF and registers them
 * with the panel, so SetTilePanel must be called before SetConfigSettings or no action is created.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.SystemController.Tiles;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.StatusInterfaces;

namespace Calvetix.LCDriver.CBM20A.SystemController
{
    /// <summary>
    /// 制御ユニットのステータスUIサンプルクラスです。
    /// </summary>
    public class StatusUI : UserControl, IUCUIStatusControl, IUCUIStatusControlEvents, ITilePanelTile
    {

        /// <summary>
        /// Module type string passed to GenericIF when actions are built; the parameterless
        /// constructor supplies a fixed default.
        /// </summary>
        string _systemType;

        /// <summary>
        /// Target for actions, system status and error codes; while it is null, SetDeviceStatus
        /// only updates the tile data and CreateAction creates nothing.
        /// </summary>
        ITilePanel _tilePanel;

        /// <summary>
        /// Together with _tileSize this selects which of the six tiles CurrentTile returns; both
        /// start at Normal.
        /// </summary>
        EnumTileState _tileState = EnumTileState.Normal;
        EnumTileSize _tileSize = EnumTileSize.Normal;

        //Tile
        TileBase _normalTile = null;
        /// <summary>
        /// Small and large (L) variants of each tile state; all six share _tileData as their
        /// binding source.
        /// </summary>
        TileBase _simpleTile = null;
        TileBase _detailTile = null;
        TileBase _normalTileL = null;
        TileBase _simpleTileL = null;
        TileBase _detailTileL = null;

        /// <summary>
        /// Single data object bound by all six tiles, so a PropertyChanged notification reaches
        /// whichever tile is displayed.
        /// </summary>
        TileData _tileData;

        /// <summary>
        /// One instance reused for every status update; its fields are overwritten in place and
        /// then passed to the panel.
        /// </summary>
        UpdateSystemStatusData _systemData = new UpdateSystemStatusData();

        #region Action
        /// <summary>
        /// Four action items kept after creation so that later status XML can be forwarded to them
        /// and their events relayed; each stays null if creation was skipped or failed.
        /// </summary>
        IUCGenericItemAction _actionPumpOn = null;
        IUCGenericItemAction _actionPumpOff = null;
        IUCGenericItemAction _actionOvenOn = null;
        IUCGenericItemAction _actionOvenOff = null;
        #endregion Action

        private IContainer components = null;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public StatusUI() : this("CalvetixLC") { }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="systemType">モジュール型番</param>
        public StatusUI(string systemType) {
            // _tileData must exist before InitializeTile binds the tiles to it, and
            // InitializeComponent runs first so the control's size limits are set before the first
            // tile is added.
            _tileData = new TileData();
            _systemType = systemType;
            InitializeComponent();
            InitializeTile();
        }

        /// <summary>
        /// TileFinalizeを行います。
        /// </summary>
        public void TileDisposed()
        {
            // Each tile is disposed and nulled on its own check, so calling this twice does not
            // dispose a tile twice.
            if (_normalTile != null)
            {
                _normalTile.Dispose();
                _normalTile = null;
            }
            if (_simpleTile != null)
            {
                _simpleTile.Dispose();
                _simpleTile = null;
            }
            if (_detailTile != null)
            {
                _detailTile.Dispose();
                _detailTile = null;
            }
            if (_normalTileL != null)
            {
                _normalTileL.Dispose();
                _normalTileL = null;
            }
            if (_simpleTileL != null)
            {
                _simpleTileL.Dispose();
                _simpleTileL = null;
            }
            if (_detailTileL != null)
            {
                _detailTileL.Dispose();
                _detailTileL = null;
            }

            // メンバのDisposeはあえてしないこととする。

            base.Dispose();
            GC.Collect();
        }

        #region IUCUIStatusControl メンバ

        /// <summary>
        ///  構成設定をドライバに適用します。
        /// </summary>
        /// <param name="xmlConfigSettings">
        /// ドライバに適用する構成設定値リストを含むXML形式の文字列
        /// </param>
        public void SetConfigSettings(string xmlConfigSettings) {
            // If the XML cannot be parsed as ConfigData, neither the tile data nor the actions
            // change.
            object deserializedObject;
            if (!XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out deserializedObject))
            {
                return;
            }
            ConfigData configData = deserializedObject as ConfigData;
            SetConfigData(configData);
            // The raw XML, not the parsed object, is passed on because GenericIF parses the
            // settings itself.
            CreateAction(xmlConfigSettings);
        }

        /// <summary>
        /// デバイスのステータスデータをUIに反映します．
        /// </summary>
        /// <param name="xmlStatus">
        /// ステータス値リストを含むXML形式の文字列
        /// </param>
        public void SetDeviceStatus(string xmlStatus) {
            // The raw status XML goes to the action items before parsing, so they receive it even
            // when parsing below fails.
            SetActionStatusData(xmlStatus);
            object deserializedObject;
            if (!XmlUtil.TryParse(xmlStatus, StatusData.Serializer, out deserializedObject))
            {
                return;
            }
            StatusData status = deserializedObject as StatusData;
            // Without a panel, the system-status record and error code are skipped, but the tile
            // data is still updated at the end.
            if (_tilePanel != null)
            {
                _systemData.StopTime = status.StopTime;
                _systemData.isActivateOn = status.Activate;
                // Both online and monitor connection states count as connected; any other state
                // takes the reset branch below.
                _systemData.IsConnected = status.ConnectionState == EDeviceConnectionStates.eOnline
                    || status.ConnectionState == EDeviceConnectionStates.eMonitor;

                if (_systemData.IsConnected == true)
                {
                    _systemData.RunTime = status.RunTime;
                    _systemData.SystemStatus = GetSystemStatus(status);
                }
                else
                {
                    // When disconnected, run time is shown as 0 and the status is forced to
                    // NotInitialized, which also makes UpdateErrorCode clear the error code.
                    _systemData.RunTime = 0;
                    _systemData.SystemStatus = EnumSystemStatus.NotInitialized;
                }
                _tilePanel.UpdateSystemStatus(_systemData);
                // Must follow the SystemStatus assignment above, because UpdateErrorCode decides
                // from _systemData.SystemStatus rather than from the status data.
                UpdateErrorCode(status);
            }
            SetStatusData(status);
        }

        /// <summary>
        /// ヘルプを表示する為のメソッドです。
        /// </summary>
        public void ShowHelp()
        {
        }
        #endregion

        #region IUCUIStatusControlEvents メンバ

        /// <summary>システム制御要求のイベントです。</summary>
        public event DriverRequestEventHandler DriverRequest;
        /// <summary>エラー(、モジュールメッセージ)トラップ発生時のイベントです。</summary>
        public event LogEntryEventHandler LogEntry;

        /// <summary>
        /// 要求結果通知を送信するメソッドです。
        /// </summary>
        /// <param name="xmlResponse">結果情報</param>
        public void ReturnedRequestResponse(string xmlResponse)
        {
        }

        /// <summary>直接制御要求のイベントです。</summary>
        public event DirectControlEventHandler DirectControl;
        /// <summary>要求結果通知のイベントです。</summary>
        public event RequestResponseEventHandler RequestResponse;

        #endregion

        #region IUCUIStatusBase メンバ

        /// <summary>オプションのシステム用の追加機能であるかを示すプロパティです。</summary>
        public bool IsSingleDetector
        {
            // Always reports false, and assigned values are discarded.
            get
            {
                return false;
            }
            set
            {
            }
        }
        #endregion

        #region ITilePanelTile メンバ

        /// <summary>タイルの状態</summary>
        public EnumTileState TileState
        {
            get
            {
                return _tileState;
            }
            set
            {
                // Assigning the current value returns early, so no control swap or relayout
                // happens.
                if (_tileState == value)
                {
                    return;
                }
                _tileState = value;
                OnCurrentTileChanged();
            }
        }

        /// <summary>タイルの大きさ</summary>
        public EnumTileSize TileSize
        {
            get
            {
                return _tileSize;
            }
            set
            {
                // Same early return as TileState: only a real size change swaps the displayed
                // tile.
                if (_tileSize == value)
                {
                    return;
                }

                _tileSize = value;
                OnCurrentTileChanged();
            }
        }

        public void SetTilePanel(ITilePanel tilePanel)
        {
            // Must be set before SetConfigSettings, since both CreateAction overloads return early
            // while the panel is null.
            _tilePanel = tilePanel;
        }
        public string GetTabLabel(bool isMulti)
        {
            return "";
        }
        public bool IsPowerDown
        {
            set { }
        }
        #endregion

        #region private method & 変数

        private UserControl CurrentTile
        {
            get
            {
                // Large selects the L variants; any other size selects the standard ones. Within
                // each size, an unlisted state falls to the normal tile through the default case.
                if (_tileSize == EnumTileSize.Large)
                {
                    switch (_tileState)
                    {
                        case EnumTileState.Normal:
                        default:
                            return _normalTileL;
                        case EnumTileState.Simple:
                            return _simpleTileL;
                        case EnumTileState.Detail:
                            return _detailTileL;
                    }
                }
                else
                {
                    switch (_tileState)
                    {
                        case EnumTileState.Normal:
                        default:
                            return _normalTile;
                        case EnumTileState.Simple:
                            return _simpleTile;
                        case EnumTileState.Detail:
                            return _detailTile;
                    }
                }
            }
        }

        private void InitializeTile()
        {
            // All six tiles are created up front, so a state or size change only swaps controls
            // and never builds a tile.
            _normalTile = new SysconNormalTile();
            _simpleTile = new SysconSimpleTile();
            _detailTile = new SysconDetailTile();
            _normalTileL = new L_SysconNormalTile();
            _simpleTileL = new L_SysconSimpleTile();
            _detailTileL = new L_SysconDetailTile();

            _normalTile.BindingSource.DataSource = _tileData;
            _simpleTile.BindingSource.DataSource = _tileData;
            _detailTile.BindingSource.DataSource = _tileData;
            _normalTileL.BindingSource.DataSource = _tileData;
            _simpleTileL.BindingSource.DataSource = _tileData;
            _detailTileL.BindingSource.DataSource = _tileData;

            // Adds the initial tile, which is the normal, non-large one because both fields start
            // at Normal.
            OnCurrentTileChanged();
        }

        private void SetConfigData(ConfigData data)
        {
            _tileData.SetConfigData(data);
        }

        private void SetStatusData(StatusData data)
        {
            _tileData.SetStatusData(data);
        }

        /// <summary>
        /// Controls.Clear detaches the previous tile without disposing it, so it stays alive and
        /// bound until TileDisposed releases it.
        /// </summary>
        private void OnCurrentTileChanged()
        {
            this.SuspendLayout();

            this.Controls.Clear();
            this.Controls.Add(CurrentTile);

            // Layout is suspended around the swap so that only one layout pass runs, after the new
            // tile has been added.
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void CreateAction(string xmlConfigSettings)
        {
            //マスタで管理している生成可能アクションがStatusUI側とマスタ側で一致しない場合は、
            //一致するものだけを生成する。その為、アクション生成時のエラーチェックは行わない。

            GenericIF genericIF = new GenericIF(true, _systemType);
            // If GenericIF rejects the settings, no actions are created and the four stored action
            // fields keep their previous values.
            try
            {
                genericIF.SetConfigSettings(xmlConfigSettings);
            }
            catch (Exception)
            {
                return;
            }
            CreateAction(genericIF, EnumActionType.ClearError);
            CreateAction(genericIF, EnumActionType.ActivateOff);
            CreateAction(genericIF, EnumActionType.ActivateOn);
            CreateAction(genericIF, EnumActionType.SystemCheck);
            CreateAction(genericIF, EnumActionType.Autopurge);
            CreateAction(genericIF, EnumActionType.LCStop);

            // Connect and Disconnect are registered only when the optional setting enables them.
            if (OptionalSettings.Settings.ConnectActionEnabled)
            {
                CreateAction(genericIF, EnumActionType.Connect);
                CreateAction(genericIF, EnumActionType.Disconnect);
            }

            // These four overloads also store the created item, as an IUCGenericItemAction, in the
            // given field; the field is set to null first, so a skipped or failed creation clears
            // it.
            CreateAction(genericIF, EnumActionType.OvenOn, out _actionPumpOn);
            CreateAction(genericIF, EnumActionType.OvenOff, out _actionPumpOff);
            CreateAction(genericIF, EnumActionType.PumpOn, out _actionOvenOn);
            CreateAction(genericIF, EnumActionType.PumpOff, out _actionOvenOff);

            // AddActionEvent ignores nulls, so actions that were not created get no handlers.
            AddActionEvent(_actionPumpOn);
            AddActionEvent(_actionPumpOff);
            AddActionEvent(_actionOvenOn);
            AddActionEvent(_actionOvenOff);
        }

        private void CreateAction(GenericIF genericIF, EnumActionType action)
        {
            // Skips when there is no panel to register with; the action is then left out quietly.
            if (_tilePanel == null || genericIF == null)
            {
                return;
            }
            string ID = CreateActionID(action);
            // Action types without a mapped ID produce an empty string and are skipped here.
            if (string.IsNullOrEmpty(ID))
            {
                return;
            }
            IUCGenericItemBase actionItem = null;
            try
            {
                // Errors from GetItem or AddAction are swallowed so that one missing action does
                // not stop the rest from being created.
                genericIF.GetItem(ID, out actionItem);
                _tilePanel.AddAction(action, actionItem);
            }
            catch (Exception) { }
        }

        private void CreateAction(GenericIF genericIF, EnumActionType type, 
            out IUCGenericItemAction action)
        {
            action = null;
            if (_tilePanel == null || genericIF == null)
            {
                return;
            }
            string ID = CreateActionID(type);
            if (string.IsNullOrEmpty(ID))
            {
                return;
            }
            IUCGenericItemBase actionItem = null;
            try
            {
                genericIF.GetItem(ID, out actionItem);
                _tilePanel.AddAction(type, actionItem);
                // If the item does not implement IUCGenericItemAction, the out field ends up null
                // even though the panel has already received the item.
                action = actionItem as IUCGenericItemAction;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Maps an action type to the item ID that GenericIF looks up. Most IDs are the name of the
        /// matching EnumActionCommand member, two are fixed strings ending in UI, and any type not
        /// listed returns an empty string.
        /// </summary>
        private string CreateActionID(EnumActionType action)
        {
            string createID = "";
            switch (action)
            {
                case EnumActionType.ClearError:
                    createID = EnumActionCommand.ClearError.ToString();
                    break;
                case EnumActionType.ActivateOff:
                    createID = EnumActionCommand.ActOff.ToString();
                    break;
                case EnumActionType.ActivateOn:
                    createID = EnumActionCommand.ActOn.ToString();
                    break;
                case EnumActionType.SystemCheck:
                    createID = "SystemCheckUI";
                    break;
                case EnumActionType.Autopurge:
                    createID = "AutoPurgeUI";
                    break;
                case EnumActionType.LCStop:
                    createID = EnumActionCommand.LCStop.ToString();
                    break;
                case EnumActionType.Connect:
                    createID = EnumActionCommand.Connect.ToString();
                    break;
                case EnumActionType.Disconnect:
                    createID = EnumActionCommand.Disconnect.ToString();
                    break;
                case EnumActionType.PumpOff:
                    createID = EnumActionCommand.PumpOff.ToString();
                    break;
                case EnumActionType.PumpOn:
                    createID = EnumActionCommand.PumpOn.ToString();
                    break;
                case EnumActionType.OvenOff:
                    createID = EnumActionCommand.OvenOff.ToString();
                    break;
                case EnumActionType.OvenOn:
                    createID = EnumActionCommand.OvenOn.ToString();
                    break;
            }
            return createID;
        }

        private EnumSystemStatus GetSystemStatus(StatusData statusData)
        {
            // A null status maps to NotInitialized; otherwise twelve status fields are passed to
            // the shared converter, which decides the displayed status.
            if (statusData == null)
            {
                return EnumSystemStatus.NotInitialized;
            }

            return StatusIndicateData.ConvertSystemControllerStatus(
                statusData.Status1,
                statusData.Status2,
                statusData.Status3,
                statusData.Status4,
                statusData.RidStatus1,
                statusData.RidStatus2,
                statusData.ErrorStatus,
                statusData.NotReadyStatus,
                statusData.RunState,
                statusData.SystemIsReadyForRun,
                statusData.SystemCheckRunState,
                statusData.AutoPurgeRunState);
        }

        private void UpdateErrorCode(StatusData statusData)
        {
            // For not-initialized, offline and not-connected states the panel's error code is
            // cleared.
            if (_systemData.SystemStatus == EnumSystemStatus.NotInitialized
                || _systemData.SystemStatus == EnumSystemStatus.Offline
                || _systemData.SystemStatus == EnumSystemStatus.NotConnected)
            {
                _tilePanel.UpdateErrorCode(null);
                return;
            }

            // An error detail is shown only while the status is Error and a detail is present;
            // every other case passes null.
            if (_systemData.SystemStatus == EnumSystemStatus.Error)
            {
                if (statusData.ErrorDetail != null)
                {
                    _tilePanel.UpdateErrorCode(statusData.ErrorDetail);
                }
                else
                {
                    _tilePanel.UpdateErrorCode(null);
                }
            }
            else
            {
                _tilePanel.UpdateErrorCode(null);
            }

        }

        /// <summary>
        /// SC->各モジュールへステータスを送信
        /// </summary>
        /// <param name="xmlStatus"></param>
        private void SetActionStatusData(string xmlStatus)
        {
            // Forwards the raw status XML to each stored action that also implements
            // IUCGenericItemStatus; null or non-status actions are skipped.
            IUCGenericItemStatus statePumpOn = _actionPumpOn as IUCGenericItemStatus;
            if (statePumpOn != null)
            {
                statePumpOn.SetDeviceStatus(xmlStatus);
            }
            IUCGenericItemStatus statePumpOff = _actionPumpOff as IUCGenericItemStatus;
            if (statePumpOff != null)
            {
                statePumpOff.SetDeviceStatus(xmlStatus);
            }
            IUCGenericItemStatus stateOvenOn = _actionOvenOn as IUCGenericItemStatus;
            if (stateOvenOn != null)
            {
                stateOvenOn.SetDeviceStatus(xmlStatus);
            }
            IUCGenericItemStatus stateOvenOff = _actionOvenOff as IUCGenericItemStatus;
            if (stateOvenOff != null)
            {
                stateOvenOff.SetDeviceStatus(xmlStatus);
            }
        }

        private void ClearActionEvent()
        {
            RemoveActionEvent(_actionPumpOn);
            RemoveActionEvent(_actionPumpOff);
            RemoveActionEvent(_actionOvenOn);
            RemoveActionEvent(_actionOvenOff);
        }

        /// <summary>
        /// Mirror of AddActionEvent, detaching the same three handlers so that a replaced action no
        /// longer relays events.
        /// </summary>
        private void RemoveActionEvent(IUCGenericItemAction action)
        {
            IUCGenericIFCommonEvents item = action as IUCGenericIFCommonEvents;
            if (item != null)
            {
                item.LogEntry -= actionLogEntry;
            }
            IUCGenericIFCommonControlEvents item2 = action as IUCGenericIFCommonControlEvents;
            if (item2 != null)
            {
                item2.DirectControl -= actionDirectControl;
                item2.RequestResponse -= actionRequestResponse;
            }
        }

        private void AddActionEvent(IUCGenericItemAction action)
        {
            // Log events and control events are checked separately, so an action may relay only
            // one group, both groups, or none.
            IUCGenericIFCommonEvents item = action as IUCGenericIFCommonEvents;
            if (item != null)
            {
                item.LogEntry += actionLogEntry;
            }
            IUCGenericIFCommonControlEvents item2 = action as IUCGenericIFCommonControlEvents;
            if (item2 != null)
            {
                item2.DirectControl += actionDirectControl;
                item2.RequestResponse += actionRequestResponse;
            }
        }


        /// <summary>LogEntryイベントを発生させます。</summary>
        /// <param name="logMessage">ログメッセージ(日本語)</param>
        /// <param name="logEnMessage">ログメッセージ(英語)</param>
        private void actionLogEntry(string logMessage, string logEnMessage)
        {
            // These three handlers forward action events unchanged, so subscribers see them as
            // coming from this control.
            FireLogEntry(logMessage, logEnMessage);
        }

        private void actionRequestResponse(string xmlData)
        {
            FireRequestResponse(xmlData);
        }

        private void actionDirectControl(string xmlData)
        {
            FireDirectControl(xmlData);
        }
        #endregion

        #region FireEvent

        /// <summary>DriverRequestイベントを発生させます。</summary>
        /// <param name="identifiers">識別子配列</param>
        /// <param name="driverRequestList">要求パラメータリスト</param>
        private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
        {
            // Each Fire method does nothing when the event has no subscribers.
            if (DriverRequest != null)
            {
                // The list is passed by ref, so a handler can replace the array, but the
                // replacement is not returned to the caller.
                DriverRequest(identifiers, ref driverRequestList);
            }
        }

        /// <summary>LogEntryイベントを発生させます。</summary>
        /// <param name="logMessage">ログメッセージ(日本語)</param>
        /// <param name="logEnMessage">ログメッセージ(英語)</param>
        private void FireLogEntry(string logMessage, string logEnMessage)
        {
            if (LogEntry != null)
            {
                LogEntry(logMessage, logEnMessage);
            }
        }

        private void FireDirectControl(string xmlData)
        {
            if (DirectControl != null)
            {
                DirectControl(xmlData);
            }
        }

        private void FireRequestResponse(string xmlData)
        {
            if (RequestResponse != null)
            {
                RequestResponse(xmlData);
            }
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード

        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here; the tiles are released separately by
            // TileDisposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StatusUI));
            this.SuspendLayout();
            // 
            // StatusUI
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = Color.FromArgb(222, 224, 227);
            this.MaximumSize = new Size(445, 211);
            this.MinimumSize = new Size(105, 151);
            this.Name = "StatusUI";
            this.ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    /// Binding source shared by all tiles; it holds the latest configuration and status and exposes
    /// the configured model short name.
    /// </summary>
    internal class TileData : INotifyPropertyChanged
    {
        public string ModelName
        {
            get { return _modelName; }
        }
        private string _modelName = string.Empty;

        #region
        private ConfigData _configData;
        private StatusData _statusData;
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        public TileData()
        {
        }

        public void SetConfigData(ConfigData data)
        {
            _configData = data;
            // Reads ModelShortName from the given object, so a null ConfigData would throw here.
            _modelName = _configData.ModelShortName;
            // A null property name tells bound controls that every property may have changed.
            NotifyPropertyChanged(null);
        }

        public void SetStatusData(StatusData data)
        {
            // Only the first status object raises PropertyChanged; later ones replace the stored
            // data through UpdateStatusData without notifying the bound tiles.
            if (_statusData == null)
            {
                _statusData = data;
                NotifyPropertyChanged(null);
            }
            else
            {
                UpdateStatusData(data);
            }
        }

        private void UpdateStatusData(StatusData data)
        {
            _statusData = data;
        }

        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

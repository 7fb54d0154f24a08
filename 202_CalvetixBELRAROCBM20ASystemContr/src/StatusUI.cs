/*
 * StatusUI is a WinForms user control that shows a system controller's status as a tile and offers
 * its action buttons through a tile panel. It builds six tile controls, one for each of three
 * states in two sizes, and binds them all to one shared TileData. The TileState and TileSize
 * setters swap which tile sits in Controls. SetConfigSettings parses the config XML into TileData
 * and registers actions with the panel, so SetTilePanel must be called first or no action is
 * registered. SetDeviceStatus passes the raw XML to the kept pump and oven actions, pushes the
 * derived system status and error code to the panel, and then stores the parsed status in
 * TileData, while events from those actions are re-raised as this control's own events.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.SystemController.Tiles;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.SystemController
{
    /// <summary>
    /// ステータスビューのクラスです。
    /// </summary>
    public class StatusUI : UserControl, IUCUIStatusControl, ITilePanelTile
    {
        #region 定義

        // TilePanel設定用オブジェクト
        private ITilePanel _tilePanel = null;

        // 現在表示中のTileサイズ
        private EnumTileSize _tileSize = EnumTileSize.Normal;

        // 現在表示中のTile状態
        private EnumTileState _tileState = EnumTileState.Normal;

        // Tileインスタンス
        private TileBase _normalTile = null;
        /// <summary>
        /// Together with _normalTile, these fields hold one control per tile state; CurrentTile
        /// picks one of them, and TileDisposed disposes each one and sets it to null.
        /// </summary>
        private TileBase _simpleTile = null;
        private TileBase _detailTile = null;
        /// <summary>
        /// The L-suffixed tiles are used only when TileSize is Large; every other size uses the
        /// three unsuffixed tiles.
        /// </summary>
        private TileBase _normalTileL = null;
        private TileBase _simpleTileL = null;
        private TileBase _detailTileL = null;

        // タイル表示用データ格納クラス
        private TileData _tileData = null;

        // システムコントローラアクション(継続行うためメンバに保持)
        private IUCGenericItemAction _actionPumpOn = null;
        /// <summary>
        /// The four pump and oven items stay null until the out-parameter CreateAction overload
        /// sets them; only these four receive device status XML and have their events relayed.
        /// </summary>
        private IUCGenericItemAction _actionPumpOff = null;
        private IUCGenericItemAction _actionOvenOn = null;
        private IUCGenericItemAction _actionOvenOff = null;

        // アクション状態表示用データ
        private UpdateSystemStatusData _systemData = new UpdateSystemStatusData();

        #endregion

        #region IUCStatusControl メンバ
        /// <summary>
        /// Driverにメッセージの転送を要求するイベント。
        /// Sfwでは、ToDriverイベントと等価
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// ジャーナルエントリを通知するイベント。
        /// オンラインでは、呼ばれない。
        /// </summary>
        public event LogEntryEventHandler LogEntry;


        /// <summary>
        /// Driverから応答があったときに呼ばれるメソッド。
        /// メッセージをデコードして、必要な処理を行うこと。
        /// Sfwでは、FromDriverイベントと等価
        /// </summary>
        /// <param name="xmlResponse">処理結果のXMLデータ</param>
        public void ReturnedRequestResponse(string xmlResponse)
        {
            // 独自実装の為、特に何もしない。
        }

        /// <summary>
        /// フレームから（ボタン操作により）ドライバに呼び出される場合のイベント。
        /// オンラインドライバでは使用できない。
        /// Sfwでは、Controlに対するControlRequestイベントと等価
        /// </summary>
        public event DirectControlEventHandler DirectControl;

        /// <summary>
        /// Daemonからの通知。
        /// フレームから（ボタン操作により）ドライバに呼び出される場合のイベント。
        /// オンラインドライバでは使用できない。
        /// Sfwでは、AutoSendControlイベントと等価
        /// </summary>
        public event RequestResponseEventHandler RequestResponse;

        /// <summary>
        /// ステータスコントロールのヘルプ
        /// </summary>
        public void ShowHelp()
        {
        }

        #endregion IUCStatusControl (ここまで)

        #region ITilePanelTile メンバ
        /// <summary>
        /// Tileの状態
        /// </summary>
        public EnumTileState TileState
        {
            get
            {
                return _tileState;
            }
            set
            {
                // Comparing first means assigning the current state again does not clear and
                // re-add the tile control.
                if (_tileState != value)
                {
                    _tileState = value;
                    // Any real change rebuilds the child controls so the tile for the new state is
                    // shown at once.
                    OnCurrentTileChanged();
                }
            }
        }

        /// <summary>
        /// Tileのサイズ
        /// </summary>
        public EnumTileSize TileSize
        {
            get
            {
                return _tileSize;
            }
            set
            {
                // Same guard as TileState: only an actual size change swaps between the
                // normal-size and Large tile sets.
                if (_tileSize != value)
                {
                    _tileSize = value;
                    OnCurrentTileChanged();
                }
            }
        }

        /// <summary>
        /// TilePanel設定
        /// </summary>
        /// <param name="tilePanel"></param>
        public void SetTilePanel(ITilePanel tilePanel)
        {
            // CreateAction and SetDeviceStatus both skip panel work while this is null, so the
            // panel must be set before SetConfigSettings for any action to be registered.
            _tilePanel = tilePanel;
        }

        /// <summary>
        /// タブの文字列
        /// </summary>
        /// <param name="isMulti"></param>
        /// <returns></returns>
        public string GetTabLabel(bool isMulti)
        {
            return "";
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// Maps the current size and state to one of six tile instances, e.g. Large with Detail
        /// gives _detailTileL and Normal with Simple gives _simpleTile; an unlisted state falls
        /// back to the normal tile of that size, and after TileDisposed the result is null.
        /// </summary>
        private UserControl CurrentTile
        {
            get
            {
                // サイズL
                if (_tileSize == EnumTileSize.Large)
                {
                    switch (_tileState)
                    {
                        // 状態ノーマル
                        case EnumTileState.Normal:
                            return _normalTileL;
                        // 状態シンプル
                        case EnumTileState.Simple:
                            return _simpleTileL;
                        // 状態ディテール
                        case EnumTileState.Detail:
                            return _detailTileL;
                        // 状態ノーマル
                        default:
                            return _normalTileL;
                    }
                }
                else
                {// サイズN

                    switch (_tileState)
                    {
                        // 状態ノーマル
                        case EnumTileState.Normal:
                            return _normalTile;
                        // 状態シンプル
                        case EnumTileState.Simple:
                            return _simpleTile;
                        // 状態ディテール
                        case EnumTileState.Detail:
                            return _detailTile;
                        // 状態ノーマル
                        default:
                            return _normalTile;
                    }
                }
            }
        }

        #endregion

        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StatusUI()
        {
            // _tileData must exist before InitializeTile, because that method binds every tile's
            // BindingSource to this instance.
            _tileData = new TileData();

            InitializeComponent();
            // InitializeComponent sets up this control first; InitializeTile then creates the
            // tiles and shows the one for the default Normal size and Normal state.
            InitializeTile();
        }

        /// <summary>
        /// Tile破棄
        /// </summary>
        public void TileDisposed()
        {
            // Each tile is disposed and its field cleared, so a second call finds null and skips
            // tiles that are already released.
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
            // After its tiles, the control disposes itself through the parameterless Dispose
            // inherited from Component.
            base.Dispose();
            GC.Collect();
        }

        /// <summary>
        /// Configの設定
        /// </summary>
        /// <param name="xmlConfigSettings"></param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // config情報は保持
            object o;
            // If the XML does not parse with the ConfigData serializer, nothing is stored and no
            // action is created or wired.
            if (!XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out o))
            {
                return;
            }
            ConfigData configData = o as ConfigData;

            // 設定データ反映
            SetConfigData(configData);

            // ボタンのアクション登録
            CreateAction(xmlConfigSettings);
        }

        /// <summary>
        /// Deviceステータスの設定
        /// </summary>
        /// <param name="xmlStatus"></param>
        public void SetDeviceStatus(string xmlStatus)
        {
            // アクションボタンにデータを登録
            SetActionStatusData(xmlStatus);

            // StatusDataを取得
            object o;
            // The actions already received the raw XML before this parse, so they get status even
            // when parsing fails; a failed parse leaves TileData and the panel untouched.
            if (!XmlUtil.TryParse(xmlStatus, StatusData.Serializer, out o))
            {
                return;
            }
            StatusData statusData = o as StatusData;

            // Without a panel, only TileData is updated at the end; system status and error code
            // are not sent anywhere.
            if (_tilePanel != null)
            {
                // データ更新
                _systemData.StopTime = statusData.StopTime;
                _systemData.isActivateOn = statusData.Activate;
                // The same _systemData instance is reused on every call; IsConnected is true only
                // when ConnectionState equals eOnline.
                _systemData.IsConnected = (statusData.ConnectionState == EDeviceConnectionStates.eOnline || statusData.ConnectionState == EDeviceConnectionStates.eOnline);

                // 通信状態がReadyまたはCommunicatingの場合はRunTimeをセット
                if (_systemData.IsConnected)
                {
                    // When connected, run time and status come from the device; otherwise run time
                    // is reset to 0 and the status is forced to NotConnected, which
                    // UpdateErrorCode then reports as NoError.
                    _systemData.RunTime = statusData.RunTime;
                    _systemData.SystemStatus = GetSystemStatus(statusData);
                }
                // 表示しない
                else
                {
                    _systemData.RunTime = 0d;
                    _systemData.SystemStatus = EnumSystemStatus.NotConnected;
                }

                // システムステータス更新
                _tilePanel.UpdateSystemStatus(_systemData);

                // エラー詳細更新
                UpdateErrorCode(statusData);
            }

            // ステータス情報は保持
            SetStatusData(statusData);
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// タイル初期化
        /// </summary>
        private void InitializeTile()
        {
            // Each state and size gets its own control, created once; a later switch only changes
            // which instance is in Controls.
            _normalTile = new SysconNormalTile();
            _simpleTile = new SysconSimpleTile();
            _detailTile = new SysconDetailTile();
            _normalTileL = new L_SysconNormalTile();
            _simpleTileL = new L_SysconSimpleTile();
            _detailTileL = new L_SysconDetailTile();

            // All six tiles bind to the same TileData, so one SetConfigData or SetStatusData call
            // feeds the visible tile and the hidden ones alike.
            _normalTile.BindingSource.DataSource = _tileData;
            _simpleTile.BindingSource.DataSource = _tileData;
            _detailTile.BindingSource.DataSource = _tileData;

            _normalTileL.BindingSource.DataSource = _tileData;
            _simpleTileL.BindingSource.DataSource = _tileData;
            _detailTileL.BindingSource.DataSource = _tileData;

            // Adds the initial tile, chosen from the field defaults of Normal size and Normal
            // state.
            OnCurrentTileChanged();
        }

        /// <summary>
        /// 設定情報を登録
        /// </summary>
        /// <param name="data"></param>
        private void SetConfigData(ConfigData data)
        {
            // TileData is the shared data source that every tile reads through its BindingSource.
            _tileData.SetConfigData(data);
        }

        /// <summary>
        /// 状態情報を登録
        /// </summary>
        /// <param name="data"></param>
        private void SetStatusData(StatusData data)
        {
            _tileData.SetStatusData(data);
        }

        /// <summary>
        /// タイルを差し替え
        /// </summary>
        private void OnCurrentTileChanged()
        {
            // Layout is suspended while the single child is replaced, so the removal and the
            // addition are laid out once; Clear removes the old tile without disposing it, so it
            // can be shown again later.
            this.SuspendLayout();
            this.Controls.Clear();
            // CurrentTile reads the fields directly, so the setters must assign the new value
            // before calling this method.
            this.Controls.Add(CurrentTile);
            this.ResumeLayout(false);
            // ResumeLayout(false) drops the pending layout request, and PerformLayout then runs
            // the layout explicitly.
            this.PerformLayout();
        }

        /// <summary>
        /// Configデータのアクション作成
        /// </summary>
        /// <param name="xmlConfigSettings"></param>
        private void CreateAction(string xmlConfigSettings)
        {
            // アクションコマンド作成
            GenericIF genericIF = new GenericIF(true);
            // GenericIF loads the same config XML and supplies action items by key; if it throws,
            // no action is created or wired, but the config data applied earlier stays in
            // TileData.
            try
            {
                genericIF.SetConfigSettings(xmlConfigSettings);
            }
            catch (Exception)
            {// エラーが出ても継続
                return;
            }

            // Action作成
            CreateAction(genericIF, EnumActionType.ClearError);
            // These plain actions are only handed to the panel; their items are not kept, so they
            // get no status updates or event relay here.
            CreateAction(genericIF, EnumActionType.ActivateOff);
            CreateAction(genericIF, EnumActionType.ActivateOn);
            CreateAction(genericIF, EnumActionType.SystemCheck);
            CreateAction(genericIF, EnumActionType.Autopurge);
            CreateAction(genericIF, EnumActionType.LCStop);

            // オプションデータで接続命令送信
            if (OptionalSettings.Settings.ConnectActionEnabled)
            {
                // Connect and Disconnect are registered only when the optional setting enables
                // them.
                CreateAction(genericIF, EnumActionType.Connect);
                CreateAction(genericIF, EnumActionType.Disconnect);
            }

            // PumpとOVEN
            CreateAction(genericIF, EnumActionType.PumpOn, out _actionPumpOn);
            // The pump and oven items are also kept in fields, because SetDeviceStatus forwards
            // status to them and their events are relayed.
            CreateAction(genericIF, EnumActionType.PumpOff, out _actionPumpOff);
            CreateAction(genericIF, EnumActionType.OvenOn, out _actionOvenOn);
            CreateAction(genericIF, EnumActionType.OvenOff, out _actionOvenOff);

            // ボタンのイベント登録処理
            AddActionEvent(_actionPumpOn);
            // AddActionEvent accepts null, so an item that failed to load simply stays unwired.
            AddActionEvent(_actionPumpOff);
            AddActionEvent(_actionOvenOn);
            AddActionEvent(_actionOvenOff);
        }

        /// <summary>
        /// アクション作成
        /// </summary>
        /// <param name="genericIF"></param>
        /// <param name="action"></param>
        private void CreateAction(GenericIF genericIF, EnumActionType action)
        {
            // With no panel or no GenericIF there is nowhere to register, so the method returns
            // without creating anything.
            if (_tilePanel == null || genericIF == null)
            {
                return;
            }

            // An empty key means the type has no case in CreateActionID, so nothing is looked up.
            string actionKey = CreateActionID(action);
            if (string.IsNullOrEmpty(actionKey))
            {
                return;
            }

            IUCGenericItemBase genericItemBase = null;
            try
            {
                // Any exception from the lookup or the registration is swallowed, so one bad
                // action does not stop the others.
                genericIF.GetItem(actionKey, out genericItemBase);
                _tilePanel.AddAction(action, genericItemBase);
            }
            catch (Exception)
            {
                // エラーが出ても継続
            }
        }

        /// <summary>
        /// アクション作成
        /// </summary>
        /// <param name="genericIF"></param>
        /// <param name="type"></param>
        /// <param name="action"></param>
        private void CreateAction(GenericIF genericIF, EnumActionType type, out IUCGenericItemAction action)
        {
            // Set to null first so the caller sees null after every early return or caught
            // exception.
            action = null;
            if (_tilePanel == null || genericIF == null)
            {
                return;
            }

            string actionKey = CreateActionID(type);
            if (string.IsNullOrEmpty(actionKey))
            {
                return;
            }

            IUCGenericItemBase genericItemBase = null;
            try
            {
                genericIF.GetItem(actionKey, out genericItemBase);
                _tilePanel.AddAction(type, genericItemBase);
                // The item is registered with the panel either way, but the field is set only if
                // it implements IUCGenericItemAction; otherwise it stays null.
                action = genericItemBase as IUCGenericItemAction;
            }
            catch (Exception)
            {
                // エラーが出ても継続
            }
        }

        /// <summary>
        /// アクションコマンドキー文字列 作成
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        private string CreateActionID(EnumActionType action)
        {
            // Starts empty; a type without a case keeps this value, and both CreateAction
            // overloads skip it.
            string res = "";
            switch (action)
            {
                // Most keys are the ToString name of an EnumActionCommand value, e.g. ClearError
                // yields the text ClearError.
                case EnumActionType.ClearError:
                    res = EnumActionCommand.ClearError.ToString();
                    break;
                case EnumActionType.ActivateOff:
                    res = EnumActionCommand.ActOff.ToString();
                    break;
                case EnumActionType.ActivateOn:
                    res = EnumActionCommand.ActOn.ToString();
                    break;
                case EnumActionType.SystemCheck:
                    // System check and auto purge use fixed literal keys instead of an enum name.
                    res = "SystemCheckUI";
                    break;
                case EnumActionType.Autopurge:
                    res = "AutoPurgeUI";
                    break;
                case EnumActionType.LCStop:
                    res = EnumActionCommand.LCStop.ToString();
                    break;
                case EnumActionType.Connect:
                    res = EnumActionCommand.Connect.ToString();
                    break;
                case EnumActionType.Disconnect:
                    res = EnumActionCommand.Disconnect.ToString();
                    break;
                case EnumActionType.OvenOff:
                    res = EnumActionCommand.PumpOff.ToString();
                    break;
                case EnumActionType.OvenOn:
                    res = EnumActionCommand.PumpOn.ToString();
                    break;
                case EnumActionType.PumpOff:
                    res = EnumActionCommand.OvenOff.ToString();
                    break;
                case EnumActionType.PumpOn:
                    res = EnumActionCommand.OvenOn.ToString();
                    break;
                default:
                    break;
            }
            return res;
        }

        /// <summary>
        /// システムステータスを取得する。
        /// </summary>
        /// <param name="statusData"></param>
        /// <returns></returns>
        private EnumSystemStatus GetSystemStatus(StatusData statusData)
        {
            // A null status counts as not connected, so the converter is never called with missing
            // data.
            if (statusData == null)
            {
                return EnumSystemStatus.NotConnected;
            }

            // All four status words, the error and not-ready states, and the run-state flags go to
            // the shared converter, which returns the single EnumSystemStatus shown on the panel.
            return StatusIndicateData.ConvertSystemControllerStatus(statusData.Status1, statusData.Status2, statusData.Status3,
                      statusData.Status4, statusData.ErrorStatus, statusData.NotReadyStatus, statusData.RunState,
                      statusData.SystemIsReadyForRun, statusData.SystemCheckRunState, statusData.AutoPurgeRunState);
        }

        /// <summary>
        /// エラー詳細コードの更新
        /// </summary>
        /// <param name="statusData"></param>
        private void UpdateErrorCode(StatusData statusData)
        {
            // Reads _systemData.SystemStatus, so it must run after SetDeviceStatus has set that
            // value; only Error with a detail reports module type, code and module ID, and every
            // other case sends NoError with zeros.
            switch (_systemData.SystemStatus)
            {
                case EnumSystemStatus.NotConnected:
                case EnumSystemStatus.Hold:
                case EnumSystemStatus.NotInitialized:
                    _tilePanel.UpdateErrorCode(ErrorDetailData.ErrorModuleType.NoError, 0, 0);
                    break;
                case EnumSystemStatus.Error:
                    // An Error status without detail data still clears the error display rather
                    // than leaving an old code shown.
                    if (statusData.ErrorDetail != null)
                    {
                        _tilePanel.UpdateErrorCode(statusData.ErrorDetail.ModuleType, statusData.ErrorDetail.ErrorCode, statusData.ErrorDetail.ErrorModuleID);
                    }
                    else
                    {
                        _tilePanel.UpdateErrorCode(ErrorDetailData.ErrorModuleType.NoError, 0, 0);
                    }
                    break;
                default:
                    _tilePanel.UpdateErrorCode(ErrorDetailData.ErrorModuleType.NoError, 0, 0);
                    break;
            }
        }

        /// <summary>
        /// ボタンアクションメンバにデータを格納
        /// </summary>
        private void SetActionStatusData(string xmlStatus)
        {
            // Each kept action receives the same raw status XML if it implements
            // IUCGenericItemStatus; null fields fail the cast and are skipped.
            IUCGenericItemStatus item = null;

            item = _actionPumpOn as IUCGenericItemStatus;
            if (item != null)
            {
                item.SetDeviceStatus(xmlStatus);
            }

            item = _actionPumpOff as IUCGenericItemStatus;
            if (item != null)
            {
                item.SetDeviceStatus(xmlStatus);
            }

            item = _actionOvenOn as IUCGenericItemStatus;
            if (item != null)
            {
                item.SetDeviceStatus(xmlStatus);
            }

            item = _actionOvenOff as IUCGenericItemStatus;
            if (item != null)
            {
                item.SetDeviceStatus(xmlStatus);
            }
        }

        /// <summary>
        /// ボタンアクションボタンのイベント登録を解除
        /// </summary>
        private void ClearActionEvent()
        {
            RemoveActionEvent(_actionPumpOn);
            RemoveActionEvent(_actionPumpOff);
            RemoveActionEvent(_actionOvenOn);
            RemoveActionEvent(_actionOvenOff);
        }

        /// <summary>
        /// ボタンアクションのイベント登録を解除
        /// </summary>
        /// <param name="action"></param>
        private void RemoveActionEvent(IUCGenericItemAction action)
        {
            IUCGenericIFCommonEvents events = action as IUCGenericIFCommonEvents;
            if (events != null)
            {
                // ジャーナル
                events.LogEntry -= actionLogEntry;
            }

            IUCGenericIFCommonControlEvents controlEvents = action as IUCGenericIFCommonControlEvents;
            if (controlEvents != null)
            {
                // 直接要求
                controlEvents.DirectControl -= actionDirectControl;
                // 要求応答
                controlEvents.RequestResponse -= actionRequestResponse;
            }
        }

        /// <summary>
        /// ボタンアクションのイベント登録
        /// </summary>
        /// <param name="action"></param>
        private void AddActionEvent(IUCGenericItemAction action)
        {
            // Subscribes only to the event groups the item implements; with a null item both casts
            // fail and nothing is subscribed.
            IUCGenericIFCommonEvents events = action as IUCGenericIFCommonEvents;
            if (events != null)
            {
                // ジャーナル
                events.LogEntry += actionLogEntry;
            }
            
            IUCGenericIFCommonControlEvents controlEvents = action as IUCGenericIFCommonControlEvents;
            if (controlEvents != null)
            {
                // 直接要求
                controlEvents.DirectControl += actionDirectControl;
                // 要求応答
                controlEvents.RequestResponse += actionRequestResponse;
            }
        }

        /// <summary>
        /// ジャーナル発行
        /// </summary>
        /// <param name="logMessage"></param>
        /// <param name="logEnMessage"></param>
        private void actionLogEntry(string logMessage, string logEnMessage)
        {
            // These handlers only relay, so whatever a pump or oven action logs or requests is
            // raised as this control's own event.
            FireLogEntry(logMessage, logEnMessage);
        }

        /// <summary>
        /// 要求応答
        /// </summary>
        /// <param name="xmlData"></param>
        private void actionRequestResponse(string xmlData)
        {
            FireRequestResponse(xmlData);
        }

        /// <summary>
        /// 直接要求
        /// </summary>
        /// <param name="xmlData"></param>
        private void actionDirectControl(string xmlData)
        {
            FireDirectControl(xmlData);
        }

        #region Fire
        /// <summary>
        /// ドライバに対する要求イベントを発行する。
        /// </summary>
        /// <param name="identifiers"></param>
        /// <param name="driverRequestList"></param>
        private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
        {
            if (DriverRequest != null)
            {
                DriverRequest(identifiers, ref driverRequestList);
            }
        }

        /// <summary>
        /// ジャーナルを追加するためのイベントを発行する
        /// オンラインでは、呼ばれない。
        /// </summary>
        /// <param name="logMessage">追加ジャーナルメッセージ</param>
        /// <param name="logEnMessage">追加ジャーナルの海外向けメッセージ</param>
        private void FireLogEntry(string logMessage, string logEnMessage)
        {
            // With no subscriber attached, the entry is dropped without error.
            if (LogEntry != null)
            {
                LogEntry(logMessage, logEnMessage);
            }
        }

        /// <summary>
        /// DirectControlイベントを発行する。
        /// </summary>
        /// <param name="xmlData">XMLデータ</param>
        private void FireDirectControl(string xmlData)
        {
            // Same null check as the other Fire methods: no handler means the request goes
            // nowhere.
            if (DirectControl != null)
            {
                DirectControl(xmlData);
            }
        }

        /// <summary>
        /// RequestResponseイベントを発行する。
        /// </summary>
        /// <param name="xmlData">XMLデータ</param>
        private void FireRequestResponse(string xmlData)
        {
            if (RequestResponse != null)
            {
                RequestResponse(xmlData);
            }
        }
        #endregion Fire

        #endregion

#region コンポーネント デザイナで生成されたコード
    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose(bool disposing)
    {
        // The designer container is disposed only when disposing is true; base.Dispose then
        // releases the rest of the control.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusUI));
            this.SuspendLayout();
            // 
            // StatusUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this.MaximumSize = new System.Drawing.Size(445, 211);
            this.MinimumSize = new System.Drawing.Size(105, 151);
            this.Name = "StatusUI";
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}

/*
 * Hosts one of six tile controls inside a tile panel and feeds them device data received as XML.
 * SetConfigSettings parses config XML, stores it in the shared TileData and registers action
 * buttons on the panel. SetDeviceStatus parses status XML, pushes system status, PDA status and
 * error code to the panel, then stores the status in TileData. All six tiles bind to that one
 * TileData object, while TileSize and TileState choose which tile is shown. Lamp changes go out as
 * a SetProperty request through the RequestResponse event.
 */
using System;
using System.Windows.Forms;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.PDA.ParamUI;
using Calvetix.BELRARO.CBM20A.PDA.Tiles;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    /// <summary>
    /// ステータスUI
    /// </summary>
    public partial class StatusUI
        : System.Windows.Forms.UserControl
        , Calvetix.UniversalControl.UI.StatusInterfaces.IUCUIStatusControl
        , ITilePanelTile
    {
        #region members

        //
        private ITilePanel _tilePanel;
        /// <summary>
        /// Any value other than Large selects the small tile set in CurrentTile.
        /// </summary>
        private EnumTileSize _tileSize;
        /// <summary>
        /// Starts at Normal, so the first OnCurrentTileChanged call from the constructor shows a
        /// normal tile.
        /// </summary>
        private EnumTileState _tileState = EnumTileState.Normal;
        /// <summary>
        /// Single data object that receives config and status and serves as the binding source of
        /// all six tiles.
        /// </summary>
        private TileData _tileData;
        /// <summary>
        /// Small-size tiles for the Normal, Simple and Detail states; the fields ending in L are
        /// the Large-size counterparts. Each is created once in InitializeTile and disposed only in
        /// TileDisposed.
        /// </summary>
        private TileBase _normalTile;
        private TileBase _simpleTile;
        private TileBase _detailTile;
        private TileBase _normalTileL;
        private TileBase _simpleTileL;
        private TileBase _detailTileL;

        /// <summary>
        /// Created on the first lamp click and reused afterwards; its LampMode is read back when
        /// the setting is applied.
        /// </summary>
        private LampSettingControl _lampSettingUI;

        #endregion

        /// <summary>
        /// ステータスUIコンストラクタ
        /// </summary>
        public StatusUI()
        {
            // TileData must exist before InitializeTile binds the tiles to it.
            this._tileData = new TileData();
            // Driver requests made by TileData are routed through this control's DriverRequest
            // event.
            this._tileData.DriverRequestDelegate = DoDriverRequest;     // register driver reuest callback

            InitializeComponent();
            // Builds and binds the tiles, then adds the current tile to Controls.
            InitializeTile();
        }

        /// <param name="identifiers"></param>
        /// <returns></returns>
        private IUCDriverRequest[] DoDriverRequest(string[] identifiers)
        {
            // With no DriverRequest subscriber the caller receives null, not an empty array.
            if (this.DriverRequest == null)
            {
                return null;
            }
            // One slot per identifier, passed by ref so the handler can fill or replace the array.
            IUCDriverRequest[] driverRequests = new IUCDriverRequest[identifiers.Length];
            this.DriverRequest(identifiers, ref driverRequests);
            return driverRequests;
        }

        /// <summary>
        /// 現在のタイル
        /// </summary>
        public Control CurrentTile
        {
            get
            {
                Control current = this._normalTile;

                // Only Large uses the L_ tiles; every other size falls to the small set.
                if (this._tileSize == EnumTileSize.Large)
                {
                    switch (this._tileState)
                    {
                        // Minimize, NonVisible and any unlisted state all show the normal tile,
                        // for both sizes.
                        case EnumTileState.Normal:
                        case EnumTileState.Minimize:
                        case EnumTileState.NonVisible:
                        default:
                            current = this._normalTileL;
                            break;
                        case EnumTileState.Simple:
                            current = this._simpleTileL;
                            break;
                        case EnumTileState.Detail:
                            current = this._detailTileL;
                            break;
                    }
                }
                else
                {
                    switch (this._tileState)
                    {
                        case EnumTileState.Normal:
                        case EnumTileState.Minimize:
                        case EnumTileState.NonVisible:
                        default:
                            current = this._normalTile;
                            break;
                        case EnumTileState.Simple:
                            current = this._simpleTile;
                            break;
                        case EnumTileState.Detail:
                            current = this._detailTile;
                            break;
                    }
                }
                return current;
            }
        }

        /// <summary>
        /// ダイレクトコントロール可能か
        /// </summary>
        private bool CanDirectControl
        {
            // Read from TileData, which holds the latest config and status.
            get { return this._tileData.CanDirectControl; }
        }

        /// <summary>
        /// コンフィグ設定の通知を受ける
        /// </summary>
        /// <param name="xmlConfigSettings"></param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            object obj;
            // Unparseable config is ignored: TileData is unchanged and no action buttons are
            // created.
            bool bRes = XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out obj);
            if (!bRes)
            {
                return;
            }
            ConfigData config = obj as ConfigData;
            // Config reaches TileData before CreateAction builds the buttons.
            this.SetConfigData(config);
            this.CreateAction(xmlConfigSettings, config.IsStandAlone);
        }

        /// <summary>
        /// ステータスデータの更新を受ける
        /// </summary>
        /// <param name="xmlStatus"></param>
        public void SetDeviceStatus(string xmlStatus)
        {
            object obj;
            // Unparseable status is dropped, so the tiles and the panel keep showing the previous
            // status.
            bool bRes = XmlUtil.TryParse(xmlStatus, StatusData.Serializer, out obj);
            if (!bRes)
            {
                return;
            }
            StatusData status = obj as StatusData;

            // The panel is updated before TileData gets the new status; UpdateTilePanel reads
            // IsStandAlone from TileData and computes the PDA status from the incoming data.
            UpdateTilePanel(status);
            SetStatusData(status);
        }

        /// <summary>
        /// ヘルプを表示する
        /// </summary>
        public void ShowHelp()
        {
        }

        #region IUCUIStatusEvents

        /// <summary>
        /// ドライバへのリクエスト
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// ドライバへのリクエスト
        /// </summary>
        /// <param name="identifiers"></param>
        /// <param name="driverRequestList"></param>
        private void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
        {
            // Raising the event is skipped when nobody subscribes.
            if (this.DriverRequest != null)
            {
                this.DriverRequest(identifiers, ref driverRequestList);
            }
        }
        /// <summary>
        /// ログエントリイベント
        /// </summary>
        public event LogEntryEventHandler LogEntry;
        /// <summary>
        /// ログエントリ
        /// </summary>
        /// <param name="logMessage"></param>
        /// <param name="enErrorMessage"></param>
        private void FireLogEntry(string logMessage, string enErrorMessage)
        {
            if (this.LogEntry != null)
            {
                this.LogEntry(logMessage, enErrorMessage);
            }
        }

        /// <summary>
        /// リクエストレスポンス
        /// </summary>
        /// <param name="xmlResponse"></param>
        public void ReturnedRequestResponse(string xmlResponse)
        {
        }

        #endregion


        #region IUCUIStatusControlEvents

        /// <summary>
        /// ダイレクトコントロールイベント
        /// </summary>
        public event DirectControlEventHandler DirectControl;

        /// <summary>
        /// ダイレクトコントロールイベント
        /// </summary>
        /// <param name="xmlData"></param>
        private void FireDirectControl(string xmlData)
        {
            // Skipped when no handler is attached.
            if (this.DirectControl != null)
            {
                this.DirectControl(xmlData);
            }
        }

        /// <summary>
        /// リクエストレスポンスイベント
        /// </summary>
        public event RequestResponseEventHandler RequestResponse;

        /// <summary>
        /// リクエストレスポンス
        /// </summary>
        /// <param name="xmlData"></param>
        private void FireRequestResponse(string xmlData)
        {
            // RequestResponse carries outgoing XML requests; whether it has subscribers is also
            // stored as HasControl in SetStatusData.
            if (this.RequestResponse != null)
            {
                this.RequestResponse(xmlData);
            }
        }

        #endregion


        #region ITilePanelTile

        /// <summary>
        /// タイルステータス
        /// </summary>
        public EnumTileState TileState
        {
            get { return this._tileState; }
            set
            {
                // Only an actual change triggers a swap, since OnCurrentTileChanged clears and
                // re-adds the child control.
                if (this._tileState != value)
                {
                    this._tileState = value;
                    this.OnCurrentTileChanged();
                }
            }
        }

        /// <summary>
        /// タイルサイズ
        /// </summary>
        public EnumTileSize TileSize
        {
            get { return this._tileSize; }
            set
            {
                // Same rule as TileState: an unchanged size leaves the shown tile alone.
                if (this._tileSize != value)
                {
                    this._tileSize = value;
                    this.OnCurrentTileChanged();
                }
            }
        }

        /// <summary>
        /// タイルパネルをセットする
        /// </summary>
        /// <param name="tilePanel"></param>
        public void SetTilePanel(ITilePanel tilePanel)
        {
            // Until this is called, UpdateTilePanel and CreateAction return early and ShowParamUI
            // shows nothing, so panel updates and buttons from earlier calls are lost.
            this._tilePanel = tilePanel;
        }

        /// <summary>
        /// タブラベルを返す
        /// </summary>
        /// <param name="isMulti"></param>
        /// <returns></returns>
        public string GetTabLabel(bool isMulti)
        {
            // isMulti is ignored; the label is the detector name held in TileData.
            return this._tileData.DetectorName;
        }

        /// <summary>
        /// タイルオブジェクト解放イベント
        /// </summary>
        public void TileDisposed()
        {
            // Each tile is disposed and nulled, so a repeated call skips tiles already released.
            if (this._normalTile != null)
            {
                this._normalTile.Dispose();
                this._normalTile = null;
            }
            if (this._simpleTile != null)
            {
                this._simpleTile.Dispose();
                this._simpleTile = null;
            }
            if (this._detailTile != null)
            {
                this._detailTile.Dispose();
                this._detailTile = null;
            }

            if (this._normalTileL != null)
            {
                this._normalTileL.Dispose();
                this._normalTileL = null;
            }
            if (this._simpleTileL != null)
            {
                this._simpleTileL.Dispose();
                this._simpleTileL = null;
            }
            if (this._detailTileL != null)
            {
                this._detailTileL.Dispose();
                this._detailTileL = null;
            }

            // The control itself is disposed after its tiles.
            this.Dispose();

            // タイルのバインディングのメモリリーク回避として強制GCさせる
            GC.Collect();
        }
        #endregion

        /// <summary>
        /// コンフィグ設定
        /// </summary>
        /// <param name="configData"></param>
        private void SetConfigData(ConfigData configData)
        {
            // A null config leaves TileData unchanged.
            if (configData == null)
            {
                return;
            }

            this._tileData.SetConfigData(configData);
        }

        /// <summary>
        /// ステータスの更新
        /// </summary>
        /// <param name="statusData"></param>
        private void SetStatusData(StatusData statusData)
        {
            // HasControl is refreshed on every status update from whether RequestResponse, the
            // event used for lamp requests, has subscribers.
            this._tileData.HasControl = this.RequestResponse != null;
            this._tileData.SetStatusData(statusData);
        }

        /// <summary>
        /// タイルパネル更新
        /// </summary>
        /// <param name="statusData"></param>
        private void UpdateTilePanel(StatusData statusData)
        {
            // Without a panel nothing below runs, including the PDA status and error code updates.
            if (this._tilePanel == null)
            {
                return;
            }

            // システムステータスの更新
            if (this._tileData.IsStandAlone)
            {
                // System status (connection and run/stop times) is pushed only in stand-alone
                // mode.
                UpdateSystemStatusData data = new UpdateSystemStatusData();
                // Online and monitor both count as connected; any other state sends zero run and
                // stop times in place of the device values.
                data.IsConnected = (statusData.ConnectionState == EDeviceConnectionStates.eOnline
                    || statusData.ConnectionState == EDeviceConnectionStates.eMonitor);
                if (data.IsConnected)
                {
                    data.RunTime = statusData.RunTime;
                    data.StopTime = statusData.StopTime;
                }
                else
                {
                    data.RunTime = 0;
                    data.StopTime = 0;
                }
                this._tilePanel.UpdateSystemStatus(data);
            }

            // ステータスの更新
            EnumPdaStatus pdaStatus = this.GetPdaStatus(statusData);
            // The panel receives the status as its integer enum value.
            this._tilePanel.StatusPDA = (int)pdaStatus;

            // エラーコードの更新
            this.UpdateErrorCode(statusData, pdaStatus);
        }

        /// <summary>
        /// PDAステータスの取得
        /// </summary>
        /// <param name="statusData"></param>
        /// <returns></returns>
        private EnumPdaStatus GetPdaStatus(StatusData statusData)
        {
            // TileDataのメソッドを使用する 
            return TileData.GetPdaStatus(statusData);
        }


        /// <summary>
        /// エラーコードの更新
        /// </summary>
        /// <param name="statusData"></param>
        /// <param name="pdaStatus"></param>
        private void UpdateErrorCode(StatusData statusData, EnumPdaStatus pdaStatus)
        {
            // TileData computes the code, and zero means no error: 0 is sent as NoError with code
            // 0, while any non-zero code is sent with module type PDA.
            int tmpErrorCode = this._tileData.UpdateErrorCode(statusData, pdaStatus);
            ErrorDetailData.ErrorModuleType type = ErrorDetailData.ErrorModuleType.PDA;
            if (tmpErrorCode == 0)
            {
                type = ErrorDetailData.ErrorModuleType.NoError;
            }
            this._tilePanel.UpdatePdaErrorCode(type, tmpErrorCode);
        }

        /// <summary>
        /// タイル初期化
        /// </summary>
        private void InitializeTile()
        {
            // Both size sets are built up front, so a size or state change only swaps which
            // existing control is shown.
            this._normalTile = new PdaNormalTile();
            this._simpleTile = new PdaSimpleTile();
            this._detailTile = new PdaDetailTile();

            this._normalTileL = new L_PdaNormalTile();
            this._simpleTileL = new L_PdaSimpleTile();
            this._detailTileL = new L_PdaDetailTile();

            // Each tile gets a back reference to this control and binds to the same TileData, so
            // all six show the same values.
            this._normalTile.SetStatusUI(this);
            this._normalTile.BindingSource.DataSource = this._tileData;
            this._simpleTile.SetStatusUI(this);
            this._simpleTile.BindingSource.DataSource = this._tileData;
            this._detailTile.SetStatusUI(this);
            this._detailTile.BindingSource.DataSource = this._tileData;

            this._normalTileL.SetStatusUI(this);
            this._normalTileL.BindingSource.DataSource = this._tileData;
            this._simpleTileL.SetStatusUI(this);
            this._simpleTileL.BindingSource.DataSource = this._tileData;
            this._detailTileL.SetStatusUI(this);
            this._detailTileL.BindingSource.DataSource = this._tileData;

            // 現在のタイルを表示
            this.OnCurrentTileChanged();

        }

        /// <summary>
        /// タイルを表示する
        /// </summary>
        private void OnCurrentTileChanged()
        {
            // Controls is cleared first so only one tile is a child at a time; the removed tile
            // stays in its field, undisposed, and can be shown again.
            this.SuspendLayout();
            this.Controls.Clear();
            this.Controls.Add(this.CurrentTile);
            this.ResumeLayout(false);
            // Laying out once after the swap lets the AutoSize and GrowAndShrink settings from
            // InitializeComponent fit this control to the new tile.
            this.PerformLayout();
        }

        /// <summary>
        /// アクションボタンの作成
        /// </summary>
        /// <param name="xmlConfigSettings"></param>
        /// <param name="isStandAlone"></param>
        private void CreateAction(string xmlConfigSettings, bool isStandAlone)
        {
            GenericIF genericIF = null;
            
            // Stand-alone mode uses the CalvetixPDAGenericIF type; otherwise the base GenericIF is
            // used.
            if (isStandAlone)
            {
                genericIF = new CalvetixPDAGenericIF(true);
            }
            else
            {
                genericIF = new GenericIF(true);
            }

            // If the generic interface rejects the config, no action buttons are added.
            try
            {
                genericIF.SetConfigSettings(xmlConfigSettings);
            }
            catch (Exception)
            {
                return;
            }

            // ClearError and Autopurge are added in both modes; SystemCheck only in stand-alone
            // mode.
            this.CreateAction(genericIF, EnumActionType.ClearError);
            this.CreateAction(genericIF, EnumActionType.Autopurge);

            if (isStandAlone)
            {
                this.CreateAction(genericIF, EnumActionType.SystemCheck);
            }
        }

        /// <summary>
        /// アクションボタンの作成
        /// </summary>
        private void CreateAction(GenericIF genericIF, EnumActionType action)
        {
            // Each button needs the panel and the generic interface; if either is missing nothing
            // is added.
            if ((this._tilePanel == null)
                || (genericIF == null))
            {
                return;
            }

            string id = CreateActionID(action);
            // An action with no ID mapping gets an empty string and is skipped.
            if (string.IsNullOrEmpty(id))
            {
                return;
            }

            IUCGenericItemBase item = null;
            // Failures from the lookup or from AddAction are swallowed, so that button is left out
            // and the other buttons are still attempted.
            try
            {
                genericIF.GetItem(id, out item);
                this._tilePanel.AddAction(action, item);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// アクションボタンのアクションIDの作成
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        private string CreateActionID(EnumActionType action)
        {
            // IDs are the item names looked up in the generic interface: Autopurge uses its enum
            // name, SystemCheck maps to "SystemCheckUI", and any unlisted action stays empty.
            string id = "";
            switch (action)
            {
                case EnumActionType.ClearError:
                    id = "ClearError";
                    break;
                case EnumActionType.Autopurge:
                    id = action.ToString();
                    break;
                case EnumActionType.SystemCheck:
                    id = "SystemCheckUI";
                    break;
                default:
                    break;
            }

            return id;
        }

        /// <summary>
        /// パラメータ変更画面の表示
        /// </summary>
        /// <param name="paramUI"></param>
        private void ShowParamUI(UserControl paramUI)
        {
            if (this._tilePanel != null)
            {
                // The control is passed as ITilePanelActionBase, so a control that does not
                // implement it arrives as null.
                this._tilePanel.ShowActionUI(paramUI as ITilePanelActionBase, true);
            }
        }

        /// <summary>
        /// ランプコントロールダイアログの表示
        /// </summary>
        internal void LampControl_Click()
        {
            // Clicks are ignored unless TileData reports that direct control is possible.
            if (this.CanDirectControl)
            {
                if (this._lampSettingUI == null)
                {
                    this._lampSettingUI = new LampSettingControl();
                }

                // Settings are reapplied on every open: the dialog starts from the lamp mode
                // currently in TileData, with HasWLamp off.
                this._lampSettingUI.HasWLamp = false;
                this._lampSettingUI.LampMode = this._tileData.Lamp;
                // The dialog calls this handler when the setting is applied, and the handler reads
                // LampMode back from this same instance.
                this._lampSettingUI.DoSetParamHandle = this.paramSetting_Lamp_DoSetParam;
                ShowParamUI(this._lampSettingUI);
            }
        }

        /// <summary>
        /// ランプコントロール実行
        /// </summary>
        /// <returns></returns>
        private bool paramSetting_Lamp_DoSetParam()
        {
            // Returns true even when nothing is sent because RequestResponse has no subscriber.
            SetParameter_Lamp(this._lampSettingUI.LampMode);
            return true;
        }

        /// <summary>
        /// ランプON/OFF
        /// </summary>
        /// <param name="lamp"></param>
        private void SetParameter_Lamp(int lamp)
        {
            // Builds a request on the "method" resource with a single Lamp property carrying the
            // chosen mode, serialized and wrapped as a SetProperty XML request.
            ResourceRequestHelper resource = new ResourceRequestHelper();
            resource.ResourceID = "method";
            resource.AddProperty("Lamp", lamp);

            // With no subscriber the request XML is neither built nor sent.
            if (this.RequestResponse != null)
            {
                string requestResponse = ControlRequestHelper.CreateXmlRequest("SetProperty", resource.Serialize());
                this.RequestResponse(requestResponse);
            }
        }
    }

}

/*
 * Turns XML configuration and status strings from the host into data objects and pushes them into
 * one shared TileData, which all six tile controls bind to. Only one tile is hosted at a time; it
 * is picked from TileSize and TileState and swapped whenever either changes. The internal click
 * handlers check TileData's permission flags, may first open a confirmation or parameter panel
 * through the tile panel, and then raise RequestResponse with an XML command. A purge command
 * marks TileData as pending before it is sent, and ReturnedRequestResponse clears that mark.
 * TileData's driver requests are passed on to the DriverRequest event.
 */
using System;
using System.Windows.Forms;
using Calvetix.UniversalControl;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.RID.ParamUI;
using DoSetParamDelegate = Calvetix.LCDriver.LCBaseUI.DoSetParamDelegate;
using Calvetix.LCDriver.CBM20A.RID.Properties;
using Calvetix.LCDriver.CBM20A.RID.Tiles;
using Calvetix.LCDriver.LCBase;
namespace Calvetix.LCDriver.CBM20A.RID
{
    public partial class StatusUI : UserControl, Calvetix.UniversalControl.UI.StatusInterfaces.IUCUIStatusControl, ITilePanelTile
    {
        #region Member
        /// <summary>
        /// Backing store for IsSingleDetector, returned and set unchanged.
        /// </summary>
        private bool _hasChannel2;
        /// <summary>
        /// Set through SetTilePanel; while it is null, ShowParamUI does nothing, so the temperature
        /// and confirmation panels cannot open.
        /// </summary>
        private ITilePanel _tilePanel;
        /// <summary>
        /// Three tile states times two sizes gives six tiles. All are created in InitializeTile and
        /// bound to the same _tileData, so whichever one is hosted shows current data.
        /// </summary>
        private TileBase _normalTile;
        private TileBase _simpleTile;
        private TileBase _detailTile;
        private TileBase _normalTileL;
        private TileBase _simpleTileL;
        private TileBase _detailTileL;
        /// <summary>
        /// Only Large selects the L_ tiles; any other value, including the enum default, selects
        /// the small set.
        /// </summary>
        private EnumTileSize _tileSize;
        /// <summary>
        /// Created on the first temperature click and reused; each click refreshes its values and
        /// its handler.
        /// </summary>
        private CellTempSettingControl _cellTempSettingUI;
        /// <summary>
        /// One confirmation panel is shared by autopurge and purge; each click reassigns
        /// DoSetParamHandle, so confirming runs the command of the latest click.
        /// </summary>
        private ConfirmAutopurge _confirmPurgeUI;
        /// <summary>
        /// Picks the tile from size and state. For example, TileSize Large with TileState Detail
        /// yields _detailTileL, and any unlisted state falls back to the Normal tile. After
        /// TileDisposed every result is null.
        /// </summary>
        private UserControl CurrentTile
        {
            get
            {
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
        /// <summary>
        /// Created at declaration so it exists before the constructor wires its delegate and before
        /// any tile binds to it.
        /// </summary>
        private TileData _tileData = new TileData();
        private EnumTileState _tileState = EnumTileState.Normal;
        /// <summary>
        /// Copied from ConfigData; when true, starting a purge goes through the confirmation panel.
        /// </summary>
        private bool _useFlowSelectionBlock;
        #endregion

        #region Method

        /// <summary>
        /// The delegate is wired before the tiles exist. InitializeTile runs after
        /// InitializeComponent because it adds a tile as a child of the configured control.
        /// </summary>
        public StatusUI()
        {
            _tileData.DriverRequestDelegate = new DriverRequestDelegate(DoDriverRequest);
            InitializeComponent();
            InitializeTile();
        }

        /// <summary>
        /// Passes the identifiers to the DriverRequest event, whose handler fills the array through
        /// the ref argument. Returns null when nobody subscribes or when the handler leaves the
        /// array unset.
        /// </summary>
        private Calvetix.UniversalControl.DataInterfaces.IUCDriverRequest[] DoDriverRequest(string[] identifiers)
        {
            if (DriverRequest == null)
            {
                return null;
            }

            Calvetix.UniversalControl.DataInterfaces.IUCDriverRequest[] requests = null;
            DriverRequest(identifiers, ref requests);

            return requests;
        }


        #region IUCUIStatusControl メンバ

        /// <summary>
        /// The response text is ignored; any reply is treated as the end of the pending purge
        /// command.
        /// </summary>
        public void ReturnedRequestResponse(string xmlResponse)
        {
            _tileData.CompletePurgeCommand();
        }

        /// <summary>
        /// XML that fails to parse is dropped silently and leaves the previous configuration in
        /// place.
        /// </summary>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            object resultObject;
            if (XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out resultObject))
            {
                var configData = resultObject as ConfigData;
                this.SetConfigData(configData);
            }
        }

        /// <summary>
        /// Same parse-or-ignore pattern as SetConfigSettings, but for status data.
        /// </summary>
        public void SetDeviceStatus(string xmlStatus)
        {
            object resultObject;
            if (XmlUtil.TryParse(xmlStatus, StatusData.Serializer, out resultObject))
            {
                var statusData = resultObject as StatusData;
                this.SetStatusData(statusData);
            }
        }

        public void ShowHelp()
        {
        }

        public event Calvetix.UniversalControl.Types.DriverRequestEventHandler DriverRequest;

        public event Calvetix.UniversalControl.Types.LogEntryEventHandler LogEntry;

        protected void FireLogEntry(string strLogMessage, string strENErrorMessage)
        {
            if (LogEntry == null) return;
            LogEntry(strLogMessage, strENErrorMessage);
        }

        public event Calvetix.UniversalControl.Types.DirectControlEventHandler DirectControl;

        protected void FireDirectControl(string xmlData)
        {
            if (this.DirectControl == null) return;
            this.DirectControl(xmlData);
        }
        public event Calvetix.UniversalControl.Types.RequestResponseEventHandler RequestResponse;
        #endregion
        #endregion

        #region Owner(GUI)向け API
        public bool IsSingleDetector
        {
            get { return _hasChannel2; }
            set { _hasChannel2 = value; }
        }

        /// <summary>
        /// Assigning the current value changes nothing; a different value swaps the hosted tile at
        /// once.
        /// </summary>
        public EnumTileState TileState
        {
            get { return _tileState; }
            set
            {
                if (_tileState != value)
                {
                    _tileState = value;
                    OnCurrentTileChanged();
                }
            }
        }

        /// <summary>
        /// Same change-only rule as TileState; together these two values choose CurrentTile.
        /// </summary>
        public EnumTileSize TileSize
        {
            get
            {
                return _tileSize;
            }
            set
            {
                if (_tileSize != value)
                {
                    _tileSize = value;
                    OnCurrentTileChanged();
                }
            }
        }

        #region ITilePanelTile メンバ

        /// <summary>
        /// Stores the panel that ShowParamUI uses to display action panels.
        /// </summary>
        public void SetTilePanel(ITilePanel tilePanel)
        {
            _tilePanel = tilePanel;
        }

        /// <summary>
        /// The label is the same whether or not isMulti is set.
        /// </summary>
        public string GetTabLabel(bool isMulti)
        {
            return "Det";
        }

        #endregion

        /// <summary>
        /// Write-only; forwards the flag to TileData for the bound tiles to use.
        /// </summary>
        public bool IsPowerDown
        {
            set 
            { 
                var tileData = _tileData;
                if (tileData != null) tileData.IsPowerDown = value; 
            }
        }

        /// <summary>
        /// Disposes and clears each of the six tiles, then disposes this control and forces a
        /// garbage collection. CurrentTile returns null from then on.
        /// </summary>
        public void TileDisposed()
        {
            if (_normalTile != null)
            {
                this._normalTile.Dispose();
                _normalTile = null;
            }
            if (_simpleTile != null)
            {
                this._simpleTile.Dispose();
                _simpleTile = null;
            }
            if (_detailTile != null)
            {
                this._detailTile.Dispose();
                _detailTile = null;
            }
            if (_normalTileL != null)
            {
                this._normalTileL.Dispose();
                _normalTileL = null;
            }
            if (_simpleTileL != null)
            {
                this._simpleTileL.Dispose();
                _simpleTileL = null;
            }
            if (_detailTileL != null)
            {
                this._detailTileL.Dispose();
                _detailTileL = null;
            }
            base.Dispose();
            GC.Collect();
        }
        #endregion

        #region /* Data */

        /// <summary>
        /// Besides forwarding to TileData, keeps the flow-selection flag that the purge clicks
        /// read.
        /// </summary>
        private void SetConfigData(ConfigData configData)
        {
            _tileData.SetConfigData(configData);
            _useFlowSelectionBlock = configData.UseFlowSelectionBlock;
        }

        private void SetStatusData(StatusData statusData)
        {
            _tileData.SetStatusData(statusData);
        }

        #endregion

        #region /* Tile */

        /// <summary>
        /// Each tile gets a back reference to this control through SetStatusUI, and its
        /// BindingSource points at the shared _tileData. The final call hosts the tile for the
        /// initial Normal state and default size.
        /// </summary>
        private void InitializeTile()
        {
            // ダウンサイズ専用のUser Controlは3種類
            this._normalTile = new RidNormalTile();
            this._simpleTile = new RidSimpleTile();
            this._detailTile = new RidDetailTile();
            this._normalTileL = new L_RidNormalTile();
            this._simpleTileL = new L_RidSimpleTile();
            this._detailTileL = new L_RidDetailTile();

            _normalTile.SetStatusUI(this);
            _normalTile.BindingSource.DataSource = _tileData;

            _simpleTile.SetStatusUI(this);
            _simpleTile.BindingSource.DataSource = _tileData;

            _detailTile.SetStatusUI(this);
            _detailTile.BindingSource.DataSource = _tileData;

            _normalTileL.SetStatusUI(this);
            _normalTileL.BindingSource.DataSource = _tileData;

            _simpleTileL.SetStatusUI(this);
            _simpleTileL.BindingSource.DataSource = _tileData;

            _detailTileL.SetStatusUI(this);
            _detailTileL.BindingSource.DataSource = _tileData;

            // TilePanelで表示するUserControlをサイズにより切り替える
            OnCurrentTileChanged();
        }

        /// <summary>
        /// Controls.Clear removes the old tile without disposing it, so it can be hosted again
        /// later. Layout is suspended so the swap is laid out once, by PerformLayout at the end.
        /// </summary>
        private void OnCurrentTileChanged()
        {
            // でないと画面が崩れる
            this.SuspendLayout();

            // まずは全コントロール
            Controls.Clear();

            // 新しいタイルになる
            Controls.Add(CurrentTile);

            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Read from TileData and used to gate the purge, balance and zero clicks.
        /// </summary>
        private bool CanDirectControl
        {
            get
            {
                return _tileData.CanDirectControl;
            }
        }

        /// <summary>
        /// A stricter gate used by the temperature click, which edits a parameter.
        /// </summary>
        private bool CanDirectControlAndParameterEditable
        {
            get
            {
                return _tileData.CanDirectControlAndParameterEditable;
            }
        }

        /// <summary>
        /// If direct control is not allowed, nothing happens. If autopurge is not running, the
        /// command is sent at once, or after confirmation when _useFlowSelectionBlock is set. If
        /// autopurge is already running, the same RIDAutoPurge command is sent with no
        /// confirmation.
        /// </summary>
        internal void AutoPurge_Click(object sender, EventArgs e)
        {
            if (CanDirectControl)
            {
                if (!_tileData.DetectorAutopurgeIsRunning)
                {
                    if (!_useFlowSelectionBlock)
                    {
                        paramSetting_Autopurge_DoSetParam();
                    }
                    else
                    {
                        if (_confirmPurgeUI == null)
                        {
                            _confirmPurgeUI = new ConfirmAutopurge();
                        }
                        _confirmPurgeUI.Tag = Properties.Resources.MessageBoxTitle_confirmation;
                        _confirmPurgeUI.DoSetParamHandle = new DoSetParamDelegate(this.paramSetting_Autopurge_DoSetParam);
                        this.ShowParamUI(_confirmPurgeUI);
                    }
                }
                else
                {
                    this.paramSetting_Autopurge_DoSetParam();
                }
            }
        }

        /// <summary>
        /// Mirrors AutoPurge_Click, but keys on DetectorPurgeOn and sends RIDPurge.
        /// </summary>
        internal void Purge_Click(object sender, EventArgs e)
        {
            if (CanDirectControl)
            {
                if (!_tileData.DetectorPurgeOn)
                {
                    if (!_useFlowSelectionBlock)
                    {
                        paramSetting_DetectorPurge_DoSetParam();
                    }
                    else
                    {
                        if (_confirmPurgeUI == null)
                        {
                            _confirmPurgeUI = new ConfirmAutopurge();
                        }
                        _confirmPurgeUI.Tag = Properties.Resources.MessageBoxTitle_confirmation;
                        _confirmPurgeUI.DoSetParamHandle = new DoSetParamDelegate(this.paramSetting_DetectorPurge_DoSetParam);
                        this.ShowParamUI(_confirmPurgeUI);
                    }
                }
                else
                {
                    this.paramSetting_DetectorPurge_DoSetParam();
                }
            }
        }

        /// <summary>
        /// Balance is sent without confirmation whenever direct control is allowed.
        /// </summary>
        internal void Balance_Click(object sender, EventArgs e)
        {
            if (CanDirectControl)
            {
                DoCommand_Balance();
            }
        }

        /// <summary>
        /// Zero is sent without confirmation whenever direct control is allowed.
        /// </summary>
        internal void Zero_Click(object sender, EventArgs e)
        {
            if (CanDirectControl)
            {
                DoCommand_Zero();
            }
        }

        /// <summary>
        /// Fills the panel from TileData's current values, casting the control value to double, and
        /// hooks it to the cell-temperature setter before showing it.
        /// </summary>
        internal void Temp_Click(object sender, EventArgs e)
        {
            // パラメータを変更して送る
            if (CanDirectControlAndParameterEditable)
            {
                if (_cellTempSettingUI == null)
                {
                    _cellTempSettingUI = new CellTempSettingControl();
                }
                _cellTempSettingUI.UseTemperatureControl = _tileData.UseTemperatureControl;
                _cellTempSettingUI.CellTemperature = (double)_tileData.CellTemperatureCtrlValue;

                _cellTempSettingUI.DoSetParamHandle = new DoSetParamDelegate(paramSetting_CellTemp_DoSetParam);

                ShowParamUI(_cellTempSettingUI);
            }
        }
        #endregion

        #region /* ParamUI */

        /// <summary>
        /// Passes true to ShowActionUI; does nothing until a tile panel has been set.
        /// </summary>
        private void ShowParamUI(ITilePanelActionBase paramUI)
        {
            if (_tilePanel != null)
            {
                _tilePanel.ShowActionUI(paramUI, true);
            }
        }

        /// <summary>
        /// Returns false and sends nothing when the panel's value is invalid. Otherwise it returns
        /// true, even when RequestResponse has no subscriber and nothing is sent.
        /// </summary>
        private bool paramSetting_CellTemp_DoSetParam()
        {
            if (_cellTempSettingUI.IsValueValid)
            {
                SetParameter_CellTemperature(_cellTempSettingUI.UseTemperatureControl, _cellTempSettingUI.CellTemperature);
            }
            else
            {
                return false; /* パラメータが無効のときは設定しない */
            }

            return true;
        }

        /// <summary>
        /// Builds a SetProperty request on resource "method". CellTemperature is added only when
        /// control is on: for example, (false, 40.0) sends only UseTemperatureControl=false.
        /// Without a RequestResponse subscriber, nothing is sent.
        /// </summary>
        private void SetParameter_CellTemperature(bool useTemperatureControl, double temperature)
        {
            var paramRequest = new ResourceRequestHelper();
            paramRequest.ResourceID = "method";
            paramRequest.AddProperty("UseTemperatureControl", useTemperatureControl);
            if (useTemperatureControl)
            {
                paramRequest.AddProperty("CellTemperature", temperature);
            }

            if (RequestResponse != null)
            {
                var strRequest = ControlRequestHelper.CreateXmlRequest("SetProperty", paramRequest.Serialize());
                RequestResponse(strRequest);
            }
        }

        /// <summary>
        /// ゼロ要求
        /// </summary>
        private void DoCommand_Zero()
        {
            if (RequestResponse != null)
            {
                // The command name is the enum member's name and the payload is empty.
                var strRequest = ControlRequestHelper.CreateXmlRequest(EnumActionCommand.Zero.ToString(), string.Empty);
                RequestResponse(strRequest);
            }
        }

        /// <summary>
        /// バランス要求
        /// </summary>
        private void DoCommand_Balance()
        {
            if (RequestResponse != null)
            {
                // Same shape as the zero request, naming the Balance command instead.
                var strRequest = ControlRequestHelper.CreateXmlRequest(EnumActionCommand.Balance.ToString(), string.Empty);
                RequestResponse(strRequest);
            }
        }

        /// <summary>
        /// Marks the purge as pending in TileData before raising the request, and
        /// ReturnedRequestResponse later completes it. With no subscriber, nothing is marked or
        /// sent, yet the method still returns true.
        /// </summary>
        private bool paramSetting_Autopurge_DoSetParam()
        {
            if (RequestResponse != null)
            {
                _tileData.IsSendPurgeCommand();
                var strRequest = ControlRequestHelper.CreateXmlRequest(EnumActionCommand.RIDAutoPurge.ToString(), string.Empty);
                RequestResponse(strRequest);
            }

            return true;
        }

        /// <summary>
        /// Same as the autopurge sender, but sends RIDPurge.
        /// </summary>
        private bool paramSetting_DetectorPurge_DoSetParam()
        {
            if (RequestResponse != null)
            {
                _tileData.IsSendPurgeCommand();
                var strRequest = ControlRequestHelper.CreateXmlRequest(EnumActionCommand.RIDPurge.ToString(), string.Empty);
                RequestResponse(strRequest);
            }

            return true;
        }
        #endregion
    }
}

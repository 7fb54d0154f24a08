/*
 * Shows a device's status as one of six tiles (three states in two sizes), all bound to one shared
 * TileData, and turns valve clicks into control requests. Config and status XML come in through
 * SetConfigSettings and SetDeviceStatus, are parsed, and are pushed into TileData; the tiles show
 * these values through their BindingSource. Changing TileState or TileSize swaps which tile is the
 * only child control. When direct control is allowed, the internal *_Click methods open a reused
 * settings control through the tile panel. That control's set-param callback builds a SetProperty
 * request for the "method" resource and raises RequestResponse.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using Calvetix.UniversalControl.UI.StatusInterfaces;
using Calvetix.UniversalControl.Types;

using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;

using Calvetix.LCDriver.CBM20A.Subcontroller.Tiles;
using Calvetix.LCDriver.CBM20A.Subcontroller.ParamUI;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    public class StatusUI : UserControl,
            IUCUIStatusBase, IUCUIStatusControl, ITilePanelTile
    {
        /// <summary>
        /// Set only by SetTilePanel. While it is null, ShowParamUI does nothing, so valve clicks
        /// open no settings UI.
        /// </summary>
        private ITilePanel _tilePanel;
        /// <summary>
        /// Together with _tileSize, this picks the displayed tile through CurrentTile. The defaults
        /// Normal/Normal make the constructor show _normalTile.
        /// </summary>
        private EnumTileState _tileState = EnumTileState.Normal;
        private EnumTileSize _tileSize = EnumTileSize.Normal;

        #region ----- タイル -----
        /// <summary>
        /// All six tiles are created once in InitializeTile and stay alive in these fields. Only
        /// the current one is in Controls at any time, and TileDisposed releases them all.
        /// </summary>
        private TileBase _normalTile = null;
        private TileBase _simpleTile = null;
        private TileBase _detailTile = null;
        private TileBase _normalTileL = null;
        private TileBase _simpleTileL = null;
        private TileBase _detailTileL = null;
        #endregion


        /// <summary>
        /// One data object is the binding source of all six tiles, so switching state or size shows
        /// the same values without reloading.
        /// </summary>
        private TileData _tileData;

        /// <summary>
        /// Both settings controls are created on the first click and then reused. The four rotary
        /// valves share _rvSettingUI, and each click reassigns its DoSetParamHandle, so setting a
        /// value acts on the valve clicked last.
        /// </summary>
        private SVSettingControl _svSettingUI;
        private RVSettingControl _rvSettingUI;

        private System.ComponentModel.IContainer components = null;


        #region ----- コンストラクタ -----
        public StatusUI()
        {
            // TileData must exist before InitializeTile, because every tile's BindingSource is
            // pointed at it there.
            this._tileData = new TileData();
            this._tileData.DriverRequestDelegate = new DriverRequestDelegate(DoDriverRequest);

            // Layout and size limits are applied before InitializeTile adds the first tile as a
            // child.
            this.InitializeComponent();
            this.InitializeTile();
        }
        #endregion


        /// <summary>
        /// Adapts the DriverRequest event to a delegate that returns an array. With no subscriber
        /// it returns null; otherwise it returns whatever the handler left in the ref argument,
        /// which starts as null.
        /// </summary>
        private IUCDriverRequest[] DoDriverRequest(string[] identifiers)
        {
            if (this.DriverRequest == null)
            {
                return null;
            }
            IUCDriverRequest[] driverRequests = null;
            this.DriverRequest(identifiers, ref driverRequests);
            return driverRequests;
        }

        #region ----- IUCUIStatusBase -----

        /// <summary>
        /// タイル開放
        /// </summary>
        public void TileDisposed()
        {
            // Each tile is disposed and its field cleared, so a second call skips it. This is
            // needed because base.Dispose below only reaches child controls, and only the current
            // tile is a child; the other five would be missed.
            if (null != this._normalTile)
            {
                this._normalTile.Dispose();
                this._normalTile = null;
            }

            if (null != this._simpleTile)
            {
                this._simpleTile.Dispose();
                this._simpleTile = null;
            }

            if (null != this._detailTile)
            {
                this._detailTile.Dispose();
                this._detailTile = null;
            }

            if (null != this._normalTileL)
            {
                this._normalTileL.Dispose();
                this._normalTileL = null;
            }

            if (null != this._simpleTileL)
            {
                this._simpleTileL.Dispose();
                this._simpleTileL = null;
            }

            if (null != this._detailTileL)
            {
                this._detailTileL.Dispose();
                this._detailTileL = null;
            }

            // Disposes this control itself once the tiles are gone.
            base.Dispose();

            System.GC.Collect();
        }


        /// <summary>
        /// 装置情報設定
        /// </summary>
        /// <param name="xmlConfigSettings"></param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // Stays empty if parsing fails. Any exception, including a missing Type element making
            // InnerText throw, returns without touching the current config. "//Type" matches the
            // first Type element anywhere in the document.
            string driverType = String.Empty;
            XmlDocument doc = new XmlDocument();

            try
            {
                doc.LoadXml(xmlConfigSettings);
                driverType = doc.DocumentElement.SelectSingleNode("//Type").InnerText;
            }
            catch (Exception)
            {
                return;
            }

            object obj;
            // For "SUBCON" the XML is parsed straight into ConfigData. For "SUBCONB" it is parsed
            // as ConfigDataB and converted through the ConfigData constructor. Any other type, for
            // example "SUBCONX", is ignored and the previous config stays.
            if (driverType == "SUBCON")
            {
                if (!XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out obj))
                {
                    return;
                }
            }
            else if (driverType == "SUBCONB")
            {
                object oldconfigData;
                if (!XmlUtil.TryParse(xmlConfigSettings, ConfigDataB.Serializer, out oldconfigData))
                {
                    return;
                }
                obj = new ConfigData(oldconfigData as ConfigDataB);
            }
            else
            {
                return;
            }

            ConfigData configData = obj as ConfigData;
            this.SetConfigData(configData);
        }


        /// <summary>
        /// 装置状態設定
        /// </summary>
        /// <param name="xmlStatus"></param>
        public void SetDeviceStatus(string xmlStatus)
        {
            // Status XML that does not parse is ignored, so the tiles keep showing the last good
            // status.
            object obj;
            if (!XmlUtil.TryParse(xmlStatus, StatusData.Serializer, out obj))
            {
                return;
            }

            StatusData data = obj as StatusData;
            this.SetStatusData(data);
        }

        public void ShowHelp()
        {
        }

        #endregion


        #region ----- IUCUIStatusBaseEvents -----

        /// <summary>
        /// ドライバ要求要求
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;


        /// <summary>
        /// ログ出力
        /// </summary>
        public event LogEntryEventHandler LogEntry;

        #endregion


        #region ----- IUCUIStatusControl -----

        /// <summary>
        /// 復帰応答時
        /// </summary>
        /// <param name="xmlResponse"></param>
        public void ReturnedRequestResponse(string xmlResponse)
        {
        }
        #endregion


        #region ----- IUCUIStatusControlEvents -----

        /// <summary>
        /// Directモードの制御指示イベント
        /// </summary>
        public event DirectControlEventHandler DirectControl;


        /// <summary>
        /// 各応答イベント
        /// </summary>
        public event RequestResponseEventHandler RequestResponse;

        #endregion


        #region ----- ITilePanelTile -----
        /// <summary>
        /// Always reports false; assignments are ignored.
        /// </summary>
        public bool IsSingleDetector
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// The tile is swapped only when the value really changes. Assigning the current state
        /// causes no re-layout.
        /// </summary>
        public EnumTileState TileState
        {
            get
            {
                return this._tileState;
            }
            set
            {
                if (this._tileState != value)
                {
                    this._tileState = value;
                    this.OnCurrentTileChanged();
                }
            }
        }

        /// <summary>
        /// Same rule as TileState: only a real change triggers the tile swap.
        /// </summary>
        public EnumTileSize TileSize
        {
            get
            {
                return this._tileSize;
            }
            set
            {
                if (this._tileSize != value)
                {
                    this._tileSize = value;
                    this.OnCurrentTileChanged();
                }
            }
        }

        public void SetTilePanel(ITilePanel tilePanel)
        {
            this._tilePanel = tilePanel;
        }

        /// <summary>
        /// isMulti is not used; the label depends only on the current tile state.
        /// </summary>
        public string GetTabLabel(bool isMulti)
        {
            return this._tileData.GetTabLabel(this._tileState);
        }


        #endregion

        #region ----- ITilePanelBase -----
        /// <summary>
        /// Write-only, and the value is discarded.
        /// </summary>
        public bool IsPowerDown
        {
            set { }
        }
        #endregion

        /// <summary>
        /// Maps size and state to one of the six tiles. Any size other than Large uses the
        /// normal-size set, and any state other than Simple or Detail falls to the Normal tile.
        /// Example: Large + Detail gives _detailTileL, and Normal size + Simple gives _simpleTile.
        /// </summary>
        private UserControl CurrentTile
        {
            get
            {
                if (this._tileSize == EnumTileSize.Large)
                {
                    switch (this._tileState)
                    {
                        case EnumTileState.Normal:
                        default:
                            return this._normalTileL;
                        case EnumTileState.Simple:
                            return this._simpleTileL;
                        case EnumTileState.Detail:
                            return this._detailTileL;
                    }
                }
                else
                {
                    switch (this._tileState)
                    {
                        case EnumTileState.Normal:
                        default:
                            return this._normalTile;
                        case EnumTileState.Simple:
                            return this._simpleTile;
                        case EnumTileState.Detail:
                            return this._detailTile;
                    }
                }
            }
        }


        /// <summary>
        /// All six tiles are built and bound up front. SetStatusUI hands each tile this control,
        /// and its BindingSource gets the shared _tileData.
        /// </summary>
        private void InitializeTile()
        {
            this._normalTile = new SubcNormalTile();
            this._simpleTile = new SubcSimpleTile();
            this._detailTile = new SubcDetailTile();

            this._normalTileL = new L_SubcNormalTile();
            this._simpleTileL = new L_SubcSimpleTile();
            this._detailTileL = new L_SubcDetailTile();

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

            // Shows the initial tile, which is _normalTile for the default Normal state and size.
            this.OnCurrentTileChanged();
        }

        #region ----- 装置情報設定 -----

        private void SetConfigData(ConfigData data)
        {
            this._tileData.SetConfigData(data);
        }

        private void SetStatusData(StatusData data)
        {
            // HasControl is recomputed on every status update from whether RequestResponse has a
            // subscriber. It therefore reflects the subscription as it stood at the latest status,
            // not at the moment of a click.
            this._tileData.HasControl = (this.RequestResponse != null);
            this._tileData.SetStatusData(data);
        }
        #endregion


        #region ----- 画面表示 -----
        /// <summary>
        /// Controls.Clear only detaches the old tile; it stays referenced in its field and can be
        /// shown again. Suspending layout avoids a layout pass between the removal and the add.
        /// </summary>
        private void OnCurrentTileChanged()
        {
            this.SuspendLayout();

            this.Controls.Clear();
            this.Controls.Add(this.CurrentTile);

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The settings control is handed over as ITilePanelActionBase with the flag set to true.
        /// If the cast fails, null is passed.
        /// </summary>
        private void ShowParamUI(UserControl paramUI)
        {
            if (this._tilePanel != null)
            {
                this._tilePanel.ShowActionUI(paramUI as ITilePanelActionBase, true);
            }
        }
        #endregion


        #region ----- UI操作 -----
        /// <summary>
        /// Builds a SetProperty request on the "method" resource with ValveA_Position. Example:
        /// position 3 sends ValveA_Position = 3. Without a RequestResponse subscriber, nothing is
        /// sent.
        /// </summary>
        private void SetParameter_RVA(int position)
        {
            var opeUiRequest = new ResourceRequestHelper();
            opeUiRequest.ResourceID = "method";
            opeUiRequest.AddProperty("ValveA_Position", position);

            if (RequestResponse != null)
            {
                var request = ControlRequestHelper.CreateXmlRequest("SetProperty", opeUiRequest.Serialize());
                this.RequestResponse(request);
            }
        }

        /// <summary>
        /// Same as SetParameter_RVA, but it sets ValveB_Position.
        /// </summary>
        private void SetParameter_RVB(int position)
        {
            var opeUiRequest = new ResourceRequestHelper();
            opeUiRequest.ResourceID = "method";
            opeUiRequest.AddProperty("ValveB_Position", position);

            if (RequestResponse != null)
            {
                var request = ControlRequestHelper.CreateXmlRequest("SetProperty", opeUiRequest.Serialize());
                this.RequestResponse(request);
            }
        }

        /// <summary>
        /// Same pattern for ValveC_Position.
        /// </summary>
        private void SetParameter_RVC(int position)
        {
            var opeUiRequest = new ResourceRequestHelper();
            opeUiRequest.ResourceID = "method";
            opeUiRequest.AddProperty("ValveC_Position", position);

            if (RequestResponse != null)
            {
                var request = ControlRequestHelper.CreateXmlRequest("SetProperty", opeUiRequest.Serialize());
                this.RequestResponse(request);
            }
        }

        /// <summary>
        /// Same pattern for ValveD_Position.
        /// </summary>
        private void SetParameter_RVD(int position)
        {
            var opeUiRequest = new ResourceRequestHelper();
            opeUiRequest.ResourceID = "method";
            opeUiRequest.AddProperty("ValveD_Position", position);

            if (RequestResponse != null)
            {
                var request = ControlRequestHelper.CreateXmlRequest("SetProperty", opeUiRequest.Serialize());
                this.RequestResponse(request);
            }
        }

        /// <summary>
        /// The solenoid position is sent as a string, already converted by
        /// paramSetting_SV_DoSetParam.
        /// </summary>
        private void SetParameter_SV(string position)
        {
            var opeUiRequest = new ResourceRequestHelper();
            opeUiRequest.ResourceID = "method";
            opeUiRequest.AddProperty("SolenoidValve_Position", position);

            if (RequestResponse != null)
            {
                var request = ControlRequestHelper.CreateXmlRequest("SetProperty", opeUiRequest.Serialize());
                this.RequestResponse(request);
            }
        }
        #endregion


        #region ----- バルブ設定 -----
        
        /// <summary>
        /// Reads the position currently chosen in the shared _rvSettingUI. It returns true whether
        /// or not a request was actually sent.
        /// </summary>
        private bool paramSetting_RVA_DoSetParam()
        {
            this.SetParameter_RVA(this._rvSettingUI.ValvePosition);
            return true;
        }

        private bool paramSetting_RVB_DoSetParam()
        {
            this.SetParameter_RVB(this._rvSettingUI.ValvePosition);
            return true;
        }

        private bool paramSetting_RVC_DoSetParam()
        {
            this.SetParameter_RVC(this._rvSettingUI.ValvePosition);
            return true;
        }

        private bool paramSetting_RVD_DoSetParam()
        {
            this.SetParameter_RVD(this._rvSettingUI.ValvePosition);
            return true;
        }

        /// <summary>
        /// Converts the chosen integer position to its string form using the solenoid valve type
        /// taken from TileData, then sends it. It always returns true.
        /// </summary>
        private bool paramSetting_SV_DoSetParam()
        {
            int valvePosition = this._svSettingUI.ValvePosition;
            string position = ValveValue.ToString(this._tileData.SolenoidValve_Type, valvePosition);

            this.SetParameter_SV(position);
            return true;
        }
        #endregion


        #region ----- タイル操作 -----

        /// <summary>
        /// Delegates to TileData, so the permission follows the latest config and status pushed
        /// into it.
        /// </summary>
        private bool CanDirectControl
        {
            get
            {
                return this._tileData.CanDirectControl;
            }
        }

        /// <summary>
        /// Does nothing unless direct control is allowed. Valves A and B use the RV2 type and C and
        /// D use RV6. The dialog starts at the valve's position from the latest status.
        /// </summary>
        internal void rvIconA_Click()
        {
            if (this.CanDirectControl)
            {
                if (this._rvSettingUI == null)
                {
                    this._rvSettingUI = new RVSettingControl();
                }
                this._rvSettingUI.RVType = RVSettingControl.EnumRVType.RV2;
                this._rvSettingUI.ValvePosition = this._tileData.ValveA_Position;
                this._rvSettingUI.DoSetParamHandle = new DoSetParamDelegate(paramSetting_RVA_DoSetParam);
                this.ShowParamUI(this._rvSettingUI);
            }
        }

        /// <summary>
        /// As for valve A, but it uses ValveB_Position and the B callback.
        /// </summary>
        internal void rvIconB_Click()
        {
            if (this.CanDirectControl)
            {
                if (this._rvSettingUI == null)
                {
                    this._rvSettingUI = new RVSettingControl();
                }
                this._rvSettingUI.RVType = RVSettingControl.EnumRVType.RV2;
                this._rvSettingUI.ValvePosition = this._tileData.ValveB_Position;
                this._rvSettingUI.DoSetParamHandle = new DoSetParamDelegate(paramSetting_RVB_DoSetParam);
                this.ShowParamUI(this._rvSettingUI);
            }
        }

        /// <summary>
        /// Valve C uses the RV6 type, its current position, and the C callback.
        /// </summary>
        internal void rvIconC_Click()
        {
            if (this.CanDirectControl)
            {
                if (this._rvSettingUI == null)
                {
                    this._rvSettingUI = new RVSettingControl();
                }
                this._rvSettingUI.RVType = RVSettingControl.EnumRVType.RV6;
                this._rvSettingUI.ValvePosition = this._tileData.ValveC_Position;
                this._rvSettingUI.DoSetParamHandle = new DoSetParamDelegate(paramSetting_RVC_DoSetParam);
                this.ShowParamUI(this._rvSettingUI);
            }
        }

        /// <summary>
        /// Valve D uses the RV6 type, its current position, and the D callback.
        /// </summary>
        internal void rvIconD_Click()
        {
            if (this.CanDirectControl)
            {
                if (this._rvSettingUI == null)
                {
                    this._rvSettingUI = new RVSettingControl();
                }
                this._rvSettingUI.RVType = RVSettingControl.EnumRVType.RV6;
                this._rvSettingUI.ValvePosition = this._tileData.ValveD_Position;
                this._rvSettingUI.DoSetParamHandle = new DoSetParamDelegate(paramSetting_RVD_DoSetParam);
                this.ShowParamUI(this._rvSettingUI);
            }
        }

        /// <summary>
        /// The solenoid dialog gets both the valve type and the current position from TileData
        /// before it is shown. Its callback converts the position back to a string using that type.
        /// </summary>
        internal void svControl_Click()
        {
            if (this.CanDirectControl)
            {
                if (this._svSettingUI == null)
                {
                    this._svSettingUI = new SVSettingControl();
                }
                this._svSettingUI.ValveType = this._tileData.SolenoidValve_Type;
                this._svSettingUI.ValvePosition = this._tileData.SolenoidValve_Position;
                this._svSettingUI.DoSetParamHandle = new DoSetParamDelegate(paramSetting_SV_DoSetParam);
                this.ShowParamUI(this._svSettingUI);
            }
        }
        #endregion


        #region ResendEvent

        /// <summary>
        /// Raises DriverRequest only if it has a subscriber. The ref applies to this method's own
        /// parameter, so the caller's variable never sees an array the handler assigns.
        /// </summary>
        private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
        {
            if (this.DriverRequest != null)
            {
                this.DriverRequest(identifiers, ref driverRequestList);
            }
        }

        /// <summary>
        /// Passes both log texts on unchanged, only if LogEntry has a subscriber.
        /// </summary>
        private void FireLogEntry(string logMessage, string logEnMessage)
        {
            if (this.LogEntry != null)
            {
                this.LogEntry(logMessage, logEnMessage);
            }
        }

        /// <summary>
        /// Forwards the XML to DirectControl subscribers; with no subscriber the call is dropped.
        /// </summary>
        private void FireDirectControl(string xmlData)
        {
            if (this.DirectControl != null)
            {
                this.DirectControl(xmlData);
            }
        }

        #endregion


        #region ----- コンポーネント デザイナー -----

        /// <summary>
        /// Disposes the designer container only when called with disposing true, then lets the base
        /// class release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fixes the control's background and limits its size to between 105×75 and 445×105 pixels.
        /// Other settings come from the resources.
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
            this.MaximumSize = new System.Drawing.Size(445, 105);
            this.MinimumSize = new System.Drawing.Size(105, 75);
            this.Name = "StatusUI";
            this.ResumeLayout(false);
        }

        #endregion

    }
}

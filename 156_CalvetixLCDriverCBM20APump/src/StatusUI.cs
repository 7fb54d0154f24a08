/*
 * Shows the status of a pump as one of six tiles and sends the user's edits back to the host as
 * XML SetProperty requests. The host passes configuration and status XML to SetConfigSettings and
 * SetDeviceStatus. These are parsed and pushed into one shared TileData, and every tile binds to
 * that TileData through its BindingSource. The component type in the configuration decides which
 * family of tiles is built, and TileState and TileSize decide which tile is on screen. Tiles call
 * the internal *_Click methods, which open an editor in the tile panel or in a modal form, and the
 * editor's callback builds the request and raises RequestResponse.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CBM20A.Pump.Resources;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    public partial class StatusUI : UserControl, UniversalControl.UI.StatusInterfaces.IUCUIStatusControl, ITilePanelTile
    {
        /// <summary>
        /// _tileData has to exist before InitializeTile runs, because every tile's BindingSource is
        /// pointed at it there. _componentType is still Unknown at this point, so the constructor
        /// always builds the default Iso* tiles. A later configuration of a different type replaces
        /// them.
        /// </summary>
        public StatusUI()
        {
            this._tileData = new TileData();
            // Hooks TileData back to this control, so a driver request asked for by the data layer
            // goes out through this control's DriverRequest event.
            this._tileData.DriverRequestDelegate = this.DoDriverRequest;

            InitializeComponent();

            InitializeTile();
        }


        /// <summary>
        /// Raises DriverRequest and returns the array that the handlers assign through the ref
        /// parameter. It returns null when nobody subscribes, and it also returns null when the
        /// handlers leave the array unassigned.
        /// </summary>
        private IUCDriverRequest[] DoDriverRequest(string[] identifiers)
        {
            if (this.DriverRequest == null)
            {
                return null;
            }

            Calvetix.UniversalControl.DataInterfaces.IUCDriverRequest[] driverRequestList = null;
            DriverRequest(identifiers, ref driverRequestList);

            return driverRequestList;
        }


        /// <summary> 
        /// Dispose tile
        /// </summary>
        public void TileDisposed()
        {
            // Dispose tile
            if (this._normalTile != null)
            {
                // Disposes each of the six tiles that exists and clears its field, so a repeated
                // call skips tiles that are already gone.
                _normalTile.Dispose();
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
                _normalTileL.Dispose();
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
            // Dispose status UI
            base.Dispose();

            // Requests an immediate garbage collection after all the tiles and the control itself
            // have been disposed.
            GC.Collect();
        }

        /// <summary>
        /// Set configuration settings.
        /// </summary>
        /// <param name="xmlConfigSettings">Configuration in XML format.</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            object data;
            // XML that fails to parse is dropped silently, and the current configuration and tiles
            // stay as they are.
            if (XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out data) == false)
            {
                return;
            }
            // SetConfigData reads data.Type straight away, so the parsed object is expected to be
            // a ConfigData.
            ConfigData config = data as ConfigData;
            this.SetConfigData(config);
        }

        /// <summary>
        /// Set status.
        /// </summary>
        /// <param name="xmlStatus">Status in XML format.</param>
        public void SetDeviceStatus(string xmlStatus)
        {
            object data;
            // As with configuration, unparsable status XML is ignored and the tiles keep showing
            // the last good status.
            if (XmlUtil.TryParse(xmlStatus, StatusData.Serializer, out data) == false)
            {
                return;
            }
            StatusData status = data as StatusData;
            this.SetStatusData(status);
        }

        /// <summary>
        /// Show help
        /// </summary>
        public void ShowHelp()
        {
        }


        #region Properties
        /// <summary>
        /// Get whether it is single detector status. Always false.
        /// </summary>
        public bool IsSingleDetector
        {
            // The setter throws away every assigned value, so the getter keeps returning false
            // whatever the host sets.
            set { }
            get { return false; }
        }
        #endregion


        #region Events
        /// <summary>
        /// When the driver make a request of the control, call this event.
        /// </summary>
        public event UniversalControl.Types.DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// Event by the control to add the log.
        /// </summary>
        public event UniversalControl.Types.LogEntryEventHandler LogEntry;

        #endregion


        #region public IUCUIStatusControl メンバ

        /// <summary>
        /// Processed end of the right button.
        /// </summary>
        /// <param name="xmlResponse">Response test each element of the panel tile of the driver button that is used in.</param>
        public void ReturnedRequestResponse(string xmlResponse)
        {
            // 直接制御の結果を返す
            // このxmlResponseはFireRequestResponseを使用した場合だけ返される
            // CBM-20Aでは未使用
        }

        #endregion

        #region public IUCUIStatusControlEvents メンバ

        /// <summary>
        ///When you want to use a direct execution method for the control.
        /// </summary>
        public event UniversalControl.Types.DirectControlEventHandler DirectControl;

        #endregion

        #region public IUCUIStatusControlEvents0 メンバ

        /// <summary>
        /// Request and response event.
        /// </summary>
        public event UniversalControl.Types.RequestResponseEventHandler RequestResponse;
        #endregion


        #region ITilePanelTile メンバ
        #region Members
        /// <summary>
        /// Set by SetTilePanel. While it is null, ShowParamUI falls back to a modal form, and the
        /// pump on and off commands do nothing.
        /// </summary>
        private ITilePanel _tilePanel;
        private EnumTileState _tileState = EnumTileState.Normal;
        /// <summary>
        /// This starts at the enum's default value. Only EnumTileSize.Large selects the L_ tiles,
        /// and every other size uses the standard set.
        /// </summary>
        private EnumTileSize _tileSize;
        /// <summary>
        /// Three states times two sizes makes six tiles. InitializeTile always replaces all six
        /// together, and CurrentTile picks one of them.
        /// </summary>
        private Tiles.TileBase _normalTile;
        private Tiles.TileBase _simpleTile;
        private Tiles.TileBase _detailTile;
        private Tiles.TileBase _normalTileL;
        private Tiles.TileBase _simpleTileL;
        private Tiles.TileBase _detailTileL;

        /// <summary>
        /// Data for tiles
        /// </summary>
        private TileData _tileData;
        #endregion


        #region Properties
        /// <summary>
        /// Changed only by SetConfigData. Its value picks the tile family in InitializeTile and
        /// decides which percentages SetParameter_Conc sends.
        /// </summary>
        private EnumComponentID _componentType = EnumComponentID.Unknown;
        /// <summary>
        /// Tile state
        /// </summary>
        public EnumTileState TileState
        {
            // The tile is swapped only when the state really changes, so setting the same state
            // again does not clear and re-add the same control.
            set
            {
                if (this._tileState != value)
                {
                    this._tileState = value;
                    this.OnCurrentTileChanged();
                }
            }
            get { return this._tileState; }
        }


        /// <summary>
        /// Tile size
        /// </summary>
        public EnumTileSize TileSize
        {
            // Works like TileState. A change of size re-runs OnCurrentTileChanged, which shows the
            // tile of the other size set for the same state.
            set
            {
                if (this._tileSize != value)
                {
                    this._tileSize = value;
                    this.OnCurrentTileChanged();
                }
            }
            get { return this._tileSize; }
        }
        #endregion


        #region Methods
        /// <summary>
        /// The stored panel is used by ShowParamUI to host editors, and by DoCommand_PumpOn and
        /// DoCommand_PumpOff to look up actions.
        /// </summary>
        public void SetTilePanel(ITilePanel tilePanel)
        {
            this._tilePanel = tilePanel;
        }


        public string GetTabLabel(bool isMulti)
        {
            // The label depends on the current tile state, so it can differ between Normal, Simple
            // and Detail.
            return this._tileData.GetTabLabel(this._tileState, isMulti);
        }


        /// <summary>
        /// Assignments are accepted and ignored, and the property has no getter.
        /// </summary>
        public bool IsPowerDown
        {
            set
            {
            }
        }
        #endregion
        #endregion


        private UserControl CurrentTile
        {
            get
            {
                // Example: when the size is Large and the state is Detail, the result is
                // _detailTileL. Any state other than Simple or Detail, Normal included, falls to
                // the default branch and gives the normal tile.
                if (this._tileSize == EnumTileSize.Large)
                {
                    switch (this._tileState)
                    {
                        case EnumTileState.Simple:
                            { return this._simpleTileL; }
                        case EnumTileState.Detail:
                            { return this._detailTileL; }
                        default:
                            { return this._normalTileL; }
                    }
                }
                else
                {
                    switch (this._tileState)
                    {
                        case EnumTileState.Simple:
                            { return this._simpleTile; }
                        case EnumTileState.Detail:
                            { return this._detailTile; }
                        default:
                            { return this._normalTile; }
                    }
                }
            }
        }


        private void InitializeTile()
        {
            // The old tiles are unbound from the shared TileData and their references dropped
            // before a new set is built, so data updates no longer reach the replaced tiles.
            if (this._normalTile != null)
            {
                this._normalTile.BindingSource.DataSource = null;
                this._normalTile = null;
            }
            if (this._simpleTile != null)
            {
                this._simpleTile.BindingSource.DataSource = null;
                this._simpleTile = null;
            }
            if (this._detailTile != null)
            {
                this._detailTile.BindingSource.DataSource = null;
                this._detailTile = null;
            }
            if (this._normalTileL != null)
            {
                this._normalTileL.BindingSource.DataSource = null;
                this._normalTileL = null;
            }
            if (this._simpleTileL != null)
            {
                this._simpleTileL.BindingSource.DataSource = null;
                this._simpleTileL = null;
            }
            if (this._detailTileL != null)
            {
                this._detailTileL.BindingSource.DataSource = null;
                this._detailTileL = null;
            }

            // Unknown and any value not listed (the default label) get the Iso* tiles. BGE and
            // BINPUMP share the Bge* tiles, TGE gets Tge*, and LPGE gets Qge*.
            switch (this._componentType)
            {
                default:
                case EnumComponentID.Unknown:
                {
                    this._normalTile = new Pump.Tiles.IsoNormalTile();
                    this._simpleTile = new Pump.Tiles.IsoSimpleTile();
                    this._detailTile = new Pump.Tiles.IsoDetailTile();
                    this._normalTileL = new Pump.Tiles.L_IsoNormalTile();
                    this._simpleTileL = new Pump.Tiles.L_IsoSimpleTile();
                    this._detailTileL = new Pump.Tiles.L_IsoDetailTile();
                    break;
                }
                case EnumComponentID.BGE:
                case EnumComponentID.BINPUMP:
                {
                    this._normalTile = new Pump.Tiles.BgeNormalTile();
                    this._simpleTile = new Pump.Tiles.BgeSimpleTile();
                    this._detailTile = new Pump.Tiles.BgeDetailTile();
                    this._normalTileL = new Pump.Tiles.L_BgeNormalTile();
                    this._simpleTileL = new Pump.Tiles.L_BgeSimpleTile();
                    this._detailTileL = new Pump.Tiles.L_BgeDetailTile();
                    break;
                }
                case EnumComponentID.TGE:
                {
                    this._normalTile = new Pump.Tiles.TgeNormalTile();
                    this._simpleTile = new Pump.Tiles.TgeSimpleTile();
                    this._detailTile = new Pump.Tiles.TgeDetailTile();
                    this._normalTileL = new Pump.Tiles.L_TgeNormalTile();
                    this._simpleTileL = new Pump.Tiles.L_TgeSimpleTile();
                    this._detailTileL = new Pump.Tiles.L_TgeDetailTile();
                    break;
                }
                case EnumComponentID.LPGE:
                {
                    this._normalTile = new Pump.Tiles.QgeNormalTile();
                    this._simpleTile = new Pump.Tiles.QgeSimpleTile();
                    this._detailTile = new Pump.Tiles.QgeDetailTile();
                    this._normalTileL = new Pump.Tiles.L_QgeNormalTile();
                    this._simpleTileL = new Pump.Tiles.L_QgeSimpleTile();
                    this._detailTileL = new Pump.Tiles.L_QgeDetailTile();
                    break;
                }
            }

            // Each tile receives this control through SetStatusUI and binds to the same TileData,
            // so all six show identical data whichever one is displayed.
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

            // Puts the newly built tile for the current state and size into Controls, in place of
            // the tile that was shown before.
            this.OnCurrentTileChanged();
        }


        /// <summary> 
        /// Set configuration settings to tile data.
        /// </summary>
        /// <param name="data"></param>
        private void SetConfigData(ConfigData data)
        {
            // コンポーネントタイプが変更になる場合はタイルを再生成する
            if (this._componentType != data.Type)
            {
                // The field is updated before InitializeTile, because the switch there reads
                // _componentType. Example: a configuration going from Unknown to TGE rebuilds all
                // six tiles as Tge*, while a configuration of the same type keeps the existing
                // tiles.
                this._componentType = data.Type;
                InitializeTile();
            }

            // The configuration is applied after any rebuild, so the new tiles pick it up through
            // their binding to _tileData.
            this._tileData.SetConfigData(data);
        }

        /// <summary> 
        /// Set status data to tile data.
        /// </summary>
        /// <param name="data"></param>
        private void SetStatusData(StatusData data)
        {
            // RequestResponse is the only channel that the SetParameter_* methods use to send
            // changes. HasControl is therefore recomputed on every status update from whether
            // anyone is subscribed.
            this._tileData.HasControl = (this.RequestResponse != null);
            this._tileData.SetStatusData(data);
        }

        /// <summary>
        /// Process at the transition of the tile when the current tile is switched.
        /// </summary>
        private void OnCurrentTileChanged()
        {
            // Layout is suspended while the displayed tile is removed and the current one is
            // added. A single layout pass then follows.
            this.SuspendLayout();
            this.Controls.Clear();
            this.Controls.Add(this.CurrentTile);
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        /// <summary>
        /// Show parameter setting UI
        /// </summary>
        /// <param name="paramUI"></param>
        private void ShowParamUI(UserControl paramUI)
        {
            // Inside a tile panel the editor is shown as the panel's action UI. Without a panel, a
            // ParamSettingForm wraps the editor and ShowDialog blocks until the user closes it.
            if (this._tilePanel != null)
            {
                _tilePanel.ShowActionUI(paramUI as ITilePanelActionBase, true);
            }
            else
            {
                ParamUI.ParamSettingForm form = new ParamUI.ParamSettingForm();
                form.SetParamUI(paramUI);
                form.ShowDialog();
            }
        }


        /// <summary>
        /// Builds one SetProperty request against the "method" resource. PercentB is always sent,
        /// PercentC only for TGE and LPGE, and PercentD only for LPGE. Example: for BGE, only
        /// PercentB goes out, even though C and D are passed in.
        /// </summary>
        private void SetParameter_Conc(double percentB, double percentC, double percentD)
        {
            ResourceRequestHelper helper = new ResourceRequestHelper();
            helper.ResourceID = "method";
            helper.AddProperty("PercentB", percentB);

            if (_componentType == EnumComponentID.TGE ||
                _componentType == EnumComponentID.LPGE)
            {
                helper.AddProperty("PercentC", percentC);
            }

            if (_componentType == EnumComponentID.LPGE)
            {
                helper.AddProperty("PercentD", percentD);
            }

            // Without a RequestResponse subscriber no request is built, and the edited value is
            // not sent anywhere.
            if (this.RequestResponse != null)
            {
                string requestXml = ControlRequestHelper.CreateXmlRequest(
                    "SetProperty",
                    helper.Serialize());

                this.RequestResponse(requestXml);
            }
        }
        /// <summary>
        /// The value is the valve string produced by ValveValue.ToString in
        /// paramSetting_SVA_DoSetParam. It is sent as SolenoidValveA on the "method" resource.
        /// </summary>
        private void SetParameter_ValveA(string value)
        {
            ResourceRequestHelper helper = new ResourceRequestHelper();
            helper.ResourceID = "method";
            helper.AddProperty("SolenoidValveA", value);

            if (this.RequestResponse != null)
            {
                string requestXml = ControlRequestHelper.CreateXmlRequest(
                    "SetProperty",
                    helper.Serialize());

                this.RequestResponse(requestXml);
            }
        }
        /// <summary>
        /// Same as ValveA, but the property is SolenoidValveB.
        /// </summary>
        private void SetParameter_ValveB(string value)
        {
            ResourceRequestHelper helper = new ResourceRequestHelper();
            helper.ResourceID = "method";
            helper.AddProperty("SolenoidValveB", value);

            if (this.RequestResponse != null)
            {
                string requestXml = ControlRequestHelper.CreateXmlRequest(
                    "SetProperty",
                    helper.Serialize());

                this.RequestResponse(requestXml);
            }
        }
        /// <summary>
        /// Same as ValveA, but the property is SolenoidValveC.
        /// </summary>
        private void SetParameter_ValveC(string value)
        {
            ResourceRequestHelper helper = new ResourceRequestHelper();
            helper.ResourceID = "method";
            helper.AddProperty("SolenoidValveC", value);

            if (this.RequestResponse != null)
            {
                string requestXml = ControlRequestHelper.CreateXmlRequest(
                    "SetProperty",
                    helper.Serialize());

                this.RequestResponse(requestXml);
            }
        }
        /// <summary>
        /// Unlike SetParameter_Conc, all three mixing percentages are always sent, whatever the
        /// component type. The property names carry the PumpA_ prefix.
        /// </summary>
        private void SetParameter_BlendingA(double percentB, double percentC, double percentD)
        {
            ResourceRequestHelper helper = new ResourceRequestHelper();
            helper.ResourceID = "method";
            helper.AddProperty("PumpA_MixingPercentB", percentB);
            helper.AddProperty("PumpA_MixingPercentC", percentC);
            helper.AddProperty("PumpA_MixingPercentD", percentD);

            if (this.RequestResponse != null)
            {
                string requestXml = ControlRequestHelper.CreateXmlRequest(
                    "SetProperty",
                    helper.Serialize());

                this.RequestResponse(requestXml);
            }
        }
        /// <summary>
        /// Same as BlendingA, with the PumpB_ prefix on every property name.
        /// </summary>
        private void SetParameter_BlendingB(double percentB, double percentC, double percentD)
        {
            ResourceRequestHelper helper = new ResourceRequestHelper();
            helper.ResourceID = "method";
            helper.AddProperty("PumpB_MixingPercentB", percentB);
            helper.AddProperty("PumpB_MixingPercentC", percentC);
            helper.AddProperty("PumpB_MixingPercentD", percentD);

            if (this.RequestResponse != null)
            {
                string requestXml = ControlRequestHelper.CreateXmlRequest(
                    "SetProperty",
                    helper.Serialize());

                this.RequestResponse(requestXml);
            }
        }
        /// <summary>
        /// Same as BlendingA, with the PumpC_ prefix on every property name.
        /// </summary>
        private void SetParameter_BlendingC(double percentB, double percentC, double percentD)
        {
            ResourceRequestHelper helper = new ResourceRequestHelper();
            helper.ResourceID = "method";
            helper.AddProperty("PumpC_MixingPercentB", percentB);
            helper.AddProperty("PumpC_MixingPercentC", percentC);
            helper.AddProperty("PumpC_MixingPercentD", percentD);

            if (this.RequestResponse != null)
            {
                string requestXml = ControlRequestHelper.CreateXmlRequest(
                    "SetProperty",
                    helper.Serialize());

                this.RequestResponse(requestXml);
            }
        }
        /// <summary>
        /// Looks up the PumpOn action of the tile panel and runs it. It does nothing when there is
        /// no panel, when no action comes back, when the action is not an IUCGenericItemAction, or
        /// when the action is disabled.
        /// </summary>
        private void DoCommand_PumpOn()
        {
            IUCGenericItemBase actionBase = null;
            if (this._tilePanel != null)
            {
                this._tilePanel.GetAction(EnumActionType.PumpOn, out actionBase);
            }
            if (actionBase == null)
                return;
            IUCGenericItemAction action = actionBase as IUCGenericItemAction;
            if (action == null)
                return;
            if (!action.Enabled)
                return;
            action.Execute();
        }
        /// <summary>
        /// Mirrors DoCommand_PumpOn for the PumpOff action, with the same four early exits.
        /// </summary>
        private void DoCommand_PumpOff()
        {
            IUCGenericItemBase actionBase = null;
            if (this._tilePanel != null)
            {
                this._tilePanel.GetAction(EnumActionType.PumpOff, out actionBase);
            }
            if (actionBase == null)
                return;
            IUCGenericItemAction action = actionBase as IUCGenericItemAction;
            if (action == null)
                return;
            if (!action.Enabled)
                return;
            action.Execute();
        }


        /// <summary>
        /// Each DoSetParam callback returns false to refuse the edit while the editor reports
        /// invalid input, and true once the request has been handed to SetParameter_*. This one
        /// sends the three percentages read back from the concentration editor.
        /// </summary>
        private bool paramSetting_Conc_DoSetParam()
        {
            if (!this._concSettingUI.IsValueValid)
            {
                return false;
            }
            SetParameter_Conc(this._concSettingUI.PercentB, this._concSettingUI.PercentC, this._concSettingUI.PercentD);
            return true;
        }
        /// <summary>
        /// The valve position chosen in the shared valve editor is turned into a string using pump
        /// A's valve type from TileData. No validity check is made, so this always returns true.
        /// </summary>
        private bool paramSetting_SVA_DoSetParam()
        {
            int pos = this._valveSettingUI.ValvePosition;
            string valveValue = ValveValue.ToString(this._tileData.PumpA_ValveType, pos);
            SetParameter_ValveA(valveValue);
            return true;
        }
        /// <summary>
        /// Same as the pump A callback, but it uses pump B's valve type and sends SolenoidValveB.
        /// </summary>
        private bool paramSetting_SVB_DoSetParam()
        {
            int pos = this._valveSettingUI.ValvePosition;
            string valveValue = ValveValue.ToString(this._tileData.PumpB_ValveType, pos);
            SetParameter_ValveB(valveValue);
            return true;
        }
        /// <summary>
        /// Same as the pump A callback, but it uses pump C's valve type and sends SolenoidValveC.
        /// </summary>
        private bool paramSetting_SVC_DoSetParam()
        {
            int pos = this._valveSettingUI.ValvePosition;
            string valveValue = ValveValue.ToString(this._tileData.PumpC_ValveType, pos);
            SetParameter_ValveC(valveValue);
            return true;
        }
        /// <summary>
        /// Reads the shared blending editor. The pump letter in this callback's name decides which
        /// PumpX_ property names are written.
        /// </summary>
        private bool paramSetting_BlendingA_DoSetParam()
        {
            if (!this._blendingSettingUI.IsValueValid)
            {
                return false;
            }
            SetParameter_BlendingA(this._blendingSettingUI.PercentB, this._blendingSettingUI.PercentC, this._blendingSettingUI.PercentD);
            return true;
        }
        private bool paramSetting_BlendingB_DoSetParam()
        {
            if (!this._blendingSettingUI.IsValueValid)
            {
                return false;
            }
            SetParameter_BlendingB(this._blendingSettingUI.PercentB, this._blendingSettingUI.PercentC, this._blendingSettingUI.PercentD);
            return true;
        }
        private bool paramSetting_BlendingC_DoSetParam()
        {
            if (!this._blendingSettingUI.IsValueValid)
            {
                return false;
            }
            SetParameter_BlendingC(this._blendingSettingUI.PercentB, this._blendingSettingUI.PercentC, this._blendingSettingUI.PercentD);
            return true;
        }
        /// <summary>
        /// Reads the flow as a double from the generic editor and sends it under the property name
        /// "Flow".
        /// </summary>
        private bool paramSetting_Flow_DoSetParam()
        {
            if (!this._paramSettingUI.IsValueValid)
            {
                return false;
            }

            double val;
            this._paramSettingUI.GetValue(out val);
            SetParameter("Flow", val);
            return true;

        }


        /// <summary>
        /// These property names are shared by the int and the double callbacks, so both variants
        /// write the same setting.
        /// </summary>
        private static readonly string ParamID_MinimumPressureLimit = "MinimumPressureLimit";
        private static readonly string ParamID_MaximumPressureLimit = "MaximumPressureLimit";

        /// <summary>
        /// Chosen by SetParameterValue when the pressure bounds are ints. The int value widens
        /// implicitly to the double parameter of SetParameter.
        /// </summary>
        private bool paramSetting_PMin_DoSetIntParam()
        {
            if (!this._paramSettingUI.IsValueValid)
            {
                return false;
            }

            int val;
            this._paramSettingUI.GetValue(out val);
            SetParameter(ParamID_MinimumPressureLimit, val);
            return true;

        }
        /// <summary>
        /// Chosen when the pressure bounds are doubles. It reads the editor's value as a double.
        /// </summary>
        private bool paramSetting_PMin_DoSetDoubleParam()
        {
            if (!this._paramSettingUI.IsValueValid)
            {
                return false;
            }

            double val;
            this._paramSettingUI.GetValue(out val);
            SetParameter(ParamID_MinimumPressureLimit, val);
            return true;

        }
        /// <summary>
        /// Int variant for the maximum pressure limit, chosen by SetParameterValue(true) for int
        /// bounds or bounds of any other type.
        /// </summary>
        private bool paramSetting_PMax_DoSetIntParam()
        {
            if (!this._paramSettingUI.IsValueValid)
            {
                return false;
            }

            int val;
            this._paramSettingUI.GetValue(out val);
            SetParameter(ParamID_MaximumPressureLimit, val);
            return true;

        }
        /// <summary>
        /// Double variant for the maximum pressure limit, chosen when the bounds are doubles.
        /// </summary>
        private bool paramSetting_PMax_DoSetDoubleParam()
        {
            if (!this._paramSettingUI.IsValueValid)
            {
                return false;
            }

            double val;
            this._paramSettingUI.GetValue(out val);
            SetParameter(ParamID_MaximumPressureLimit, val);
            return true;

        }
        /// <summary>
        /// A general single-property request, used for flow and for both pressure limits. It builds
        /// the request in the same way as the SetParameter_* methods.
        /// </summary>
        private void SetParameter(string id, double value)
        {
            ResourceRequestHelper helper = new ResourceRequestHelper();
            helper.ResourceID = "method";
            helper.AddProperty(id, value);

            if (this.RequestResponse != null)
            {
                string requestXml = ControlRequestHelper.CreateXmlRequest(
                    "SetProperty",
                    helper.Serialize());

                this.RequestResponse(requestXml);
            }

        }

        /// <summary>
        /// Every click handler returns early when TileData reports that direct control is not
        /// possible, so no editor opens and no command is sent.
        /// </summary>
        private bool CanDirectControl
        {
            get
            {
                return _tileData.CanDirectControl;
            }
        }

        /// <summary>
        /// Created on the first click and reused afterwards. Each click reloads the values and
        /// rebinds the callback, so no state from an earlier edit carries over.
        /// </summary>
        private ParamUI.ConcSettingControl _concSettingUI;
        internal void concControl_Click()
        {
            if (!CanDirectControl)
                return;


            if (_concSettingUI == null)
            {
                _concSettingUI = new ParamUI.ConcSettingControl();
            }

            // The component type is passed on, along with the current percentages from TileData as
            // starting values.
            this._concSettingUI.PumpType = this._componentType;
            this._concSettingUI.PercentB = this._tileData.PercentB;
            this._concSettingUI.PercentC = this._tileData.PercentC;
            this._concSettingUI.PercentD = this._tileData.PercentD;

            // The callback is assigned again on each open, so confirming the editor always sends
            // the concentration request.
            _concSettingUI.DoSetParamHandle = new ParamUI.DoSetParamDelegate(this.paramSetting_Conc_DoSetParam);
            this.ShowParamUI(_concSettingUI);

        }

        /// <summary>
        /// One valve editor serves pumps A, B and C. The callback assigned just before the editor
        /// is shown decides which valve the confirmed position is written to.
        /// </summary>
        private ParamUI.ValveSettingControl _valveSettingUI;
        internal void svIconA_Click()
        {
            if (!CanDirectControl)
                return;


            if (_valveSettingUI == null)
            {
                _valveSettingUI = new ParamUI.ValveSettingControl();
            }

            // The editor starts from pump A's current valve type and position as held in TileData.
            this._valveSettingUI.ValveType = this._tileData.PumpA_ValveType;
            this._valveSettingUI.ValvePosition = this._tileData.PumpA_ValvePosition;

            _valveSettingUI.DoSetParamHandle = new ParamUI.DoSetParamDelegate(this.paramSetting_SVA_DoSetParam);
            this.ShowParamUI(_valveSettingUI);

        }
        internal void svIconB_Click()
        {
            if (!CanDirectControl)
                return;


            if (_valveSettingUI == null)
            {
                _valveSettingUI = new ParamUI.ValveSettingControl();
            }

            // The editor is loaded with pump B's valve type and position, and then bound to the
            // SVB callback.
            this._valveSettingUI.ValveType = this._tileData.PumpB_ValveType;
            this._valveSettingUI.ValvePosition = this._tileData.PumpB_ValvePosition;

            _valveSettingUI.DoSetParamHandle = new ParamUI.DoSetParamDelegate(this.paramSetting_SVB_DoSetParam);
            this.ShowParamUI(_valveSettingUI);

        }
        internal void svIconC_Click()
        {
            if (!CanDirectControl)
                return;


            if (_valveSettingUI == null)
            {
                _valveSettingUI = new ParamUI.ValveSettingControl();
            }

            // The editor is loaded with pump C's valve type and position, and then bound to the
            // SVC callback.
            this._valveSettingUI.ValveType = this._tileData.PumpC_ValveType;
            this._valveSettingUI.ValvePosition = this._tileData.PumpC_ValvePosition;

            _valveSettingUI.DoSetParamHandle = new ParamUI.DoSetParamDelegate(this.paramSetting_SVC_DoSetParam);
            this.ShowParamUI(_valveSettingUI);

        }

        /// <summary>
        /// Shared by blendingA/B/C_Click in the same way as the valve editor. The bound callback
        /// picks the pump letter.
        /// </summary>
        private ParamUI.BlendingSettingControl _blendingSettingUI;
        internal void blendingA_Click()
        {
            if (!CanDirectControl)
                return;


            if (_blendingSettingUI == null)
            {
                _blendingSettingUI = new ParamUI.BlendingSettingControl();
            }

            // The starting values are pump A's current mixing percentages from TileData.
            this._blendingSettingUI.PercentB = this._tileData.PumpA_MixingPercentB;
            this._blendingSettingUI.PercentC = this._tileData.PumpA_MixingPercentC;
            this._blendingSettingUI.PercentD = this._tileData.PumpA_MixingPercentD;

            _blendingSettingUI.DoSetParamHandle = new ParamUI.DoSetParamDelegate(this.paramSetting_BlendingA_DoSetParam);
            this.ShowParamUI(_blendingSettingUI);

        }
        internal void blendingB_Click()
        {
            if (!CanDirectControl)
                return;


            if (_blendingSettingUI == null)
            {
                _blendingSettingUI = new ParamUI.BlendingSettingControl();
            }

            // Loads pump B's mixing percentages, and then binds the BlendingB callback.
            this._blendingSettingUI.PercentB = this._tileData.PumpB_MixingPercentB;
            this._blendingSettingUI.PercentC = this._tileData.PumpB_MixingPercentC;
            this._blendingSettingUI.PercentD = this._tileData.PumpB_MixingPercentD;

            _blendingSettingUI.DoSetParamHandle = new ParamUI.DoSetParamDelegate(this.paramSetting_BlendingB_DoSetParam);
            this.ShowParamUI(_blendingSettingUI);

        }
        internal void blendingC_Click()
        {
            if (!CanDirectControl)
                return;


            if (_blendingSettingUI == null)
            {
                _blendingSettingUI = new ParamUI.BlendingSettingControl();
            }

            // Loads pump C's mixing percentages, and then binds the BlendingC callback.
            this._blendingSettingUI.PercentB = this._tileData.PumpC_MixingPercentB;
            this._blendingSettingUI.PercentC = this._tileData.PumpC_MixingPercentC;
            this._blendingSettingUI.PercentD = this._tileData.PumpC_MixingPercentD;

            _blendingSettingUI.DoSetParamHandle = new ParamUI.DoSetParamDelegate(this.paramSetting_BlendingC_DoSetParam);
            this.ShowParamUI(_blendingSettingUI);

        }
        internal void statusPumpOn_Click()
        {
            if (!CanDirectControl)
                return;

            // Acts as a toggle. A pump that TileData reports as on gets the PumpOff action, and
            // otherwise the PumpOn action is used.
            if (this._tileData.PumpOn)  // ポンプ 消灯指令
            {
                DoCommand_PumpOff();
            }
            else
            {
                DoCommand_PumpOn();
            }
        }
        /// <summary>
        /// Returns 0 for text that does not parse. Example: "abc" or an empty string gives 0, while
        /// "12.5" gives 12.5 under the current culture.
        /// </summary>
        private double ParseDoubleValue(string text)
        {
            double value = 0;
            if (!double.TryParse(text, out value))
            {
                value = 0;
            }
            return value;
        }
        /// <summary>
        /// Example: "12" gives 12, but "12.5" gives 0, because int.TryParse rejects a decimal part.
        /// </summary>
        private int ParseIntValue(string text)
        {
            int value = 0;
            if (!int.TryParse(text, out value))
            {
                value = 0;
            }
            return value;
        }

        /// <summary>
        /// Opens the generic editor for flow in mL/min. The bounds and the number of digits come
        /// from TileData's resource description for "Flow".
        /// </summary>
        internal void flow_Click111()
        {
            if (!CanDirectControl)
                return;

            if (_paramSettingUI == null)
            {
                _paramSettingUI = new ParamSettingUI();
            }

            this._paramSettingUI.UpdateParameter = new ParamSettingUI.UpdateParameterDelegate(this.paramSetting_Flow_DoSetParam);
            _paramSettingUI.Initialize(Resources.NamedStrings.DESC_Flow, UnitString.Unit_mL_per_min);
            SetFlowParameterValue();

            ShowParamUI(_paramSettingUI);


        }

        internal void PMin_Click111()
        {
            if (!CanDirectControl)
                return;

            if (_paramSettingUI == null)
            {
                _paramSettingUI = new ParamSettingUI();
            }

            // The pressure unit comes from TileData. SetParameterValue(false) then chooses the
            // bounds and the int or double callback for the minimum limit.
            _paramSettingUI.Initialize(Resources.NamedStrings.DESC_MinimumPressureLimit, this._tileData.PressureUnit);
            SetParameterValue(false);

            ShowParamUI(_paramSettingUI);

        }

        internal void PMax_Click111()
        {
            if (!CanDirectControl)
                return;

            if (_paramSettingUI == null)
            {
                _paramSettingUI = new ParamSettingUI();
            }

            // Like PMin_Click111, except that SetParameterValue(true) also limits the lower bound
            // by the current minimum limit.
            _paramSettingUI.Initialize(Resources.NamedStrings.DESC_MaximumPressureLimit, this._tileData.PressureUnit);
            SetParameterValue(true);

            ShowParamUI(_paramSettingUI);
        }
        /// <summary>
        /// The generic editor is shared by flow, minimum pressure and maximum pressure. Each click
        /// re-initializes its label, unit, value and callback.
        /// </summary>
        private ParamSettingUI _paramSettingUI;
        private void SetFlowParameterValue()
        {
            // Get the resource description of Flow
            double minVal;
            double maxVal;
            double digit;
            // TileData returns the allowed range and the number of digits for flow. The editor is
            // then loaded with the current flow within that range.
            this._tileData.GetResourceDescription("Flow", out minVal, out maxVal, out digit);
            _paramSettingUI.SetValue(this._tileData.Flow, minVal, maxVal, digit);

        }

        /// <summary>
        /// The runtime type of minVal decides both the SetValue overload and the callback. An int
        /// picks the int variants, a double picks the double variants with digits, and any other
        /// type uses the full int range with the int callback.
        /// </summary>
        private void SetParameterValue(bool isMaximum)
        {
            object minVal;
            object maxVal;
            object inMinVal;
            object inMaxVal;
            double digit;
            this._tileData.GetPressureDescription(out minVal, out maxVal, out inMinVal, out inMaxVal, out digit);

            // When editing the maximum, the lower bound is raised to the current minimum limit, so
            // the maximum cannot be set below it. Example: with a description minimum of 0 and a
            // current minimum limit of "5", the editor allows values from 5 to maxVal.
            if (isMaximum)
            {
                //　最大値のパラメータを表示する場合に、最大値よりパラメータを表示するとき、最大値と最小値が見えなくなるので
                // 値をチェックや補正する必要がある。
                if (minVal is int)
                {
                    int curMinVal = ParseIntValue(this._tileData.MinimumPressureLimit);
                    if ((int)minVal < curMinVal)
                    {
                        minVal = curMinVal;
                    }
                    _paramSettingUI.SetValue(this._tileData.MaximumPressureLimit, (int)minVal, (int)maxVal);
                    _paramSettingUI.UpdateParameter = new ParamSettingUI.UpdateParameterDelegate(this.paramSetting_PMax_DoSetIntParam);
                }
                else if (minVal is double)
                {
                    double curMinVal = ParseDoubleValue(this._tileData.MinimumPressureLimit);
                    if ((double)minVal < curMinVal)
                    {
                        minVal = curMinVal;
                    }
                    _paramSettingUI.SetValue(this._tileData.MaximumPressureLimit, (double)minVal, (double)maxVal, digit);
                    _paramSettingUI.UpdateParameter = new ParamSettingUI.UpdateParameterDelegate(this.paramSetting_PMax_DoSetDoubleParam);
                }
                else
                {
                    // Any other type of minVal gives an unbounded int range, from int.MinValue to
                    // int.MaxValue, paired with the int callback.
                    _paramSettingUI.SetValue(this._tileData.MaximumPressureLimit, int.MinValue, int.MaxValue);
                    _paramSettingUI.UpdateParameter = new ParamSettingUI.UpdateParameterDelegate(this.paramSetting_PMax_DoSetIntParam);
                }
            }
            else
            {
                // When editing the minimum, the bounds come from inMinVal and inMaxVal, cast to
                // the type that minVal has.
                if (minVal is int)
                {
                    int curMaxVal = ParseIntValue(this._tileData.MaximumPressureLimit);

                    _paramSettingUI.SetValue(this._tileData.MinimumPressureLimit, (int)inMinVal, (int)inMaxVal);
                    _paramSettingUI.UpdateParameter = new ParamSettingUI.UpdateParameterDelegate(this.paramSetting_PMin_DoSetIntParam);
                }
                else if (minVal is double)
                {
                    double curMaxVal = ParseDoubleValue(this._tileData.MaximumPressureLimit);
                    _paramSettingUI.SetValue(this._tileData.MinimumPressureLimit, (double)inMinVal, (double)inMaxVal, digit);
                    _paramSettingUI.UpdateParameter = new ParamSettingUI.UpdateParameterDelegate(this.paramSetting_PMin_DoSetDoubleParam);
                }
                else
                {
                    // As in the maximum branch, any other type of minVal falls back to the full
                    // int range and the int callback.
                    _paramSettingUI.SetValue(this._tileData.MinimumPressureLimit, int.MinValue, int.MaxValue);
                    _paramSettingUI.UpdateParameter = new ParamSettingUI.UpdateParameterDelegate(this.paramSetting_PMin_DoSetIntParam);
                }
            }
        }



        /// <summary>
        ///To fire an event that the driver make a request of the control.
        /// </summary>
        /// <param name="identifiers"></param>
        /// <param name="driverRequestList"></param>
        private void FireDriverRequest(
            string[] identifiers,
            IUCDriverRequest[] driverRequestList)
        {
            // Raises DriverRequest only when a handler is attached. Any array the handlers assign
            // through ref stays local to this method.
            if (this.DriverRequest != null)
            {
                this.DriverRequest(identifiers, ref driverRequestList);
            }
        }

        /// <summary>
        /// Add an event for the log.
        /// </summary>
        /// <param name="logMessage">The Japanese message to add to the log.</param>
        /// <param name="logEnMessage">Message to be added to the log of English.</param>
        private void FireLogEntry(
            string logMessage,
            string logEnMessage)
        {
            // Passes the Japanese and the English message to LogEntry handlers, and does nothing
            // when none are attached.
            if (this.LogEntry != null)
            {
                this.LogEntry(logMessage, logEnMessage);
            }
        }

        private void FireDirectControl(string xmlData)
        {
            // Sends the XML to DirectControl handlers, and does nothing when none are attached.
            if (this.DirectControl != null)
            {
                DirectControl(xmlData);
            }
        }
    }
}

/*
 * Hosts an oven status panel that shows one of six tile controls, three display states in two
 * sizes, all bound to one shared TileData object. Incoming config and status XML is parsed and
 * passed into that TileData, so every tile sees the same values. Clicks forwarded from the tiles
 * open reusable parameter controls through the tile panel, or run OvenOn/OvenOff actions the panel
 * supplies. Confirmed settings are built into "SetProperty" XML requests and sent through the
 * RequestResponse event. They are sent only when RequestResponse has a subscriber. The same
 * condition sets TileData.HasControl.
 */
using System;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Oven
{
    public class StatusUI : System.Windows.Forms.UserControl, IUCUIStatusControl, ITilePanelTile
    {
        #region Properties

        /// <summary>
        /// Assigning a new state replaces the hosted tile right away. Assigning the current value
        /// does nothing, so the control tree is not rebuilt.
        /// </summary>
        public EnumTileState TileState
        {
            get
            {
                return _tileState;
            }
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
        /// Normal on creation, so the first tile shown is a normal tile.
        /// </summary>
        private EnumTileState _tileState = EnumTileState.Normal;

        /// <summary>
        /// Works like TileState: a change swaps in the tile that matches the new size. No swap
        /// happens for an equal value.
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

        /// <summary>
        /// The panel is stored for later. Until it is set, parameter dialogs are not shown and oven
        /// commands stop early.
        /// </summary>
        public void SetTilePanel(ITilePanel tilePanel)
        {
            _tilePanel = tilePanel;
        }
        public string GetTabLabel(bool isMulti)
        {
            // The label comes from the shared TileData and depends on the current display state.
            return _tileData.GetTabLabel(this.TileState, isMulti);
        }
        /// <summary>
        /// Maps size and state to one of the six tiles. Only Large picks the L_ set. Any state
        /// other than Simple or Detail gives the normal tile. For example, Large with Detail
        /// returns _detailTileL, and any other size with Simple returns _simpleTile.
        /// </summary>
        private System.Windows.Forms.UserControl CurrentTile
        {
            get
            {
                if (_tileSize == EnumTileSize.Large)
                {
                    switch (_tileState)
                    {
                        case EnumTileState.Simple: return _simpleTileL;
                        case EnumTileState.Detail: return _detailTileL;
                        default: return _normalTileL;
                    }
                }
                else
                {
                    switch (_tileState)
                    {
                        case EnumTileState.Simple: return _simpleTile;
                        case EnumTileState.Detail: return _detailTile;
                        default: return _normalTile;
                    }
                }
            }
        }
        #endregion

        #region Constructors & Destructor
        //
        // constructor
        //
        public StatusUI()
        {
            // TileData has to exist before InitializeTile, because every tile binds to it there.
            _tileData = new TileData();
            // Lets TileData ask the host for driver data through this control's DriverRequest
            // event.
            _tileData.DriverRequestDelegate = new Calvetix.BELRARO.DataHelper.DriverRequestDelegate(DoDriverRequest);

            this.InitializeComponent();

            // Runs after the designer setup, so the first tile is added to a control that is
            // already configured.
            InitializeTile();
        }
        private IUCDriverRequest[] DoDriverRequest(string[] identifiers)
        {
            // With no subscriber, callers get null, not an empty array. A null identifiers array
            // throws here, because Length is read before anything else.
            if (DriverRequest == null)
                return null;

            // The array is sized to match identifiers one to one. The handler receives it by ref
            // and may fill it or replace it, and whichever array it leaves is returned.
            var driverRequestList = new IUCDriverRequest[identifiers.Length];
            DriverRequest(identifiers, ref driverRequestList);
            return driverRequestList;
        }
        //
        // TileDisposed
        //
        public void TileDisposed()
        {
            // All six tiles are disposed, not just the hosted one. Tiles not currently in Controls
            // are not children of this control, so disposing it would not reach them.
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

            // The tile fields are already null at this point, so CurrentTile returns null
            // afterwards.
            this.Dispose();

            System.GC.Collect();
        }
        #endregion

        #region Method (Type - IUCUIStatusControl)
        //
        // SetConfigSettings
        //
        public void SetConfigSettings(string xmlConfigSettings)
        {
            object obj;
            // XML that fails to parse is ignored without any message, and the previous
            // configuration stays in place.
            if (!XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out obj))
                return;

            // A parsed object of another type becomes null here and is still passed on.
            ConfigData data = obj as ConfigData;
            this.SetConfigData(data);
        }
        //
        // SetDeviceStatus
        //
        public void SetDeviceStatus(string xmlStatus)
        {
            object obj;
            // Status XML that fails to parse is dropped, and the tiles keep showing the last good
            // status.
            if (!XmlUtil.TryParse(xmlStatus, StatusData.Serializer, out obj))
                return;

            StatusData data = obj as StatusData;
            this.SetStatusData(data);
        }
        #endregion

        #region Method (Type - IUCUIStatusBase) 
        //=========    Type - IRCUIStatusBase   ===============================
        //
        // ShowHelp
        //
        public void ShowHelp()
        {
            return;
        }
        #endregion
        #region Event (Type - IUCUIStatusBaseEvents)
        //
        // DriverRequest
        //
        public event DriverRequestEventHandler DriverRequest;
        //
        // LogEntry
        //
        public event LogEntryEventHandler LogEntry;
        #endregion

        #region Method (Type - IUCUIStatusControlEvents)
        //=========    Type - IRCUIStatusControlEvents   ======================
        //
        // ReturnedRequestResponse
        //
        public void ReturnedRequestResponse(string xmlResponse)
        {
        }
        #endregion
        #region Event (Type - IUCUIStatusControlEvents)
        //
        // DirectControl
        //
        public event DirectControlEventHandler DirectControl;
        //
        // RequestResponse
        //
        public event RequestResponseEventHandler RequestResponse;
        #endregion






        #region private部

        /// <summary>
        /// One ID serves two steps: it looks up the value's digit count and lower limit, and it
        /// names the property sent to the device.
        /// </summary>
        private static readonly string ParamID_MaxTemperature = "MaximumTemperatureLimit";

        private ITilePanel _tilePanel;
        /// <summary>
        /// Starts at the enum's default value. CurrentTile treats every value other than Large as
        /// the small size.
        /// </summary>
        private EnumTileSize _tileSize;

        /// <summary>
        /// The small tiles. They are created once and reused whenever state or size switches back
        /// to them.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.Oven.Tiles.TileBase _normalTile;
        private Calvetix.BELRARO.CBM20A.Oven.Tiles.TileBase _simpleTile;
        private Calvetix.BELRARO.CBM20A.Oven.Tiles.TileBase _detailTile;

        /// <summary>
        /// The large counterparts of the three tiles above. CurrentTile picks them when TileSize is
        /// Large.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.Oven.Tiles.TileBase _normalTileL;
        private Calvetix.BELRARO.CBM20A.Oven.Tiles.TileBase _simpleTileL;
        private Calvetix.BELRARO.CBM20A.Oven.Tiles.TileBase _detailTileL;

        /// <summary>
        /// The one data source shared by all six tiles, so switching tiles never loses displayed
        /// values.
        /// </summary>
        private TileData _tileData;

        private void InitializeTile()
        {
            _normalTile = new Calvetix.BELRARO.CBM20A.Oven.Tiles.OvenNormalTile();
            _simpleTile = new Calvetix.BELRARO.CBM20A.Oven.Tiles.OvenSimpleTile();
            _detailTile = new Calvetix.BELRARO.CBM20A.Oven.Tiles.OvenDetailTile();

            _normalTileL = new Calvetix.BELRARO.CBM20A.Oven.Tiles.L_OvenNormalTile();
            _simpleTileL = new Calvetix.BELRARO.CBM20A.Oven.Tiles.L_OvenSimpleTile();
            _detailTileL = new Calvetix.BELRARO.CBM20A.Oven.Tiles.L_OvenDetailTile();

            // Each tile gets a back reference to this control and the shared data source. The
            // tiles themselves then call the internal click handlers below.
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

            // Places the initial tile, which is normal and sized by the default _tileSize.
            OnCurrentTileChanged();
        }
        private void SetConfigData(ConfigData data)
        {
            _tileData.SetConfigData(data);
        }

        private void SetStatusData(StatusData data)
        {
            // Refreshed on every status update, before the data is applied. The flag is true only
            // while someone listens to RequestResponse, which is the only way the Set helpers send
            // anything.
            _tileData.HasControl = (this.RequestResponse == null) ? false : true;
            _tileData.SetStatusData(data);
        }
        private void OnCurrentTileChanged()
        {
            this.SuspendLayout();
            // Controls.Clear detaches the old tile without disposing it. This lets it be shown
            // again later, and it also means TileDisposed must dispose it.
            this.Controls.Clear();
            this.Controls.Add(this.CurrentTile);
            // Layout is suspended during the swap, so the control does not lay itself out with no
            // child in between.
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private void ShowParamUI(System.Windows.Forms.UserControl paramUI)
        {
            if (_tilePanel != null)
            {
                // The control is cast to ITilePanelActionBase and shown by the panel. Without a
                // panel nothing is shown.
                _tilePanel.ShowActionUI(paramUI as ITilePanelActionBase, true);
            }
        }
        #region device parameter operation
        private void SetParameter_ValveL(int position)
        {
            // Every Set helper builds the same request: a "method" resource carrying one or more
            // properties, wrapped as a "SetProperty" XML request. When no one subscribes to
            // RequestResponse, the request is built but never sent.
            var request = new Calvetix.BELRARO.CBM20A.LCBase.ResourceRequestHelper();
            request.ResourceID = "method";
            request.AddProperty("ValveL_Position", position);
            if (this.RequestResponse != null)
            {
                var xmlRequest = Calvetix.BELRARO.CBM20A.LCBase.ControlRequestHelper.CreateXmlRequest(
                                                    "SetProperty",
                                                    request.Serialize());
                this.RequestResponse(xmlRequest);
            }
        }
        private void SetParameter_ValveR(int position)
        {
            var request = new Calvetix.BELRARO.CBM20A.LCBase.ResourceRequestHelper();
            request.ResourceID = "method";
            request.AddProperty("ValveR_Position", position);
            if (this.RequestResponse != null)
            {
                var xmlRequest = Calvetix.BELRARO.CBM20A.LCBase.ControlRequestHelper.CreateXmlRequest(
                                                    "SetProperty",
                                                    request.Serialize());
                this.RequestResponse(xmlRequest);
            }
        }

        private void SetParameter_Temperature(bool useTemperatureControl, double temperature)
        {
            var request = new Calvetix.BELRARO.CBM20A.LCBase.ResourceRequestHelper();
            request.ResourceID = "method";
            request.AddProperty("UseTemperatureControl", useTemperatureControl);
            // With temperature control off, only the flag is sent, and the previous setpoint is
            // not overwritten.
            if (useTemperatureControl)
            {
                request.AddProperty("Temperature", temperature);
            }
            if (this.RequestResponse != null)
            {
                var xmlRequest = Calvetix.BELRARO.CBM20A.LCBase.ControlRequestHelper.CreateXmlRequest(
                                                    "SetProperty",
                                                    request.Serialize());
                this.RequestResponse(xmlRequest);
            }
        }
        #endregion

        #region Device Command
        private void DoCommand_OvenOn()
        {
            // The action object comes from the tile panel. The method stops silently when there is
            // no panel, no item, an item that is not an action, or a disabled action.
            IUCGenericItemBase item = null;
            if (_tilePanel != null)
            {
                _tilePanel.GetAction(EnumActionType.OvenOn, out item);
            }
            if (item == null)
                return;

            IUCGenericItemAction itemAction = item as IUCGenericItemAction;
            if (itemAction == null)
                return;

            if (itemAction.Enabled == false)
                return;

            itemAction.Execute();
        }
        /// <summary>
        /// Mirrors DoCommand_OvenOn, using the OvenOff action.
        /// </summary>
        private void DoCommand_OvenOff()
        {
            IUCGenericItemBase item = null;
            if (_tilePanel != null)
            {
                _tilePanel.GetAction(EnumActionType.OvenOff, out item);
            }
            if (item == null)
                return;

            IUCGenericItemAction itemAction = item as IUCGenericItemAction;
            if (itemAction == null)
                return;

            if (itemAction.Enabled == false)
                return;

            itemAction.Execute();
        }
        #endregion

        #region Device Parameter Setting
        /// <summary>
        /// The settings controls are created on first use and then kept. Each click refills them
        /// from TileData and swaps in its own DoSetParam handler.
        /// </summary>
        private Calvetix.BELRARO.CBM20A.Oven.ParamUI.ValveSettingControl _valveSettingUI;
        private Calvetix.BELRARO.CBM20A.Oven.ParamUI.OvenSettingControl _ovenSettingUI;
        private Calvetix.LCDriver.LCBaseUI.ParamSettingUI _paramSettingUI;

        /// <summary>
        /// The bool result reports whether the value was accepted. Valve changes always report
        /// true, because no validity check is made.
        /// </summary>
        private bool paramSetting_ValveL_DoSetParam()
        {
            SetParameter_ValveL(_valveSettingUI.ValvePosition);
            return true;
        }

        private bool paramSetting_ValveR_DoSetParam()
        {
            SetParameter_ValveR(_valveSettingUI.ValvePosition);
            return true;
        }

        private bool paramSetting_OvenTemp_DoSetParam()
        {
            // Returns false for an invalid entry, and then no request is sent.
            if (_ovenSettingUI.IsValueValid == false)
                return false;

            SetParameter_Temperature(_ovenSettingUI.UseTemperatureControl, _ovenSettingUI.OvenTemperature);
            return true;
        }

        private bool paramSetting_MaxTemp_DoSetParam()
        {
            if (_paramSettingUI.IsValueValid == false)
                return false;

            // The value is read as an int and widened to double by SetParameter. For example, an
            // entry of 85 is sent as 85.0 under MaximumTemperatureLimit.
            int value = 0;
            _paramSettingUI.GetValue(out value);
            SetParameter(ParamID_MaxTemperature, value);

            return true;
        }

        private void SetParameter(string id, double value)
        {
            var request = new Calvetix.BELRARO.CBM20A.LCBase.ResourceRequestHelper();
            request.ResourceID = "method";
            request.AddProperty(id, value);

            if (this.RequestResponse != null)
            {
                var xmlRequest = Calvetix.BELRARO.CBM20A.LCBase.ControlRequestHelper.CreateXmlRequest(
                                                    "SetProperty",
                                                    request.Serialize());
                this.RequestResponse(xmlRequest);
            }
        }
        #endregion

        /// <summary>
        /// Every click handler checks this first, so when direct control is off, clicks do nothing.
        /// </summary>
        private bool CanDirectControl
        {
            get { return _tileData.CanDirectControl; }
        }

        internal void valveControl_ValveL_Click() 
        {
            if (CanDirectControl == false)
                return;

            if (_valveSettingUI == null)
            {
                _valveSettingUI = new ParamUI.ValveSettingControl();
            }
            // Must be reset on each click, because the control is shared with
            // valveControl_Column_Click, which turns column settings on.
            _valveSettingUI.UseColumnSettings = false;
            _valveSettingUI.ValveType = _tileData.ValveL_Type;
            _valveSettingUI.ValvePosition = _tileData.ValveL_Position;

            // The handler is set again on every opening, so confirming always writes the valve
            // that was clicked last.
            _valveSettingUI.DoSetParamHandle = paramSetting_ValveL_DoSetParam;
            ShowParamUI(_valveSettingUI);
        }

        internal void valveControl_ValveR_Click()  
        {
            if (CanDirectControl == false)
                return;

            if (_valveSettingUI == null)
            {
                _valveSettingUI = new ParamUI.ValveSettingControl();
            }

            _valveSettingUI.UseColumnSettings = false;
            _valveSettingUI.ValveType = _tileData.ValveR_Type;
            _valveSettingUI.ValvePosition = _tileData.ValveR_Position;

            _valveSettingUI.DoSetParamHandle = paramSetting_ValveR_DoSetParam;
            ShowParamUI(_valveSettingUI);
        }

        internal void valveControl_Column_Click() 
        {
            if (CanDirectControl == false)
                return;

            if (_valveSettingUI == null)
            {
                _valveSettingUI = new ParamUI.ValveSettingControl();
            }

            // Column mode shows the six column nicknames. The position is still read from the left
            // valve and written back through the left-valve handler.
            _valveSettingUI.UseColumnSettings = true;
            _valveSettingUI.Column1_Nickname = _tileData.Column1_Nickname;
            _valveSettingUI.Column2_Nickname = _tileData.Column2_Nickname;
            _valveSettingUI.Column3_Nickname = _tileData.Column3_Nickname;
            _valveSettingUI.Column4_Nickname = _tileData.Column4_Nickname;
            _valveSettingUI.Column5_Nickname = _tileData.Column5_Nickname;
            _valveSettingUI.Column6_Nickname = _tileData.Column6_Nickname;
            _valveSettingUI.ValveType = _tileData.ValveL_Type;
            _valveSettingUI.ValvePosition = _tileData.ValveL_Position;

            _valveSettingUI.DoSetParamHandle = paramSetting_ValveL_DoSetParam;
            ShowParamUI(_valveSettingUI);
        }

        internal void statusOvenOn_Click() 
        {
            if (CanDirectControl == false)
                return;

            // Toggles from the last reported state: an oven reported as on gets OvenOff, otherwise
            // OvenOn.
            if (_tileData.OvenOn)
            {
                DoCommand_OvenOff();
            }
            else
            {
                DoCommand_OvenOn();
            }
        }

        internal void paramOvenTemp_Click() 
        {
            if (CanDirectControl == false)
                return;

            if (_ovenSettingUI == null)
            {
                _ovenSettingUI = new ParamUI.OvenSettingControl();
            }
            _ovenSettingUI.Model = _tileData.Model;
            _ovenSettingUI.UseTemperatureControl = _tileData.UseTemperatureControl;
            // The setpoint is cast to int, so any fractional part is dropped. For example, 40.7
            // shows as 40.
            _ovenSettingUI.OvenTemperature = (int)_tileData.OvenTempCtrl_Value;

            _ovenSettingUI.DoSetParamHandle = paramSetting_OvenTemp_DoSetParam;
            ShowParamUI(_ovenSettingUI);
        }

        internal void paramMaxTemp_Click()
        {
            if (CanDirectControl == false)
                return;


            if (_paramSettingUI == null)
            {
                _paramSettingUI = new Calvetix.LCDriver.LCBaseUI.ParamSettingUI();
            }
            // The update handler is assigned before Initialize and before the value is loaded, so
            // the dialog is fully set up when it is shown.
            _paramSettingUI.UpdateParameter = paramSetting_MaxTemp_DoSetParam;
            _paramSettingUI.Initialize(Calvetix.BELRARO.CBM20A.Oven.Resources.MethodReportStrings.MaximumTemperatureLimit, Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_Celsius);

            // MaxTemp arrives as text. Its display digits and lower limit come from the resource
            // description.
            SetParameterValue(ParamID_MaxTemperature, _tileData.MaxTemp);

            ShowParamUI(_paramSettingUI);
        }
        private void SetParameterValue(string id, string valueText)
        {
            int digit = 0;
            int lowerLimit = 0;

            // The out values start at 0 and stay at 0 only if GetResourceDescription leaves them
            // unchanged.
            _tileData.GetResourceDescription(id, out digit, out lowerLimit);
            _paramSettingUI.SetValue(valueText, digit, lowerLimit);
        }

        /// <summary>
        /// The raise helpers fire their event only when it has a subscriber.
        /// </summary>
        private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
        {
            if (DriverRequest != null)
            {
                // The array is passed by ref to the handler. Any array the handler assigns
                // replaces only this method's local copy.
                DriverRequest(identifiers, ref driverRequestList);
            }
        }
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



        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer component container, then lets the base class dispose this control
        /// and its current children.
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
        /// Applies the localized resources, turns auto-scaling off, sets a fixed background color,
        /// and limits the size to between 105×151 and 445×211 pixels.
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
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.MaximumSize = new System.Drawing.Size(445, 211);
            this.MinimumSize = new System.Drawing.Size(105, 151);
            this.Name = "StatusUI";
            this.ResumeLayout(false);
        }

        #endregion

    }
}

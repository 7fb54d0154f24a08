/*
 * Shows a pump's status as one of six tile controls, chosen by component type, tile state and tile
 * size, with every tile bound to one shared TileData. Config XML and status XML from the host are
 * parsed and passed into TileData. A config whose component type differs from the current one
 * rebuilds the whole tile set first. Tile clicks reach the internal *_Click methods, which open a
 * reused editor control either inside the tile panel or in a modal form. The editor's callback
 * turns the entered values into a "SetProperty" request on the "method" resource, raised through
 * RequestResponse; pump on/off instead runs an action fetched from the tile panel.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.StatusInterfaces;

using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.Pump.ParamUI;
using Calvetix.BELRARO.CBM20A.Pump.Tiles;

namespace Calvetix.BELRARO.CBM20A.Pump
{
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	public partial class StatusUI : UserControl, IUCUIStatusControl, ITilePanelTile
	{
		/// <summary>
		/// _tileData must exist before InitializeTile, which binds every tile's BindingSource to
		/// it. Its DriverRequestDelegate routes the data's requests to the host through
		/// DoDriverRequest.
		/// </summary>
		public StatusUI()
		{
			_tileData = new TileData();
			_tileData.DriverRequestDelegate = new Calvetix.BELRARO.DataHelper.DriverRequestDelegate(DoDriverRequest);
			this.InitializeComponent();
			this.InitializeTile();
		}

		#region Methods of IUCUIStatusControl I/F
		/// <summary>
		/// Returns null when the host has no DriverRequest handler. Otherwise it allocates an array
		/// as long as identifiers, with every slot null, and lets the handler fill it. Because the
		/// array goes by ref, the handler may also replace it; the returned array is whichever one
		/// the handler left. Example: three identifiers give a three-slot array for the handler to
		/// fill.
		/// </summary>
		IUCDriverRequest[] DoDriverRequest(string[] identifiers)
		{
			if (this.DriverRequest == null)
			{
				return null;
			}
			IUCDriverRequest[] driverRequestList = new IUCDriverRequest[identifiers.Length];
			this.DriverRequest(identifiers, ref driverRequestList);
			return driverRequestList;
		}
        /// <summary>
        /// Each of the six tile fields that is set is disposed and then nulled, so later null
        /// checks see it as gone. After that the control disposes itself and forces a garbage
        /// collection, so the control should not be used after this call.
        /// </summary>
        public void TileDisposed()
		{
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

			this.Dispose();

			GC.Collect();
		}

		#region Configuration data
		/// <summary>
		/// XML that fails to parse is ignored without notice, so the current tiles and data stay as
		/// they were.
		/// </summary>
		public void SetConfigSettings(string xmlConfigSettings)
		{
			object oData;
			if (!Calvetix.BELRARO.DataHelper.XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out oData))
			{
				return;
			}

			ConfigData data = oData as ConfigData;

			this.SetConfigData(data);
		}
		#endregion

		#region status data
		/// <summary>
		/// Unparsable status XML is dropped, and the tiles keep showing the last status that was
		/// applied.
		/// </summary>
		public void SetDeviceStatus(string xmlStatus)
		{
			object oData;
			if (!Calvetix.BELRARO.DataHelper.XmlUtil.TryParse(xmlStatus, StatusData.Serializer, out oData))
			{
				return;
			}

			StatusData data = oData as StatusData;

			this.SetStatusData(data);

		}
		#endregion

		public void ShowHelp()
		{
		}

		/// <summary>
		/// Tile data requests reach the host through this event, via DoDriverRequest.
		/// </summary>
		public event DriverRequestEventHandler DriverRequest;
		public event LogEntryEventHandler LogEntry;
		public void ReturnedRequestResponse(string xmlResponse)
		{
		}
		public event DirectControlEventHandler DirectControl;
		/// <summary>
		/// Every SetProperty request built in this class goes out through this event. On each
		/// status update, whether it has a subscriber also sets TileData.HasControl.
		/// </summary>
		public event RequestResponseEventHandler RequestResponse;

		#endregion
		#region Methods of ITilePanelTile I/F
		/// <summary>
		/// Current State property.
		/// </summary>
		/// <remarks>
		/// Set the state of the TilePanel to be targeted.
		/// </remarks>
		public EnumTileState TileState
		{
			get
			{
				return this._tileState;
			}
			set
			{
				// The tile is swapped only on a real change, so assigning the current state again
				// does not rebuild Controls.
				if (this._tileState != value)
				{
					this._tileState = value;
					this.OnCurrentTileChanged();
				}
			}
		}

		/// <summary>
		/// Current UI Size property.
		/// </summary>
		/// <remarks>
		/// Set the size of the UI of the TilePanel to be targeted.
		/// </remarks>
		public EnumTileSize TileSize
		{
			get
			{
				return this._tileSize;
			}
			set
			{
				// Same rule as TileState: only a changed size swaps the shown tile.
				if (this._tileSize != value)
				{
					this._tileSize = value;
					this.OnCurrentTileChanged();
				}
			}
		}

		/// <summary>
		/// Sets an instance of TilePanel that interact.
		/// </summary>
		/// <remarks>
		/// Is called from TilePanel.
		/// </remarks>
		public void SetTilePanel(ITilePanel tilePanel)
		{
			// The panel decides how ShowParamUI presents editors and is the only source of the
			// PumpOn and PumpOff actions. While it is null, editors open in a modal form and pump
			// commands do nothing.
			this._tilePanel = tilePanel;
		}

		/// <summary>
		/// For the tab of the title.
		/// </summary>
		public string GetTabLabel(bool isMulti)
		{
			// The label depends on the current tile state, so it can differ after TileState
			// changes.
			return this._tileData.GetTabLabel(this._tileState, isMulti);
		}
		#endregion
		#region private methods
		/// <summary>
		/// Property that returns the current specified Screen.
		/// </summary>
		UserControl CurrentTile
		{
			get
			{
				// Large picks the L_ variants, and any other size picks the small ones. Within a
				// size, Simple and Detail pick their own tile, and every other state falls to the
				// normal tile. Example: Large with Detail gives _detailTileL. After TileDisposed
				// every branch returns null.
				if (this._tileSize == EnumTileSize.Large)
				{
					switch (this._tileState)
					{
						case EnumTileState.Simple:
							return this._simpleTileL;
						case EnumTileState.Detail:
							return this._detailTileL;
						default:
							return this._normalTileL;
					}
				}
				else
				{
					switch (this._tileState)
					{
						case EnumTileState.Simple:
							return this._simpleTile;
						case EnumTileState.Detail:
							return this._detailTile;
						default:
							return this._normalTile;
					}
				}
			}
		}

		/// <summary>
		/// Initialize the Tile
		/// </summary>
		private void InitializeTile()
		{
			// For the sake of memory management
			if (this._normalTile != null)
			{
				// Clearing the DataSource detaches the old tile from the shared _tileData before
				// the reference is dropped. The old tile is not disposed here and stays in
				// Controls until OnCurrentTileChanged clears it.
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

			// BGE and BINPUMP share the Bge tiles. ISO and any unlisted type
			// fall to the Iso tiles.
			switch (this._componentType)
			{
				case EnumComponentID.BGE:
				case EnumComponentID.BINPUMP:
					this._normalTile = new BgeNormalTile();
					this._simpleTile = new BgeSimpleTile();
					this._detailTile = new BgeDetailTile();
					this._normalTileL = new L_BgeNormalTile();
					this._simpleTileL = new L_BgeSimpleTile();
					this._detailTileL = new L_BgeDetailTile();
					break;
                case EnumComponentID.TGE:
					this._normalTile = new TgeNormalTile();
					this._simpleTile = new TgeSimpleTile();
					this._detailTile = new TgeDetailTile();
					this._normalTileL = new L_TgeNormalTile();
					this._simpleTileL = new L_TgeSimpleTile();
					this._detailTileL = new L_TgeDetailTile();
					break;
				case EnumComponentID.LPGE:
					this._normalTile = new QgeNormalTile();
					this._simpleTile = new QgeSimpleTile();
					this._detailTile = new QgeDetailTile();
					this._normalTileL = new L_QgeNormalTile();
					this._simpleTileL = new L_QgeSimpleTile();
					this._detailTileL = new L_QgeDetailTile();
					break;
				case EnumComponentID.ISO:
				default:
					this._normalTile = new IsoNormalTile();
					this._simpleTile = new IsoSimpleTile();
					this._detailTile = new IsoDetailTile();
					this._normalTileL = new L_IsoNormalTile();
					this._simpleTileL = new L_IsoSimpleTile();
					this._detailTileL = new L_IsoDetailTile();
					break;
			}

			// All six tiles share one _tileData as their binding source. One data update therefore
			// feeds whichever tile is shown, and switching state or size needs no copying of data.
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



			// Puts the tile for the current state and size in place of the old tiles, so a rebuild
			// is visible at once.
			this.OnCurrentTileChanged();
		}

		/// <summary>
		/// Store the Tile settings
		/// </summary>
		private void SetConfigData(ConfigData data)
		{
			// You must call BindingSource.DataSource to reset it since member changes in data may not be reflected. (Not good enough Binding feature)
			if (this._componentType != data.Type)
			{
                // _componentType must be set before InitializeTile, because its switch reads the
                // field. Example: going from ISO to TGE builds the Tge set, while a second TGE
                // config skips the rebuild and only updates the data. The data is applied after
                // any rebuild, so the new tiles see it through their binding.
                this._componentType = data.Type;
                this.InitializeTile();
			}

			this._tileData.SetConfigData(data);
		}

		/// <summary>
		/// Stores the Status
		/// </summary>
		private void SetStatusData(StatusData data)
		{
			// HasControl is recomputed before the data is applied, on every status update, from
			// whether anyone listens to RequestResponse.
			this._tileData.HasControl = (this.RequestResponse != null);

			this._tileData.SetStatusData(data);
		}

		/// <summary>
		/// Processing to be performed when the Tile is changed.
		/// </summary>
		private void OnCurrentTileChanged()
		{
			// Layout is suspended during the swap, so the control lays out once after the new tile
			// is added. Clearing only removes the controls, which leaves the tiles that are not
			// shown intact for later switches.
			this.SuspendLayout();
			this.Controls.Clear();
			this.Controls.Add(this.CurrentTile);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// ParamUI to be displayed
		/// </summary>
		private void ShowParamUI(UserControl paramUI)
		{
			// With a tile panel, the editor is shown inside the panel as its action UI. An editor
			// that does not implement ITilePanelActionBase reaches the panel as null through the
			// as cast. Without a panel, a modal ParamSettingForm blocks until it is closed.
			if (this._tilePanel != null)
			{
                this._tilePanel.ShowActionUI(paramUI as ITilePanelActionBase, true);
			}
			else
			{
				ParamSettingForm paramSettingForm = new ParamSettingForm();
				paramSettingForm.SetParamUI(paramUI);
				paramSettingForm.ShowDialog();
			}
		}

		/// <summary>
		/// PercentB is always sent. PercentC is added only for TGE and LPGE, and PercentD only for
		/// LPGE. Example: TGE with (30, 20, 10) sends PercentB=30 and PercentC=20, and the 10 is
		/// dropped.
		/// </summary>
		private void SetParameter_Conc(double percentB, double percentC, double percentD)
		{
			ResourceRequestHelper helper = new ResourceRequestHelper();
			helper.ResourceID = "method";
			helper.AddProperty("PercentB", percentB);
			if (this._componentType == EnumComponentID.TGE || this._componentType == EnumComponentID.LPGE)
			{
				helper.AddProperty("PercentC", percentC);
			}
			if (this._componentType == EnumComponentID.LPGE)
			{
				helper.AddProperty("PercentD", percentD);
			}

			// With no subscriber, the built request is discarded and nothing reaches the device.
			if (this.RequestResponse != null)
			{
				string xmlResponse = ControlRequestHelper.CreateXmlRequest("SetProperty", helper.Serialize());
				this.RequestResponse(xmlResponse);
			}
		}
		/// <summary>
		/// Sends the valve text that paramSetting_SVA_DoSetParam builds as the single property
		/// SolenoidValveA. Valves B and C below differ only in the property name.
		/// </summary>
		private void SetParameter_ValveA(string value)
		{
			ResourceRequestHelper helper = new ResourceRequestHelper();
			helper.ResourceID = "method";
			helper.AddProperty("SolenoidValveA", value);

			if (this.RequestResponse != null)
			{
				string xmlResponse = ControlRequestHelper.CreateXmlRequest("SetProperty", helper.Serialize());
				this.RequestResponse(xmlResponse);
			}
		}
		private void SetParameter_ValveB(string value)
		{
			ResourceRequestHelper helper = new ResourceRequestHelper();
			helper.ResourceID = "method";
			helper.AddProperty("SolenoidValveB", value);

			if (this.RequestResponse != null)
			{
				string xmlResponse = ControlRequestHelper.CreateXmlRequest("SetProperty", helper.Serialize());
				this.RequestResponse(xmlResponse);
			}
		}
		private void SetParameter_ValveC(string value)
		{
			ResourceRequestHelper helper = new ResourceRequestHelper();
			helper.ResourceID = "method";
			helper.AddProperty("SolenoidValveC", value);

			if (this.RequestResponse != null)
			{
				string xmlResponse = ControlRequestHelper.CreateXmlRequest("SetProperty", helper.Serialize());
				this.RequestResponse(xmlResponse);
			}
		}
		/// <summary>
		/// All three mixing percentages are sent whatever the component type, under the PumpA_
		/// prefix. The B and C versions below differ only in that prefix.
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
				string xmlResponse = ControlRequestHelper.CreateXmlRequest("SetProperty", helper.Serialize());
				this.RequestResponse(xmlResponse);
			}
		}
		private void SetParameter_BlendingB(double percentB, double percentC, double percentD)
		{
			ResourceRequestHelper helper = new ResourceRequestHelper();
			helper.ResourceID = "method";
			helper.AddProperty("PumpB_MixingPercentB", percentB);
			helper.AddProperty("PumpB_MixingPercentC", percentC);
			helper.AddProperty("PumpB_MixingPercentD", percentD);

			if (this.RequestResponse != null)
			{
				string xmlResponse = ControlRequestHelper.CreateXmlRequest("SetProperty", helper.Serialize());
				this.RequestResponse(xmlResponse);
			}
		}
		private void SetParameter_BlendingC(double percentB, double percentC, double percentD)
		{
			ResourceRequestHelper helper = new ResourceRequestHelper();
			helper.ResourceID = "method";
			helper.AddProperty("PumpC_MixingPercentB", percentB);
			helper.AddProperty("PumpC_MixingPercentC", percentC);
			helper.AddProperty("PumpC_MixingPercentD", percentD);

			if (this.RequestResponse != null)
			{
				string xmlResponse = ControlRequestHelper.CreateXmlRequest("SetProperty", helper.Serialize());
				this.RequestResponse(xmlResponse);
			}
		}

		/// <summary>
		/// Push button instruction (PumpOn)
		/// </summary>
		private void DoCommand_PumpOn()
		{
			// Returns without effect when there is no panel, the panel gives no item, the item is
			// not an action, or the action is disabled. Only an enabled action is executed.
			IUCGenericItemBase item = null;
			if (this._tilePanel != null)
			{
                this._tilePanel.GetAction(EnumActionType.PumpOn, out item);
			}
			if (item == null)
			{
				return;
			}
            IUCGenericItemAction action = item as IUCGenericItemAction;
            if (action == null)
			{
				return;
            }
            if (!action.Enabled)
			{
				return;
			}
            action.Execute();
		}

		/// <summary>
		/// Push button instruction (PumpOff)
		/// </summary>
		private void DoCommand_PumpOff()
		{
			// Same checks as DoCommand_PumpOn, but for the PumpOff action.
			IUCGenericItemBase item = null;
			if (this._tilePanel != null)
			{
                this._tilePanel.GetAction(EnumActionType.PumpOff, out item);
			}
			if (item == null)
			{
				return;
			}
            IUCGenericItemAction action = item as IUCGenericItemAction;
            if (action == null)
			{
				return;
            }
            if (!action.Enabled)
			{
				return;
			}
            action.Execute();
		}
		#endregion
		#region callback

		/// <summary>
		/// Callback of the Conc ParamUI (DoSetParam of ParamUI)
		/// </summary>
		private bool paramSetting_Conc_DoSetParam()
		{
			// Returns false and sends nothing when the editor reports invalid values. It returns
			// true once the request is built, even if no subscriber sends it.
			if (!this._concSettingUI.IsValueValid)
			{
				return false;
			}
			this.SetParameter_Conc(this._concSettingUI.PercentB, this._concSettingUI.PercentC, this._concSettingUI.PercentD);
			return true;
		}

		/// <summary>
		/// Callback of the SVA ParamUI (DoSetParam of ParamUI)
		/// </summary>
		private bool paramSetting_SVA_DoSetParam()
		{
			// The shared valve editor's position is turned into text using pump A's valve type. No
			// validation is done here, so the result is always true.
			int valvePosition = this._valveSettingUI.ValvePosition;
			string value = ValveValue.ToString(this._tileData.PumpA_ValveType, valvePosition);
			this.SetParameter_ValveA(value);
			return true;
		}

		/// <summary>
		/// Callback of the SVB ParamUI (DoSetParam of ParamUI)
		/// </summary>
		private bool paramSetting_SVB_DoSetParam()
		{
			int valvePosition = this._valveSettingUI.ValvePosition;
            // Uses pump B's valve type to build the valve text. Clicks on valve B set this method
            // as the editor's handler.
            string value = ValveValue.ToString(this._tileData.PumpB_ValveType, valvePosition);
			this.SetParameter_ValveB(value);
			return true;
		}

		/// <summary>
		/// Callback of the SVC ParamUI (DoSetParam of ParamUI)
		/// </summary>
		private bool paramSetting_SVC_DoSetParam()
		{
			int valvePosition = this._valveSettingUI.ValvePosition;
            // Uses pump C's valve type to build the valve text. Clicks on valve C set this method
            // as the editor's handler.
            string value = ValveValue.ToString(this._tileData.PumpC_ValveType, valvePosition);
			this.SetParameter_ValveC(value);
			return true;
		}

		/// <summary>
		/// Callback of the BlendingA ParamUI (DoSetParam of ParamUI)
		/// </summary>
		private bool paramSetting_BlendingA_DoSetParam()
		{
			// The shared blending editor is checked first, and invalid input returns false without
			// sending anything.
			if (!this._blendingSettingUI.IsValueValid)
			{
				return false;
			}
            this.SetParameter_BlendingA(this._blendingSettingUI.PercentB, this._blendingSettingUI.PercentC, this._blendingSettingUI.PercentD);
			return true;
		}
		private bool paramSetting_BlendingB_DoSetParam()
		{
			if (!this._blendingSettingUI.IsValueValid)
			{
				return false;
			}
			this.SetParameter_BlendingB(this._blendingSettingUI.PercentB, this._blendingSettingUI.PercentC, this._blendingSettingUI.PercentD);
			return true;
		}
		private bool paramSetting_BlendingC_DoSetParam()
		{
			if (!this._blendingSettingUI.IsValueValid)
			{
				return false;
			}
            this.SetParameter_BlendingC(this._blendingSettingUI.PercentB, this._blendingSettingUI.PercentC, this._blendingSettingUI.PercentD);
			return true;
		}

		#region Flow
		/// <summary>
		/// ParamUI: Flow (DoSetParam)
		/// </summary>
		private bool paramSetting_Flow_DoSetParam()
		{
			// Flow is read as a double and sent under the literal ID "Flow".
			if (!this._paramSettingUI.IsValueValid)
			{
				return false;
			}
			double doubleValue = 0.0;
			this._paramSettingUI.GetValue(out doubleValue);

			this.SetParameter("Flow", doubleValue);

			return true;
		}
		#endregion

		#region Press Min.
		/// <summary>
		/// ParamUI: PMin (DoSetIntParam)
		/// </summary>
		private bool paramSetting_PMin_DoSetIntParam()
		{
			// SetParameterValue chooses this int callback when the pressure description's min is
			// an int, or is neither an int nor a double.
			if (!this._paramSettingUI.IsValueValid)
			{
				return false;
			}
			int intValue = 0;
			this._paramSettingUI.GetValue(out intValue);

			this.SetParameter(ParamID_MinimumPressureLimit, intValue);

			return true;
		}

		/// <summary>
		/// ParamUI: PMin (DoSetDoubleParam)
		/// </summary>
		private bool paramSetting_PMin_DoSetDoubleParam()
		{
			// SetParameterValue chooses this callback when the pressure description's min is a
			// double.
			if (!this._paramSettingUI.IsValueValid)
			{
				return false;
			}
			double doubleValue = 0.0;
			this._paramSettingUI.GetValue(out doubleValue);

			this.SetParameter(ParamID_MinimumPressureLimit, doubleValue);

			return true;
		}
		#endregion

		/// <summary>
        /// ParamUI: PMax (DoSetIntParam)
		/// </summary>
		private bool paramSetting_PMax_DoSetIntParam()
		{
			// This is the int path for the maximum limit, chosen the same way as for PMin.
			if (!this._paramSettingUI.IsValueValid)
			{
				return false;
			}
			int intValue = 0;
			this._paramSettingUI.GetValue(out intValue);

			this.SetParameter(ParamID_MaximumPressureLimit, intValue);

			return true;
		}

		/// <summary>
        /// ParamUI: PMax (DoSetDoubleParam)
		/// </summary>
		private bool paramSetting_PMax_DoSetDoubleParam()
		{
			// This is the double path for the maximum limit.
			if (!this._paramSettingUI.IsValueValid)
			{
				return false;
			}
			double doubleValue = 0.0;
			this._paramSettingUI.GetValue(out doubleValue);

			this.SetParameter(ParamID_MaximumPressureLimit, doubleValue);

			return true;
		}
		#endregion


		private void SetParameter(string id, double value)
		{
			// Builds a single-property SetProperty request on the "method" resource. The boxed int
			// or double is passed on as given.
			ResourceRequestHelper helper = new ResourceRequestHelper();
			helper.ResourceID = "method";
			helper.AddProperty(id, value);

			if (this.RequestResponse != null)
			{
				string xmlResponse = ControlRequestHelper.CreateXmlRequest("SetProperty", helper.Serialize());
				this.RequestResponse(xmlResponse);
			}
		}

		private bool CanDirectControl
		{
			get
			{
				// Every click handler checks this first and does nothing while TileData says
				// direct control is not possible.
				return this._tileData.CanDirectControl;
			}
		}


		internal void concControl_Click()
		{
			if (this.CanDirectControl)
			{
				// The editor is created on the first click and reused after that. Its pump type,
				// values and callback are refilled on every open, so it always reflects the
				// current data.
				if (this._concSettingUI == null)
				{
					this._concSettingUI = new ConcSettingControl();
				}
				this._concSettingUI.PumpType = this._componentType;
				this._concSettingUI.PercentB = this._tileData.PercentB;
				this._concSettingUI.PercentC = this._tileData.PercentC;
				this._concSettingUI.PercentD = this._tileData.PercentD;
				this._concSettingUI.DoSetParamHandle = this.paramSetting_Conc_DoSetParam;

				this.ShowParamUI(this._concSettingUI);
			}
		}


		internal void svIconA_Click()
		{
			if (this.CanDirectControl)
			{
				// One valve editor serves valves A, B and C. Reassigning the callback on each open
				// makes Set act on the valve that was clicked last.
				if (this._valveSettingUI == null)
				{
					this._valveSettingUI = new ValveSettingControl();
				}
				this._valveSettingUI.ValveType = this._tileData.PumpA_ValveType;
				this._valveSettingUI.ValvePosition = this._tileData.PumpA_ValvePosition;
				this._valveSettingUI.DoSetParamHandle = this.paramSetting_SVA_DoSetParam;

				this.ShowParamUI(this._valveSettingUI);
			}
		}


		internal void svIconB_Click()
		{
			if (this.CanDirectControl)
			{
				if (this._valveSettingUI == null)
				{
					this._valveSettingUI = new ValveSettingControl();
				}
				this._valveSettingUI.ValveType = this._tileData.PumpB_ValveType;
				this._valveSettingUI.ValvePosition = this._tileData.PumpB_ValvePosition;
				this._valveSettingUI.DoSetParamHandle = this.paramSetting_SVB_DoSetParam;

				this.ShowParamUI(this._valveSettingUI);
			}
		}


		internal void svIconC_Click()
		{
			if (this.CanDirectControl)
			{
				if (this._valveSettingUI == null)
				{
					this._valveSettingUI = new ValveSettingControl();
				}
				this._valveSettingUI.ValveType = this._tileData.PumpC_ValveType;
				this._valveSettingUI.ValvePosition = this._tileData.PumpC_ValvePosition;
				this._valveSettingUI.DoSetParamHandle = this.paramSetting_SVC_DoSetParam;

				this.ShowParamUI(this._valveSettingUI);
			}
		}

		internal void blendingA_Click()
		{
			if (this.CanDirectControl)
			{
				// One blending editor serves pumps A, B and C. Its callback is reassigned on each
				// open to the pump that was clicked.
				if (this._blendingSettingUI == null)
				{
					this._blendingSettingUI = new BlendingSettingControl();
				}
				this._blendingSettingUI.PercentB = this._tileData.PumpA_MixingPercentB;
				this._blendingSettingUI.PercentC = this._tileData.PumpA_MixingPercentC;
				this._blendingSettingUI.PercentD = this._tileData.PumpA_MixingPercentD;
				this._blendingSettingUI.DoSetParamHandle = this.paramSetting_BlendingA_DoSetParam;

				this.ShowParamUI(this._blendingSettingUI);
			}
		}

		internal void blendingB_Click()
		{
			if (this.CanDirectControl)
			{
				if (this._blendingSettingUI == null)
				{
					this._blendingSettingUI = new BlendingSettingControl();
				}
				this._blendingSettingUI.PercentB = this._tileData.PumpB_MixingPercentB;
				this._blendingSettingUI.PercentC = this._tileData.PumpB_MixingPercentC;
				this._blendingSettingUI.PercentD = this._tileData.PumpB_MixingPercentD;
				this._blendingSettingUI.DoSetParamHandle = this.paramSetting_BlendingB_DoSetParam;

				this.ShowParamUI(this._blendingSettingUI);
			}
		}

		internal void blendingC_Click()
		{
			if (this.CanDirectControl)
			{
				if (this._blendingSettingUI == null)
				{
					this._blendingSettingUI = new BlendingSettingControl();
				}
				this._blendingSettingUI.PercentB = this._tileData.PumpC_MixingPercentB;
				this._blendingSettingUI.PercentC = this._tileData.PumpC_MixingPercentC;
				this._blendingSettingUI.PercentD = this._tileData.PumpC_MixingPercentD;
				this._blendingSettingUI.DoSetParamHandle = this.paramSetting_BlendingC_DoSetParam;

				this.ShowParamUI(this._blendingSettingUI);
			}
		}

		internal void statusPumpOn_Click()
		{
			if (this.CanDirectControl)
			{
				// Works as a toggle: a pump that is on gets PumpOff, and a pump that is off gets
				// PumpOn.
				if (this._tileData.PumpOn)
				{
					this.DoCommand_PumpOff();
				}
				else
				{
					this.DoCommand_PumpOn();
				}
			}
		}

		/// <summary>
		/// ASCII double character string -> Parsed double
		/// </summary>
		private double ParseDoubleValue(string text)
		{
			double tmp = 0.0;
			// Text that is null, empty or unparsable yields 0.0. No format provider is passed, so
			// the current culture decides the decimal separator.
			if (!double.TryParse(text, out tmp))
			{
				tmp = 0.0;
			}

			return tmp;
		}

		/// <summary>
		/// ASCII integer string -> Parsed integer
		/// </summary>
		private int ParseIntValue(string text)
		{
			int tmp = 0;
			// Text that is unparsable, null or empty yields 0. Example: "12a" gives 0.
			if (!int.TryParse(text, out tmp))
			{
				tmp = 0;
			}

			return tmp;
		}


		internal void flow_Click111()
		{
			if (this.CanDirectControl)
			{
				// Flow, PMin and PMax share one editor. Flow sets its callback here, while PMin
				// and PMax get theirs inside SetParameterValue, depending on the value type.
				if (this._paramSettingUI == null)
				{
					this._paramSettingUI = new Calvetix.LCDriver.LCBaseUI.ParamSettingUI();
				}
				this._paramSettingUI.UpdateParameter = this.paramSetting_Flow_DoSetParam;
				this._paramSettingUI.Initialize(Resources.NamedStrings.DESC_Flow, Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_mL_per_min);

				this.SetFlowParameterValue();

				this.ShowParamUI(this._paramSettingUI);
			}
		}

		internal void PMin_Click111()
		{
			if (this.CanDirectControl)
			{
				if (this._paramSettingUI == null)
				{
					this._paramSettingUI = new Calvetix.LCDriver.LCBaseUI.ParamSettingUI();
				}
				// The unit comes from TileData.PressureUnit. Passing false selects the
				// minimum-limit branch of SetParameterValue.
				this._paramSettingUI.Initialize(Resources.NamedStrings.DESC_MinimumPressureLimit, this._tileData.PressureUnit);

				this.SetParameterValue(false);

				this.ShowParamUI(this._paramSettingUI);
			}
		}


		internal void PMax_Click111()
		{
			if (this.CanDirectControl)
			{
				if (this._paramSettingUI == null)
				{
					this._paramSettingUI = new Calvetix.LCDriver.LCBaseUI.ParamSettingUI();
				}
				// Passing true selects the maximum-limit branch, whose lower bound is raised to
				// the current minimum limit.
				this._paramSettingUI.Initialize(Resources.NamedStrings.DESC_MaximumPressureLimit, this._tileData.PressureUnit);

				this.SetParameterValue(true);

				this.ShowParamUI(this._paramSettingUI);
			}
		}

		/// <summary>
		/// Set the current value of Flow to ParamUI
		/// </summary>
		private void SetFlowParameterValue()
		{
			double min, max, dec;
			// The min, max and decimals come from TileData's description of the "Flow" resource,
			// and the editor starts from the current Flow value.
			this._tileData.GetResourceDescription("Flow", out min, out max, out dec);
			this._paramSettingUI.SetValue(this._tileData.Flow, min, max, dec);
		}

		/// <summary>
		/// Set the current value of Press Min./Max. to ParamUI
		/// </summary>
		private void SetParameterValue(bool isMaximum)
		{
			object min = null;
			object max = null;
			object min_Counter = null;
			double dec = 0.0;
			// The runtime type of min decides whether the editor works in int or double and which
			// callback it gets. The maximum's range runs from the larger of min and the current
			// minimum limit up to max. The minimum's range runs from min_Counter up to the current
			// maximum limit.
			this._tileData.GetPressureDescription(out min, out max, out min_Counter, out dec);

			if (isMaximum)
			{
				if (min is int)
				{
					// Example: a description min of 0 with a current minimum limit of "5" gives an
					// editor range of 5 to max. An unparsable limit parses as 0, so min stays
					// unless it is negative.
					int minValue = this.ParseIntValue(this._tileData.MinimumPressureLimit);
					if ((int)min < minValue)
					{
						min = minValue;
					}

					this._paramSettingUI.SetValue(this._tileData.MaximumPressureLimit, (int)min, (int)max);
					this._paramSettingUI.UpdateParameter = this.paramSetting_PMax_DoSetIntParam;
				}
				else if (min is double)
				{
					double minValue = this.ParseDoubleValue(this._tileData.MinimumPressureLimit);
					if ((double)min < minValue)
					{
						min = minValue;
					}

					this._paramSettingUI.SetValue(this._tileData.MaximumPressureLimit, (double)min, (double)max, dec);
					this._paramSettingUI.UpdateParameter = this.paramSetting_PMax_DoSetDoubleParam;
				}
				else
				{
					// When min is neither an int nor a double, for example null, the editor falls
					// back to the whole int range with the int callback.
					this._paramSettingUI.SetValue(this._tileData.MaximumPressureLimit, int.MinValue, int.MaxValue);
					this._paramSettingUI.UpdateParameter = this.paramSetting_PMax_DoSetIntParam;
				}
			}
			else
			{
				if (min is int)
				{
					// The max from the description is replaced by the current maximum limit.
					// Example: "40" gives a range from min_Counter to 40, so the minimum cannot be
					// set above the maximum now in force.
					max = this.ParseIntValue(this._tileData.MaximumPressureLimit);
					this._paramSettingUI.SetValue(this._tileData.MinimumPressureLimit, (int)min_Counter, (int)max);
					this._paramSettingUI.UpdateParameter = this.paramSetting_PMin_DoSetIntParam;
				}
				else if (min is double)
				{
					max = this.ParseDoubleValue(this._tileData.MaximumPressureLimit);
					this._paramSettingUI.SetValue(this._tileData.MinimumPressureLimit, (double)min_Counter, (double)max, dec);
					this._paramSettingUI.UpdateParameter = this.paramSetting_PMin_DoSetDoubleParam;
				}
				else
				{
					this._paramSettingUI.SetValue(this._tileData.MinimumPressureLimit, int.MinValue, int.MaxValue);
					this._paramSettingUI.UpdateParameter = this.paramSetting_PMin_DoSetIntParam;
				}
			}
			
		}

		#region Event firing

		/// <summary>
		/// DriverRequest event firing
		/// </summary>
		private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
		{
			// driverRequestList is a by-value parameter. A handler that replaces the array through
			// ref changes only this local copy, and the caller sees only writes into the array it
			// passed.
			if (this.DriverRequest != null)
			{
				this.DriverRequest(identifiers, ref driverRequestList);
			}
		}

		/// <summary>
		/// LogEntry event firing
		/// </summary>
		private void FireLogEntry(string logMessage, string logEnMessage)
		{
			if (this.LogEntry != null)
			{
				// Both messages are passed to the host unchanged, and nothing happens when no one
				// listens.
				this.LogEntry(logMessage, logEnMessage);
			}
		}

		/// <summary>
		/// DirectControl event firing
		/// </summary>
		private void FireDirectControl(string xmlData)
		{
			if (this.DirectControl != null)
			{
				this.DirectControl(xmlData);
			}
		}
		#endregion
		#region Implementation of IDisposable

		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here. The six tile fields are released in
			// TileDisposed, which reaches this method through its own Dispose call.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}

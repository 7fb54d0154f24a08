/*
 * Hosts one of six oven status tiles (normal, simple and detail, each in a standard and a large
 * size) and routes data and user actions for them. All six tiles bind to one shared TileData
 * instance. Configuration and status XML is parsed and pushed into that instance, so whichever
 * tile is shown picks up the change. Setting TileState or TileSize swaps the tile held in
 * Controls. The internal click handlers act only when TileData allows direct control: they open a
 * reused setting dialog through the tile panel, or run an oven on/off action. Confirming a dialog
 * builds a "SetProperty" XML request and passes it to RequestResponse, but only when a handler is
 * attached.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CBM20A.Oven.Tiles;
using Calvetix.LCDriver.CBM20A.Oven.ParamUI;
using Calvetix.LCDriver.CBM20A.Oven.Resources;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.Oven
{
	public class StatusUI : System.Windows.Forms.UserControl
		, Calvetix.UniversalControl.UI.StatusInterfaces.IUCUIStatusControl
		, Calvetix.LCDriver.CommonData.ITilePanelTile
	{
		#region Constants
		/// <summary>
		/// Serves two purposes: it is the key used to look up the digit and decimal formatting for
		/// the max-temperature dialog, and it is the property name sent when that dialog is
		/// confirmed.
		/// </summary>
		private static readonly string ParamID_MaxTemperature = "MaximumTemperatureLimit";
		#endregion

		#region Fields
		/// <summary>
		/// Together with _tileSize, this decides which of the six tiles CurrentTile returns.
		/// </summary>
		private EnumTileState _tileState = EnumTileState.Normal;
		#endregion

		#region Fields - TilePanel
		/// <summary>
		/// Set through SetTilePanel. While it is null, ShowParamUI shows nothing and the oven
		/// on/off commands find no action to run.
		/// </summary>
		private ITilePanel _tilePanel = null;
		private EnumTileSize _tileSize = EnumTileSize.Normal;

		// Standard
		private TileBase _normalTile = null;
		private TileBase _simpleTile = null;
		private TileBase _detailTile = null;

		// Large
		private TileBase _normalTileL = null;
		private TileBase _simpleTileL = null;
		private TileBase _detailTileL = null;
		#endregion

		#region Fields
		/// <summary>
		/// The same instance is bound to every tile, so a status update reaches whichever tile is
		/// displayed without any rebinding.
		/// </summary>
		private TileData _tileData = null;		// Status/Config 関連データ

		// ユーザー操作による機能
		private ValveSettingControl _valveSettingUI = null;
		/// <summary>
		/// These dialogs are created on the first click and reused afterwards. Each click
		/// overwrites their values and their confirm handler.
		/// </summary>
		private OvenSettingControl _ovenSettingUI = null;
		private ParamSettingUI _paramSettingUI = null;
		#endregion

		#region Life cycle
		public StatusUI()
		{
			// TileData and its request delegate must exist before InitializeTile, because that
			// method binds every tile to this instance.
			_tileData = new TileData();
			// Lets TileData issue driver requests through this control's DriverRequest event.
			_tileData.DriverRequestDelegate = new DriverRequestDelegate(this.DoDriverRequest);

			InitializeComponent();
			InitializeTile();
		}

		/// <summary>
		/// Returns null when no DriverRequest handler is attached. Otherwise it returns whatever
		/// array the handler assigns through the ref argument, which may still be null.
		/// </summary>
		private IUCDriverRequest[] DoDriverRequest(string[] identifiers)
		{
			if (this.DriverRequest == null)
			{
				return null;
			}

			IUCDriverRequest[] driverRequestList = null;
			this.DriverRequest(identifiers, ref driverRequestList);
			return driverRequestList;
		}

		/// <summary>
		/// Disposes all six tiles, not only the one currently in Controls. Hidden tiles are not
		/// child controls, so base.Dispose alone would not reach them. A garbage collection is then
		/// forced.
		/// </summary>
		public void TileDisposed()
		{
			if (_normalTile != null) { _normalTile.Dispose(); _normalTile = null; }
			if (_simpleTile != null) { _simpleTile.Dispose(); _simpleTile = null; }
			if (_detailTile != null) { _detailTile.Dispose(); _detailTile = null; }
			if (_normalTileL != null) { _normalTileL.Dispose(); _normalTileL = null; }
			if (_simpleTileL != null) { _simpleTileL.Dispose(); _simpleTileL = null; }
			if (_detailTileL != null) { _detailTileL.Dispose(); _detailTileL = null; }

			base.Dispose();
			GC.Collect();
		}
		#endregion

		#region Public Method & EventHandler
		public void SetConfigSettings(string xmlConfigSettings)
		{
			object configData = null;
			// If the XML does not parse, the method returns early and TileData keeps its previous
			// configuration.
			if (!XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out configData))
			{
				return;
			}

			// The as-cast yields null when the parsed object is not a ConfigData, and that null is
			// passed on to TileData.
			ConfigData data = configData as ConfigData;
			SetConfigData(data);
		}

		public void SetDeviceStatus(string xmlStatus)
		{
			object statusData = null;
			// If the XML does not parse, the method returns early and the tiles keep showing the
			// last status.
			if (!XmlUtil.TryParse(xmlStatus, StatusData.Serializer, out statusData))
			{
				return;
			}

			StatusData data = statusData as StatusData;
			SetStatusData(data);
		}

		public void ShowHelp() { }

		public event DriverRequestEventHandler DriverRequest = null;
		public event LogEntryEventHandler LogEntry = null;

		public void ReturnedRequestResponse(string xmlResponse) {}	// グローバルリクエストの応答

		public event DirectControlEventHandler DirectControl = null;
		public event RequestResponseEventHandler RequestResponse = null;

		/// <summary>
		/// Always reports false, and any assignment is ignored.
		/// </summary>
		public bool IsSingleDetector
		{
			get { return false; }
			set { }
		}

		public EnumTileState TileState
		{
			get { return _tileState; }
			set
			{
				// Assigning the current value does nothing. A real change swaps the displayed tile
				// immediately.
				if (_tileState != value)
				{
					_tileState = value;
					OnCurrentTileChanged();
				}
			}
		}

		public EnumTileSize TileSize
		{
			get { return _tileSize; }
			set
			{
				// Assigning the current value does nothing. A real change swaps the displayed tile
				// immediately.
				if (_tileSize != value)
				{
					_tileSize = value;
					OnCurrentTileChanged();
				}
			}
		}

		public void SetTilePanel(ITilePanel tilePanel)
		{
			// The panel is only stored here. ShowParamUI and the DoCommand methods use it later.
			_tilePanel = tilePanel;
		}

		public string GetTabLabel(bool isMulti)
		{
			// The label text comes from TileData and depends on the current tile state.
			return _tileData.GetTabLabel(this.TileState, isMulti);
		}
		#endregion

		#region Method for Interface
		public bool IsPowerDown
		{
			// Write-only, and the assigned value is discarded.
			set { }
		}
		#endregion

		#region Private Members
		/// <summary>
		/// Chooses the size first and then the state. For example, Large with Detail returns
		/// _detailTileL, and any unlisted state falls back to the normal tile of that size.
		/// </summary>
		private UserControl CurrentTile
		{
			get
			{
				if (_tileSize == EnumTileSize.Large)
				{
					switch (_tileState)
					{
						case EnumTileState.Normal: return _normalTileL;
						case EnumTileState.Simple: return _simpleTileL;
						case EnumTileState.Detail: return _detailTileL;
						default:                   return _normalTileL;
					}
				}
				else
				{
					switch (_tileState)
					{
						case EnumTileState.Normal: return _normalTile;
						case EnumTileState.Simple: return _simpleTile;
						case EnumTileState.Detail: return _detailTile;
						default:                   return _normalTile;
					}
				}
			}
		}

		/// <summary>
		/// All six tiles are built up front so that switching state or size only swaps controls.
		/// The final call shows the standard-size Normal tile, which matches the field defaults.
		/// </summary>
		private void InitializeTile()
		{
			_normalTile = new OvenNormalTile();
			_simpleTile = new OvenSimpleTile();
			_detailTile = new OvenDetailTile();

			_normalTileL = new L_OvenNormalTile();
			_simpleTileL = new L_OvenSimpleTile();
			_detailTileL = new L_OvenDetailTile();

			// データ設定を共通化するので、bindingSourceにデータをセットしておく
			_normalTile.SetStatusUI(this);
			_normalTile.BindingSource.DataSource = _tileData;	// BindingSource すべてのControlに対し同じインスタンスを設定する
			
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

			// 初期状態を設定
			OnCurrentTileChanged();
		}

		private void SetConfigData(ConfigData data)
		{
			_tileData.SetConfigData(data);
		}

		private void SetStatusData(StatusData data)
		{
			// HasControl is recomputed on every status update from whether a RequestResponse
			// handler is attached, because the SetParameter methods can only send while one is.
			_tileData.HasControl = (this.RequestResponse != null);
			_tileData.SetStatusData(data);
		}
		#endregion

		/// <summary>
		/// Removes the old tile and adds the current one. Controls.Clear does not dispose the
		/// removed tile, so it stays available for reuse. Suspending layout makes the swap lay out
		/// only once.
		/// </summary>
		private void OnCurrentTileChanged()
		{
			SuspendLayout();

			Controls.Clear();

			Controls.Add(this.CurrentTile);

			ResumeLayout(false);
			PerformLayout();
		}

		//------------ 基板操作関連
		private void ShowParamUI(UserControl paramUI)
		{
			// Passes the dialog cast to ITilePanelActionBase. A dialog that does not implement
			// that interface arrives at the panel as null.
			if (_tilePanel != null)
			{
				_tilePanel.ShowActionUI(paramUI as ITilePanelActionBase, true);
			}
		}

		#region コントロールからの直接操作

		#region パラメータの設定

		#region DriverRequestMethod (Sync)
		/// <summary>
		/// Builds a one-property request on resource "method". If no RequestResponse handler is
		/// attached, nothing is sent and no error is raised.
		/// </summary>
		private void SetParameter_ValveL(int position)
		{
			ResourceRequestHelper rrh = new ResourceRequestHelper();
			rrh.ResourceID = "method";
			rrh.AddProperty("ValveL_Position", position);

			if (this.RequestResponse != null)
			{
				string xmlRequest = ControlRequestHelper.CreateXmlRequest("SetProperty", rrh.Serialize());
				this.RequestResponse(xmlRequest);
			}
		}

		private void SetParameter_ValveR(int position)
		{
			ResourceRequestHelper rrh = new ResourceRequestHelper();
			rrh.ResourceID = "method";
			rrh.AddProperty("ValveR_Position", position);

			if (this.RequestResponse != null)
			{
				string xmlRequest = ControlRequestHelper.CreateXmlRequest("SetProperty", rrh.Serialize());
				this.RequestResponse(xmlRequest);
			}
		}

		/// <summary>
		/// The Temperature property is added only when control is enabled, so turning control off
		/// sends just UseTemperatureControl=false.
		/// </summary>
		private void SetParameter_Temperature(bool useTemperatureControl, double temperature)
		{
			ResourceRequestHelper rrh = new ResourceRequestHelper();
			rrh.ResourceID = "method";
			rrh.AddProperty("UseTemperatureControl", useTemperatureControl);
			if(useTemperatureControl) {
				rrh.AddProperty("Temperature", temperature);
			}

			if (this.RequestResponse != null)
			{
				string xmlRequest = ControlRequestHelper.CreateXmlRequest("SetProperty", rrh.Serialize());
				this.RequestResponse(xmlRequest);
			}
		}
		#endregion

		#region コマンドの実行
		/// <summary>
		/// Executes the panel's OvenOn action only when a panel exists, the action is an
		/// IUCGenericItemAction, and that action is enabled. In every other case it returns without
		/// doing anything.
		/// </summary>
		private void DoCommand_OvenOn()
		{
			IUCGenericItemBase action = null;
			if (_tilePanel != null)
			{
				_tilePanel.GetAction(EnumActionType.OvenOn, out action);
			}

			if (action == null) { return; }

			IUCGenericItemAction item = action as IUCGenericItemAction;
			if (item == null) { return; }
			if (!item.Enabled) { return; }
			
			item.Execute();
		}

		/// <summary>
		/// Follows the same guards as DoCommand_OvenOn, but for the OvenOff action.
		/// </summary>
		private void DoCommand_OvenOff()
		{
			IUCGenericItemBase action = null;
			if (_tilePanel != null)
			{
				_tilePanel.GetAction(EnumActionType.OvenOff, out action);
			}

			if (action == null) { return; }

			IUCGenericItemAction item = action as IUCGenericItemAction;
			if (item == null) { return; }
			if (!item.Enabled) { return; }

			item.Execute();
		}
		#endregion

		/// <summary>
		/// Reads the position from the shared valve dialog, which was last filled by the ValveL or
		/// Column click. It always returns true.
		/// </summary>
		private bool paramSetting_ValveL_DoSetParam()
		{
			// 入力OK、確定ボタンOn時のハンドラ		
			SetParameter_ValveL(_valveSettingUI.ValvePosition);
			return true;
		}

		private bool paramSetting_ValveR_DoSetParam()
		{
			// 入力OK、確定ボタンOn時のハンドラ			
			SetParameter_ValveR(_valveSettingUI.ValvePosition);
			return true;
		}
		
		/// <summary>
		/// Returns false without sending anything when the dialog reports invalid input.
		/// </summary>
		private bool paramSetting_OvenTemp_DoSetParam()
		{
			// 入力OK、確定ボタンOn時のハンドラ			
			if (!_ovenSettingUI.IsValueValid)
			{
				return false;
			}

			SetParameter_Temperature(_ovenSettingUI.UseTemperatureControl, _ovenSettingUI.OvenTemperature);
			return true;
		}
	
		/// <summary>
		/// The value is read as an int and widened to double by SetParameter. For example, an entry
		/// of 200 is sent as 200.0.
		/// </summary>
		private bool paramSetting_MaxTemp_DoSetParam()
		{
			// 入力OK、確定ボタンOn時のハンドラ			
			if (!_paramSettingUI.IsValueValid)
			{
				return false;
			}
			int value = 0;
			_paramSettingUI.GetValue(out value);

			SetParameter(ParamID_MaxTemperature, value);	
			return true;
		}

		/// <summary>
		/// A general form of the per-property setters. Only the max-temperature handler uses it.
		/// </summary>
		private void SetParameter(string id, double value)
		{
			ResourceRequestHelper rrh = new ResourceRequestHelper();
			rrh.ResourceID = "method";
			rrh.AddProperty(id, value);

			if (this.RequestResponse != null)
			{
				string xmlRequest = ControlRequestHelper.CreateXmlRequest("SetProperty", rrh.Serialize());
				this.RequestResponse(xmlRequest);
			}
		}
		#endregion

		/// <summary>
		/// Every click handler checks this first and does nothing when it is false.
		/// </summary>
		private bool CanDirectControl
		{
			get { return _tileData.CanDirectControl; }
		}

		/// <summary>
		/// Turns column settings off and loads the left valve's type and position. The confirm
		/// handler is replaced on each click, so confirming always writes ValveL_Position.
		/// </summary>
		internal void valveControl_ValveL_Click()
		{
			// 左側コンポーネントのVALVE Lをクリックした場合
			if (CanDirectControl)
			{
				if (_valveSettingUI == null)
				{
					_valveSettingUI = new ValveSettingControl();
				}
				
				_valveSettingUI.UseColumnSettings = false;
				_valveSettingUI.ValveType = _tileData.ValveL_Type;
				_valveSettingUI.ValvePosition = _tileData.ValveL_Position;

				_valveSettingUI.DoSetParamHandle = new DoSetParamDelegate(this.paramSetting_ValveL_DoSetParam);
				ShowParamUI(_valveSettingUI);
			}
		}

		/// <summary>
		/// Mirrors the ValveL click, using the right valve's type and position and the ValveR
		/// confirm handler.
		/// </summary>
		internal void valveControl_ValveR_Click()
		{
			// 右側コンポーネントのVALVE Rをクリックした場合
			if (CanDirectControl)
			{
				if (_valveSettingUI == null)
				{
					_valveSettingUI = new ValveSettingControl();
				}

				_valveSettingUI.UseColumnSettings = false;
				_valveSettingUI.ValveType = _tileData.ValveR_Type;
				_valveSettingUI.ValvePosition = _tileData.ValveR_Position;

				_valveSettingUI.DoSetParamHandle = new DoSetParamDelegate(this.paramSetting_ValveR_DoSetParam);
				ShowParamUI(_valveSettingUI);
			}
		}

		/// <summary>
		/// Loads column nicknames 1 to 6, but the type, the position and the confirm handler still
		/// belong to the left valve.
		/// </summary>
		internal void valveControl_Column_Click()
		{
			// VALVE LのカラムIDをクリックした場合
			if (CanDirectControl)
			{
				if (_valveSettingUI == null)
				{
					_valveSettingUI = new ValveSettingControl();
				}

				_valveSettingUI.UseColumnSettings = true;
				_valveSettingUI.Column1_Nickname = _tileData.Column1_Nickname;
				_valveSettingUI.Column2_Nickname = _tileData.Column2_Nickname;
				_valveSettingUI.Column3_Nickname = _tileData.Column3_Nickname;
				_valveSettingUI.Column4_Nickname = _tileData.Column4_Nickname;
				_valveSettingUI.Column5_Nickname = _tileData.Column5_Nickname;
				_valveSettingUI.Column6_Nickname = _tileData.Column6_Nickname;
				_valveSettingUI.ValveType = _tileData.ValveL_Type;
				_valveSettingUI.ValvePosition = _tileData.ValveL_Position;

				_valveSettingUI.DoSetParamHandle = new DoSetParamDelegate(this.paramSetting_ValveL_DoSetParam);
				ShowParamUI(_valveSettingUI);
			}
		}

		/// <summary>
		/// The OvenOn value in TileData decides the command. If no status update arrives between
		/// two clicks, the second click repeats the same command.
		/// </summary>
		internal void statusOvenOn_Click()
		{
			// OVEN ON/OFFをクリックした場合
			if (CanDirectControl)
			{
				if (_tileData.OvenOn)
				{
					DoCommand_OvenOff();
				}
				else
				{
					DoCommand_OvenOn();
				}
			}
		}

		/// <summary>
		/// The (int) cast drops any fractional part of the set temperature, so 40.7 is shown as 40.
		/// </summary>
		internal void paramOvenTemp_Click()
		{
			// Oven Tempをクリックした場合
			if (CanDirectControl)
			{
				if (_ovenSettingUI == null)
				{
					_ovenSettingUI = new OvenSettingControl();
				}
				
				_ovenSettingUI.Model = _tileData.Model;
				_ovenSettingUI.UseTemperatureControl = _tileData.UseTemperatureControl;
				_ovenSettingUI.OvenTemperature = (int)_tileData.OvenTempCtrl_Value;
				_ovenSettingUI.DoSetParamHandle = new DoSetParamDelegate(this.paramSetting_OvenTemp_DoSetParam);
				ShowParamUI(_ovenSettingUI);
			}
		}

		/// <summary>
		/// The delegate and the label are reset before SetParameterValue loads the current maximum
		/// temperature into the dialog.
		/// </summary>
		internal void paramMaxTemp_Click()
		{
			// Max Temperatureをクリックした場合
			if (CanDirectControl)
			{
				if (_paramSettingUI == null)
				{
					_paramSettingUI = new ParamSettingUI();
				}
				
				_paramSettingUI.UpdateParameter = new ParamSettingUI.UpdateParameterDelegate(this.paramSetting_MaxTemp_DoSetParam);
				_paramSettingUI.Initialize(MethodReportStrings.MaximumTemperatureLimit, UnitString.Unit_Celsius);
				SetParameterValue(ParamID_MaxTemperature, _tileData.MaxTemp);
				ShowParamUI(_paramSettingUI);
			}
		}

		/// <summary>
		/// Takes the digit count and decimal places for this id from TileData's resource
		/// description and passes them, with the raw text, to the dialog.
		/// </summary>
		private void SetParameterValue(string id, string valueText)
		{
			int digit = 0;
			int decimalPlaces = 0;
			_tileData.GetResourceDescription(id, out digit, out decimalPlaces);
			_paramSettingUI.SetValue(valueText, digit, decimalPlaces);
		}

		#endregion

		#region Fire Event
		/// <summary>
		/// Any array the handler assigns stays local to this method. DoDriverRequest is the variant
		/// that returns it.
		/// </summary>
		private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
		{
			if (this.DriverRequest != null)
			{
				this.DriverRequest(identifiers, ref driverRequestList);
			}
		}

		private void FireLogEntry(string logMessage, string logEnMessage)
		{
			if (this.LogEntry != null)
			{
				this.LogEntry(logMessage, logEnMessage);
			}
		}

		private void FireDirectControl(string xmlData)
		{
			if (this.DirectControl != null)
			{
				this.DirectControl(xmlData);
			}
		}
		#endregion

		#region コンポーネント デザイナで生成されたコード
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes only the designer's component container. The tiles are released by TileDisposed
		/// instead.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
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

		#endregion
	}
}

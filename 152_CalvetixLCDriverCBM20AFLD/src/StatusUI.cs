/*
 * Shows a detector's status as one of six tile controls and turns the operator's settings into XML
 * requests. Incoming config and status XML is parsed into one shared TileData object, which every
 * tile binds to. The tile shown is picked from TileSize and TileState. Each internal click handler
 * first checks TileData's control flags. It then loads current values into a reusable settings
 * control, gives it a DoSetParam delegate and shows it through the tile panel. When that delegate
 * runs, it builds a request and raises RequestResponse. TileData gets driver data back through
 * DoDriverRequest, which forwards to the DriverRequest event.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;

using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.StatusInterfaces;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.FLD.Tiles;
using Calvetix.LCDriver.CBM20A.FLD.ParamUI;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.CBM20A.FLD
{
	public partial class StatusUI : UserControl,
		IUCUIStatusBase,
		IUCUIStatusBaseEvents,
		IUCUIStatusControl,
		IUCUIStatusControlEvents,
		ITilePanelTile
	{
		/// <summary>
		/// Backs IsSingleDetector; outside that property this file neither reads nor writes it.
		/// </summary>
		private bool _hasChannel2;

		/// <summary>
		/// TilePanel
		/// </summary>
		private ITilePanel _tilePanel;

		/// <summary>
		/// Starts at the enum's default value; CurrentTile treats every value other than Large as
		/// the normal-size set.
		/// </summary>
		private EnumTileSize _tileSize;
		private EnumTileState _tileState = EnumTileState.Normal;

		/// <summary>
		/// Normal-size tiles, one per EnumTileState.
		/// </summary>
		private TileBase _normalTile;
		private TileBase _simpleTile;
		private TileBase _detailTile;

		/// <summary>
		/// Large-size tiles, chosen by CurrentTile only when _tileSize is Large.
		/// </summary>
		private TileBase _normalTileL;
		private TileBase _simpleTileL;
		private TileBase _detailTileL;

		/// <summary>
		/// The single data source shared by all six tiles, so a status update shows in whichever
		/// tile is on screen.
		/// </summary>
		private TileData _tileData;

		/// <summary>
		/// Settings controls are created lazily on the first click and then reused; the one
		/// wavelength control serves all four channels.
		/// </summary>
		private LampSettingControl _lampSettingUI;
		private ChannelSettingControl _channelSettingUI;
		private WavelengthSettingControl _wavelengthSettingUI;
		private CellTempSettingControl _cellTempSettingUI;
		private LCBaseUI.ParamSettingUI _paramSettingUI;

		// DriverRequest要求.
		private IUCDriverRequest[] DoDriverRequest(string[] identifiers)
		{
			// With no subscriber the caller gets null rather than an empty array.
			if (this.DriverRequest == null) return null;
			IUCDriverRequest[] driverRequest = null;
			// The handler supplies the result through the ref parameter.
			this.DriverRequest(identifiers, ref driverRequest);
			return driverRequest;
		}

		public StatusUI()
		{
			// TileData must exist before InitializeTile, because InitializeTile binds every tile's
			// BindingSource to it; the delegate lets TileData pull driver data through this
			// control's DriverRequest event.
			this._tileData = new TileData();
			this._tileData.DriverRequestDelegate
				= new DriverRequestDelegate(this.DoDriverRequest);

			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			this.InitializeComponent();

			// Builds all six tiles and puts the one for the default size and state on screen.
			InitializeTile();
		}

		#region DetectorStatus メンバ
		/// <summary>
		/// Disposes all six tiles, not just the one in Controls, then the control itself, and
		/// forces a garbage collection; afterwards every tile field is null.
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

			// Disposing the control reaches only the tile currently in Controls, which is why the
			// tile fields are disposed one by one above.
			this.Dispose();

			//ガベージ・コレクタの呼び出し.
			System.GC.Collect();
		}

		public void SetConfigSettings(string xmlConfigSettings)
		{
			object obj;
			// Unparseable XML makes the call return with the previous configuration left in place.
			if (!XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out obj)) return;
			// The as cast gives null if the parsed object is not a ConfigData.
			ConfigData config = obj as ConfigData;
			this.SetConfigData(config);
		}

		public void SetDeviceStatus(string xmlStatus)
		{
			object obj;
			// Unparseable status XML is ignored and the tiles keep showing the last good status.
			if (!XmlUtil.TryParse(xmlStatus, StatusData.Serializer, out obj)) return;
			StatusData status = obj as StatusData;
			this.SetStatusData(status);
		}

		public void ShowHelp()
		{
		}

		public event Calvetix.UniversalControl.Types.DriverRequestEventHandler DriverRequest;
		public event Calvetix.UniversalControl.Types.LogEntryEventHandler LogEntry;
		public void ReturnedRequestResponse(string xmlResponse)
		{
		}
		public event Calvetix.UniversalControl.Types.DirectControlEventHandler DirectControl;
		public event Calvetix.UniversalControl.Types.RequestResponseEventHandler RequestResponse;
		#endregion

		#region 非UCIインターフェイス要素
		public bool IsSingleDetector
		{
			// Only stores the flag.
			get { return _hasChannel2; }
			set { _hasChannel2 = value; }
		}
		#endregion


		#region ITilePanelTile メンバ

		public EnumTileState TileState
		{
			get { return _tileState; }
			set
			{
				// Swaps tiles only on a real change, so the same tile is not cleared and re-added.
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
				if (_tileSize != value)
				{
					_tileSize = value;
					OnCurrentTileChanged();
				}
			}
		}

		/// <summary>
		/// Until a panel is set, ShowParamUI does nothing, so clicks open no settings UI.
		/// </summary>
		public void SetTilePanel(ITilePanel tilePanel)
		{
			_tilePanel = tilePanel;
		}

		public string GetTabLabel(bool isMulti)
		{
			// Returns the same label whatever isMulti is.
			return "Det";
		}

		/// <summary>
		/// 停電時
		/// </summary>
		public bool IsPowerDown
		{
			// Write-only; the value is passed to TileData so the tiles can show the power-down
			// state.
			set
			{
				//停電時にわかるようにしておく。
				if (_tileData != null)
				{
					_tileData.IsPowerDown = value;
				}
			}
		}
		#endregion

		private UserControl CurrentTile
		{
			get
			{
				// Example: Large with Simple returns _simpleTileL, and any other size with Detail
				// returns _detailTile; an unlisted state falls back to the normal tile of that
				// size.
				if (_tileSize == EnumTileSize.Large)
				{
					switch (_tileState)
					{
						case EnumTileState.Normal:
						{
							return _normalTileL;
						}

						case EnumTileState.Simple:
						{
							return _simpleTileL;
						}

						case EnumTileState.Detail:
						{
							return _detailTileL;
						}

						default:
						{
							return _normalTileL;
						}
					}
				}
				else
				{
					switch (_tileState)
					{
						case EnumTileState.Normal:
						{
							return _normalTile;
						}

						case EnumTileState.Simple:
						{
							return _simpleTile;
						}

						case EnumTileState.Detail:
						{
							return _detailTile;
						}

						default:
						{
							return _normalTile;
						}
					}
				}
			}
		}

		private void InitializeTile()
		{
			_normalTile = new FldNormalTile();
			_simpleTile = new FldSimpleTile();
			_detailTile = new FldDetailTile();

			_normalTileL = new L_FldNormalTile();
			_simpleTileL = new L_FldSimpleTile();
			_detailTileL = new L_FldDetailTile();


			// Gives each tile a reference back to this control.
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

			// Shows the starting tile for the default size and state.
			OnCurrentTileChanged();
		}
		
		private void SetConfigData(ConfigData data)
		{
			this._tileData.SetConfigData(data);
		}

		private void SetStatusData(StatusData data)
		{
			// Recomputed on every status update; it is true only while something subscribes to
			// RequestResponse, the event every command below is sent through.
			this._tileData.HasControl = this.RequestResponse != null;
			this._tileData.SetStatusData(data);
		}

		private void OnCurrentTileChanged()
		{
			// Controls holds exactly one tile at a time. ControlCollection.Clear removes the old
			// tile without disposing it, so it can be shown again later. Suspending layout keeps
			// the swap to a single layout pass.
			this.SuspendLayout();
			Controls.Clear();
			Controls.Add(CurrentTile);
			ResumeLayout(false);
			PerformLayout();
		}

		//ParamUI表示
		private void ShowParamUI(UserControl paramUI)
		{
			if (_tilePanel != null)
			{
				// The as cast passes null if the control does not implement ITilePanelActionBase.
				_tilePanel.ShowActionUI(paramUI as ITilePanelActionBase, true);
			}
		}

		#region リモートコントロール時のコマンド送信

		/// <summary>
		/// Builds a SetProperty request on the "method" resource; with no RequestResponse
		/// subscriber the change is dropped silently.
		/// </summary>
		private void SetParameter_Lamp(int lamp)
		{
			ResourceRequestHelper rrHelper = new ResourceRequestHelper();
			rrHelper.ResourceID = "method";
			rrHelper.AddProperty("Lamp", lamp);

			if (RequestResponse != null)
			{
				string xml = ControlRequestHelper.CreateXmlRequest("SetProperty", rrHelper.Serialize());
				RequestResponse(xml);
			}
		}

		private void SetParameter_WavelengthMode(int wavelengthMode)
		{
			ResourceRequestHelper rrHelper = new ResourceRequestHelper();
			rrHelper.ResourceID = "method";
			rrHelper.AddProperty("WavelengthMode", wavelengthMode);
			if (RequestResponse != null)
			{
				string xml = ControlRequestHelper.CreateXmlRequest("SetProperty", rrHelper.Serialize());
				RequestResponse(xml);
			}
		}

		private void SetParameter_Wavelength1(int excitation, int emission)
		{
			// The four Wavelength senders differ only in the channel number they pass here; each
			// sends a SetWavelength action.
			string xml = CreateWavelengthRequestXml(1, excitation, emission);
			string request = ControlRequestHelper.CreateXmlRequest(EnumActionCommand.SetWavelength.ToString(), xml);
			if (RequestResponse != null)
			{
				RequestResponse(request);
			}
		}

		private void SetParameter_Wavelength2(int excitation, int emission)
		{
			string xml = CreateWavelengthRequestXml(2, excitation, emission);
			string request = ControlRequestHelper.CreateXmlRequest(EnumActionCommand.SetWavelength.ToString(), xml);
			if (RequestResponse != null)
			{
				RequestResponse(request);
			}
		}

		private void SetParameter_Wavelength3(int excitation, int emission)
		{
			string xml = CreateWavelengthRequestXml(3, excitation, emission);
			string request = ControlRequestHelper.CreateXmlRequest(EnumActionCommand.SetWavelength.ToString(), xml);
			if (RequestResponse != null)
			{
				RequestResponse(request);
			}
		}
		private void SetParameter_Wavelength4(int excitation, int emission)
		{
			string xml = CreateWavelengthRequestXml(4, excitation, emission);
			string request = ControlRequestHelper.CreateXmlRequest(EnumActionCommand.SetWavelength.ToString(), xml);
			if (RequestResponse != null)
			{
				RequestResponse(request);
			}
		}

		/// <summary>
		/// Wavelength要求文字列を作成する
		/// </summary>
		/// <param name="channelNumber">チャンネル</param>
		/// <param name="excitation">励起波長</param>
		/// <param name="emission">蛍光波長</param>
		/// <returns>Wavelengthを作成する要求文字列</returns>
		private static string CreateWavelengthRequestXml(int channelNumber, int excitation, int emission)
		{
			// Wavelength要求をシリアライズして返す
			SetWavelengthRequest r = new SetWavelengthRequest();
			r.ChannelNumber = channelNumber;
			r.ExcitationWavelength = excitation;
			// Only channel 1 may request zero-order emission. Example: (1, 350, 0) sets the flag
			// true, but (2, 350, 0) leaves it false. This matches ZeroEmissionEnabled, which is
			// true only in wavelength1_Click.
			r.EmissionWavelength_ZeroOrder = (channelNumber == 1) && (emission == 0);
			r.EmissionWavelength = emission;
			XmlSerializer s = SetWavelengthRequest.Serializer;
			StringWriter sw = new StringWriter();
			s.Serialize(sw, r);
			return sw.ToString();
		}

		private void SetParameter_CellTemperature(bool useTemperatureControl, double temperature)
		{
			ResourceRequestHelper rrHelper = new ResourceRequestHelper();
			rrHelper.ResourceID = "method";
			rrHelper.AddProperty("UseTemperatureControl", useTemperatureControl);
			// With control switched off, the request carries only UseTemperatureControl and no
			// temperature.
			if (useTemperatureControl)
			{
				rrHelper.AddProperty("CellTemperature", temperature);
			}
			if (RequestResponse != null)
			{
				string xml = ControlRequestHelper.CreateXmlRequest("SetProperty", rrHelper.Serialize());
				RequestResponse(xml);
			}
		}
		private void DoCommand_Zero()
		{
			if (RequestResponse != null)
			{
				// The Zero command carries an empty body.
				string xml = ControlRequestHelper.CreateXmlRequest("Zero", string.Empty);
				RequestResponse(xml);
			}
		}
		
		#endregion

		#region パラメータ設定UIのハンドラ

		/// <summary>
		/// Sends the value and reports true to the settings UI; the other handlers follow the same
		/// pattern.
		/// </summary>
		private bool paramSetting_Lamp_DoSetParam()
		{
			SetParameter_Lamp(_lampSettingUI.LampMode);
			return true;
		}

		private bool paramSetting_WavelengthMode_DoSetParam()
		{
			SetParameter_WavelengthMode(_channelSettingUI.WavelengthMode);
			return true;
		}

		private bool paramSetting_Wavelength1_DoSetParam()
		{
			// 入力値のチェック
			if (!_wavelengthSettingUI.IsValueValid)
			{
				return false;
			}

			// Reads back the shared wavelength control, which wavelength1_Click set up for channel
			// 1.
			SetParameter_Wavelength1(_wavelengthSettingUI.Excitation,
				_wavelengthSettingUI.Emission);
			return true;
		}

		private bool paramSetting_Wavelength2_DoSetParam()
		{
			// 入力値のチェック
			if (!_wavelengthSettingUI.IsValueValid)
			{
				return false;
			}

			SetParameter_Wavelength2(_wavelengthSettingUI.Excitation,
				_wavelengthSettingUI.Emission);
			return true;
		}

		private bool paramSetting_Wavelength3_DoSetParam()
		{
			// 入力値のチェック
			if (!_wavelengthSettingUI.IsValueValid)
			{
				return false;
			}

			SetParameter_Wavelength3(_wavelengthSettingUI.Excitation,
				_wavelengthSettingUI.Emission);
			return true;
		}

		private bool paramSetting_Wavelength4_DoSetParam()
		{
			// 入力値のチェック
			if (!_wavelengthSettingUI.IsValueValid)
			{
				return false;
			}

			SetParameter_Wavelength4(_wavelengthSettingUI.Excitation,
				_wavelengthSettingUI.Emission);
			return true;
		}

		private bool paramSetting_CellTemp_DoSetParam()
		{
			// 入力値のチェック
			if (!_cellTempSettingUI.IsValueValid)
			{
				return false;
			}
			SetParameter_CellTemperature(_cellTempSettingUI.UseTemperatureControl,
				_cellTempSettingUI.CellTemperature);

			return true;
		}
		#endregion

		private bool CanDirectControl
		{
			get
			{
				// Gate for the wavelength and Zero buttons.
				return this._tileData.CanDirectControl;
			}
		}

		private bool CanDirectControlAndParameterEditable
		{
			get
			{
				// Stricter gate, used for the lamp, channel and cell-temperature buttons.
				return this._tileData.CanDirectControlAndParameterEditable;
			}
		}

		#region ボタンイベントハンドラ

		internal void lampControl_Click()
		{
			// Does nothing unless direct control is allowed and parameters are editable.
			if (!this.CanDirectControlAndParameterEditable)
			{
				return;
			}

			if (_lampSettingUI == null)
			{
				_lampSettingUI = new LampSettingControl();
			}
			// Preloads the device's current value. The delegate is assigned again on every open.
			_lampSettingUI.LampMode = _tileData.LampMode;
			_lampSettingUI.DoSetParamHandle
				= new DoSetParamDelegate(paramSetting_Lamp_DoSetParam);
			this.ShowParamUI(_lampSettingUI);
		}

		internal void channelControl_Click()
		{
			if (!this.CanDirectControlAndParameterEditable)
			{
				return;
			}

			if (_channelSettingUI == null)
			{
				_channelSettingUI = new ChannelSettingControl();
			}
			_channelSettingUI.WavelengthMode = _tileData.WavelengthMode;
			_channelSettingUI.DoSetParamHandle
				= new DoSetParamDelegate(paramSetting_WavelengthMode_DoSetParam);
			this.ShowParamUI(_channelSettingUI);
		}

		internal void wavelength1_Click()
		{
			if (!this.CanDirectControl)
			{
				return;
			}

			if (_wavelengthSettingUI == null)
			{
				_wavelengthSettingUI = new WavelengthSettingControl();
			}
			
			// The shared control keeps the last channel's settings, so Channel,
			// ZeroEmissionEnabled and the values must all be reset on each open.
			_wavelengthSettingUI.Channel = 1;
			_wavelengthSettingUI.ZeroEmissionEnabled = true;
			_wavelengthSettingUI.WavelengthMode = _tileData.WavelengthMode;
			_wavelengthSettingUI.Excitation = _tileData.Ex1_Value;
			_wavelengthSettingUI.Emission = _tileData.Em1_Value;
			_wavelengthSettingUI.DoSetParamHandle =
				new DoSetParamDelegate(paramSetting_Wavelength1_DoSetParam);
			this.ShowParamUI(_wavelengthSettingUI);
		}

		internal void wavelength2_Click()
		{
			if (!this.CanDirectControl)
			{
				return;
			}

			if (_wavelengthSettingUI == null)
			{
				_wavelengthSettingUI = new WavelengthSettingControl();
			}
			
			_wavelengthSettingUI.Channel = 2;
			// Zero-order emission is offered only for channel 1.
			_wavelengthSettingUI.ZeroEmissionEnabled = false;
			_wavelengthSettingUI.WavelengthMode = _tileData.WavelengthMode;
			_wavelengthSettingUI.Excitation = _tileData.Ex2_Value;
			_wavelengthSettingUI.Emission = _tileData.Em2_Value;
			_wavelengthSettingUI.DoSetParamHandle =
				new DoSetParamDelegate(this.paramSetting_Wavelength2_DoSetParam);
			this.ShowParamUI(_wavelengthSettingUI);
		}

		internal void wavelength3_Click()
		{
			if (!this.CanDirectControl)
			{
				return;
			}

			if (_wavelengthSettingUI == null)
			{
				_wavelengthSettingUI = new WavelengthSettingControl();
			}
			
			_wavelengthSettingUI.Channel = 3;
			_wavelengthSettingUI.ZeroEmissionEnabled = false;
			_wavelengthSettingUI.WavelengthMode = _tileData.WavelengthMode;
			_wavelengthSettingUI.Excitation = _tileData.Ex3_Value;
			_wavelengthSettingUI.Emission = _tileData.Em3_Value;
			_wavelengthSettingUI.DoSetParamHandle =
				new DoSetParamDelegate(paramSetting_Wavelength3_DoSetParam);
			this.ShowParamUI(_wavelengthSettingUI);
		}

		internal void wavelength4_Click()
		{
			if (!this.CanDirectControl)
			{
				return;
			}

			if (_wavelengthSettingUI == null)
			{
				_wavelengthSettingUI = new WavelengthSettingControl();
			}
			
			_wavelengthSettingUI.Channel = 4;
			_wavelengthSettingUI.ZeroEmissionEnabled = false;
			_wavelengthSettingUI.WavelengthMode = _tileData.WavelengthMode;
			_wavelengthSettingUI.Excitation = _tileData.Ex4_Value;
			_wavelengthSettingUI.Emission = _tileData.Em4_Value;
			_wavelengthSettingUI.DoSetParamHandle =
				new DoSetParamDelegate(paramSetting_Wavelength4_DoSetParam);
			this.ShowParamUI(_wavelengthSettingUI);
		}

		internal void buttonCellTemp_Click()
		{
			if (!this.CanDirectControlAndParameterEditable)
			{
				return;
			}

			if (_cellTempSettingUI == null)
			{
				_cellTempSettingUI = new CellTempSettingControl();
			}
			_cellTempSettingUI.UseTemperatureControl = _tileData.UseTemperatureControl;
			// The (int) cast drops the fraction, e.g. 37.8 is preloaded as 37.
			_cellTempSettingUI.CellTemperature = (int)_tileData.CellTempCtrl_Value;
			_cellTempSettingUI.DoSetParamHandle
				= new DoSetParamDelegate(paramSetting_CellTemp_DoSetParam);
			this.ShowParamUI(_cellTempSettingUI);
		}

		// ゼロチェックボタン
		internal void buttonZero_Click()
		{
			if (!this.CanDirectControl)
			{
				return;
			}

			// Zero is sent at once, with no settings UI.
			this.DoCommand_Zero();
		}
		#endregion

		#region パラメータ値設定メソッド (分析条件画面からのパラメータ呼出し)
		private void SetParameterValue(string id, string valueText)
		{
			int enabled;
			int channel;

			// Looks up the channel and enabled flag for the identifier in TileData, then passes
			// them and the text to the parameter settings UI.
			this._tileData.GetResourceDescription(id, out channel, out enabled);

			//パラメータ値設定UI表示
			this._paramSettingUI.SetValue(valueText, channel, enabled);
		}
		#endregion

		private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
		{
			if (this.DriverRequest != null)
			{
				// The list goes to the handler by ref, but any array the handler assigns is not
				// passed back to this method's caller.
				DriverRequest(identifiers, ref driverRequestList);
			}
		}

		private void FireLogEntry(string logMessage, string logEnMessage)
		{
			// LogEntry, DirectControl and DriverRequest are raised only while they have
			// subscribers.
			if (this.LogEntry != null)
			{
				LogEntry(logMessage, logEnMessage);
			}
		}

		private void FireDirectControl(string xmlData)
		{
			if (this.DirectControl != null)
			{
				DirectControl(xmlData);
			}
		}
	}
}

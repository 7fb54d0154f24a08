/*
 * Shows one detector's status as a tile inside a tile panel and turns the user's clicks on that
 * tile into XML commands for the device. One shared TileData feeds six tile controls, one per
 * display state in standard and large size, and only the tile matching TileState and TileSize is a
 * child control at any time. The host pushes XML configuration and status strings, which are
 * parsed and copied into TileData; TileData can ask for driver data back through DoDriverRequest.
 * A click first checks CanDirectControl, then opens a parameter-entry control in the tile panel,
 * whose DoSetParamHandle callback checks the input and raises RequestResponse with a SetProperty
 * or Zero request.
 */
using System;
using System.Windows.Forms;

using Calvetix.UniversalControl.UI.StatusInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.KeyValueInterfaces;

using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.FLD.Tiles;
using Calvetix.BELRARO.CBM20A.FLD.ParamUI;
using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.FLD
{
 public partial class StatusUI : UserControl, IUCUIStatusControl, ITilePanelTile
 {
 #region 変数・定数定義

 /// <summary>
 /// Set by SetTilePanel; while it is null, ShowParamUI shows nothing, so no parameter entry can
 /// open.
 /// </summary>
 private ITilePanel _tilePanel;

 /// <summary>
 /// Starts as Normal, so InitializeTile shows a normal tile; _tileSize keeps its default until set,
 /// and any size other than Large selects the standard tiles.
 /// </summary>
 private EnumTileState _tileState = EnumTileState.Normal;
 private EnumTileSize _tileSize;

 /// <summary>
 /// The L fields are the Large versions of the three states; all six are bound to the same
 /// _tileData, so switching tiles needs no copying of values.
 /// </summary>
 private TileBase _normalTile = null;
 private TileBase _simpleTile = null;
 private TileBase _detailTile = null;
 private TileBase _normalTileL = null;
 private TileBase _simpleTileL = null;
 private TileBase _detailTileL = null;

 private TileData _tileData = null;

 /// <summary>
 /// Created on the first click that needs them and reused afterwards; the wavelength control is
 /// shared by all four channels and reconfigured on each click.
 /// </summary>
 private LampSettingControl _lampSettingUI = null;
 private ChannelSettingControl _channelSettingUI = null;
 private WavelengthSettingControl _wavelengthSettingUI = null;
 private CellTempSettingControl _cellTempSettingUI = null;
 private Calvetix.LCDriver.LCBaseUI.ParamSettingUI _paramSettingUI = null;

 #endregion

 /// <summary>
 /// コンストラクタ
 /// </summary>
 public StatusUI()
 {
 // _tileData must exist before InitializeTile runs, because every tile binds to it there.
 _tileData = new TileData();
 _tileData.DriverRequestDelegate = new Calvetix.BELRARO.DataHelper.DriverRequestDelegate(DoDriverRequest);

 InitializeComponent();
 InitializeTile();
 }

 #region デリゲート処理

 /// <summary>
 /// Returns null when the DriverRequest event has no handler. Otherwise it makes an array with one
 /// empty slot per identifier, for example three slots for three identifiers, and passes it by ref
 /// so the handler can fill or replace it. The caller gets back whatever array the handler leaves.
 /// </summary>
 private IUCDriverRequest[] DoDriverRequest(string[] identifiers)
 {
 if (this.DriverRequest == null)
 {
 return null;
 }

 IUCDriverRequest[] requestData = new IUCDriverRequest[identifiers.Length];
 this.DriverRequest(identifiers, ref requestData);
 return requestData;
 }
 #endregion

 #region ITileBase メンバ

 /// <summary>
 /// Disposes each of the six tiles that still exists and nulls its field, so a repeated call skips
 /// them, then disposes this control and forces a collection.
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

 public void SetConfigSettings(string xmlConfigSettings)
 {
 object buff;
 // If parsing fails, nothing is changed and TileData keeps its earlier configuration.
 if (!Calvetix.BELRARO.DataHelper.XmlUtil.TryParse(xmlConfigSettings, Calvetix.BELRARO.CBM20A.FLD.ConfigData.Serializer, out buff))
 {
 return;
 }
 ConfigData config = buff as ConfigData;
 SetConfigData(config);
 }

 public void SetDeviceStatus(string xmlStatus)
 {
 object buff;
 // A status string that fails to parse is ignored, so the tiles keep showing the last good status.
 if (!Calvetix.BELRARO.DataHelper.XmlUtil.TryParse(xmlStatus, Calvetix.BELRARO.CBM20A.FLD.StatusData.Serializer, out buff))
 {
 return;
 }
 StatusData status = buff as StatusData;
 SetStatusData(status);
 }

 public void ShowHelp()
 {
 }

 #endregion

 #region イベント

 /// <summary>
 /// The handler gets the identifiers and a by-ref result array to fill in.
 /// </summary>
 public event DriverRequestEventHandler DriverRequest;
 public event LogEntryEventHandler LogEntry;
 public void ReturnedRequestResponse(string xmlResponse)
 {
 }
 public event DirectControlEventHandler DirectControl;
 /// <summary>
 /// Every command built in this class is sent only through this event; with no handler, commands
 /// are built but dropped.
 /// </summary>
 public event RequestResponseEventHandler RequestResponse;
 #endregion

 #region ITilePanelTile メンバ

 public EnumTileState TileState
 {
 get
 {
 return _tileState;
 }
 set
 {
 // The tile is rebuilt only when the value actually changes, so setting the same state again does
 // not clear and re-add controls.
 if (_tileState != value)
 {
 _tileState = value;
 OnCurrentTileChanged();
 }
 }
 }

 public EnumTileSize TileSize
 {
 get
 {
 return _tileSize;
 }
 set
 {
 // Same rule as TileState: only a real size change swaps the displayed tile.
 if (_tileSize != value)
 {
 _tileSize = value;
 OnCurrentTileChanged();
 }
 }
 }

 public void SetTilePanel(ITilePanel tilePanel)
 {
 _tilePanel = tilePanel;
 }

 /// <summary>
 /// Tileのタブ名称を取得する
 /// </summary>
 /// <param name="isMulti">True…マルチタブ仕様である。</param>
 /// <returns>Tileのタブ名称</returns>
 public string GetTabLabel(bool isMulti)
 {
 // The same label is returned whether or not isMulti is set.
 return "Det";
 }

 #endregion

 /// <summary>
 /// 現在の状態に対応したUserControlを取得する
 /// </summary>
 private UserControl CurrentTile
 {
 get
 {
 //移動距離に対応したフォントサイズの変更のためにラージ用を用意
 if (_tileSize == EnumTileSize.Large)
 {
 // Example: size Large with state Detail returns _detailTileL. Any state not listed falls back to
 // the normal tile. After TileDisposed every branch returns null.
 switch (_tileState)
 {
 case EnumTileState.Simple:
 return _simpleTileL;
 case EnumTileState.Detail:
 return _detailTileL;
 case EnumTileState.Normal:
 default:
 return _normalTileL;
 }
 }

 switch (_tileState)
 {
 case EnumTileState.Simple:
 return _simpleTile;
 case EnumTileState.Detail:
 return _detailTile;
 case EnumTileState.Normal:
 default:
 return _normalTile;
 }
 }
 }

 #region 表示系

 /// <summary>
 /// Tile を取得し、表示する。
 /// </summary>
 private void InitializeTile()
 {
 _normalTile = new FldNormalTile();
 _simpleTile = new FldSimpleTile();
 _detailTile = new FldDetailTile();
 _normalTileL = new L_FldNormalTile();
 _simpleTileL = new L_FldSimpleTile();
 _detailTileL = new L_FldDetailTile();

 // Each tile gets a reference to this control and the shared data as its binding source, so all
 // six always show the same values.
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

 // Puts the first tile on screen, using the initial Normal state.
 OnCurrentTileChanged();
 }

 private void SetConfigData(ConfigData data)
 {
 _tileData.SetConfigData(data);
 }

 private void SetStatusData(StatusData data)
 {
 // Recomputed on every status update, so the tiles reflect whether anyone is listening for
 // commands at that moment.
 _tileData.HasControl = RequestResponse != null;
 _tileData.SetStatusData(data);
 }

 private void OnCurrentTileChanged()
 {
 this.SuspendLayout();
 // Clearing removes the old tile without disposing it, so it can be shown again later; only one
 // tile is a child at a time.
 this.Controls.Clear();
 this.Controls.Add(CurrentTile);
 this.ResumeLayout(false);
 this.PerformLayout();
 }

 private void ShowParamUI(UserControl paramUI)
 {
 if (_tilePanel != null)
 {
 _tilePanel.ShowActionUI(paramUI as ITilePanelActionBase, true);
 }
 }
 #endregion

 #region 制御コマンド系

 // 注）ここにある関数は、それぞれのコマンドで依存しない存在であること（他の部品の入力値に依存せず、この関数だけで完結できること）

 /// <summary>
 /// 測定光源コマンド（パラメータセット）
 /// </summary>
 private void SetParameter_Lamp(int lamp)
 {
 // Each SetParameter method builds a SetProperty request on the "method" resource. The request is
 // serialized and sent only when RequestResponse has a handler.
 ResourceRequestHelper rrHelper = new ResourceRequestHelper();
 rrHelper.ResourceID = "method";
 rrHelper.AddProperty("Lamp", lamp);
 if (RequestResponse != null)
 {
 string xmlReq = ControlRequestHelper.CreateXmlRequest("SetProperty", rrHelper.Serialize());
 RequestResponse(xmlReq);
 }
 }

 /// <summary>
 /// 波長モードコマンド（パラメータセット）
 /// </summary>
 private void SetParameter_WavelengthMode(int wavelengthMode)
 {
 ResourceRequestHelper rrHelper = new ResourceRequestHelper();
 rrHelper.ResourceID = "method";
 rrHelper.AddProperty("WavelengthMode", wavelengthMode);
 if (RequestResponse != null)
 {
 string xmlReq = ControlRequestHelper.CreateXmlRequest("SetProperty", rrHelper.Serialize());
 RequestResponse(xmlReq);
 }
 }

 /// <summary>
 /// 測定波長１コマンド（パラメータセット）
 /// </summary>
 private void SetParameter_Wavelength1(int excitation, int emission)
 {
 ResourceRequestHelper rrHelper = new ResourceRequestHelper();
 rrHelper.ResourceID = "method";
 // Excitation is always sent as a double. An emission of 0 means zero order, so only the flag is
 // sent: (250, 0) gives Ex1=250.0 and ZeroOrder=true, while (250, 400) gives ZeroOrder=false and
 // Em1=400.0. Channels 2 to 4 have no such flag and send 0 as a plain value.
 rrHelper.AddProperty("ExcitationWavelength1", (double)excitation);
 //ゼロ次光
 if (emission == 0)
 {
 rrHelper.AddProperty("EmissionWavelength1_ZeroOrder", true);
 }
 //ゼロ次光でない
 else
 {
 rrHelper.AddProperty("EmissionWavelength1_ZeroOrder", false);
 rrHelper.AddProperty("EmissionWavelength1", (double)emission);
 }
 if (RequestResponse != null)
 {
 string xmlReq = ControlRequestHelper.CreateXmlRequest("SetProperty", rrHelper.Serialize());
 RequestResponse(xmlReq);
 }
 }

 /// <summary>
 /// 測定波長２コマンド（パラメータセット）
 /// </summary>
 private void SetParameter_Wavelength2(int excitation, int emission)
 {
 ResourceRequestHelper rrHelper = new ResourceRequestHelper();
 rrHelper.ResourceID = "method";
 rrHelper.AddProperty("ExcitationWavelength2", (double)excitation);
 rrHelper.AddProperty("EmissionWavelength2", (double)emission);
 if (RequestResponse != null)
 {
 string xmlReq = ControlRequestHelper.CreateXmlRequest("SetProperty", rrHelper.Serialize());
 RequestResponse(xmlReq);
 }
 }

 /// <summary>
 /// 測定波長３コマンド（パラメータセット）
 /// </summary>
 private void SetParameter_Wavelength3(int excitation, int emission)
 {
 ResourceRequestHelper rrHelper = new ResourceRequestHelper();
 rrHelper.ResourceID = "method";
 rrHelper.AddProperty("ExcitationWavelength3", (double)excitation);
 rrHelper.AddProperty("EmissionWavelength3", (double)emission);
 if (RequestResponse != null)
 {
 string xmlReq = ControlRequestHelper.CreateXmlRequest("SetProperty", rrHelper.Serialize());
 RequestResponse(xmlReq);
 }
 }

 /// <summary>
 /// 測定波長４コマンド（パラメータセット）
 /// </summary>
 private void SetParameter_Wavelength4(int excitation, int emission)
 {
 ResourceRequestHelper rrHelper = new ResourceRequestHelper();
 rrHelper.ResourceID = "method";
 rrHelper.AddProperty("ExcitationWavelength4", (double)excitation);
 rrHelper.AddProperty("EmissionWavelength4", (double)emission);
 if (RequestResponse != null)
 {
 string xmlReq = ControlRequestHelper.CreateXmlRequest("SetProperty", rrHelper.Serialize());
 RequestResponse(xmlReq);
 }
 }

 /// <summary>
 /// セル温度コマンド（パラメータセット）
 /// </summary>
 private void SetParameter_CellTemperature(bool useTemperatureControl, double temperature)
 {
 ResourceRequestHelper rrHelper = new ResourceRequestHelper();
 rrHelper.ResourceID = "method";
 rrHelper.AddProperty("UseTemperatureControl", useTemperatureControl);
 // The temperature is left out when control is off; (false, 35.0) sends only
 // UseTemperatureControl=false.
 if (useTemperatureControl)
 {
 rrHelper.AddProperty("CellTemperature", temperature);
 }
 if (RequestResponse != null)
 {
 string xmlReq = ControlRequestHelper.CreateXmlRequest("SetProperty", rrHelper.Serialize());
 RequestResponse(xmlReq);
 }
 }

 /// <summary>
 /// Zeroコマンド
 /// </summary>
 private void DoCommand_Zero()
 {
 if (RequestResponse != null)
 {
 // A Zero request has an empty body, unlike the SetProperty requests.
 string xmlReq = ControlRequestHelper.CreateXmlRequest("Zero", string.Empty);
 RequestResponse(xmlReq);
 }
 }

 #endregion

 #region UIからのパラメタ設定

 // 注）下の設定処理では、前準備として「命令的な部分」を入力値検証に使っても良い（が、それ以外の目的では依存しないこと）

 // 注）ここを見ればできるだろうけれど、入力値は各部品に任せるようにしてあるので、入力値を検証しないと処理できない「命令的要素」
 //     をここで間違えて入力すると入力値検証が正しく働かないので、その点は注意しておくこと。

 /// <summary>
 /// 能動的に設定を開始する。（測定光源）
 /// </summary>
 private bool paramSetting_Lamp_DoSetParam()
 {
 // The DoSetParam methods run when the setting control calls DoSetParamHandle. Lamp and wavelength
 // mode have no check and always return true.
 SetParameter_Lamp(_lampSettingUI.LampMode);

 return true;
 }

 /// <summary>
 /// 能動的に設定を開始する。（波長モード）
 /// </summary>
 private bool paramSetting_WavelengthMode_DoSetParam()
 {
 SetParameter_WavelengthMode(_channelSettingUI.WavelengthMode);

 return true;
 }

 /// <summary>
 /// 能動的に設定を開始する。（測定波長１）
 /// </summary>
 private bool paramSetting_Wavelength1_DoSetParam()
 {
 // Invalid input returns false and sends no request, so the device is never given a value the
 // control rejects.
 if (!_wavelengthSettingUI.IsValueValid)
 {
 return false;
 }

 SetParameter_Wavelength1(_wavelengthSettingUI.Excitation, _wavelengthSettingUI.Emission);

 return true;
 }

 /// <summary>
 /// 能動的に設定を開始する。（測定波長２）
 /// </summary>
 private bool paramSetting_Wavelength2_DoSetParam()
 {
 if (!_wavelengthSettingUI.IsValueValid)
 {
 return false;
 }

 SetParameter_Wavelength2(_wavelengthSettingUI.Excitation, _wavelengthSettingUI.Emission);

 return true;
 }

 /// <summary>
 /// 能動的に設定を開始する。（測定波長３）
 /// </summary>
 private bool paramSetting_Wavelength3_DoSetParam()
 {
 if (!_wavelengthSettingUI.IsValueValid)
 {
 return false;
 }

 SetParameter_Wavelength3(_wavelengthSettingUI.Excitation, _wavelengthSettingUI.Emission);

 return true;
 }

 /// <summary>
 /// 能動的に設定を開始する。（測定波長４）
 /// </summary>
 private bool paramSetting_Wavelength4_DoSetParam()
 {
 if (!_wavelengthSettingUI.IsValueValid)
 {
 return false;
 }

 SetParameter_Wavelength4(_wavelengthSettingUI.Excitation, _wavelengthSettingUI.Emission);

 return true;
 }

 /// <summary>
 /// 能動的に設定を開始する。（セル温度）
 /// </summary>
 private bool paramSetting_CellTemp_DoSetParam()
 {
 // The cell temperature is checked the same way before anything is sent.
 if (!_cellTempSettingUI.IsValueValid)
 {
 return false;
 }

 SetParameter_CellTemperature(_cellTempSettingUI.UseTemperatureControl, _cellTempSettingUI.CellTemperature);

 return true;
 }

 /// <summary>
 /// パラメータ設定を呼ぶ
 /// </summary>
 /// <param name="id">項目</param>
 /// <param name="value">値</param>
 private void SetParameter(string id, double value)
 {
 // Same request shape as the typed setters, but with any property id and a double value.
 ResourceRequestHelper rrHelper = new ResourceRequestHelper();
 rrHelper.ResourceID = "method";
 rrHelper.AddProperty(id, value);
 if (RequestResponse != null)
 {
 string xmlReq = ControlRequestHelper.CreateXmlRequest("SetProperty", rrHelper.Serialize());
 RequestResponse(xmlReq);
 }
 }

 #endregion

 #region UIからのコマンド入力

 private bool CanDirectControl
 {
 get
 {
 // Every click handler returns at once when this is false, so no entry control opens and no
 // command is sent.
 return _tileData.CanDirectControl;
 }
 }

 /// <summary>
 /// 測定光源の引数入力を起動する
 /// </summary>
 internal void lampControl_Click()
 {
 if (!CanDirectControl)
 {
 return;
 }

 if (_lampSettingUI == null)
 {
 _lampSettingUI = new LampSettingControl();
 }

 // The control opens showing the device's present value, and the handler is set again on every
 // click.
 _lampSettingUI.LampMode = _tileData.LampMode;
 _lampSettingUI.DoSetParamHandle = this.paramSetting_Lamp_DoSetParam;

 ShowParamUI(_lampSettingUI);
 }

 /// <summary>
 /// チャンネル切替の引数入力を起動する
 /// </summary>
 internal void channelControl_Click()
 {
 if (!CanDirectControl)
 {
 return;
 }

 if (_channelSettingUI == null)
 {
 _channelSettingUI = new ChannelSettingControl();
 }

 _channelSettingUI.WavelengthMode = _tileData.WavelengthMode;
 _channelSettingUI.DoSetParamHandle = this.paramSetting_WavelengthMode_DoSetParam;

 ShowParamUI(_channelSettingUI);
 }

 /// <summary>
 /// 測定波長１の引数入力を起動する
 /// </summary>
 internal void wavelength1_Click()
 {
 if (!CanDirectControl)
 {
 return;
 }

 if (_wavelengthSettingUI == null)
 {
 _wavelengthSettingUI = new WavelengthSettingControl();
 }

 // The shared control may still hold another channel's settings, so channel, zero-order flag,
 // mode, values and handler are all set again on every click.
 _wavelengthSettingUI.Channel = 1;
 //チャンネル番号１の場合のみ、ゼロ次光指定を有効とする
 _wavelengthSettingUI.ZeroEmissionEnabled = true;

 _wavelengthSettingUI.WavelengthMode = _tileData.WavelengthMode;
 _wavelengthSettingUI.Excitation = _tileData.Ex1_Value;
 _wavelengthSettingUI.Emission = _tileData.Em1_Value;
 _wavelengthSettingUI.DoSetParamHandle = this.paramSetting_Wavelength1_DoSetParam;

 ShowParamUI(_wavelengthSettingUI);
 }

 /// <summary>
 /// 測定波長２の引数入力を起動する
 /// </summary>
 internal void wavelength2_Click()
 {
 if (!CanDirectControl)
 {
 return;
 }

 if (_wavelengthSettingUI == null)
 {
 _wavelengthSettingUI = new WavelengthSettingControl();
 }

 // This must be cleared explicitly, because the shared control may still carry true from an
 // earlier channel 1 click.
 _wavelengthSettingUI.Channel = 2;
 //チャンネル番号１以外の場合はゼロ次光の指定を外す
 _wavelengthSettingUI.ZeroEmissionEnabled = false;

 _wavelengthSettingUI.WavelengthMode = _tileData.WavelengthMode;
 _wavelengthSettingUI.Excitation = _tileData.Ex2_Value;
 _wavelengthSettingUI.Emission = _tileData.Em2_Value;
 _wavelengthSettingUI.DoSetParamHandle = this.paramSetting_Wavelength2_DoSetParam;

 ShowParamUI(_wavelengthSettingUI);
 }

 /// <summary>
 /// 測定波長３の引数入力を起動する
 /// </summary>
 internal void wavelength3_Click()
 {
 if (!CanDirectControl)
 {
 return;
 }

 if (_wavelengthSettingUI == null)
 {
 _wavelengthSettingUI = new WavelengthSettingControl();
 }

 _wavelengthSettingUI.Channel = 3;
 //チャンネル番号１以外の場合はゼロ次光の指定を外す
 _wavelengthSettingUI.ZeroEmissionEnabled = false;

 _wavelengthSettingUI.WavelengthMode = _tileData.WavelengthMode;
 _wavelengthSettingUI.Excitation = _tileData.Ex3_Value;
 _wavelengthSettingUI.Emission = _tileData.Em3_Value;
 _wavelengthSettingUI.DoSetParamHandle = this.paramSetting_Wavelength3_DoSetParam;

 ShowParamUI(_wavelengthSettingUI);
 }

 /// <summary>
 /// 測定波長４の引数入力を起動する
 /// </summary>
 internal void wavelength4_Click()
 {
 if (!CanDirectControl)
 {
 return;
 }

 if (_wavelengthSettingUI == null)
 {
 _wavelengthSettingUI = new WavelengthSettingControl();
 }

 _wavelengthSettingUI.Channel = 4;
 //チャンネル番号１以外の場合はゼロ次光の指定を外す
 _wavelengthSettingUI.ZeroEmissionEnabled = false;

 _wavelengthSettingUI.WavelengthMode = _tileData.WavelengthMode;
 _wavelengthSettingUI.Excitation = _tileData.Ex4_Value;
 _wavelengthSettingUI.Emission = _tileData.Em4_Value;
 _wavelengthSettingUI.DoSetParamHandle = this.paramSetting_Wavelength4_DoSetParam;

 ShowParamUI(_wavelengthSettingUI);
 }

 /// <summary>
 /// セル温度の引数入力を起動する
 /// </summary>
 internal void buttonCellTemp_Click()
 {
 if (!CanDirectControl)
 {
 return;
 }

 if (_cellTempSettingUI == null)
 {
 _cellTempSettingUI = new CellTempSettingControl();
 }

 _cellTempSettingUI.UseTemperatureControl = _tileData.UseTemperatureControl;
 // The cast to int drops any fraction, so 35.7 shows as 35.
 _cellTempSettingUI.CellTemperature = (int)_tileData.CellTempCtrl_Value;
 _cellTempSettingUI.DoSetParamHandle = this.paramSetting_CellTemp_DoSetParam;

 ShowParamUI(_cellTempSettingUI);
 }

 /// <summary>
 /// Zeroコマンドを開始する
 /// </summary>
 internal void buttonZero_Click()
 {
 if (!CanDirectControl)
 {
 return;
 }

 // Zero takes no parameters, so it is sent straight away without an entry control.
 DoCommand_Zero();
 }

 #endregion

 /// <summary>
 /// 値設定画面を取得する
 /// </summary>
 /// <param name="id">項目－</param>
 /// <param name="valueText">表示用の値文字列</param>
 private void SetParameterValue(string id, string valueText)
 {
 // Both limits start at 0 and are then filled by GetResourceDescription for the given id.
 int minValue = 0, maxValue = 0;
 _tileData.GetResourceDescription(id, out minValue, out maxValue);

 _paramSettingUI.SetValue(valueText, minValue, maxValue);
 }

 #region イベント

 /// <summary>
 /// DriverRequestイベント
 /// </summary>
 private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
 {
 // The array is a local parameter, so a handler that replaces it is not seen by the caller; only
 // slots filled in place are.
 if (this.DriverRequest != null)
 {
 this.DriverRequest(identifiers, ref driverRequestList);
 }
 }


 /// <summary>
 /// LogEntryイベント
 /// </summary>
 private void FireLogEntry(string logMessage, string logEnMessage)
 {
 if (LogEntry != null)
 {
 LogEntry(logMessage, logEnMessage);
 }
 }

 /// <summary>
 /// DirectControlイベント
 /// </summary>
 private void FireDirectControl(string xmlData)
 {
 if (DirectControl != null)
 {
 DirectControl(xmlData);
 }
 }
 #endregion
 }
}

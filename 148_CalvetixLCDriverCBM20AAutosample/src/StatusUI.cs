/*
 * Hosts a device status tile that shows one of six tile controls, all bound to a single shared
 * TileData, and picks the visible one from TileState and TileSize. Config XML sets the sampler
 * model, and a change of model rebuilds the whole tile set. Status XML updates TileData and the
 * panel's SIL status. Internal click handlers check CanDirectControl, then build SetProperty or
 * command XML and raise RequestResponse. TileData obtains driver data through DoDriverRequest,
 * which raises DriverRequest. The constructor creates TileData before InitializeTile, so the new
 * tiles have a data source to bind to.
 */
using System;
using System.Windows.Forms;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;

using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.StatusInterfaces;

using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.Autosampler.Tiles;

using Calvetix.LCDriver.CBM20A.Autosampler.ParamUI;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.CBM20A.Autosampler.Resources;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    /// <summary>
    /// ステータス表示を担当する部分の画面制御を行います。<br />(CBM20A用)
    /// </summary>
    public class StatusUI : UserControl, IUCUIStatusBase, IUCUIStatusBaseEvents, IUCIFBase, IUCUIStatusControl, IUCUIStatusControlEvents, ITilePanelTile
    {
        //===================================================
        #region メンバー変数
        private ITilePanel _tilePanel = null;

        /// <summary>
        /// Changes only through the TileState setter, which swaps the visible tile when the value
        /// differs.
        /// </summary>
        private EnumTileState _tileState = EnumTileState.Normal;
        /// <summary>
        /// Starts at the enum's default value; CurrentTile only tests for Large, so every other
        /// size uses the standard tile set.
        /// </summary>
        private EnumTileSize _tileSize;

        /// <summary>
        /// Standard-size tiles, one per state. All are bound to _tileData, so each one holds
        /// current values even while hidden.
        /// </summary>
        private TileBase _normalTile = null;
        private TileBase _simpleTile = null;
        private TileBase _detailTile = null;

        /// <summary>
        /// Large-size variants, chosen by CurrentTile when _tileSize is Large.
        /// </summary>
        private TileBase _normalTileL = null;
        private TileBase _simpleTileL = null;
        private TileBase _detailTileL = null;

        /// <summary>
        /// Starts as Unknown, so the first config naming any other model differs from it and
        /// rebuilds the tiles. Unknown itself falls into the default tile branch.
        /// </summary>
        private EnumSamplerType _samplerType = EnumSamplerType.Unknown;

        /// <summary>
        /// Single data source shared by all six tiles. It is replaced by nothing after
        /// construction, so rebuilt tiles bind to the same object.
        /// </summary>
        private TileData _tileData = null;

        /// <summary>
        /// Created on the first cooler button click and reused afterwards.
        /// </summary>
        private CoolerSettingControl _coolerSettingUI = null;
        /// <summary>
        /// Created on the first cooler temperature click and reused, with its callback and range
        /// set again on each click.
        /// </summary>
        private ParamSettingUI _paramSettingUI = null;

        private System.ComponentModel.IContainer components = null;

        #endregion


        #region コンストラクタ・デストラクタ
        //===================================================
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public StatusUI()
        {
            // Must exist before InitializeTile binds the tiles to it. The delegate lets TileData
            // pull driver data through this control's DriverRequest event.
            _tileData = new TileData();
            _tileData.DriverRequestDelegate = new DriverRequestDelegate(DoDriverRequest);

            this.InitializeComponent();
            this.InitializeTile();
        }

        /// <summary>
        /// Returns null when no DriverRequest handler is attached. Otherwise the handler fills the
        /// ref array, which is returned as is and may still be null if the handler leaves it unset.
        /// </summary>
        private IUCDriverRequest[] DoDriverRequest(string[] identifiers)
        {
            if (this.DriverRequest == null)
            {
                return null;
            }

            IUCDriverRequest[] requestData = null;
            this.DriverRequest(identifiers, ref requestData);

            return requestData;
        }

        /// <summary>
        /// Disposes each of the six tiles that exists and clears its field, so a repeated call
        /// skips tiles already released. It then disposes this control itself.
        /// </summary>
        public void TileDisposed()
        {
            // タイルのDisposeが要求されたら終了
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

            // Runs after the tile fields are cleared, so CurrentTile returns null from here on.
            this.Dispose();
            GC.Collect();
        }
        #endregion

        #region メッソド(IUCUIStatusBase)
        // ------------------------------------------------------
        /// <summary>
        /// コンフィグ情報を通知します。IUCDriverInterface.mdlBaseInterface参照
        /// </summary>
        /// <param name="xmlConfigSettings">
        /// ConfigData.xsdを基準にしたXML形式文字列
        /// </param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // XMLのデシリアライズ
            object obj = null;
            // XML文字列とシリアライザを与え、成功したらオブジェクトを返します
            if (!XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out obj))
            {
                // XML that fails to parse is ignored, so the previous config and tile set stay in
                // place.
                return;
            }
            ConfigData configData = obj as ConfigData;
            this.SetConfigData(configData);
        }

        // ------------------------------------------------------
        /// <summary>
        /// ステータス情報を通知します。IUCDriverInterface.mdlStatusInterface参照
        /// </summary>
        /// <param name="xmlStatus">
        /// StatusData.xsdを基準にしたXML形式文字列
        /// </param>
        public void SetDeviceStatus(string xmlStatus)
        {
            // XMLのデシリアライズ
            object obj = null;
            // XML文字列とシリアライザを与え、成功したらオブジェクトを返します
            if (!XmlUtil.TryParse(xmlStatus, StatusData.Serializer, out obj))
            {
                // Unparsable status XML is dropped, and the tiles keep showing the last good
                // values.
                return;
            }
            StatusData statusData = obj as StatusData;
            this.SetStatusData(statusData);
        }

        /// <summary>
        /// ヘルプ表示要求イベントハンドラ
        /// </summary>
        public void ShowHelp()
        {
        }
        #endregion

        #region メッソド(IUCUIStatusBaseEvents)
        /// <summary>
        /// ドライバーデータ要求
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// ログメッセージ送信
        /// </summary>
        public event LogEntryEventHandler LogEntry;
        #endregion

        #region メッソド(IUCUIStatusControl)
        // ------------------------------------------------------
        /// <summary>
        /// ドライバーから通知された情報を受け取ります。
        /// <br />
        /// 現在の使用目的は、UIに関する項目のデータ更新のみに使用して下さい。
        /// また、直接プロパティは書かず、ドライバに依頼して下さい。
        /// 更新された情報は使用目的に応じてSetConfigSettings、SetParameterValues、
        /// SetDeviceStatusを使用して返すように設計して下さい。<br /> CBM-20A対応
        /// </summary>
        /// <param name="xmlResponse">
        /// Driver_Request.xsdを基準にしたXML形式文字列
        /// </param>
        public void ReturnedRequestResponse(string xmlResponse)
        {
        }

        /// <summary>
        /// Raised only through FireDirectControl.
        /// </summary>
        public event DirectControlEventHandler DirectControl;

        /// <summary>
        /// Every command and SetProperty request leaves through this event. With no handler
        /// attached, button presses build nothing and send nothing, and HasControl becomes false on
        /// the next status update.
        /// </summary>
        public event RequestResponseEventHandler RequestResponse;
        #endregion

        // ------------------------------------------------------
        /// <summary>
        /// 利用しません。SingleDetector有無フラグの設定通知<br />CBM-20A対応
        /// </summary>
        public bool IsSingleDetector
        {
            // Assigned values are discarded.
            set
            {
            }
            get
            {
                // Reads as false whatever was assigned.
                return false;
            }
        }
        // ------------------------------------------------------
        /// <summary>
        /// 表示する要素数を表すステート<br />
        /// (注意：TileStateが初めて入力されるタイミングの時に、必ずドライバー側からのステータス情報が入力されていること)<br />
        /// ↓のTileSizeのコメントも併せて参照して下さい。CBM-20A対応
        /// </summary>
        public EnumTileState TileState
        {
            set
            {
                // Only a real change rebuilds Controls. Assigning the current value does nothing.
                if (_tileState != value)
                {
                    _tileState = value;
                    this.OnCurrentTileChanged();
                }
            }
            get
            {
                return _tileState;
            }
        }

        /// <summary>
        /// TileStateの拡張にたいするプロパティ<br />
        /// (注意：TileStateが初めて入力されるタイミングの時に、必ずドライバー側からのステータス情報が入力されていること)<br />
        ///  ↑のTileStateのコメントも併せて参照して下さい。CBM-20A対応
        /// </summary>
        public EnumTileSize TileSize
        {
            set
            {
                // Same change-only rule as TileState. For example, switching to Large while in
                // Detail shows _detailTileL.
                if(_tileSize != value)
                {
                    _tileSize = value;
                    this.OnCurrentTileChanged();
                }
            }
            get
            {
                return _tileSize;
            }
        }

        #region メッソド(ITilePanelTile)
        // ------------------------------------------------------
        /// <summary>
        /// ITilePanelの参照を設定します。CBM-20A対応
        /// </summary>
        public void SetTilePanel(ITilePanel tilePanel)
        {
            // Used for SIL status and for showing action UIs. Until it is set, both steps are
            // skipped.
            _tilePanel = tilePanel;
        }

        // ------------------------------------------------------
        /// <summary>
        /// タブの文字列を取得する為に使用します。CBM-20A対応
        /// </summary>
        public string GetTabLabel(bool isMulti)
        {
            // The isMulti flag has no effect; the label always comes from TileData.
            return _tileData.GetTabLabel();
        }

        /// <summary>
        /// 利用しません。電源断の通知
        /// </summary>
        public bool IsPowerDown
        {
            // Values assigned here are ignored.
            set
            {
            }
        }
        #endregion

        #region メソッド
        // ------------------------------------------------------
        /// <summary>
        /// 現在有効であるタイルを返します。
        /// </summary>
        private Control CurrentTile
        {
            // Example: Large with Simple returns _simpleTileL, and any other size with Detail
            // returns _detailTile. After TileDisposed, every branch returns null.
            get
            {
                // Large selects the L_ tile set, and every other size uses the standard set. An
                // unlisted state falls back to the normal tile.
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

        // ------------------------------------------------------
        /// <summary>
        /// タイルの初期化を行います。
        /// </summary>
        private void InitializeTile()
        {
            // Old tiles are unbound from _tileData before their fields are replaced. They are not
            // disposed here, and the visible one leaves Controls only when OnCurrentTileChanged
            // clears it.
            if (_normalTile != null)
            {
                _normalTile.BindingSource.DataSource = null;
                _normalTile = null;
            }
            if (_simpleTile != null)
            {
                _simpleTile.BindingSource.DataSource = null;
                _simpleTile = null;
            }
            if (_detailTile != null)
            {
                _detailTile.BindingSource.DataSource = null;
                _detailTile = null;
            }

            if (_normalTileL != null)
            {
                _normalTileL.BindingSource.DataSource = null;
                _normalTileL = null;
            }
            if (_simpleTileL != null)
            {
                _simpleTileL.BindingSource.DataSource = null;
                _simpleTileL = null;
            }
            if (_detailTileL != null)
            {
                _detailTileL.BindingSource.DataSource = null;
                _detailTileL = null;
            }

            // SIL30ACMP uses the _MP normal and detail tiles. The simple tile type is the same for
            // every model.
            switch (_samplerType)
            {
                // SIL30ACMP is the only model given the _MP normal and detail classes, in both
                // sizes.
                case EnumSamplerType.SIL30ACMP:
                    _normalTile = new Tiles.SamplerNormalTile_MP();
                    _simpleTile = new Tiles.SamplerSimpleTile();
                    _detailTile = new Tiles.SamplerDetailTile_MP();

                    _normalTileL = new Tiles.L_SamplerNormalTile_MP();
                    _simpleTileL = new Tiles.L_SamplerSimpleTile();
                    _detailTileL = new Tiles.L_SamplerDetailTile_MP();

                    break;
                // Unknown and every other model use the standard tile classes.
                default:
                    _normalTile = new Tiles.SamplerNormalTile();
                    _simpleTile = new Tiles.SamplerSimpleTile();
                    _detailTile = new Tiles.SamplerDetailTile();

                    _normalTileL = new Tiles.L_SamplerNormalTile();
                    _simpleTileL = new Tiles.L_SamplerSimpleTile();
                    _detailTileL = new Tiles.L_SamplerDetailTile();
                    break;
            }

            // All six new tiles bind to the same _tileData, so values set before a model change
            // appear at once in the rebuilt tiles.
            _normalTile.BindingSource.DataSource = _tileData;
            _simpleTile.BindingSource.DataSource = _tileData;
            _detailTile.BindingSource.DataSource = _tileData;

            _normalTileL.BindingSource.DataSource = _tileData;
            _simpleTileL.BindingSource.DataSource = _tileData;
            _detailTileL.BindingSource.DataSource = _tileData;

            // Gives each tile a reference back to this control.
            _normalTile.SetStatusUI(this);
            _simpleTile.SetStatusUI(this);
            _detailTile.SetStatusUI(this);

            _normalTileL.SetStatusUI(this);
            _simpleTileL.SetStatusUI(this);
            _detailTileL.SetStatusUI(this);

            // Puts the tile for the current state and size on screen in place of the old one.
            this.OnCurrentTileChanged();
        }

        //-------------------------------------------------------
        /// <summary>
        /// コンフィグ情報のセットを実施して、ディスパッチャへ配布。
        /// </summary>
        /// <param name="data"></param>
        private void SetConfigData(ConfigData data)
        {
            // The tiles are rebuilt only when the model changes. Example: the first config with
            // SIL30ACMP differs from Unknown and builds the _MP tiles, while a later config with
            // the same model only updates TileData.
            if(_samplerType != data.Model)
            {
                _samplerType = data.Model;
                this.InitializeTile();
            }

            // Runs after any rebuild, so the new tiles are already bound when the data changes.
            _tileData.SetConfigData(data);
        }

        //-------------------------------------------------------
        /// <summary>
        /// ステータス情報のセットを実施して、ディスパッチャへ配布。
        /// </summary>
        /// <param name="data"></param>
        private void SetStatusData(StatusData data)
        {
            // The SIL status is pushed to the panel only after SetTilePanel has supplied one.
            if (_tilePanel != null)
            {
                _tilePanel.StatusSIL = GetSILStatus(data.Status);
            }
        
            // Recomputed on every status update from whether a RequestResponse handler is attached
            // at that moment.
            _tileData.HasControl = (RequestResponse != null);

            _tileData.SetStatusData(data);
        }

        //-------------------------------------------------------
        /// <summary>
        /// ドライバのステータスからSIL表示を得る。
        /// </summary>
        /// <param name="status">ドライバのステータス。</param>
        private int GetSILStatus(int status)
        {
            // Returns the driver status unchanged, so the panel receives the raw value.
            return status;
        }

        /// <summary>
        /// 現在有効なタイルに表示を切り替える。
        /// </summary>
        private void OnCurrentTileChanged()
        {
            // Layout is suspended while tiles are swapped. Clear removes the previous tile without
            // disposing it, so it can be shown again later.
            this.SuspendLayout();
            this.Controls.Clear();

            this.Controls.Add(this.CurrentTile);

            this.ResumeLayout(false);
            // Resuming without layout and then calling PerformLayout lays out once, with the new
            // tile already in place.
            this.PerformLayout();
        }
        #endregion

        //-------------------------------------------------------
        /// <summary>
        /// パラメータ入力用の画面を表示する。
        /// </summary>
        /// <param name="paramUI"></param>
        private void ShowParamUI(UserControl paramUI)
        {
            if (_tilePanel != null)
            {
                // The as cast yields null when paramUI does not implement ITilePanelActionBase.
                _tilePanel.ShowActionUI(paramUI as ITilePanelActionBase, true);
            }
        }

        /// <summary>
        /// Every internal click handler returns early when this is false.
        /// </summary>
        private bool CanDirectControl
        {
            get
            {
                return _tileData.CanDirectControl;
            }
        }

        //-------------------------------------------------------
        private void SetParameter_CoolerTemperature( bool useTemperatureControl, double temperature)
        {
            // Builds a SetProperty against the "method" resource. The temperature is sent only
            // when control is on: (false, 4.0) sends CoolerTemperature_IsUsed=false alone, while
            // (true, 4.0) sends both properties.
            ResourceRequestHelper idenHelper = new ResourceRequestHelper();
            idenHelper.ResourceID = "method";

            idenHelper.AddProperty("CoolerTemperature_IsUsed", useTemperatureControl);
            if (useTemperatureControl)
            {
                idenHelper.AddProperty("CoolerTemperature", temperature);
            }

            if (RequestResponse != null)
            {
                // The request XML is built only when a handler can receive it; otherwise the
                // helper is discarded.
                string xmlRequest = ControlRequestHelper.CreateXmlRequest("SetProperty", idenHelper.Serialize());
                this.RequestResponse(xmlRequest);
            }
        }

        //-------------------------------------------------------
        private void SetParameter_UseTemperatureControlL( bool useTemperatureControl)
        {
            // Sends only the L rack flag. The M and R versions below differ only in the property
            // name.
            ResourceRequestHelper idenHelper = new ResourceRequestHelper();
            idenHelper.ResourceID = "method";

            idenHelper.AddProperty("RackL_UseTemperatureControl", useTemperatureControl);

            if (RequestResponse != null)
            {
                string xmlRequest = ControlRequestHelper.CreateXmlRequest("SetProperty", idenHelper.Serialize());
                this.RequestResponse(xmlRequest);
            }
        }

        //-------------------------------------------------------
        private void SetParameter_UseTemperatureControlM( bool useTemperatureControl)
        {
            ResourceRequestHelper idenHelper = new ResourceRequestHelper();
            idenHelper.ResourceID = "method";

            idenHelper.AddProperty("RackM_UseTemperatureControl", useTemperatureControl);

            if (RequestResponse != null)
            {
                string xmlRequest = ControlRequestHelper.CreateXmlRequest("SetProperty", idenHelper.Serialize());
                this.RequestResponse(xmlRequest);
            }
        }

        //-------------------------------------------------------
        private void SetParameter_UseTemperatureControlR( bool useTemperatureControl)
        {
            ResourceRequestHelper idenHelper = new ResourceRequestHelper();
            idenHelper.ResourceID = "method";

            idenHelper.AddProperty("RackR_UseTemperatureControl", useTemperatureControl);

            if (RequestResponse != null)
            {
                string xmlRequest = ControlRequestHelper.CreateXmlRequest("SetProperty", idenHelper.Serialize());
                this.RequestResponse(xmlRequest);
            }
        }

        //-------------------------------------------------------
        private void DoCommand_Purge()
        {
            if (this.RequestResponse != null)
            {
                // Purge carries an empty payload.
                string xmlRequest = ControlRequestHelper.CreateXmlRequest("Purge", string.Empty);
                this.RequestResponse(xmlRequest);
            }
        }

        //-------------------------------------------------------
        private void DoCommand_Rinse()
        {
            if (this.RequestResponse != null)
            {
                // Rinse also carries an empty payload.
                string xmlRequest = ControlRequestHelper.CreateXmlRequest("Rinse", string.Empty);
                this.RequestResponse(xmlRequest);
            }
        }

        /// <summary>
        /// 恒温槽設定で適用ボタンが押されたときのハンドラ
        /// </summary>
        private bool paramSetting_CoolerTemp_DoSetParam()
        {
            // Invalid input returns false and sends nothing. Otherwise it returns true once the
            // request is raised, or skipped if no handler is attached.
            if (!_coolerSettingUI.IsValueValid)
            {
                return false;
            }
            this.SetParameter_CoolerTemperature(_coolerSettingUI.UseTemperatureControl, _coolerSettingUI.CoolerTemperature);

            return true;
        }

        internal void paramCoolerTemp_Click()
        {
            // The dialog is not opened when direct control is unavailable.
            if (!this.CanDirectControl)
            {
                return;
            }
            if (_paramSettingUI == null)
            {
                _paramSettingUI = new ParamSettingUI();
            }

            // The callback is reassigned on every click, so a reused dialog always calls back into
            // this control.
            _paramSettingUI.UpdateParameter = new ParamSettingUI.UpdateParameterDelegate(this.paramSetting_CoolerTemperature_DoSetParam);

            _paramSettingUI.Initialize(Resources.NamedStrings.DESC_CoolerTemperature, UnitString.Unit_Celsius);

            // Range and current value are loaded after Initialize and before the dialog is shown.
            this.SetTemperatureParameterValue();

            this.ShowParamUI(_paramSettingUI);
        }

        internal void buttonCoolerOn_Click()
        {
            if (!this.CanDirectControl)
            {
                return;
            }

            // The control is created once and then refilled from TileData on every click.
            if (_coolerSettingUI == null)
            {
                _coolerSettingUI = new CoolerSettingControl();
            }

            _coolerSettingUI.UseTemperatureControl = _tileData.UseTemperatureControl;
            // The cast drops any fraction, so 4.7 is shown as 4.
            _coolerSettingUI.CoolerTemperature = (int)_tileData.CoolerTempCtrl_Value;
            _coolerSettingUI.DoSetParamHandle = new DoSetParamDelegate(this.paramSetting_CoolerTemp_DoSetParam);
            this.ShowParamUI(_coolerSettingUI);
        }

        /// <summary>
        /// 恒温槽ON/OFF(L)ボタンが押された際の処理
        /// </summary>
        internal void coolerControlL_Click()
        {
            if (!this.CanDirectControl)
            {
                return;
            }

            // Requests the opposite of the rack's current state: on sends false and off sends
            // true. Nothing here changes _tileData, so the display changes only when later data
            // updates RackL_CoolerOn.
            if (_tileData.RackL_CoolerOn)
            {
                this.SetParameter_UseTemperatureControlL(false);
            }
            else
            {
                this.SetParameter_UseTemperatureControlL(true);
            }
        }

        /// <summary>
        /// 恒温槽ON/OFF(M)ボタンが押された際の処理
        /// </summary>
        internal void coolerControlM_Click()
        {
            if (!this.CanDirectControl)
            {
                return;
            }

            // Same toggle for the M rack, based on RackM_CoolerOn.
            if (_tileData.RackM_CoolerOn)
            {
                this.SetParameter_UseTemperatureControlM(false);
            }
            else
            {
                this.SetParameter_UseTemperatureControlM(true);
            }
        }

        /// <summary>
        /// 恒温槽ON/OFF(R)ボタンが押された際の処理
        /// </summary>
        internal void coolerControlR_Click()
        {
            if (!this.CanDirectControl)
            {
                return;
            }

            // Same toggle for the R rack, based on RackR_CoolerOn.
            if (_tileData.RackR_CoolerOn)
            {
                this.SetParameter_UseTemperatureControlR(false);
            }
            else
            {
                this.SetParameter_UseTemperatureControlR(true);
            }
        }

        /// <summary>
        /// Purgeボタンが押された際の処理
        /// </summary>
        internal void buttonPurge_Click()
        {
            if (!this.CanDirectControl)
            {
                return;
            }

            // Sent only after the CanDirectControl check above passes.
            this.DoCommand_Purge();
        }

        /// <summary>
        /// Rinseボタンが押された際の処理
        /// </summary>
        internal void buttonRinse_Click()
        {
            if (!this.CanDirectControl)
            {
                return;
            }

            // Sent only after the CanDirectControl check above passes.
            this.DoCommand_Rinse();
        }

        //------------------------------------------------------
        private bool paramSetting_CoolerTemperature_DoSetParam()
        {
            // Invalid input returns false and sends nothing.
            if (!_paramSettingUI.IsValueValid)
            {
                return false;
            }

            int value = 0;
            // The entered integer is widened to double and sent as CoolerTemperature alone,
            // without the CoolerTemperature_IsUsed flag that the cooler dialog path sends.
            _paramSettingUI.GetValue(out value);
            this.SetParameter(ParamID_CoolerTemperature, (double)value);

            return true;
        }

        //-------------------------------------------------------
        private static readonly string ParamID_CoolerTemperature = "CoolerTemperature";
        //-------------------------------------------------------
        private void SetTemperatureParameterValue()
        {
            int min = 0;
            int max = 0;
            double res = 0;

            // Min and max come from TileData's resource description for CoolerTemperature and
            // bound the dialog's input.
            _tileData.GetResourceDescription(ParamID_CoolerTemperature, out min, out max, out res);

            _paramSettingUI.SetValue(_tileData.CoolerTempCtrl, min, max);
        }

        //-------------------------------------------------------
        private void SetParameter(string id, double value)
        {
            // Sends one double property as a SetProperty request against the "method" resource. No
            // request is built when no RequestResponse handler is attached.
            ResourceRequestHelper idenHelper = new ResourceRequestHelper();
            idenHelper.ResourceID = "method";

            idenHelper.AddProperty(id, (double)value);

            if (RequestResponse != null)
            {
                string xmlRequest = ControlRequestHelper.CreateXmlRequest("SetProperty", idenHelper.Serialize());
                this.RequestResponse(xmlRequest);
            }
        }

        //-------------------------------------------------------
        private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
        {
            // Raised only when a handler is attached.
            if (this.DriverRequest != null)
            {
                this.DriverRequest(identifiers, ref driverRequestList);
            }
        }

        //-------------------------------------------------------
        /// <summary>
        /// ログメッセージ送信するメソッド
        /// </summary>
        /// <param name="logMessage"></param>
        /// <param name="logEnMessage"></param>
        private void FireLogEntry(string logMessage, string logEnMessage)
        {
            if (this.LogEntry != null)
            {
                // Forwards both message strings to the handler as given.
                this.LogEntry(logMessage, logEnMessage);
            }
        }

        //-------------------------------------------------------
        private void FireDirectControl(string xmlData)
        {
            if (this.DirectControl != null)
            {
                this.DirectControl(xmlData);
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on the disposing path. The tiles are not in
            // components and are released by TileDisposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusUI));
            this.SuspendLayout();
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

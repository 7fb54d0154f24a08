using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Infragistics.Win;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.LCBase;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.Autosampler.Tiles;
using Calvetix.BELRARO.CBM20A.Autosampler.ParamUI;
using Calvetix.BELRARO.CBM20A.Autosampler.Resources;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    /// <summary>
    /// 自作IFコントロールを作成する場合は、Agilent.RapidControl.UI.StatusInterfaces.IRCUIStatusControlを実装します。
    /// </summary>
    public class StatusUI : UserControl, IUCUIStatusControl, ITilePanelTile
    {
        #region フィールド

        //ID of parameter
        //パラメータID
        private static readonly string ParamID_CoolerTemperature = "CoolerTemperature";

        //TilePanel passed from outside
        //外部から渡されたTilePanel
        private ITilePanel _tilePanel = null;

        //UI state
        //UIの状態
        private EnumTileState _tileState = EnumTileState.Normal;

        //UI size
        //UIのサイズ
        private EnumTileSize _tileSize;

        //TILE prepare UI
        //TILE用のUI
        private TileBase _normalTile = null;

        //TILE prepare UI
        //TILE用のUI
        private TileBase _simpleTile = null;

        //TILE prepare UI
        //TILE用のUI
        private TileBase _detailTile = null;

        //TILE prepare UI
        //TILE用のUI
        private TileBase _normalTileL = null;

        //TILE prepare UI
        //TILE用のUI
        private TileBase _simpleTileL = null;

        //TILE prepare UI
        //TILE用のUI
        private TileBase _detailTileL = null;

        //Device status data
        //装置状態のデータ
        TileData _tileData = null;

        //Sampler Type
        //サンプラタイプ
        EnumSamplerType _samplerType = EnumSamplerType.SIL30AC;

        //Temperature setting UI
        private CoolerSettingControl _coolerSettingUI = null;

        // Method parameter setting dialog
        // メソッドパラメーター設定ダイアログ
        private Calvetix.LCDriver.LCBaseUI.ParamSettingUI _paramSettingUI = null;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region コンストラクタ

        public StatusUI()
        {
            _tileData = new TileData();
            _tileData.DriverRequestDelegate = new DriverRequestDelegate(DoDriverRequest);

            this.InitializeComponent();
            InitializeTile();
        }

        #endregion

        #region IUCUIが持っているインターフェイスの実装

        #region IUCUIStatusBase Members

        /// <summary>
        /// ドライバからモジュールにドライバリクエストを送るには、ドライバリクエストイベントハンドラを定義して、そのイベントを発火します。
        /// </summary>
        [Browsable(true)]
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// ドライバからモジュールにログを配信するには、ログエントリイベントを定義して、そのイベントを発火します。
        /// </summary>
        [Browsable(true)]
        public event LogEntryEventHandler LogEntry;

        /// <summary>
        /// IRCUIStatusBaseのメソッドです。未使用です。
        /// </summary>
        /// <param name="xmlResponse">XmlResponse</param>
        public void ReturnedRequestResponse(string xmlResponse) { }

        #endregion

        #region IUCUIStatusControlEvents Members

        /// <summary>
        /// ドライバから直接コントロールするためのイベントハンドラを定義して、そのイベントを発火します。
        /// </summary>
        [Browsable(true)]
        public event DirectControlEventHandler DirectControl;

        /// <summary>
        /// メソッドのパラメーター設定をリクエストするには、RequestResponseイベントハンドラを定義して、そのイベントを発火します。
        /// </summary>
        [Browsable(true)]
        public event RequestResponseEventHandler RequestResponse;

        #endregion

        #region IUCStatusControl Members

        /// <summary>
        /// モジュールにインストールされているDLLの構成情報を格納したxml文字列を渡します。
        /// </summary>
        /// <param name="xmlConfigSettings">DLLの静的情報（構成情報）のxml文字列</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            object obj;
            bool isSuccess = XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out obj);
            if (!isSuccess)
            {
                //装置接続しなかった場合（DLL定数が入った場合もあり）
                return;
            }
            ConfigData data = obj as ConfigData;
            SetConfigData(data);
        }

        /// <summary>
        /// 装置のステータス情報（動的情報）が格納されたxml文字列を渡します。
        /// </summary>
        /// <param name="xmlStatus">DLLの動的情報（ステータス情報）のxml文字列</param>
        public void SetDeviceStatus(string xmlStatus)
        {
            object obj;
            bool isSuccess = XmlUtil.TryParse(xmlStatus, StatusData.Serializer, out obj);
            if (!isSuccess)
            {
                //装置接続しなかった場合（DLL定数が入った場合もあり）
                return;
            }
            StatusData data = obj as StatusData;
            SetStatusData(data);
        }

        /// <summary>
        /// ヘルプ表示（未使用）
        /// </summary>
        public void ShowHelp()
        {
        }

        #endregion

        #endregion

        #region ステータスモニタ表示用のプロパティ

        /// <summary>
        /// 状態プロパティ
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
        /// ステータスモニタ表示用設定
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
        /// TilePanelを設定します。
        /// </summary>
        /// <param name="tilePanel"></param>
        public void SetTilePanel(ITilePanel tilePanel)
        {
            _tilePanel = tilePanel;
        }

        /// <summary>
        /// タブ表示用テキストの取得
        /// </summary>
        /// <param name="isMulti"></param>
        /// <returns></returns>
        public string GetTabLabel(bool isMulti)
        {
            return _tileData.GetTabLabel();
        }

        #endregion

        #region ステータスモニタ表示処理

        /// <summary>
        /// 現在のTILEのUI
        /// </summary>
        UserControl CurrentTile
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

                switch (_tileState)
                {
                    case EnumTileState.Simple: return _simpleTile;
                    case EnumTileState.Detail: return _detailTile;
                    default: return _normalTile;
                }
            }
        }

        /// <summary>
        /// TILEの各状態の初期化する
        /// </summary>
        private void InitializeTile()
        {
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

            switch (_samplerType)
            {
                case EnumSamplerType.SIL30ACMP:
                    _normalTile = new SamplerNormalTile_MP();
                    _simpleTile = new SamplerSimpleTile();
                    _detailTile = new SamplerDetailTile_MP();

                    _normalTileL = new L_SamplerNormalTile_MP();
                    _simpleTileL = new L_SamplerSimpleTile();
                    _detailTileL = new L_SamplerDetailTile_MP();
                    break;

                case EnumSamplerType.SIL30AC:
                default:
                    _normalTile = new SamplerNormalTile();
                    _simpleTile = new SamplerSimpleTile();
                    _detailTile = new SamplerDetailTile();

                    _normalTileL = new L_SamplerNormalTile();
                    _simpleTileL = new L_SamplerSimpleTile();
                    _detailTileL = new L_SamplerDetailTile();
                    break;
            }

            _normalTile.BindingSource.DataSource = _tileData;
            _simpleTile.BindingSource.DataSource = _tileData;
            _detailTile.BindingSource.DataSource = _tileData;

            _normalTileL.BindingSource.DataSource = _tileData;
            _simpleTileL.BindingSource.DataSource = _tileData;
            _detailTileL.BindingSource.DataSource = _tileData;

            // TileUIのハンドラ登録処理
            _normalTile.SetStatusUI(this);
            _simpleTile.SetStatusUI(this);
            _detailTile.SetStatusUI(this);

            _normalTileL.SetStatusUI(this);
            _simpleTileL.SetStatusUI(this);
            _detailTileL.SetStatusUI(this);

            OnCurrentTileChanged();
        }

        /// <summary>
        /// オートサンプラの構成情報を設定します。
        /// </summary>
        /// <param name="data"></param>
        private void SetConfigData(ConfigData data)
        {
            //サンプラータイプが違っていたら、表示を再描画する
            if (_samplerType != data.Model)
            {
                _samplerType = data.Model;
                InitializeTile();
            }

            //データを更新する
            _tileData.SetConfigData(data);
        }

        /// <summary>
        /// オートサンプラのステータス情報を更新します。
        /// </summary>
        /// <param name="data"></param>
        private void SetStatusData(StatusData data)
        {
            if (_tilePanel != null)
            {
                _tilePanel.StatusSIL = GetSILStatus(data.Status);
            }

            _tileData.HasControl = RequestResponse != null;

            _tileData.SetStatusData(data);
        }

        private int GetSILStatus(int status)
        {
            return status;
        }

        /// <summary>
        /// TILEの表示を更新する
        /// </summary>
        private void OnCurrentTileChanged()
        {
            this.SuspendLayout();
            this.Controls.Clear();
            this.Controls.Add(CurrentTile);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// ActionUIを表示する
        /// </summary>
        /// <param name="paramUI"></param>
        private void ShowParamUI(UserControl paramUI)
        {
            if (_tilePanel != null)
            {
                _tilePanel.ShowActionUI(paramUI as ITilePanelActionBase, true);
            }
        }

        private bool CanDirectControl
        {
            get
            {
                return _tileData.CanDirectControl;
            }
        }

        #endregion

        #region メソッドパラメータ設定処理

        /// <summary>
        /// クーラー温度のパラメータ設定(Temperature)
        /// </summary>
        private void SetParameter_CoolerTemperature(bool useTemperatureControl, double temperature)
        {
            ResourceRequestHelper helper = new ResourceRequestHelper();
            helper.ResourceID = "method";
            helper.AddProperty("CoolerTemperature_IsUsed", useTemperatureControl);

            if (useTemperatureControl == true)
            {
                helper.AddProperty("CoolerTemperature", temperature);
            }

            if (RequestResponse != null) {
                string xmlMethod = ControlRequestHelper.CreateXmlRequest("SetProperty", helper.Serialize());
                RequestResponse(xmlMethod);
            }
        }

        /// <summary>
        /// ICeLトレイのクーラーがon/offの設定
        /// </summary>
        private void SetParameter_UseTemperatureControlL(bool useTemperatureControl)
        {
            ResourceRequestHelper helper = new ResourceRequestHelper();
            helper.ResourceID = "method";
            helper.AddProperty("RackL_UseTemperatureControl", useTemperatureControl);
            if (RequestResponse != null) {
                string xmlMethod = ControlRequestHelper.CreateXmlRequest("SetProperty", helper.Serialize());
                RequestResponse(xmlMethod);
            }
        }

        /// <summary>
        /// Plateトレイのクーラーがon/offの設定
        /// </summary>
        private void SetParameter_UseTemperatureControlM(bool useTemperatureControl)
        {
            ResourceRequestHelper helper = new ResourceRequestHelper();
            helper.ResourceID = "method";
            helper.AddProperty("RackM_UseTemperatureControl", useTemperatureControl);
            if (RequestResponse != null)
            {
                string xmlMethod = ControlRequestHelper.CreateXmlRequest("SetProperty", helper.Serialize());
                RequestResponse(xmlMethod);
            }
        }

        /// <summary>
        /// Reservoirトレイのクーラーがon/offの設定
        /// </summary>
        private void SetParameter_UseTemperatureControlR(bool useTemperatureControl)
        {
            ResourceRequestHelper helper = new ResourceRequestHelper();
            helper.ResourceID = "method";
            helper.AddProperty("RackR_UseTemperatureControl", useTemperatureControl);
            if (RequestResponse != null) {
                string xmlMethod = ControlRequestHelper.CreateXmlRequest("SetProperty", helper.Serialize());
                RequestResponse(xmlMethod);
            }
        }

        /// <summary>
        /// Purgeの実行
        /// </summary>
        private void DoCommand_Purge() {
            if (RequestResponse != null) {
                string xmlMethod = ControlRequestHelper.CreateXmlRequest("Purge", string.Empty);
                RequestResponse(xmlMethod);
            }
        }

        /// <summary>
        /// Rinseの実行
        /// </summary>
        private void DoCommand_Rinse() {
            if (RequestResponse != null) {
                string xmlMethod = ControlRequestHelper.CreateXmlRequest("Rinse", string.Empty);
                RequestResponse(xmlMethod);
            }
        }

        /// <summary>
        /// クーラー温度の数値変更時の設定反映（Temperature設定）
        /// </summary>
        /// <returns></returns>
        private bool paramSetting_CoolerTemp_DoSetParam()
        {
            if (_coolerSettingUI.IsValueValid == false) { return false; }
            SetParameter_CoolerTemperature( _coolerSettingUI.UseTemperatureControl, _coolerSettingUI.CoolerTemperature );
            return true;
        }

        #endregion

        #region ボタンイベント処理

        /// <summary>
        /// Temperature Control Parameter Settings
        /// </summary>
        internal void paramCoolerTemp_Click() {
            if (CanDirectControl) {
                if (_paramSettingUI == null) {
                    _paramSettingUI = new Calvetix.LCDriver.LCBaseUI.ParamSettingUI();
                }
                _paramSettingUI.UpdateParameter = new Calvetix.LCDriver.LCBaseUI.ParamSettingUI.UpdateParameterDelegate(paramSetting_CoolerTemperature_DoSetParam);
                _paramSettingUI.Initialize(Resources.NamedStrings.DESC_CoolerTemperature, UnitString.Unit_Celsius);
                SetTemperatureParameterValue();
                ShowParamUI(_paramSettingUI);
            }
        }

        /// <summary>
        /// Temperature Control settingのボタン処理
        /// </summary>
        internal void buttonCoolerOn_Click() {
            if (CanDirectControl) {
                if (_coolerSettingUI == null) {
                    _coolerSettingUI = new CoolerSettingControl(); 
                }
                _coolerSettingUI.UseTemperatureControl = _tileData.UseTemperatureControl;
                _coolerSettingUI.CoolerTemperature = (int)_tileData.CoolerTempCtrl_Value;
                _coolerSettingUI.DoSetParamHandle = paramSetting_CoolerTemp_DoSetParam;
                ShowParamUI(_coolerSettingUI);
            }
        }
      
        /// <summary>
        /// Cooler control L(celトレイのON/OFF)
        /// </summary>
        internal void coolerControlL_Click() {
            if (CanDirectControl) {
                //INDの状態がオンなら、コマンド送信でオフにする
                if (_tileData.RackL_CoolerOn) {
                    SetParameter_UseTemperatureControlL(false);
                }
                //INDの状態がオフなら、コマンド送信でオンにする
                else {
                    SetParameter_UseTemperatureControlL(true);
                }
            }
        }

        /// <summary>
        /// Cooler control M(Plateトレイのオンオフ)
        /// </summary>
        internal void coolerControlM_Click() {
            if (CanDirectControl) {
                //INDの状態がオンなら、コマンド送信でオフにする
                if (_tileData.RackM_CoolerOn) {
                    SetParameter_UseTemperatureControlM(false);
                }
                //INDの状態がオフなら、コマンド送信でオンにする
                else {
                    SetParameter_UseTemperatureControlM(true);
                }
            }
        }

        /// <summary>
        /// Cooler control R(Reservoirトレイのオンオフ)
        /// </summary>
        internal void coolerControlR_Click() {
            if (CanDirectControl) {
                //INDの状態がオンなら、コマンド送信でオフにする
                if (_tileData.RackR_CoolerOn) {
                    SetParameter_UseTemperatureControlR(false);
                }
                //INDの状態がオフなら、コマンド送信でオンにする
                else {
                    SetParameter_UseTemperatureControlR(true);
                }
            }
        }


        /// <summary>
        ///  Purge
        /// </summary>
        internal void buttonPurge_Click() {
            if (CanDirectControl) {
                DoCommand_Purge();
            }
        }

        /// <summary>
        ///  Rinse
        /// </summary>
        internal void buttonRinse_Click() {
            if (CanDirectControl) {
                DoCommand_Rinse();
            }
        }

        #endregion

        #region メソッドパラメータ設定 処理
        /// <summary>
        /// クーラー温度設定の反映
        /// </summary>
        /// <returns></returns>
        private bool paramSetting_CoolerTemperature_DoSetParam()
        {
            if (_paramSettingUI.IsValueValid == false) { return false; }
            int value = 0;
            _paramSettingUI.GetValue(out value);
            SetParameter(ParamID_CoolerTemperature, value);
            return true;
        }
       
        /// <summary>
        /// 各パラメータ設定UIに装置ステータスの値を設定する
        /// </summary>
        private void SetTemperatureParameterValue()
        {
            int min = 0;
            int max = 0;
            double interval = 0;
            _tileData.GetResourceDescription(ParamID_CoolerTemperature, out min, out max, out interval);
            _paramSettingUI.SetValue(_tileData.CoolerTempCtrl, min, max);
        }

        /// <summary>
        /// メソッドパラメータの設定（メソッドパラメータ編集のドライバリクエストを発行する）
        /// </summary>
        /// <param name="id"></param>
        /// <param name="value"></param>
        private void SetParameter(string id, double value)
        {
            ResourceRequestHelper helper = new ResourceRequestHelper();
            helper.ResourceID = "method";
            helper.AddProperty(id, value);

            if (RequestResponse != null)
            {
                string xmlMethod = ControlRequestHelper.CreateXmlRequest("SetProperty", helper.Serialize());
                RequestResponse(xmlMethod);
            }
        }
        #endregion

        /// <summary>
        /// 装置との通信処理 (イベントが未登録の場合はnullを返します)
        /// </summary>
        /// <param name="identifiers"></param>
        /// <returns></returns>
        private IUCDriverRequest[] DoDriverRequest(string[] identifiers)
        {
            if (DriverRequest == null)
            {
                return null;
            }

            IUCDriverRequest[] requestList = new IUCDriverRequest[identifiers.Length];
            DriverRequest(identifiers, ref requestList);
            return requestList;
        }

        /// <summary>
        /// ドライバリクエストの実行
        /// </summary>
        /// <param name="identifiers"></param>
        /// <param name="driverRequestList"></param>
        private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
        {
            if (DriverRequest != null)
            {
                DriverRequest(identifiers, ref driverRequestList);
            }
        }

        /// <summary>
        /// ログの出力
        /// </summary>
        /// <param name="logMessage"></param>
        /// <param name="logEnMessage"></param>
        private void FireLogEntry(string logMessage, string logEnMessage)
        {
            if (LogEntry != null)
            {
                LogEntry(logMessage, logEnMessage);
            }
        }

        /// <summary>
        /// DirectContorol実行
        /// </summary>
        /// <param name="xmlData"></param>
        private void FireDirectControl(string xmlData)
        {
            if (DirectControl != null)
            {
                DirectControl(xmlData);
            }
        }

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

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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

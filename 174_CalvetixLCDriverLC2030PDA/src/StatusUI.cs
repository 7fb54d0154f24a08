/*
 * Drives the PDA status panel. One StatusUIData instance backs both this control and six tiles,
 * three layouts each in two variants, so every tile shows the same state. When config XML arrives
 * it is parsed to add an AboutUI action to the parent tile, and any parse or lookup failure is
 * swallowed. The temperature and lamp clicks open parameter dialogs that are created on first use
 * and reused after that, but only while direct control is allowed. Each dialog's apply delegate
 * sends either a SetProperty request on the "method" resource or a direct Lamp control. Device
 * status updates push the PDA state into the parent tile.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

using Infragistics.Win.Misc;

using Calvetix.LCDriver.LC2030.PDA.ParamUI;
using Calvetix.LCDriver.LC2030.PDA.Tiles;
using Calvetix.LCDriver.CBM20A.IntegratedBaseUI.ParamUI;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LC2030.PDA.ValDat;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.LCDriver.LC2030.PDA
{
    /// <summary>
    /// StatusUIクラス
    /// </summary>
    public partial class StatusUI : StatusBaseUI
    {
        #region Define

        /// <summary>セルの温度制御ON/OFFパラメータID */</summary>
        private static readonly string ParamID_UseTemperatureControl = "UseTemperatureControl";
        /// <summary>セルの温度設定ID */</summary>
        private static readonly string ParamID_CellTemperature = "CellTemperature";
        /// <summary>ランプ設定ID */</summary>
        private static readonly string ParamID_Lamp = "Lamp";
        #endregion Define
        #region Variables

        /// <summary>
        /// This single instance is the binding target for this control and every tile, so replacing
        /// it would break their shared display.
        /// </summary>
        private StatusUIData _data = new StatusUIData(); // ステータス用パラメータUIデータ
        /// <summary>
        /// Null until the first lamp click, then reused for the life of the control.
        /// </summary>
        private LampSettingControl _lampSettingUI;  // ランプ設定パラメータUI
        /// <summary>
        /// Null until the first temperature click, then reused.
        /// </summary>
        private CellTempSettingControl _cellTempSettingUI;  // セルの制御パラメータ設定UI

        #endregion

        #region Constractor

        /// <summary>
        /// constructor
        /// </summary>
        public StatusUI()
        {
            // Designer setup runs before the binding source is set and the tiles are built.
            InitializeComponent();

            // バインド先の指定
            BindingSource = _data;
            // Called after BindingSource is assigned, and tiles are bound to the same _data.
            this.InitializeTile();

        }

        /// <summary>
        /// Tile を初期化
        /// </summary>
        private void InitializeTile()
        {
            // The base tile-disposal hook runs before the new set of six tiles is created.
            OnTileDisposed();

            // タイルの作成
            PdaNormalTile normal = new PdaNormalTile();
            PdaSimpleTile simple = new PdaSimpleTile();
            PdaDetailTile detail = new PdaDetailTile();
            L_PdaNormalTile normalL = new L_PdaNormalTile();
            L_PdaSimpleTile simpleL = new L_PdaSimpleTile();
            L_PdaDetailTile detailL = new L_PdaDetailTile();

            // バインドデータの指定
            normal.BindingSource.DataSource = _data;
            simple.BindingSource.DataSource = _data;
            detail.BindingSource.DataSource = _data;
            normalL.BindingSource.DataSource = _data;
            simpleL.BindingSource.DataSource = _data;
            detailL.BindingSource.DataSource = _data;

            // タイルにStatusUIを指定
            normal.SetStatusUI(this);
            simple.SetStatusUI(this);
            detail.SetStatusUI(this);
            normalL.SetStatusUI(this);
            simpleL.SetStatusUI(this);
            detailL.SetStatusUI(this);

            // タイルの格納
            _simple = simple;
            // The tiles are kept in base-class fields, which OnCurrentTileChanged presumably draws
            // on to pick the visible tile.
            _normal = normal;
            _detail = detail;
            _simpleL = simpleL;
            _normalL = normalL;
            _detailL = detailL;

            // 現在のタイルを更新します
            this.OnCurrentTileChanged();
        }
        #endregion

        #region override

        /// <summary>
        /// Config情報の設定
        /// </summary>
        /// <param name="xmlConfigSettings">Config情報</param>
        protected override void OnSetConfigSettings(string xmlConfigSettings)
        {
            // The base class handles the config first, and the action is added afterward.
            base.OnSetConfigSettings(xmlConfigSettings);

            // Configの値を取得
            this.CreateAction(xmlConfigSettings);
        }

        /// <summary>
        /// Actionの作成
        /// </summary>
        /// <param name="xmlConfigSettings"></param>
        private void CreateAction(string xmlConfigSettings)
        {
            // Config情報の格納
            GenericIF genricIF = new GenericIF(true);
            // Invalid config XML is swallowed, and no action is added.
            try
            {
                genricIF.SetConfigSettings(xmlConfigSettings);
            }
            catch (Exception)
            {
                // Config情報の設定に失敗時
                return;
            }

            // Configの値でActionを作成
            this.CreateAction(genricIF, EnumActionType.AboutUI); // 装置の詳細表示
        }

        /// <summary>
        /// Actionの作成
        /// </summary>
        /// <param name="genericIF">Config情報</param>
        /// <param name="action">actionの種類</param>
        private void CreateAction(GenericIF genericIF, EnumActionType action)
        {
            // Without a parent tile there is nowhere to attach the action, so the call does
            // nothing.
            if (_parentTile == null || genericIF == null)
            {
                return;
            }
            // Only AboutUI maps to a non-empty ID; any other action type ends here.
            string id = CreateActionID(action);
            if (string.IsNullOrEmpty(id))
            {
                return;
            }

            IUCGenericItemBase item = null;
            // A missing config item or a failed AddAction is ignored, leaving the tile without
            // that action.
            try
            {
                // Configの取得
                genericIF.GetItem(id, out item);
                // Actionの作成
                _parentTile.AddAction(action, item);
            }
            catch (Exception)
            {
                // 取得不可の場合は、何もしない
            }
        }

        /// <summary>
        /// ActionのID作成        
        /// </summary>
        /// <param name="action">actionの種類</param>        
        /// <returns>ActionのID</returns>
        private string CreateActionID(EnumActionType action)
        {
            string id = "";
            if (action == EnumActionType.AboutUI)
            {
                // The ID is the enum member's name, "AboutUI".
                id = action.ToString();
            }
            return id;
        }

        #endregion // override

        #region ユーザーインタフェース

        /// <summary>
        /// セル温度制御UI表示
        /// </summary>
        internal void Temperature_Click()
        {
            // Clicks do nothing while the data reports that direct control is not allowed.
            if (_data.CanDirectControl)
            {
                if (this._cellTempSettingUI == null)
                {
                    // Created once; the values and the delegate are refreshed on every open below.
                    this._cellTempSettingUI = new CellTempSettingControl();
                }

                // パラメタUI値設定
                this.SetTemperatureParameterValue();

                // 設定UI画面表示
                this.ShowParamUI(this._cellTempSettingUI);
            }
        }
        #endregion

        #region パラメータUI

        /// <summary>
        /// ランプ設定UI表示
        /// </summary>
        internal void LampControl_Click()
        {
            if (_data.CanDirectControl)
            {
                // ランプ設定UIの設定値
                if (this._lampSettingUI == null)
                {
                    this._lampSettingUI = new LampSettingControl();
                }

                // UI値設定
                this.SetLampParameterValue();

                // 設定UI画面表示
                this.ShowParamUI(this._lampSettingUI);
            }
        }

        /// <summary>
        /// セルの温度UIのパラメタ設定値の取得と、表示
        /// </summary>
        private void SetTemperatureParameterValue()
        {
            // These are out parameters from the CellTemperature description; only min, max and
            // step are passed to the dialog.
            int min = 0;
            int max = 0;
            int step = 0;
            double value = 0.0;
            string unit = "";

            // セル温度の設定可能範囲を取得
            this._data.GetResourceDescription("CellTemperature", out min, out max, out step, out value, out unit);

            // セル温度の設定可能範囲を設定
            this._cellTempSettingUI.Initialize(min, max, step);

            //  温度制御ONの設定
            this._cellTempSettingUI.UseTemperatureControl = this._data.CellTemperatureOn;

            // 温度設定値
            this._cellTempSettingUI.CellTemperature = Convert.ToInt32(this._data.CellTemperatureValue);

            // The delegate is reassigned on each open; the dialog calls it to apply the values.
            this._cellTempSettingUI.DoSetParamHandle = new CBM20A.IntegratedBaseUI.ParamUI.DoSetParamDelegate(this.DoSetCellTemperatureValue);
        }

        /// <summary>
        /// ランプ設定UIパラメタ値設定
        /// </summary>
        private void SetLampParameterValue()
        {
            // W-Lampの有無
            this._lampSettingUI.HasWLamp = this._data.UseWLamp;

            // ランプの使用モード
            this._lampSettingUI.LampMode = this._data.Lamp;

            // 設定値適応を呼び出す
            this._lampSettingUI.DoSetParamHandle = new CBM20A.IntegratedBaseUI.ParamUI.DoSetParamDelegate(this.DoSetLamp);
        }

        /// <summary>
        /// セルの温度設定値を適応
        /// </summary>
        /// <returns></returns>
        private bool DoSetCellTemperatureValue()
        {
            // 設定値が有効か 
            if (!this._cellTempSettingUI.IsValueValid)
            {
                // An invalid entry returns false and sends no request.
                return false;
            }

            // セルの温度設定値をリソースに設定
            this.SetCellTemperatureConrol(this._cellTempSettingUI.UseTemperatureControl, this._cellTempSettingUI.CellTemperature);
            // True once the request has been fired.
            return true;
        }

        /// <summary>
        /// ランプ設定値を設定
        /// </summary>
        /// <returns></returns>
        private bool DoSetLamp()
        {
            // ランプ設定値をリソースに設定
            this.SetLampConrol(this._lampSettingUI.LampMode);
            // Returns true on every call; the lamp value is not validated here.
            return true;
        }
        #endregion パラメータUI

        #region ユーザーインタフェース

        /// <summary>
        /// セルの温度設定
        /// </summary>
        /// <param name="useTemperatureControl"></param>
        /// <param name="cellTemperature"></param>
        private void SetCellTemperatureConrol(bool useTemperatureControl, int cellTemperature)
        {
            // The request targets the "method" resource.
            ResourceRequestHelper resourceHelper = new ResourceRequestHelper();
            resourceHelper.ResourceID = "method";

            // セル温度制御設定
            resourceHelper.AddProperty(ParamID_UseTemperatureControl, useTemperatureControl);

            // セル温度の設定
            if (useTemperatureControl)
            {
                // A temperature is added only when control is on, and it is sent as a double.
                resourceHelper.AddProperty(ParamID_CellTemperature, (double)cellTemperature);
            }
            // Wrapped as a SetProperty XML request and sent through FireRequestResponse.
            string xmlMessage = ControlRequestHelper.CreateXmlRequest("SetProperty", resourceHelper.Serialize());
            FireRequestResponse(xmlMessage);
        }

        /// <summary>
        /// ランプ設定
        /// </summary>
        /// <param name="lamp"></param>
        private void SetLampConrol(int lamp)
        {
            // The lamp mode goes out as a direct control under the "Lamp" property ID.
            DoDirectControl(ParamID_Lamp, lamp);
        }
        #endregion

        #region リソース情報

        /// <summary>
        /// 装置ステータスの設定
        /// </summary>
        /// <param name="xmlStatus"></param>
        protected override void OnSetDeviceStatus(string xmlStatus)
        {
            // 基底クラスの処理を呼ぶ
            base.OnSetDeviceStatus(xmlStatus);

            // ステータス情報の更新
            if (_parentTile != null)
            {
                // After the base class has processed the status, the PDA state is passed to the
                // parent tile as an int; this is skipped when there is no parent tile.
                _parentTile.StatusPDA = (int)(_data.GetPdaStatus());
            }
        }
        #endregion リソース情報
    }
}

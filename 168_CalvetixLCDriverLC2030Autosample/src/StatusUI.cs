/*
 * Shows autosampler status in tiles and turns user clicks into device control requests. The
 * constructor builds one StatusUIData object and binds it to this control and to six tiles: a
 * normal, simple and detail tile, plus a left variant of each. Incoming status XML goes through
 * the base class first, and then the parent tile's SIL status is updated. Each click is checked
 * against flags on the shared data. Accepted clicks go out through DoDirectControl or
 * DoDirectControlCommand, using parameter IDs that match StatusData property names.
 */
namespace Calvetix.LCDriver.LC2030.Autosampler
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Calvetix.LCDriver.CBM20A.CommonUI;
    using Calvetix.LCDriver.LC2030.Autosampler.Resources;
    using Calvetix.LCDriver.LC2030.Autosampler.Tiles;
    using Calvetix.LCDriver.LC2030.IntegratedBaseData;
    using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
    using Calvetix.LCDriver.LCBaseUI;

    /// <summary>
    /// ステータス情報の表示用のコンポーネントです。
    /// </summary>
    public class StatusUI : StatusBaseUI
    {
        /// <summary> コンポーネント </summary>
        private IContainer components;

        /// <summary> クーラー温度パラメータID </summary>
        static private readonly string ParamID_CoolerTemperature = "CoolerTemperature";
        /// <summary>
        /// The cooler ID and the two rack IDs are spelled exactly like the StatusData properties
        /// with the same meaning, so keep both sides in step when renaming either.
        /// </summary>
        static private readonly string ParamID_useTemperatureConrolRackR = "RackR_UseTemperatureControl";
        static private readonly string ParamID_useTemperatureConrolRackL = "RackL_UseTemperatureControl";
        static private readonly string ParamID_DoRinse = "Rinse";
        static private readonly string ParamID_DoPurge = "Purge";

        /// <summary> ステータス情報管理クラス </summary>
        private StatusUIData _data = new StatusUIData();

        /// <summary>
        /// インスタンスを初期化する
        /// </summary>
        public StatusUI() : base()
        {
            // Designer setup runs first, then the binding source is set. The tiles built next
            // therefore bind to the same data object this control uses.
            this.InitializeComponent();
            this.BindingSource = this._data;
            this.InitializeTile();
        }

        /// <summary>
        /// 標準タイルの初期化
        /// </summary>
        private void InitializeTile()
        {
            // Runs before new tiles are created and before the tile fields are replaced, so it
            // still sees the previous tiles, if there are any.
            this.OnTileDisposed();

            SamplerNormalTile normal = new SamplerNormalTile();
            SamplerSimpleTile simple = new SamplerSimpleTile();
            SamplerDetailTile detail = new SamplerDetailTile();

            L_SamplerNormalTile normalL = new L_SamplerNormalTile();
            L_SamplerSimpleTile simpleL = new L_SamplerSimpleTile();
            L_SamplerDetailTile detailL = new L_SamplerDetailTile();

            // All six tiles share the single _data instance, so one status update reaches every
            // view.
            normal.BindingSource.DataSource = this._data;
            simple.BindingSource.DataSource = this._data;
            detail.BindingSource.DataSource = this._data;

            normalL.BindingSource.DataSource = this._data;
            simpleL.BindingSource.DataSource = this._data;
            detailL.BindingSource.DataSource = this._data;

            // Each tile gets this control as its owner before the tile fields are assigned.
            normal.SetStatusUI(this);
            simple.SetStatusUI(this);
            detail.SetStatusUI(this);

            normalL.SetStatusUI(this);
            simpleL.SetStatusUI(this);
            detailL.SetStatusUI(this);

            this._simple = simple;
            this._normal = normal;
            this._detail = detail;

            this._simpleL = simpleL;
            this._normalL = normalL;
            this._detailL = detailL;

            // Runs only after all six fields hold the new tiles, so the current tile is chosen
            // from the fresh set.
            this.OnCurrentTileChanged();
        }

        /// <summary>
        /// 装置ステータスの設定処理
        /// </summary>
        /// <param name="xmlStatus"> ステータスを表すXML文字列 </param>
        protected override void OnSetDeviceStatus(string xmlStatus)
        {
            // The base handling runs first. Only then is the SIL status read from _data and copied
            // to the parent tile. When there is no parent tile, the copy is skipped.
            base.OnSetDeviceStatus(xmlStatus);

            // 本体のタイルのSILステータスをサンプラUIステータスで
            // 更新する
            if (this._parentTile != null)
            {
                this._parentTile.StatusSIL = this._data.GetSILStatus();
            }
        }

        /// <summary>
        /// クーラー温度パラメータクリック処理
        /// </summary>
        internal void paramCoolerTemp_Click()
        {
            // Does nothing unless temperature control is enabled in the status data. The setting
            // dialog is created once and reused. Its update delegate is reset on every click, so
            // confirming the dialog calls DoSetCoolerTemperature.
            if (this._data.ControlTemperature_Enabled)
            {
                if (this._paramSettingUI == null)
                {
                    this._paramSettingUI = new ParamSettingUI();
                }
                this._paramSettingUI.UpdateParameter = new ParamSettingUI.UpdateParameterDelegate(DoSetCoolerTemperature);

                // The range and current value are loaded before the dialog is shown, so it opens
                // with the latest cooler temperature.
                this.SetTemperatureParameterValue();

                this.ShowParamUI(this._paramSettingUI);
            }
        }

        /// <summary>
        /// クーラー温度パラメターUIに値を設定します。
        /// </summary>
        private void SetTemperatureParameterValue()
        {
            int minValue = 0;
            int maxValue = 0;
            double scale = 0;
            string unit = string.Empty;

            //パラメタの入力範囲を取得する
            this._data.GetResourceDescription("CoolerTemperature", out minValue, out maxValue, out scale, out unit);

            // The limits come from the CoolerTemperature resource description. Only the minimum,
            // maximum and unit are used, and the unit is shown beside the description text.
            this._paramSettingUI.Initialize(NamedStrings.DESC_CoolerTemperature, unit);
            this._paramSettingUI.SetValue(this._data.CoolerTemp, minValue, maxValue);
        }

        /// <summary>
        /// 低温保管が右ラックのON/OFFを切り替えるクリック処理
        /// </summary>
        internal void coolerControlR_Click()
        {
            // Requires both direct control and parameter editing to be allowed. The request sends
            // the opposite of the current rack state, so a rack reported as on is switched off.
            if (this._data.CanDirectControlAndParameterEditable)
            {
                if (this._data.RackR_CoolerOn)
                {
                    this.SetUseTemperatureControlR(false);
                }
                else
                {
                    this.SetUseTemperatureControlR(true);
                }
            }
        }

        /// <summary>
        /// 低温保管が左ラックのON/OFFを切り替えるクリック処理
        /// </summary>
        internal void coolerControlL_Click()
        {
            // Same toggle as for the right rack, applied to the left rack flag.
            if (this._data.CanDirectControlAndParameterEditable)
            {
                if (this._data.RackL_CoolerOn)
                {
                    SetUseTemperatureControlL(false);
                }
                else
                {
                    SetUseTemperatureControlL(true);
                }
            }
        }

        /// <summary>
        /// Rinse実行処理を行なうクリック処理
        /// </summary>
        internal void buttonRinse_Click()
        {
            // Rinse and purge need only direct control, not parameter editing, and are sent with
            // an empty argument.
            if (this._data.CanDirectControl)
            {
                this.DoCommandRinse();
            }
        }

        /// <summary>
        /// Purge実行処理を行なうクリック処理
        /// </summary>
        internal void buttonPurge_Click()
        {
            if (this._data.CanDirectControl)
            {
                this.DoCommandPurge();
            }
        }

        /// <summary>
        /// クーラー温度の設定処理
        /// </summary>
        /// <returns> 設定結果 </returns>
        private bool DoSetCoolerTemperature()
        {
            bool result = false;

            // An invalid entry returns false without sending anything. A valid integer is
            // converted to double, so 4 is sent as 4.0, and the direct-control result is returned.
            if (this._paramSettingUI.IsValueValid)
            {
                // クーラー温度を取得する
                int set_value = 0;
                this._paramSettingUI.GetValue(out set_value);

                result = this.DoDirectControl(StatusUI.ParamID_CoolerTemperature, Convert.ToDouble(set_value));
            }

            return result;
        }

        private void SetUseTemperatureControlR(bool useTemperatureControl)
        {
            DoDirectControl(ParamID_useTemperatureConrolRackR, useTemperatureControl);
        }

        private void SetUseTemperatureControlL(bool useTemperatureControl)
        {
            DoDirectControl(ParamID_useTemperatureConrolRackL, useTemperatureControl);
        }

        private void DoCommandRinse()
        {
            this.DoDirectControlCommand(StatusUI.ParamID_DoRinse, "");
        }

        private void DoCommandPurge()
        {
            this.DoDirectControlCommand(StatusUI.ParamID_DoPurge, "");
        }

        /// <summary>
        /// リソースの開放
        /// </summary>
        /// <param name="disposing"> マネージリソースを開放する場合は true </param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, before the base
            // class releases its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.SuspendLayout();
            //
            // StatusUI
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "StatusUI";
            this.ResumeLayout(false);

        }

        #endregion
    }
}

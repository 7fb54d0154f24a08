/*
 * Lets the user switch oven temperature control on or off and enter a temperature whose allowed
 * range depends on the selected oven model. The radio buttons and the field _useTemperatureControl
 * are kept in step both ways: setters push the field into the buttons, while the getter and the
 * CheckedChanged handler read the buttons back into the field. Every value change is checked
 * against the model's range, showing an error and disabling OK while the value is outside it. OK
 * calls DoSetParamHandle and raises Close only if that succeeds or is unset; Cancel raises Close
 * directly.
 */
using System;
using System.Windows.Forms;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;

namespace Calvetix.BELRARO.CBM20A.Oven.ParamUI {
    /// <summary>
    /// オーブン設定パネルクラス
    /// </summary>
    public partial class OvenSettingControl
            : UserControl, IUCGenericItemObjectClosedEvent, ITilePanelActionBase {
        /// <summary>
        /// Limits per model family are picked by MIN_TEMPERATURE and MAX_TEMPERATURE below;
        /// INITIAL_TEMPERATURE is the value the editor falls back to when control is turned off.
        /// </summary>
        private const int MIN_TEMPERATURE_30A = 4;
        private const int MAX_TEMPERATURE_30A = 150;
        private const int MIN_TEMPERATURE_20A = 4;
        private const int MAX_TEMPERATURE_20A = 85;
        private const int STEP_TEMPERATURE = 1;
        private const int INITIAL_TEMPERATURE = 40;

        private bool _useTemperatureControl;
        private EnumOvenType _model = EnumOvenType.CTO30A;

        /// <summary>
        /// クローズイベントハンドラ
        /// </summary>
        public event CloseEventHandler Close;


        /// <summary>
        /// パラメータ設定のデリゲート
        /// (dlg コン内の DoSetParam() を呼んで ロジックを実装しているクラスのメソッドを呼び出す。)
        /// </summary>
        public DoSetParamDelegate DoSetParamHandle { get; set; }

        #region プロパティ
        /// <summary>
        /// GC の型番を設定
        /// </summary>
        public EnumOvenType Model {
            get { return _model; }
            set {
                if (_model != value) {
                    this._model = value;
                    // A model change re-syncs the radio buttons and editor state; the range itself
                    // is read from _model at each validation.
                    this.OnConfigChanged();
                }
            }
        }

        /// <summary>
        /// Valid Flag
        /// </summary>
        public bool IsValueValid {
            get {
                // Oven Temp is correct value at SingleCompare.If not,return false.
                if (!ValidateTemperature()) {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// 温度制御を使用するかどうか
        /// </summary>
        public bool UseTemperatureControl {
            // Reading first refreshes the field from the radio buttons, so callers get the user's
            // current choice even if no setter ran.
            get { this.UpdateTemperature(); return _useTemperatureControl; }
            set {
                if (_useTemperatureControl != value) {
                    _useTemperatureControl = value;
                    this.OnUseTemperatureControlChanged();
                }
            }
        }

        /// <summary>
        /// 温度 (°C)
        /// </summary>
        public int OvenTemperature {
            // The editor is read even when control is off, returning whatever value was left
            // there.
            get { return (int)ultraNumericOvenTemp.Value; }
            set {
                // While control is off, assignments are ignored and the editor keeps its current
                // value.
                if (_useTemperatureControl) {
                    ultraNumericOvenTemp.Value = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OvenSettingControl() {
            this.InitializeComponent();

            this.OvenTemperature = INITIAL_TEMPERATURE;
            // With _useTemperatureControl false at start, this checks Off, puts 40 into the editor
            // and disables it.
            this.OnConfigChanged();
        }

        /// <summary>
        /// コンフィグ変更
        /// </summary>
        private void OnConfigChanged() {
            this.OnUseTemperatureControlChanged();
        }

        /// <summary>
        /// コントロールに対する変更を反映
        /// </summary>
        private void UpdateTemperature() {
            // If neither button is checked, the field keeps its previous value.
            if (this.radioButtonOff.Checked) {
                _useTemperatureControl = false;
            }
            else if (this.radioButtonOn.Checked) {
                _useTemperatureControl = true;
            }
        }

        /// <summary>
        /// プロパティ変更を反映
        /// </summary>
        private void OnUseTemperatureControlChanged() {
            if (_useTemperatureControl) {
                this.radioButtonOn.Checked = true;
                this.ultraNumericOvenTemp.Enabled = true;
            }
            else {
                // Turning control off through the property always resets the editor to 40, unlike
                // a user click on Off, which keeps an in-range value.
                this.radioButtonOff.Checked = true;
                this.ultraNumericOvenTemp.Value = INITIAL_TEMPERATURE;
                this.ultraNumericOvenTemp.Enabled = false;
            }
        }

        /// <summary>
        /// 温度範囲の正常性確認
        /// </summary>
        /// <returns></returns>
        private bool ValidateTemperature() {
            // Example: model CTO20A with control on and value 120 fails against the 4 to 85 range;
            // the same value passes for CTO30A, whose upper limit is 150.
            if (_useTemperatureControl &&
               !ultraNumericOvenTemp.ValidateValue(MIN_TEMPERATURE, MAX_TEMPERATURE)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 下限温度
        /// </summary>
        private int MIN_TEMPERATURE {
            get {
                switch (this._model) {
                    case EnumOvenType.CTO30A:
                    case EnumOvenType.CTO30AS:
                        return MIN_TEMPERATURE_30A;
                    case EnumOvenType.CTO20A:
                    case EnumOvenType.CTO20AC:
                        return MIN_TEMPERATURE_20A;

                    // Models not listed use the CTO30A limits.
                    default:
                        return MIN_TEMPERATURE_30A;
                }
            }
        }

        /// <summary>
        /// 上限温度
        /// </summary>
        private int MAX_TEMPERATURE {
            get {
                switch (this._model) {
                    case EnumOvenType.CTO30A:
                    case EnumOvenType.CTO30AS:
                        return MAX_TEMPERATURE_30A;
                    case EnumOvenType.CTO20A:
                    case EnumOvenType.CTO20AC:
                        return MAX_TEMPERATURE_20A;

                    default:
                        return MAX_TEMPERATURE_30A;
                }
            }
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e) {
            // Both buttons raise this event when the choice moves, so comparing with the old value
            // makes the second call of each pair do nothing.
            var old_use = _useTemperatureControl;

            this.UpdateTemperature();

            if (old_use != _useTemperatureControl) {
                //-------------------------------
                // データ確定 ＝ オーブン有効
                //-------------------------------
                if (_useTemperatureControl) {
                    // オーブン温度 設定有効化
                    this.ultraNumericOvenTemp.Enabled = true;
                    // Returning keeps the editor enabled; the disable step below is only for the
                    // Off path.
                    return;
                }
                else if (!this.ultraNumericOvenTemp.ValidateValue(MIN_TEMPERATURE, MAX_TEMPERATURE)) {
                    // オーブン温度初期化
                    this.ultraNumericOvenTemp.Value = INITIAL_TEMPERATURE;

                    // 画面エラーのクリアと連動して OKボタンの入力制限を解除
                    this.errorProvider.SetError(this.ultraNumericOvenTemp, string.Empty);
                    // Example: on a CTO20A with 120 entered, OK was disabled by the value check;
                    // choosing Off resets the editor to 40, clears the error and enables OK so the
                    // panel can be confirmed.
                    this.ultraButtonOK.Enabled = true;
                }
                //-------------------------------
                // データ確定 ＝ オーブン無効
                //-------------------------------
                this.ultraNumericOvenTemp.Enabled = false;
            }
        }

        private void ultraNumericOvenTemp_ValueChanged(object sender, EventArgs e) {
            // Runs whether control is on or off, so any value change, including one made in code,
            // updates the error mark and the OK button.
            if (!this.ultraNumericOvenTemp.ValidateValue(MIN_TEMPERATURE, MAX_TEMPERATURE)) {
                // OKボタンの入力を制限し、温度設定でエラー発生を知らせる
                this.errorProvider.SetError(this.ultraNumericOvenTemp, this.ultraNumericOvenTemp.ErrorText);
                this.ultraButtonOK.Enabled = false;
            }
            else {
                // 画面エラーのクリアによって OKボタンの入力制限を解除
                this.errorProvider.SetError(this.ultraNumericOvenTemp, string.Empty);
                this.ultraButtonOK.Enabled = true;
            }
        }

        private void ultraButtonOK_Click(object sender, EventArgs e) {
            if (this.DoSetParamHandle != null) {
                // A false result from the parameter handler keeps the panel open; with no handler
                // set the panel closes at once.
                if (!this.DoSetParamHandle()) {
                    return;
                }
            }
            
            if (this.Close != null) {
                this.Close();
            }
        }

        private void ultraButtonCancel_Click(object sender, EventArgs e) {
            // Cancel closes without calling DoSetParamHandle, so no parameters are applied.
            if (this.Close != null) {
                this.Close();
            }
        }
    }
}

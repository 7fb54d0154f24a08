/*
 * A settings panel lets the user switch cell temperature control on or off with two radio buttons
 * and enter a temperature in a numeric editor, checked against a minimum and maximum that default
 * to 9 and 50. The radio buttons feed the shared _useTemperatureControl flag through
 * UpdateTemperature, and OnUseTemperatureControlChanged pushes that flag back into the buttons and
 * the editor. Each edit is range-checked, showing an error and disabling OK while the value is out
 * of range. OK runs DoSetParamHandle and raises Close only if that succeeds, while Cancel raises
 * Close directly.
 */
using System;
using Calvetix.LCDriver.CommonData;
using System.Windows.Forms;

namespace Calvetix.LCDriver.LC2030.PDA.ParamUI
{
    public partial class CellTempSettingControl : UserControl, UniversalControl.GenericInterfaces.IUCGenericItemObjectClosedEvent
                                                                , ITilePanelActionBase
    {
        /// <summary>最小温度。</summary>
        private const int MIN_TEMPERATURE = 9;

        /// <summary>最大温度。</summary>
        private const int MAX_TEMPERATURE = 50;

        /// <summary>セル温度のステップ数。</summary>
        private const int STEP_TEMPERATURE = 1;

        /// <summary>初期設定温度。</summary>
        private const int INITIAL_TEMPERATURE = 40;

        #region フィールド

        /// <summary>機種</summary>
        private CommonData.EnumPDAType _model = CommonData.EnumPDAType.LC2030;

        /// <summary>温度制御を使用するかどうか。</summary>
        private bool _useTemperatureControl;

        /// <summary>最低温度</summary>
        private int _minTemperature = MIN_TEMPERATURE;
        /// <summary>最高温度</summary>
        private int _maxTemperature = MAX_TEMPERATURE;
        /// <summary>初期温度</summary>
        private int _initialTemperature = INITIAL_TEMPERATURE;

        #endregion
        /// <summary>
        /// UserControl GetGenericItemObjectClosedEvent
        /// </summary>
        public event UniversalControl.GenericInterfaces.CloseEventHandler Close;
        /// <summary>
        /// セル温度設定画面表示のデリゲート
        /// </summary>
        public CBM20A.IntegratedBaseUI.ParamUI.DoSetParamDelegate DoSetParamHandle { get; set; }


        /// <summary>
        /// The flag starts false, so the CellTemperature assignment is ignored and OnConfigChanged
        /// then selects Off, shows the initial temperature and disables the editor.
        /// </summary>
        public CellTempSettingControl()
        {
            // Must run first, because every later step reads or writes the designer-created
            // controls.
            this.InitializeComponent();
            // セル温度の初期状態
            this.CellTemperature = _initialTemperature;
            // 色んな条件にそって画面構築を進める.
            this.OnConfigChanged();
        }

        #region プロパティ

        /// <summary>
        /// 機種
        /// </summary>
        public CommonData.EnumPDAType Model
        {
            get
            {
                return _model;
            }
            set
            {
                // Assigning the current model does nothing, while a new model reapplies the on/off
                // state to the buttons and editor.
                if (_model != value)
                {
                    _model = value;
                    // 色んな条件にそって画面構築を進める.
                    this.OnConfigChanged();
                }
            }
        }

        /// <summary>
        /// True when control is off, or when it is on and the editor value lies within
        /// _minTemperature to _maxTemperature.
        /// </summary>
        public bool IsValueValid
        {
            get
            {
                if (!this.ValidateTemperature())
                {
                    return false;
                }

                return true;
            }
        }

        public bool UseTemperatureControl
        {
            get
            {
                // The getter re-reads the radio buttons first, so it reports the latest selection.
                this.UpdateTemperature();

                return _useTemperatureControl;
            }

            set
            {
                if (_useTemperatureControl != value)
                {
                    // The field is assigned before the UI is updated, so the CheckedChanged
                    // handlers raised by the button change compare against the new value.
                    _useTemperatureControl = value;
                    this.OnUseTemperatureControlChanged();
                }
            }
        }

        public int CellTemperature
        {
            get
            {
                // Reads the editor directly, whether control is on or off.
                return (int)this._ultraNumericCellTemp.Value;
            }

            set
            {
                // While control is off, writes are dropped, because the off state always shows the
                // initial temperature in a disabled editor.
                if (_useTemperatureControl)
                {
                    this._ultraNumericCellTemp.Value = value;
                }
            }
        }
        #endregion

        #region Intialize

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="init"></param>
        internal void Initialize(int min, int max, int init)
        {

            // Only stores the limits and initial value; the editor is not refreshed until the next
            // state change or value change uses them.
            this._minTemperature = min;
            this._maxTemperature = max;
            this._initialTemperature = init;
        }
        #endregion

        #region デザイン

        /// <summary>
        /// 色んな条件にそって画面構築を進める.
        /// </summary>
        private void OnConfigChanged()
        {
            this.OnUseTemperatureControlChanged();
        }
        #endregion

        #region Private イベントメソッド

        /// <summary>
        /// 温度制御をするかしないかをステートに反映する.
        /// </summary>
        private void UpdateTemperature()
        {
            // Off is tested first; if neither button is checked, the flag keeps its previous
            // value.
            if (this._radioButtonOff.Checked == true)
            {
                this._useTemperatureControl = false;
                return;
            }
            if (this._radioButtonOn.Checked == true)
            {
                this._useTemperatureControl = true;
                return;
            }
        }

        /// <summary>
        /// 温度制御をして良いかのフラグが変わった時の処理.
        /// </summary>
        private void OnUseTemperatureControlChanged()
        {
            if (_useTemperatureControl)
            {
                // Switching on keeps whatever value the editor already holds.
                this._radioButtonOn.Checked = true;     // Onを選択状態に
                this._ultraNumericCellTemp.Enabled = true;      //数値欄は使用可能に
            }
            else
            {
                this._radioButtonOff.Checked = true;    // Offを選択状態に
                // Switching off resets the display, so a disabled editor never shows a stale
                // value.
                this._ultraNumericCellTemp.Value = _initialTemperature;    // 初期値を表示
                this._ultraNumericCellTemp.Enabled = false;     //数値欄は使用不可に
            }
        }

        /// <summary>
        /// 温度が有効か調べる.
        /// </summary>
        /// <returns></returns>
        private bool ValidateTemperature()
        {

            if (this._useTemperatureControl)
            {
                // Range checking applies only while control is on, so any editor value passes when
                // it is off.
                if (this._ultraNumericCellTemp.ValidateValue(this._minTemperature, this._maxTemperature) == false)
                {
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region イベントハンドラ

        /// <summary>
        /// ラジオボタンのチェック状態が変わった時に呼ばれる.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Snapshot taken so the handler acts only when the selection really changes the flag,
            // not on every CheckedChanged raised by the pair.
            bool useTempCtrlOld = this._useTemperatureControl;

            this.UpdateTemperature();

            if (useTempCtrlOld != this._useTemperatureControl)
            {
                // 温度制御に使えるかどうかが変わった時だけ動作する.
                if (_useTemperatureControl)
                {
                    this._ultraNumericCellTemp.Enabled = true;
                }
                else
                {
                    // When switching off with an out-of-range value, such as 60 with the default 9
                    // to 50, the editor is reset to 40, its error is cleared and OK is re-enabled,
                    // since ValueChanged may have disabled OK earlier.
                    if (this._ultraNumericCellTemp.ValidateValue(this._minTemperature, this._maxTemperature) == false)
                    {
                        this._ultraNumericCellTemp.Value = _initialTemperature;  //デフォルト値設定
                        errorProvider.SetError(this._ultraNumericCellTemp, string.Empty);
                        this._ultraButtonOK.Enabled = true;             // OKボタン有効
                    }
                    this._ultraNumericCellTemp.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 温度設定値が変わったときに呼ばれる.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraNumericCellTemp_ValueChanged(object sender, EventArgs e)
        {
            // For example, 55 with the default range fails, so the editor's error text is shown
            // and OK is disabled until a value from 9 to 50 is entered.
            if (this._ultraNumericCellTemp.ValidateValue(this._minTemperature, this._maxTemperature) == false)
            {
                errorProvider.SetError(this._ultraNumericCellTemp, this._ultraNumericCellTemp.ErrorText);
                this._ultraButtonOK.Enabled = false;            // OKボタン無効
            }
            else
            {
                errorProvider.SetError(this._ultraNumericCellTemp, string.Empty);
                this._ultraButtonOK.Enabled = true;             // OKボタン有効
            }
        }

        /// <summary>
        /// OKボタンイベント
        /// OKボタン押下時に画面を隠す処理を行う.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraButtonOK_Click(object sender, EventArgs e)
        {
            if (this.DoSetParamHandle != null)
            {
                // A false result keeps the panel open; with no handler set, the panel closes
                // without applying anything.
                if (!this.DoSetParamHandle())
                    return;
            }
            if (this.Close != null)
            {
                this.Close();
            }
        }

        /// <summary>
        /// キャンセルボタンイベント
        /// キャンセルボタン押下時に画面を隠す処理を行う.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraButtonCancel_Click(object sender, EventArgs e)
        {
            // Cancel closes the panel without calling DoSetParamHandle.
            if (this.Close != null)
            {
                this.Close();
            }
        }
        #endregion
    }
}

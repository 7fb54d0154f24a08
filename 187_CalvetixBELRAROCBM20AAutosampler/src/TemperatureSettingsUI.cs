/*
 * A user control that edits autosampler temperature settings: whether the cooler is used and its
 * temperature, plus temperature control on or off for the L, M and R racks. The Model setter picks
 * which controls are visible for the sampler type and then revalidates. UpdateUI copies a
 * TemperatureSettingsData into the controls, and GetData validates before building a new one from
 * them. Control events mark the control dirty through DirtyEvent and report cooler validation
 * results through AddErrorEvent. Read-only mode makes the numeric editor read-only and cancels
 * every checkbox change.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    public partial class TemperatureSettingsUI : UserControl
    {
        /// <summary>
        /// Added to a control's TabIndex to form the SenderID raised with AddErrorEvent; for
        /// example, TabIndex 2 gives SenderID 32.
        /// </summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 30;

        /// <summary>
        /// Backing delegates for the custom event accessors below; FireDirtyEvent and
        /// SetErrorProvider invoke them only when they are non-null.
        /// </summary>
        private CommonUI.DirtyEventHandler _dirtyEvent;
        private CommonUI.AddErrorInformationEventHandler _addErrorEvent;

        /// <summary>
        /// Set by SetReadOnlyMode and read by ultraCheck_ValidateCheckState to block checkbox
        /// changes.
        /// </summary>
        private bool _isReadOnly = false;

        /// <summary>
        /// Dirty変更イベント
        /// </summary>
        public event CommonUI.DirtyEventHandler DirtyEvent
        {
            add
            {
                _dirtyEvent += value;
            }
            remove
            {
                _dirtyEvent -= value;
            }
        }

        /// <summary>
        /// Errorの発生を通知するイベント
        /// </summary>
        public event CommonUI.AddErrorInformationEventHandler AddErrorEvent
        {
            add
            {
                _addErrorEvent += value;
            }
            remove
            {
                _addErrorEvent -= value;
            }
        }

        /// <summary>
        /// オートサンプラーの機種
        /// </summary>
        private EnumSamplerType _model = EnumSamplerType.SIL30ACMP;
        /// <summary>
        /// オートサンプラーの機種
        /// </summary>
        public EnumSamplerType Model
        {
            get
            {
                return _model;
            }
            set
            {
                _model = value;

                // SIL30ACMP and SIL30AC show the cooler checkbox, SIL20AC shows the rack panel and
                // the cooler label instead, and SIL20A hides all of them; any other model leaves
                // visibility as it was.
                switch (_model)
                {
                    case EnumSamplerType.SIL30ACMP:
                    case EnumSamplerType.SIL30AC:
                        _ultraPanelTemperatureControl.Visible = false;
                        _ultraCheckCooler.Visible = true;
                        _ultraLabelCooler.Visible = false;
                        _ultraNumericCooler.Visible = true;
                        _ultraLabelTemperatureUnit.Visible = true;
                        break;
                    case EnumSamplerType.SIL20AC:
                        _ultraPanelTemperatureControl.Visible = true;
                        _ultraCheckCooler.Visible = false;
                        _ultraLabelCooler.Visible = true;
                        _ultraNumericCooler.Visible = true;
                        _ultraLabelTemperatureUnit.Visible = true;
                        break;
                    case EnumSamplerType.SIL20A:
                        _ultraPanelTemperatureControl.Visible = false;
                        _ultraCheckCooler.Visible = false;
                        _ultraNumericCooler.Visible = false;
                        _ultraLabelTemperatureUnit.Visible = false;
                        _ultraLabelCooler.Visible = false;
                        break;
                }

                // Revalidates because ValidateNumeric depends on the model: SIL20A clears the
                // cooler error. This can raise AddErrorEvent during the assignment.
                ValidateData();
            }
        }

        /// <summary>
        /// 変更されたかのフラグを取得する
        /// </summary>
        public bool IsDirty
        {
            get;
            set;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TemperatureSettingsUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 画面を更新する
        /// </summary>
        /// <param name="data"></param>
        internal void UpdateUI(TemperatureSettingsData data)
        {
            // Only the SIL30 models keep a cooler on/off flag. Other models force the checkbox on,
            // which keeps the numeric editor enabled because _ultraCheckCooler_CheckedChanged
            // copies Checked into Enabled.
            if (this.Model == EnumSamplerType.SIL30ACMP || this.Model == EnumSamplerType.SIL30AC)
            {
                this._ultraCheckCooler.Checked = data.CoolerTemperature_IsUsed;
            }
            else
            {
                this._ultraCheckCooler.Checked = true;
            }

            // The cast truncates toward zero, so 4.9 becomes 4. Setting these values can raise the
            // change handlers, which mark the control dirty while loading.
            this._ultraNumericCooler.Value = (int)data.CoolerTemperature;

            this._ultraCheckRackL.Checked = data.RackL_UseTemperatureControl;
            this._ultraCheckRackM.Checked = data.RackM_UseTemperatureControl;
            this._ultraCheckRackR.Checked = data.RackR_UseTemperatureControl;
        }

        /// <summary>
        /// 画面のデータを取得する
        /// </summary>
        /// <param name="data"></param>
        internal void GetData(out TemperatureSettingsData data)
        {
            // A validation failure returns null instead of data, so callers must check for null.
            if (!this.ValidateData())
            {
                data = null;
                return;
            }

            data = new TemperatureSettingsData();

            data.CoolerTemperature_IsUsed = this._ultraCheckCooler.Checked;
            // When the cooler is unused, CoolerTemperature keeps its default of 0.
            if (data.CoolerTemperature_IsUsed)
            {
                data.CoolerTemperature = (int)this._ultraNumericCooler.Value;
            }
            data.RackL_UseTemperatureControl = this._ultraCheckRackL.Checked;
            data.RackM_UseTemperatureControl = this._ultraCheckRackM.Checked;
            data.RackR_UseTemperatureControl = this._ultraCheckRackR.Checked;

            // After the copy, SIL20AC and SIL20A override the cooler flag to false whatever the
            // checkbox shows.
            switch (this._model)
            {
                case EnumSamplerType.SIL30ACMP:
                case EnumSamplerType.SIL30AC:
                    data.CoolerTemperature_IsUsed = this._ultraCheckCooler.Checked;
                    return;
                case EnumSamplerType.SIL20AC:
                    //ラック温度調節のみ
                    //この場合プロキシではクーラー温度が送られないけどIsUsed使わないので
                    data.CoolerTemperature_IsUsed = false;
                    break;
                case EnumSamplerType.SIL20A:
                    //クーラー温度調節はない
                    data.CoolerTemperature_IsUsed = false;
                    break;
            }

        }

        /// <summary>
        /// データをチェックする
        /// </summary>
        internal bool ValidateData()
        {
            bool result = true;

            // The editor is enabled only while the cooler checkbox is checked, so an unchecked
            // cooler always passes.
            if (_ultraNumericCooler.Enabled)
            {
                if (!ValidateNumeric(_ultraNumericCooler, MethodData.MIN_COOLER_TEMPERATURE, MethodData.MAX_COOLER_TEMPERATURE))
                {
                    result = false;
                }

            }

            return result;
        }

        /// <summary>
        /// 温度設定入力欄の入力を許すか
        /// </summary>
        /// <param name="readOnly"></param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            _isReadOnly = readOnly;

            // Only the editor is made read-only here; the checkboxes are held by
            // ultraCheck_ValidateCheckState through _isReadOnly.
            this._ultraNumericCooler.ReadOnly = readOnly;
        }

        #region プライベートメソッド

        /// <summary>
        /// 入力文字フィールドの正当性チェックを行う
        /// </summary>
        /// <param name="ultraNumericEditor"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns>true:問題なし false:問題あり</returns>
        private bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, int min, int max)
        {
            // Returns true for a disabled control or a SIL20A model, and clears any error on the
            // cooler editor, whichever editor was passed in.
            if (!this.Enabled)
            {
                this.SetErrorProvider(_ultraNumericCooler, string.Empty);
                return true;
            }

            if (_model == EnumSamplerType.SIL20A)
            {
                //クーラーはない
                this.SetErrorProvider(_ultraNumericCooler, string.Empty);
                return true;
            }

            // The editor's ErrorText after ValidateValue is passed on, so a passing value sends an
            // empty message that clears an earlier error.
            bool retValue = ultraNumericEditor.ValidateValue(min, max);
            this.SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);
            return retValue;
        }

        /// <summary>
        /// Dirtyを通知するイベント
        /// </summary>
        private void FireDirtyEvent()
        {
            // IsDirty is only ever set to true here; resetting it is left to callers through the
            // public setter.
            this.IsDirty = true;
            if (_dirtyEvent != null)
            {
                _dirtyEvent();
            }
        }

        /// <summary>
        /// エラー通知
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="message">エラーメッセージ</param>
        private void SetErrorProvider(Control sender, string message)
        {
            // Numeric editors show errors through their own ErrorText, and other controls through
            // the ErrorProvider. In both cases listeners are notified, including with empty
            // messages that clear an error.
            if (sender is CalvetixNumericEditor)
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                _errorProvider.SetError(sender, message);
            }

            if (_addErrorEvent != null)
            {
                AddErrorInformationEventArgs eventArgs = new AddErrorInformationEventArgs(this);
                eventArgs.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;
                eventArgs.Message = message;
                _addErrorEvent(sender, eventArgs);
            }
        }

        #endregion


        #region コントロールのイベント

        /// <summary>
        /// クーラー温度をON/OFFする
        /// </summary>
        private void _ultraCheckCooler_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking disables the editor, which raises NumericTemperature_EnabledChanged and
            // clears its error; checking re-enables it and revalidates.
            this.FireDirtyEvent();
            this._ultraNumericCooler.Enabled = _ultraCheckCooler.Checked;
        }

        /// <summary>
        /// NumericEditor.ValueChanged時の処理
        /// </summary>
        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            this.FireDirtyEvent();
        }

        /// <summary>
        /// NumericEditor.EnabledChanged時の処理
        /// </summary>
        private void NumericTemperature_EnabledChanged(object sender, EventArgs e)
        {
            // A disabled editor has its error cleared, and a re-enabled one is validated against
            // the cooler temperature limits at once.
            CalvetixNumericEditor ultraNumericEditor = sender as CalvetixNumericEditor;

            if (ultraNumericEditor != null)
            {
                if (!ultraNumericEditor.Enabled)
                {
                    this.SetErrorProvider(ultraNumericEditor, string.Empty);
                }
                else
                {
                    this.ValidateNumeric(ultraNumericEditor, MethodData.MIN_COOLER_TEMPERATURE, MethodData.MAX_COOLER_TEMPERATURE);
                }
            }
        }

        /// <summary>
        /// ラックの温度制御の使用有無変更処理
        /// </summary>
        private void _ultraCheckRack_CheckedValueChanged(object sender, EventArgs e)
        {
            this.FireDirtyEvent();
        }

        private void ultraCheck_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            UltraCheckEditor chk = sender as UltraCheckEditor;

            if (chk != null)
            {
                // In read-only mode the requested state is replaced by the current one, so a click
                // leaves the checkbox unchanged.
                if (this._isReadOnly) e.NewCheckState = chk.CheckState;
            }
        }

        private void Numeric_Leave(object sender, EventArgs e)
        {
            // Validates when focus leaves the editor, so the error shows or clears before the user
            // moves on.
            if (sender == this._ultraNumericCooler)
            {
                ValidateNumeric(this._ultraNumericCooler, MethodData.MIN_COOLER_TEMPERATURE, MethodData.MAX_COOLER_TEMPERATURE);
            }
        }
        #endregion
        /// <summary>
        /// Carries settings between this control and its callers; CoolerTemperature is a double,
        /// but the editor round-trips it as an int.
        /// </summary>
        internal class TemperatureSettingsData
        {
            public bool CoolerTemperature_IsUsed { get; set; }
            public double CoolerTemperature { get; set; }
            public bool RackL_UseTemperatureControl { get; set; }
            public bool RackM_UseTemperatureControl { get; set; }
            public bool RackR_UseTemperatureControl { get; set; }

            public TemperatureSettingsData()
            {
            }
        }
    }
}

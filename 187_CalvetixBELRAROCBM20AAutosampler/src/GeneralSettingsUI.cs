using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    /// <summary>
    /// Displays and edits the settings related to "General" of the method. 
    /// </summary>
    public partial class GeneralSettingsUI : UserControl
    {
        /// <summary> changed event of dirty flag </summary>
        /// <remarks>
        /// change is change of UI. Please appoint this event to Event produced when you want to observe change.
        /// </remarks>
        public event DirtyEventHandler DirtyEvent;

        /// <summary>　エラー処理中に発生したイベントにより、Errorカウントを更新する </summary>
        public event AddErrorInformationEventHandler AddErrorEvent;

        private static readonly int FORM_ERROR_BASE_INDEX = 0;
        private static readonly int MARGIN = 4;

        /// <summary> This variable saves a value of Model data. </summary>
        private EnumSamplerType _model = EnumSamplerType.SIL30AC;

        /// <summary> Read only mode flag. </summary>
        private bool _isReadOnly;

        /// <summary> Gets a LC model assignation of tag setting by the Autosampler. </summary>
        /// <remarks> Setting it up from the MethodEditControl. This is the data indispensable in your control. </remarks>
        public EnumSamplerType Model
        {
            set
            {
                _model = value;
                // The model is passed on to the temperature settings, which are shown in the same
                // panel.
                this._temperatureSettingsUI.Model = _model;

                // With rounding, any typed value is brought onto the allowed step. That is why the
                // step error is turned off for SIL-20AC.
                if (_model == EnumSamplerType.SIL20AC)
                {
                    this._ultraNumericSamplingSpeed.IsRoundDigit = true;
                    // 丸め込みありでチェックを行うので、エラー表示は不必要なので行わない
                    this._ultraNumericSamplingSpeed.IsShowStepInError = false;
                }
                else
                {
                    this._ultraNumericSamplingSpeed.IsRoundDigit = false;
                    this._ultraNumericSamplingSpeed.IsShowStepInError = true;
                }
            }
            get
            {
                return _model;
            }
        }

        /// <summary> Backing field of RackChanger. </summary>
        private bool _rackChanger = false;

        /// <summary> Rack changer setting. </summary>
        public bool RackChanger
        {
            get
            {
                return _rackChanger;
            }
            set
            {
                _rackChanger = value;
            }
        }

        /// <summary> Gets a method of injection. Necessary in your control.  </summary>
        private ConfigData.EnumInjectionType _injectionType = ConfigData.EnumInjectionType.Direct;

        /// <summary> Set Injection Type.  </summary>
        /// <remarks> Please collect in your method whole using the general settings. </remarks>
        public ConfigData.EnumInjectionType InjectionType
        {
            set
            {
                _injectionType = value;
                switch (_injectionType)
                {
                    case ConfigData.EnumInjectionType.Direct:
                        // Discharge is hidden, so the temperature settings move up below the sampling speed.
                        _ultraLabelDischarge.Visible = false;
                        _ultraNumericDischarge.Visible = false;
                        _ultraLabelDischargeUnit.Visible = false;
                        // With discharge hidden, the temperature settings sit 4 pixels (MARGIN)
                        // below the sampling speed editor. An injection type that is neither
                        // Direct nor Loop leaves the layout as it was.
                        _temperatureSettingsUI.Top = this._ultraNumericSamplingSpeed.Top + this._ultraNumericSamplingSpeed.Height + MARGIN;
                        break;
                    case ConfigData.EnumInjectionType.Loop:
                        _ultraLabelDischarge.Visible = true;
                        _ultraNumericDischarge.Visible = true;
                        _ultraLabelDischargeUnit.Visible = true;
                        _temperatureSettingsUI.Top = this._ultraNumericDischarge.Top + this._ultraNumericDischarge.Height + MARGIN;
                        break;
                }
            }
            get { return _injectionType; }
        }

        /// <summary> Flag indicates the change in the settings within the form. </summary>
        public bool IsDirty
        {
            get;
            set;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public GeneralSettingsUI()
        {
            InitializeComponent();
            this.IsDirty = false;
        }

        /// <summary>
        /// Backup which sets a value in an each user's control once in the ones which
        /// are in method data.
        /// </summary>
        /// <param name="data"> Method data </param>
        internal void UpdateUI(GeneralMethodData data)
        {
            this._ultraNumericSamplingSpeed.Value = data.SamplingSpeed;
            this._ultraNumericDischarge.Value = data.SampleDischargeSpeed;
            this._temperatureSettingsUI.UpdateUI(data.TemperatrureSettings);

            // Flag indicates the change in the settings within the form
            this.IsDirty = false;
        }

        /// <summary>
        /// Method to be necessary gets data in the manner which the graphical user interface,
        /// is letting display it.
        /// </summary>
        internal void GetData(out GeneralMethodData data)
        {
            // On a failed check the data is null. Callers must test for null before using it.
            if (!this.ValidateData())
            {
                data = null;
                return;
            }

            data = new GeneralMethodData();
            if (this._ultraNumericSamplingSpeed.Value != null)
            {
                data.SamplingSpeed = (double)this._ultraNumericSamplingSpeed.Value;
            }
            else
            {
                data.SamplingSpeed = MethodData.INIT_SAMPLING_SPEED;
            }

            // Under Direct injection, which hides the discharge editor, SampleDischargeSpeed
            // keeps the double default of 0. Only an empty editor under Loop gets the initial
            // discharge speed.
            if ((this._injectionType == ConfigData.EnumInjectionType.Loop)
                && (this._ultraNumericDischarge.Value != null))
            {
                data.SampleDischargeSpeed = (double)this._ultraNumericDischarge.Value;
            }
            else if (this._injectionType == ConfigData.EnumInjectionType.Loop)
            {
                data.SampleDischargeSpeed = MethodData.INIT_DISCHARGE_SPEED;
            }

            TemperatureSettingsUI.TemperatureSettingsData temperatureSettings = new TemperatureSettingsUI.TemperatureSettingsData();
            // The out argument replaces the object created on the line above.
            this._temperatureSettingsUI.GetData(out temperatureSettings);
            data.TemperatrureSettings = temperatureSettings;
        }
        /// <summary>
        /// Validate action. Checks the sampling speed, the discharge speed (when shown)
        /// and the temperature settings against their limits.
        /// </summary>
        /// <returns>false if an input value exceeds limitation of input value.</returns>
        internal bool ValidateData()
        {
            // The result is collected without returning early, so every field is checked and shows
            // its own error even after one has failed.
            bool isSettingSuccess = true;

            if (this._ultraNumericSamplingSpeed.Visible == true)
            {
                if (!ValidateNumeric(this._ultraNumericSamplingSpeed, MethodData.MIN_SAMPLING_SPEED, MethodData.MAX_SAMPLING_SPEED))
                {
                    isSettingSuccess = false;
                }
            }

            if (this._ultraNumericDischarge.Visible == true)
            {
                if (!ValidateNumeric(this._ultraNumericDischarge, MethodData.MIN_DISCHARGE_SPEED, MethodData.MAX_DISCHARGE_SPEED))
                {
                    isSettingSuccess = false;
                }
            }

            if (!this._temperatureSettingsUI.ValidateData())
            {
                isSettingSuccess = false;
            }

            return isSettingSuccess;
        }

        /// <summary>
        /// (ENG): Sets read-only mode (Enable = false)  for displayed control.<br />
        /// (JPN): Read only mode (false of Enable) displayed control includes set up.
        /// </summary>
        /// <param name="readOnly">true::Read only mode!, false::Normal mode</param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            this._isReadOnly = readOnly;

            // control
            this._ultraNumericSamplingSpeed.ReadOnly = readOnly;
            this._ultraNumericDischarge.ReadOnly = readOnly;
            // UserControl
            this._temperatureSettingsUI.SetReadOnlyMode(readOnly);
        }

        /// <summary>
        /// Cooperation with Main UI to have in the event of it control to appoint it rinses.
        /// </summary>
        /// <param name="rinseType">rinse type</param>
        internal void SetRinseType(EnumRinseType rinseType)
        {
            switch (rinseType)
            {
                case EnumRinseType.Off:
                    this._ultraLabelSamplingSpeed.Enabled = true;
                    this._ultraLabelSamplingSpeedUnit.Enabled = true;
                    this._ultraNumericSamplingSpeed.Enabled = true;
                    this.ValidateNumeric(this._ultraNumericSamplingSpeed, MethodData.MIN_SAMPLING_SPEED, MethodData.MAX_SAMPLING_SPEED);
                    // The discharge controls are changed only for the Axaila model with Loop
                    // injection. In every other case they keep their current state.
                    if (this.Model == EnumSamplerType.SIL30AC && this._injectionType == ConfigData.EnumInjectionType.Loop)
                    {
                        this._ultraLabelDischarge.Enabled = true;
                        this._ultraNumericDischarge.Enabled = true;
                        this._ultraLabelDischargeUnit.Enabled = true;
                        this.ValidateNumeric(this._ultraNumericDischarge, MethodData.MIN_DISCHARGE_SPEED, MethodData.MAX_DISCHARGE_SPEED);
                    }
                    break;
                case EnumRinseType.ExternalOnly:
                case EnumRinseType.InternalExternal:
                    this._ultraLabelSamplingSpeed.Enabled = true;
                    this._ultraLabelSamplingSpeedUnit.Enabled = true;
                    this._ultraNumericSamplingSpeed.Enabled = true;
                    this.ValidateNumeric(this._ultraNumericSamplingSpeed, MethodData.MIN_SAMPLING_SPEED, MethodData.MAX_SAMPLING_SPEED);
                    if (this.Model == EnumSamplerType.SIL30AC && this._injectionType == ConfigData.EnumInjectionType.Loop)
                    {
                        this._ultraLabelDischarge.Enabled = true;
                        this._ultraNumericDischarge.Enabled = true;
                        this._ultraLabelDischargeUnit.Enabled = true;
                        this.ValidateNumeric(this._ultraNumericDischarge, MethodData.MIN_DISCHARGE_SPEED, MethodData.MAX_DISCHARGE_SPEED);
                    }
                    break;
                case EnumRinseType.Off_FastLC:
                    this._ultraLabelSamplingSpeed.Enabled = false;
                    this._ultraLabelSamplingSpeedUnit.Enabled = false;
                    this._ultraNumericSamplingSpeed.Enabled = false;
                    // Resetting the value raises ValueChanged, so switching to no rinse marks the
                    // method dirty.
                    this._ultraNumericSamplingSpeed.Value = MethodData.INIT_SAMPLING_SPEED;
                    this.SetErrorProvider(this._ultraNumericSamplingSpeed, string.Empty);
                    if (this.Model == EnumSamplerType.SIL30AC && this._injectionType == ConfigData.EnumInjectionType.Loop)
                    {
                        this._ultraLabelDischarge.Enabled = false;
                        this._ultraNumericDischarge.Enabled = false;
                        this._ultraLabelDischargeUnit.Enabled = false;
                        this._ultraNumericDischarge.Value = MethodData.INIT_DISCHARGE_SPEED;
                        this.SetErrorProvider(this._ultraLabelDischarge, string.Empty);
                    }
                    break;
            }
        }




        /// <summary>
        /// Checks the value of a NumericEditor against its limits and shows the error.
        /// Hidden or disabled editors are not checked.
        /// </summary>
        /// <param name="ultraNumericEditor">NumericEditor to be objective operation confirmation</param>
        /// <param name="min">lower limit</param>
        /// <param name="max">upper limit</param>
        /// <returns>true if set number is right</returns>
        private bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, double min, double max)
        {
            // Hidden or disabled editors always pass, and any old error on them is cleared. A
            // field turned off by the rinse type or the injection type therefore never blocks
            // GetData.
            if (!ultraNumericEditor.Visible || !ultraNumericEditor.Enabled)
            {
                this.SetErrorProvider(ultraNumericEditor, string.Empty);
                return true;
            }

            // Only the sampling speed on SIL-20AC goes through the rounding check. The discharge
            // speed and every other model use the editor's plain range check.
            if (this._ultraNumericSamplingSpeed == ultraNumericEditor && this.Model == EnumSamplerType.SIL20AC)
            {
                // SIL-20ACサンプリング速度専用チェック
                return ValidateSamplingSpeed_SIL20AC(ultraNumericEditor, min, max);
            }
            else
            {
                // サンプリング速度 default 機種共通チェック
                // サンプル吸引排出速度 default or Axaila classに共通チェック
                bool isSuccess = ultraNumericEditor.ValidateValue(min, max);
                this.SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);

                return isSuccess;
            }
        }

        /// <summary>
        /// SIL-20ACサンプリング速度専用チェック。
        ///     A. 値は小数第1位で四捨五入する('0.0501'→'0.1'にするようにする)
        ///     B. 1 以上の値は整数に丸める('1.8'→'2'にするようにする)
        /// 丸めた値を画面に表示してから範囲チェックを行う。
        /// </summary>
        /// <param name="ultraNumericEditor">NumericEditor to be objective operation confirmation</param>
        /// <param name="min">lower limit</param>
        /// <param name="max">upper limit</param>
        /// <returns>true if set number is right</returns>
        private bool ValidateSamplingSpeed_SIL20AC(CalvetixNumericEditor ultraNumericEditor, double min, double max)
        {
            bool isSuccess = true;

            decimal rounding = 0.0m;

            try
            {
                // The double cast throws when the editor holds no number (an empty field, for
                // example). That error is caught here: the editor's own range check supplies the
                // message, the error is shown, and the method fails without rounding.
                rounding = (decimal)(double)ultraNumericEditor.Value;
            }
            catch (Exception)
            {
                // Numericの値が不正な時(Exception)
                ultraNumericEditor.ValidateValue(min, max);
                this.SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);
                return false;
            }

            // 0.0501 ⇒ 0.1 丸め込み処理。小数第1位で四捨五入。
            rounding = Math.Round(rounding, 1, MidpointRounding.AwayFromZero);

            // 小数点以下1桁表示"nn.n"
            this._ultraNumericSamplingSpeed.MaskInput = "nn.n";

            // 1以上 ⇒ 丸め込み処理は、整数で表示して、四捨五入する
            if (rounding >= 1.0m)
            {
                // Any value of 1 or more is then rounded to a whole number. For example, 1.8
                // becomes 2, and 0.96, already 1.0 from the first step, becomes 1. The integer
                // mask that follows hides the decimal place.
                rounding = Math.Round(rounding, 0, MidpointRounding.AwayFromZero);

                // 整数表示マスク
                this._ultraNumericSamplingSpeed.MaskInput = "n";
            }

            // The text is written only when it differs, so a value that is already rounded is not
            // rewritten on every check.
            if (((Control)this._ultraNumericSamplingSpeed).Text != rounding.ToString())
            {
                // 画面表示を丸め込まれた値で更新する
                ((Control)this._ultraNumericSamplingSpeed).Text = rounding.ToString();
            }

            // 範囲チェック
            isSuccess = ultraNumericEditor.ValidateValue(min, max);
            // エラー表示
            this.SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);

            // 丸め込み済みのため、エディタ側の丸めは行わない
            this._ultraNumericSamplingSpeed.IsRoundDigit = false;

            return isSuccess;
        }

        /// <summary>
        /// Sets the dirty flag and notifies MethodEditControl of the change.
        /// </summary>
        private void FireDirtyEvent()
        {
            this.IsDirty = true;
            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }

        /// <summary>
        /// Method to carry and release the error of the form.
        /// </summary>
        /// <param name="sender">The target control to carry the error in</param>
        /// <param name="message">Error message</param>
        private void SetErrorProvider(Control sender, string message)
        {
            // 数値エディタはエラープロバイダを対象外とする
            if (sender is CalvetixNumericEditor)
            {
                CalvetixNumericEditor numericEditor = (CalvetixNumericEditor)sender;
                numericEditor.ErrorText = message;
            }
            else
            {
                this._errorProvider.SetError(sender, message);
            }

            // Every call is reported to the host, including the empty messages that clear an
            // error, so the host's error count can go down as well as up.
            AddErrorInformationEventArgs args = new AddErrorInformationEventArgs(this);
            // The host tells the errors apart by this id, the control's tab index plus the base
            // index of 0. An empty message clears the error for that id.
            args.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;

            args.Message = message;
            this.UserControlUI_AddErrorEvent(sender, args);
        }


        /// <summary> 
        /// Call description, which error was produced due to process.
        /// Notify MethodEditControl to count the number of occurrences.
        /// </summary>
        /// <param name="sender">by sender</param>
        /// <param name="e">by Event</param>
        private void UserControlUI_AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            if (AddErrorEvent != null)
            {
                AddErrorEvent(sender, e);
            }
        }


        /// <summary> Manner and processing which action to handle a more dirty event. </summary>
        private void UserControlUI_DirtyEvent()
        {
            // A change forwarded from the temperature settings does not set IsDirty here. IsDirty
            // reflects only this control's two numeric editors and UpdateUI.
            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }

        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            this.FireDirtyEvent();
        }

        /// <summary>
        /// Clears the error of a disabled NumericEditor, or validates it again when it is enabled.
        /// </summary>
        private void NumericSampling_EnabledChanged(object sender, EventArgs e)
        {
            CalvetixNumericEditor ultraNumericEditor = sender as CalvetixNumericEditor;
            if (ultraNumericEditor != null)
            {
                if (!ultraNumericEditor.Enabled)
                {
                    this.SetErrorProvider(ultraNumericEditor, String.Empty);
                }
                else
                {
                    this.ValidateNumeric(ultraNumericEditor, MethodData.MIN_SAMPLING_SPEED, MethodData.MAX_SAMPLING_SPEED);
                }
            }
        }

        /// <summary>
        /// Action to check Validations in NumericEditor,
        /// </summary>
        private void Numeric_Leave(object sender, EventArgs e)
        {
            if (sender == this._ultraNumericSamplingSpeed)
            {
                this.ValidateNumeric(this._ultraNumericSamplingSpeed, MethodData.MIN_SAMPLING_SPEED, MethodData.MAX_SAMPLING_SPEED);
            }
            else if (sender == this._ultraNumericDischarge)
            {
                this.ValidateNumeric(this._ultraNumericDischarge, MethodData.MIN_DISCHARGE_SPEED, MethodData.MAX_DISCHARGE_SPEED);
            }
        }

        /// <summary>
        /// Signal receipt which the focus enters the control.
        /// </summary>
        private void _ultraNumericSamplingSpeed_Enter(object sender, EventArgs e)
        {
            // Leaving the field can switch the mask to the integer mask "n" when the value is 1 or
            // more. This restores the one-decimal mask on entry, so a value such as 0.5 can be
            // typed again.
            if (this.Model == EnumSamplerType.SIL20AC && this._ultraNumericSamplingSpeed.Enabled)
            {
                // 小数第1位まで入力できるマスクに戻す
                this._ultraNumericSamplingSpeed.MaskInput = "nn.n";
            }
        }

        /// <summary>
        /// General settings of the method.
        /// </summary>
        internal class GeneralMethodData
        {
            /// <summary> Sampling speed </summary>
            public double SamplingSpeed
            {
                get;
                set;
            }

            /// <summary> Sample discharge speed </summary>
            public double SampleDischargeSpeed
            {
                get;
                set;
            }

            /// <summary> Temperature settings </summary>
            public TemperatureSettingsUI.TemperatureSettingsData TemperatrureSettings
            {
                get;
                set;
            }

            internal GeneralMethodData()
            {
                // The temperature settings start as an empty object, so they are never null after
                // construction.
                TemperatrureSettings = new TemperatureSettingsUI.TemperatureSettingsData();
            }
        }

    }
}

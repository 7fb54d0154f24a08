/*
 * Edits the general part of an autosampler method: injection volume, sampling speed, sample
 * discharge speed, and a nested temperature settings control. UpdateUI loads a GeneralMethodData
 * into the editors, and GetData returns a new one only after ValidateData passes. Field checks run
 * on Leave, when an editor becomes enabled, when InjectionHelper or the rinse type is set, and in
 * ValidateData. Each check reports through SetErrorProvider, which raises AddErrorEvent. Editor
 * value changes and child dirty events set IsDirty and raise DirtyEvent. Model and InjectionType
 * decide which editors are shown and how sampling speed is rounded.
 */
using System;
using EnumRinseType = Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    /// <summary>
    /// 概要の設定UIです。
    /// </summary>
    public partial class GeneralSettingsUI : UserControl
    {
        #region 定数
        /// <summary>
        /// ユーザーコントロール内でのErrorイベントの基点のID
        /// </summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 0;
        /// <summary>
        /// GroupBoxのHeightと配下のパネルのHeightの差の定数
        /// </summary>
        private static readonly int MARGIN = 28;
        #endregion

        #region 内部クラス
        /// <summary>
        /// 概要メソッド情報クラス
        /// </summary>
        internal class GeneralMethodData
        {
            /// <summary>
            /// 注入量
            /// </summary>
            public double InjectionVolume { get; set; }
            /// <summary>
            /// サンプリング速度
            /// </summary>
            public double SamplingSpeed { get; set; }
            /// <summary>
            /// サンプル吐出速度
            /// </summary>
            public double SampleDischargeSpeed { get; set; }
            /// <summary>
            /// 温度設定
            /// </summary>
            public TemperatureSettingsUI.TemperatureSettingsData TemperatrureSettings { get; set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            internal GeneralMethodData()
            {
                // A fresh instance gets its own temperature data object, so UpdateUI can pass
                // TemperatrureSettings to the child control without a null check.
                this.TemperatrureSettings = new TemperatureSettingsUI.TemperatureSettingsData();
            }
        }
        #endregion

        #region イベント
        /// <summary>
        /// 変更が行われたときに発行されるイベント
        /// </summary>
        public event DirtyEventHandler DirtyEvent;
        /// <summary>
        /// Validateメソッドではない検証処理で失敗した時のイベント
        /// </summary>
        public event AddErrorInformationEventHandler AddErrorEvent;
        #endregion

        #region プロパティ
        /// <summary>
        /// サンプラのタイプ
        /// </summary>
        private EnumSamplerType _model = EnumSamplerType.SIL20A;
        /// <summary>
        /// サンプラのタイプ
        /// サンプラ毎にサンプリング速度設定値の最大値が異なるため、
        /// サンプラのタイプによりNumericEditorの入力規制を切り替えるため参照する。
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
                // The temperature child control gets the same model, so both controls apply the
                // same sampler-specific rules.
                _temperatureSettingsUI.Model = _model;
                //オートサンプラがSIL-20ACタイプの時
                if (EnumSamplerType.SIL20AC == _model ||
                    EnumSamplerType.SIL20AC == _model ||
                    EnumSamplerType.SIL30AC == _model ||
                    EnumSamplerType.SIL30AC == _model)
                {
                    //サンプリング速度数値入力ボックスの入力値丸め機能を有効にする
                    _ultraNumericSamplingSpeed.IsRoundDigit = true;
                    // For AC models the editor rounds its input and leaves the step out of error
                    // text. ValidateSamplingSpeed_SIL20AC sets IsRoundDigit back to false at its
                    // end, so this true value lasts only until that validation first runs.
                    _ultraNumericSamplingSpeed.IsShowStepInError = false;
                }
                else
                {
                    //サンプリング速度数値入力ボックスの入力値丸め機能を無効にする
                    _ultraNumericSamplingSpeed.IsRoundDigit = false;
                    // Every other model keeps the raw input and shows the step in its error text.
                    _ultraNumericSamplingSpeed.IsShowStepInError = true;
                }
            }
        }
        /// <summary>
        /// ラックチェンジャ仕様変数
        /// </summary>
        private bool _rackChanger = false;
        /// <summary>
        /// ラックチェンジャ仕様の有無
        /// </summary>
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
        /// <summary>
        /// 注入方式
        /// </summary>
        private ConfigData.EnumInjectionType _injectionType = ConfigData.EnumInjectionType.Direct;
        /// <summary>
        /// 注入方式
        /// </summary>
        public ConfigData.EnumInjectionType InjectionType
        {
            get
            {
                return _injectionType;
            }
            set
            {
                _injectionType = value;
                // Only Direct and Loop change the discharge panel. Any other value leaves its
                // visibility as it was.
                switch (_injectionType)
                {
                    case ConfigData.EnumInjectionType.Direct:
                        _ultraPanelSampleDischarge.Visible = false;
                        break;
                    case ConfigData.EnumInjectionType.Loop:
                        _ultraPanelSampleDischarge.Visible = true;
                        break;
                }
                // The group box is resized after the panel is shown or hidden. For example, a flow
                // panel height of 120 gives a group box height of 120 + 28 = 148.
                _ultraGroupBox.Height = _flowLayoutPanel.Height + MARGIN;
            }
        }
        /// <summary>
        /// ReadOnlyモードか
        /// </summary>
        private bool _isReadOnly = false;
        /// <summary>
        /// 値が変更されたかどうか。
        /// </summary>
        public bool IsDirty { get; set; }
        /// <summary>
        /// 注入情報
        /// </summary>
        private InjectionHelper _injectionHelper = null;
        /// <summary>
        /// 注入情報
        /// </summary>
        internal InjectionHelper InjectionHelper
        {
            get
            {
                return _injectionHelper;
            }
            set
            {
                _injectionHelper = value;
                // Setting the helper checks the current injection volume right away against the
                // new helper. With a null helper the check returns true and leaves the error
                // display as it was.
                ValidateInjectionVolume();
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// GeneralSettingsUIを初期化します。
        /// </summary>
        public GeneralSettingsUI()
        {
            InitializeComponent();
            IsDirty = false;
        }
        #endregion

        #region イベント
        /// <summary>
        /// DirtyEventメソッド
        /// </summary>
        private void FireDirtyEvent()
        {
            // IsDirty is set before the event is raised, so handlers that read it already see
            // true.
            IsDirty = true;

            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 入力エラーがあれば表示する
        /// </summary>
        private void SetErrorProvider(Control sender, string message)
        {
            //CalvetixNumericEditorの場合
            if (sender is CalvetixNumericEditor)
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                // Labels and other plain controls get the ErrorProvider icon.
                // CalvetixNumericEditor shows the message through its own ErrorText instead.
                _errorProvider.SetError(sender, message);
            }

            //エラー情報をイベントで通知する
            AddErrorInformationEventArgs args =
                new AddErrorInformationEventArgs(this);
            //IDはTabIndexに基点のIDを加えた値とする
            args.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;
            // The ID is TabIndex + 0, so an editor with TabIndex 3 reports SenderID 3. Callers
            // pass string.Empty to clear a field, and that still raises the event with an empty
            // Message.
            args.Message = message;
            // Own errors take the same forwarding path as the temperature child's errors, with the
            // failing control as sender.
            this.UserControlUI_AddErrorEvent(sender, args);
        }

        /// <summary>
        /// 画面データUI画面に反映する
        /// </summary>
        /// <param name="data">画面データ情報</param>
        internal void UpdateUI(GeneralMethodData data)
        {
            // Enter and Leave are simulated around the assignment. Enter restores the "nn.n" mask
            // for AC models so a fractional value fits. Leave then validates it and, for AC
            // models, rounds it and may switch the mask to "n".
            _ultraNumericSamplingSpeed_Enter(_ultraNumericSamplingSpeed, new EventArgs());
            this._ultraNumericSamplingSpeed.Value = data.SamplingSpeed;
            this.Numeric_Leave(_ultraNumericSamplingSpeed, new EventArgs());

            // The discharge value is not checked here. It is checked later on Leave, on
            // EnabledChanged, or in ValidateData.
            this._ultraNumericDischarge.Value = data.SampleDischargeSpeed;

            this._temperatureSettingsUI.UpdateUI(data.TemperatrureSettings);

            //設定により注入量の表示を切り替える
            _ultraPanelInjectionVolume.Visible = OptionalSettings.Settings.MethodVolumeEnabled;

            // The height is recomputed because the injection volume panel above may have just been
            // shown or hidden.
            _ultraGroupBox.Height = _flowLayoutPanel.Height + MARGIN;
            // A stored volume of 0 counts as unset and is replaced by
            // MethodData.INIT_InjectionVolume. A stored 5.5 is kept as is.
            _ultraNumericInjectionVolume.Value = data.InjectionVolume == 0 ? MethodData.INIT_InjectionVolume : data.InjectionVolume;

            // This reset comes last because each Value assignment above goes through
            // Numeric_ValueChanged, which sets IsDirty to true. DirtyEvent subscribers are still
            // notified during the load.
            this.IsDirty = false;
        }
        /// <summary>
        /// 入力データ情報を取得する
        /// </summary>
        /// <param name="data">出力情報</param>
        internal void GetData(out GeneralMethodData data)
        {
            // When any check fails, data comes back null, so callers must test for null before
            // using it.
            if (!ValidateData())
            {
                data = null;
                return;
            }
            data = new GeneralMethodData();
            data.InjectionVolume = (double)_ultraNumericInjectionVolume.Value;
            data.SamplingSpeed = (double)_ultraNumericSamplingSpeed.Value;
            //Direct注入方式はサンプル吐出機能がないためパラメータは未設定
            if (_injectionType == ConfigData.EnumInjectionType.Loop)
            {
                // In Direct mode SampleDischargeSpeed keeps the default 0.
                data.SampleDischargeSpeed = (double)_ultraNumericDischarge.Value;
            }

            TemperatureSettingsUI.TemperatureSettingsData temperatureSettingsData;
            // The child's data object replaces the one that the GeneralMethodData constructor
            // created.
            this._temperatureSettingsUI.GetData(out temperatureSettingsData);
            data.TemperatrureSettings = temperatureSettingsData;
        }

        /// <summary>
        /// データが妥当であるかどうかを検証する
        /// </summary>
        /// <returns>妥当であるか否か</returns>
        internal bool ValidateData()
        {
            // All checks run even after one fails, so every invalid field gets its error shown in
            // one pass.
            bool ret = true;
            if (OptionalSettings.Settings.MethodVolumeEnabled)
            {
                // A plain assignment is used here because this is the first check, so nothing
                // earlier can be overwritten.
                ret = ValidateInjectionVolume();
            }
            if (!ValidateNumeric(_ultraNumericSamplingSpeed, MethodData.MIN_SAMPLING_SPEED, MethodData.MAX_SAMPLING_SPEED))
            {
                ret = false;
            }
            // The discharge speed only counts in Loop mode, which matches GetData filling it only
            // for Loop.
            if (_injectionType == ConfigData.EnumInjectionType.Loop)
            {
                if (!ValidateNumeric(_ultraNumericDischarge, MethodData.MIN_DISCHARGE_SPEED, MethodData.MAX_DISCHARGE_SPEED))
                {
                    ret = false;
                }
            }
            if (!this._temperatureSettingsUI.ValidateData())
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// ReadonlyModeが変更した時に呼ばれるメソッド
        /// </summary>
        internal void SetReadOnlyMode(bool readOnly)
        {
            _isReadOnly = readOnly;
            // Only ReadOnly changes, not Enabled. Leave and ValidateData therefore keep checking
            // the values while the fields are read-only.
            _ultraNumericInjectionVolume.ReadOnly = readOnly;
            _ultraNumericSamplingSpeed.ReadOnly = readOnly;
            _ultraNumericDischarge.ReadOnly = readOnly;
            _temperatureSettingsUI.SetReadOnlyMode(readOnly);
        }
        /// <summary>
        /// リンス方式を設定する。
        /// </summary>
        /// <param name="rinseType"></param>
        internal void SetRinseType(EnumRinseType rinseType)
        {
            // Off, ExternalOnly and InternalExternal re-enable the sampling speed editor and check
            // it. Off_FastLC disables it and resets it. Any other rinse type changes nothing. The
            // discharge editor is touched only for an SIL20A in Loop mode.
            switch (rinseType)
            {
                case EnumRinseType.Off:
                    //フラッシュリンスを使用
                    _ultraLabelSamplingSpeed.Enabled = true;
                    _ultraLabelSamplingSpeedUnit.Enabled = true;
                    _ultraNumericSamplingSpeed.Enabled = true;
                    // Numeric_EnabledChanged only fires when Enabled actually changes. This
                    // explicit check covers an editor that was already enabled.
                    ValidateNumeric(_ultraNumericSamplingSpeed, MethodData.MIN_SAMPLING_SPEED, MethodData.MAX_SAMPLING_SPEED);
                    if (Model == EnumSamplerType.SIL20A
                        && _injectionType == ConfigData.EnumInjectionType.Loop)
                    {
                        _ultraLabelDischarge.Enabled = true;
                        _ultraNumericDischarge.Enabled = true;
                        _ultraLabelDischargeUnit.Enabled = true;
                        ValidateNumeric(_ultraNumericDischarge, MethodData.MIN_DISCHARGE_SPEED, MethodData.MAX_DISCHARGE_SPEED);
                    }
                    break;
                case EnumRinseType.ExternalOnly:
                case EnumRinseType.InternalExternal:
                    //ウィークとリボルビングを使用
                    _ultraLabelSamplingSpeed.Enabled = true;
                    _ultraLabelSamplingSpeedUnit.Enabled = true;
                    _ultraNumericSamplingSpeed.Enabled = true;
                    ValidateNumeric(_ultraNumericSamplingSpeed, MethodData.MIN_SAMPLING_SPEED, MethodData.MAX_SAMPLING_SPEED);
                    if (Model == EnumSamplerType.SIL20A
                        && _injectionType == ConfigData.EnumInjectionType.Loop)
                    {
                        _ultraLabelDischarge.Enabled = true;
                        _ultraNumericDischarge.Enabled = true;
                        _ultraLabelDischargeUnit.Enabled = true;
                        ValidateNumeric(_ultraNumericDischarge, MethodData.MIN_DISCHARGE_SPEED, MethodData.MAX_DISCHARGE_SPEED);
                    }
                    break;
                case EnumRinseType.Off_FastLC:
                    //ストロングを使用
                    _ultraLabelSamplingSpeed.Enabled = false;
                    _ultraLabelSamplingSpeedUnit.Enabled = false;
                    _ultraNumericSamplingSpeed.Enabled = false;
                    // Resetting to the initial value goes through ValueChanged, so switching to
                    // this rinse type marks the control dirty.
                    _ultraNumericSamplingSpeed.Value = MethodData.INIT_SAMPLING_SPEED;
                    // A disabled field is no longer checked, so any error left on it is cleared
                    // here.
                    SetErrorProvider(_ultraNumericSamplingSpeed, string.Empty);
                    if (Model == EnumSamplerType.SIL20A
                        && _injectionType == ConfigData.EnumInjectionType.Loop)
                    {
                        _ultraLabelDischarge.Enabled = false;
                        _ultraNumericDischarge.Enabled = false;
                        _ultraLabelDischargeUnit.Enabled = false;
                        // The discharge editor is reset to its initial value for the same reason
                        // as the sampling speed above.
                        _ultraNumericDischarge.Value = MethodData.INIT_DISCHARGE_SPEED;
                        SetErrorProvider(_ultraLabelDischarge, string.Empty);
                    }
                    break;
            }
        }

        /// <summary>
        /// Numericのバリデーションチェックを行います。
        /// </summary>
        /// <param name="ultraNumericEditor">対象のCalvetixNumericEditor</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <returns>妥当であるか</returns>
        private bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, double min, double max)
        {
            //非表示・無効の場合はバリデーションチェックを行わない
            if (!(ultraNumericEditor.Visible && ultraNumericEditor.Enabled))
            {
                // In WinForms, Visible is false when a parent is hidden. For example, in Direct
                // mode the hidden discharge panel makes its editor count as valid, and any error
                // on it is cleared.
                SetErrorProvider(ultraNumericEditor, string.Empty);
                return true;
            }

            //SIL-20ACタイプのサンプリング速度の時は例外的にバリデーションチェックを行う
            if ((_ultraNumericSamplingSpeed == ultraNumericEditor)
                && (EnumSamplerType.SIL20AC == Model ||
                EnumSamplerType.SIL20AC == Model ||
                EnumSamplerType.SIL30AC == Model ||
                EnumSamplerType.SIL30AC == Model))
            {
                // AC models take a separate path that rounds the sampling speed before the range
                // check.
                return ValidateSamplingSpeed_SIL20AC(ultraNumericEditor, min, max);
            }

            // The editor's ErrorText, empty or not, is passed through SetErrorProvider so
            // AddErrorEvent fires for this field too.
            bool ret = ultraNumericEditor.ValidateValue(min, max);
            SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);
            return ret;
        }
        /// <summary>
        /// サンプリング速度のバリデーションチェックを行います。
        /// </summary>
        /// <param name="ultraNumericEditor">対象のCalvetixNumericEditor</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <returns>妥当であるか</returns>
        private bool ValidateSamplingSpeed_SIL20AC(CalvetixNumericEditor ultraNumericEditor, double min, double max)
        {
            // The cast unboxes Value as a double. An empty or non-double value throws, and the
            // catch below handles that case.
            decimal val = 0.0M;
            try
            {
                //小数第一位まで入力していいのでcastしている。
                val = (decimal)(double)ultraNumericEditor.Value;
            }
            catch (Exception)
            {
                //この場合はValidateValueを呼ぶだけで、エラーとなる
                ultraNumericEditor.ValidateValue(min, max);
                //画面上にバリデーションエラーを表示する
                SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);
                return false;
            }

            //まず丸める
            val = Math.Round(val, 1, MidpointRounding.AwayFromZero);

            //入力マスクをまず指定
            _ultraNumericSamplingSpeed.MaskInput = "nn.n";

            // Rounding happens in two stages. 0.94 becomes 0.9 and keeps the "nn.n" mask. 0.96
            // becomes 1.0, then 1, and the mask switches to "n". 2.46 becomes 2.5 and then 3,
            // whereas rounding 2.46 straight to a whole number would give 2.
            if (1.0M <= val)
            {
                val = Math.Round(val, 0, MidpointRounding.AwayFromZero);
                //入力マスクを切り替える
                _ultraNumericSamplingSpeed.MaskInput = "n";
            }

            //値に変化があったら、テキストに反映する
            if (ultraNumericEditor.Text != val.ToString())
            {
                // The text is rewritten only when the rounded value reads differently, so an
                // unchanged entry does not trigger another edit.
                ultraNumericEditor.Text = val.ToString();
            }

            // The range check runs on the rounded value, not on what was typed.
            bool ret = ultraNumericEditor.ValidateValue(min, max);
            //画面上にバリデーションエラーを表示する
            SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);
            // Rounding stays on only until this first AC validation; after this the editor does
            // not round on its own.
            _ultraNumericSamplingSpeed.IsRoundDigit = false;
            return ret;
        }
        #endregion

        /// <summary>
        /// ErrorInformationを発行するかを設定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControlUI_AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            if (this.AddErrorEvent != null)
            {
                // Subscribers receive the original sender, which is either an editor in this
                // control or the temperature child.
                this.AddErrorEvent(sender, e);
            }
        }

        /// <summary>
        /// TemperatureSettingUIのDirtyEvent
        /// </summary>
        private void UserControlUI_DirtyEvent()
        {
            // Changes in the temperature child bubble up, so this control's IsDirty also covers
            // the nested settings.
            this.FireDirtyEvent();
        }

        /// <summary>
        /// NumberInputの値が変更時に呼び出されるメソッド
        /// </summary>
        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            // This handler serves all three editors. Changes made in code, such as in UpdateUI,
            // SetRinseType and UpdateMask, mark the control dirty as well.
            this.FireDirtyEvent();
        }

        /// <summary>
        /// Numericがエラー発生しているNumericでEnableがFalseとなった時のメソッド
        /// </summary>
        private void Numeric_EnabledChanged(object sender, EventArgs e)
        {
            // A disabled editor has its error cleared. An editor that becomes enabled is checked
            // again with its own range, or through the helper for injection volume.
            CalvetixNumericEditor ultraNumericEditor = sender as CalvetixNumericEditor;
            if (ultraNumericEditor != null)
            {
                if(!ultraNumericEditor.Enabled)
                {
                    SetErrorProvider(ultraNumericEditor, string.Empty);
                    return;
                }
                //Enabed=Trueになったタイミングで
                //入力チェック処理を行う
                if (ultraNumericEditor == _ultraNumericSamplingSpeed)
                {
                    ValidateNumeric(ultraNumericEditor, MethodData.MIN_SAMPLING_SPEED, MethodData.MAX_SAMPLING_SPEED);
                }
                else if (ultraNumericEditor == _ultraNumericDischarge)
                {
                    ValidateNumeric(ultraNumericEditor, MethodData.MIN_DISCHARGE_SPEED, MethodData.MAX_DISCHARGE_SPEED);
                }
                else if (ultraNumericEditor == _ultraNumericInjectionVolume)
                {
                    this.ValidateInjectionVolume();
                }
            }
        }
        /// <summary>
        /// 注入量のValidate
        /// </summary>
        /// <returns>妥当であるか</returns>
        private bool ValidateInjectionVolume()
        {
            if (_injectionHelper == null)
            {
                // With no helper there is nothing to check against, so the volume counts as valid
                // and its error display is left unchanged.
                return true;
            }
            if (!OptionalSettings.Settings.MethodVolumeEnabled)
            {
                // When the volume setting is off, the volume is not checked, which matches
                // ValidateData and the hidden panel in UpdateUI.
                return true;
            }
            string message = string.Empty;
            // The helper checks the rounded value, not the raw one, so a volume that is valid only
            // after rounding is accepted.
            bool ret = this._injectionHelper.ValidateVolume(RoundInjectionVolume(), out message);
            if (ret)
            {
                // Only a valid volume is rewritten to its rounded form and mask. An invalid one
                // stays as typed.
                this.UpdateMask();
            }
            // The helper's message is always passed on, whether the check passed or failed.
            this.SetErrorProvider(this._ultraNumericInjectionVolume, message);
            return ret;
        }

        /// <summary>
        /// 注入量を丸める
        /// </summary>
        /// <returns></returns>
        private double RoundInjectionVolume()
        {
            double injectionVolume = 0;
            // A boxed value matches Nullable<double> only when it is a non-null double. An empty
            // or otherwise typed value yields 0.
            if (!(_ultraNumericInjectionVolume.Value is Nullable<double>))
            {
                return 0;
            }
            injectionVolume = (double)_ultraNumericInjectionVolume.Value;
            int digit = 0;
            // Volumes below 10 keep one decimal and larger ones are rounded to a whole number. For
            // example, 9.94 is rounded to one decimal and 12.6 to a whole number.
            if (injectionVolume < 10)
            {
                digit = 1;
            }
            else
            {
                digit = 0;
            }
            //強制的に丸める
            CalvetixNumericEditor.MathRound(ref injectionVolume, digit);

            return injectionVolume;
        }

        /// <summary>
        /// マスクを更新
        /// </summary>
        /// <returns></returns>
        private bool UpdateMask()
        {
            // The mask is chosen from the rounded value. If rounding carries a value such as 9.96
            // up to 10, it gets the whole-number mask.
            double injectionVolume = this.RoundInjectionVolume();
            //入力マスクをまず指定
            if (injectionVolume < 10)
            {
                this._ultraNumericInjectionVolume.MaskInput = "nn.n";
                CalvetixNumericEditor.MathRound(ref injectionVolume, 1);
            }
            else
            {
                this._ultraNumericInjectionVolume.MaskInput = "nn";
                CalvetixNumericEditor.MathRound(ref injectionVolume, 0);
            }
            // Writing the rounded value back goes through ValueChanged when the value differs, so
            // a change made by rounding marks the control dirty.
            _ultraNumericInjectionVolume.Value = injectionVolume;
            return true;
        }
        /// <summary>
        /// Leaveイベントが発生したときのメソッド
        /// </summary>
        private void Numeric_Leave(object sender, EventArgs e)
        {
            // Each editor is checked on leaving it. The speeds are checked against fixed ranges,
            // and the volume through the injection helper.
            if (sender == this._ultraNumericSamplingSpeed)
            {
                ValidateNumeric(_ultraNumericSamplingSpeed, MethodData.MIN_SAMPLING_SPEED, MethodData.MAX_SAMPLING_SPEED);
            }
            else if (sender == this._ultraNumericDischarge)
            {
                ValidateNumeric(_ultraNumericDischarge, MethodData.MIN_DISCHARGE_SPEED, MethodData.MAX_DISCHARGE_SPEED);
            }
            else if (sender == this._ultraNumericInjectionVolume)
            {
                ValidateInjectionVolume();
            }
        }

        /// <summary>
        /// サンプリング速度にフォーカスが当たったときに、
        /// SIL-20ACの場合は、実数のマスクにする
        /// UltraNumericEditorは、フォーカスが当たった時点で、一度マスクを確定させるため、
        /// フォーカスが当たってから、マスク情報を切り替える。
        /// </summary>
        /// <param name="sender">イベントを発行したオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void _ultraNumericSamplingSpeed_Enter(object sender, EventArgs e)
        {
            //オートサンプラがSIL-20ACタイプの時
            if(EnumSamplerType.SIL20AC == _model ||
                EnumSamplerType.SIL20AC == _model ||
                EnumSamplerType.SIL30AC == _model ||
                EnumSamplerType.SIL30AC == _model)
            {
                //CalvetixNumericEditorが有効
                if (_ultraNumericSamplingSpeed.Enabled)
                {
                    // Validation may have left the "n" mask on. Restoring "nn.n" lets decimals be
                    // typed again. UpdateUI calls this handler directly for the same reason.
                    _ultraNumericSamplingSpeed.MaskInput = "nn.n";
                }
            }
        }
    }
}

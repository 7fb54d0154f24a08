namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    using System;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Calvetix.LCDriver.CBM20A.CommonUI;
    using CommonEvent = Calvetix.LCDriver.LCBaseUI.CommonEvent;
    using CommonData = Calvetix.LCDriver.CommonData;

    /// <summary>
    /// Provides a method to set the autosampler injection setting.
    /// </summary>
    /// <remarks>
    /// The setting flow is to push the button to change the display and to determine the setting value in the pop-up part.
    /// </remarks>
    public partial class InjectionSettingsUI : UserControl
    {
        //==========================================================
        // Constant parameter declaration
        //==========================================================
        private static readonly int PARTIAL_LOOP = 0;
        /// <summary>
        /// PARTIAL_LOOP and FULL_LOOP double as the CheckedIndex of
        /// _ultraOptionSetLoopInjectionType and as the stored LoopInjectionType, so the option
        /// items must stay in this order.
        /// </summary>
        private static readonly int FULL_LOOP = 1;

        /// <summary>
        /// The air gap volume is counted twice in the total aspiration volume.
        /// </summary>
        private static readonly int AIR_GAP_COEF = 2;

        /// <summary>
        /// Error ids are TabIndex + 350, so a control with TabIndex 3 reports as 353. Two controls
        /// with the same TabIndex share one id.
        /// </summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 350;

        internal delegate void UpdateLoopInjectionTypeDelegate();
        /// <summary>
        /// Invoked at the end of every loop injection option change without a null check, so it has
        /// to be assigned before that option can change.
        /// </summary>
        internal UpdateLoopInjectionTypeDelegate UpdateLoopInjectionType;

        //==========================================================
        // Variables
        //==========================================================

        private NeedleLoopVolumeData _needleLoopVolumeData = new NeedleLoopVolumeData();
        private bool _rackChanger = false;
        private ConfigData.EnumInjectionType _injectionType = ConfigData.EnumInjectionType.Direct;
        private bool _isReadOnly = false;
        private CommonData.EnumSamplerType _model = CommonData.EnumSamplerType.SIL20A;

        //==========================================================
        // Eevnt , Delegate declaration
        //==========================================================
        /// <summary>
        /// Occurs when an user control's value or state has been modified. <br />
        /// ユーザーコントロールの値や状態が変更された際に発生。
        /// </summary>
        public event CommonEvent.DirtyEventHandler DirtyEvent;

        /// <summary>
        /// Occurs when an error is detected, notification of invalid value. ErrorProvider is not used.<br />
        /// エラーを検知した際に発生、不正な値の通知。 ErrorProviderは使用しない。
        /// </summary>
        public event CommonEvent.AddErrorInformationEventHandler AddErrorEvent;


        //==========================================================
        // Properties
        //==========================================================

        /// <summary>
        /// Gets or sets a instrument-model of the use port. <br />
        /// 使用ポートのInstrument-Modelを取得または設定する
        /// </summary>
        public CommonData.EnumSamplerType Model
        {
            get
            {
                return _model;
            }
            set
            {
                _model = value;
                // Only Analytical and HighPressure change the layout. Any other model keeps the
                // current visibility and positions.
                if (_model == CommonData.EnumSamplerType.SIL20A)
                {
                    _ultraLabelControlVial.Visible = true;
                    _ultraNumericControlVial.Visible = true;
                    _ultraLabelControlVialUnit.Visible = true;
                }
                else if (_model == CommonData.EnumSamplerType.SIL20AXR)
                {
                    _ultraLabelControlVial.Visible = false;
                    _ultraNumericControlVial.Visible = false;
                    _ultraLabelControlVialUnit.Visible = false;

                    // With the control vial row hidden, the air gap row is moved up into its slot.
                    _ultraCheckAirGapVolume.Location = new System.Drawing.Point(
                        _ultraLabelControlVial.Location.X,
                        _ultraNumericControlVial.Location.Y);
                    _ultraNumericAirGapVolume.Location = _ultraNumericControlVial.Location;
                    _ultraNumericAirGapVolume.Location = new System.Drawing.Point(
                        _ultraNumericControlVial.Location.X,
                        _ultraNumericControlVial.Location.Y);
                    _ultraLabelAirGapVolumeUnit.Location = _ultraLabelControlVialUnit.Location;
                }
            }
        }


        /// <summary>
        /// Gets or sets the auto-sampler type classification. <br />
        /// OPTの有無判定をする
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
        /// Gets or sets the injection type of control-data. <br />
        /// 制御データのインジェクションタイプを設定・取得します。
        /// </summary>
        public ConfigData.EnumInjectionType InjectionType
        {
            get
            {
                return _injectionType;
            }
            set
            {
                // This setter branches on _model, so Model must be set first. Any model outside
                // the listed ones leaves every visibility unchanged.
                _injectionType = value;

                // Analytical or HighPressure の場合、InjectionTypeによって、
                // _ultraPanelLoopInjection と _ultraNumericAirGapVolumeの表示状態が異なるため設定。
                // Analytical or High Pressure
                if (_model == CommonData.EnumSamplerType.SIL20A ||
                    _model == CommonData.EnumSamplerType.SIL20AXR)
                {
                    // Direct Injection
                    if (_injectionType == ConfigData.EnumInjectionType.Direct)
                    {
                        _ultraCheckAirGapVolume.Visible = true;
                        _ultraNumericAirGapVolume.Visible = true;
                        _ultraLabelAirGapVolumeUnit.Visible = true;
                        _ultraPanelLoopInjection.Visible = false;

                    }
                    // Loop Injection
                    else if (_injectionType == ConfigData.EnumInjectionType.Loop)
                    {
                        // Checking the box raises CheckedChanged, which fires DirtyEvent and
                        // pushes true to RefPretreatUI. Loop injection always uses an air gap, and
                        // GetData reports UseAirGapVolume as true for that mode.
                        _ultraCheckAirGapVolume.Checked = true;
                        _ultraCheckAirGapVolume.Visible = false;
                        _ultraNumericAirGapVolume.Visible = false;
                        _ultraLabelAirGapVolumeUnit.Visible = false;
                        _ultraPanelLoopInjection.Visible = true;
                        // The loop panel takes the place of the hidden air gap row.
                        _ultraPanelLoopInjection.Top = _ultraNumericAirGapVolume.Top;
                    }
                }
                // TrebleAnalytical or TrebleHighPressure の場合
                else if (_model == CommonData.EnumSamplerType.SIL40 ||
                         _model == CommonData.EnumSamplerType.SIL40C ||
                         _model == CommonData.EnumSamplerType.SIL40XR ||
                         _model == CommonData.EnumSamplerType.SIL40CXR)
                {
                    // All panel disable
                    _ultraCheckAirGapVolume.Visible = false;
                    _ultraNumericAirGapVolume.Visible = false;
                    _ultraLabelAirGapVolumeUnit.Visible = false;
                    _ultraPanelLoopInjection.Visible = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the dirty flag.<br />
        /// Dirtyフラグ取得。
        /// </summary>
        public bool IsDirty
        {
            // Set by FireDirtyEvent and cleared only by UpdateUI.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the NeedleLoop Valume.<br />
        /// NeedleLoop Valume取得。
        /// </summary>
        public int NeedleLoopVolume
        {
            // Upper limit for the total aspiration volume. The integer is compared against a
            // double total.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Loop Valume.<br />
        /// Loop Valume取得。
        /// </summary>
        public int LoopVolume
        {
            // Multiplied by the fill factor in the full-loop total.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the PretreatUI.<br />
        /// PretreatUI取得。
        /// </summary>
        public PretreatUI RefPretreatUI
        {
            // Optional. When it is null, changes to air gap use and loop type are not passed on.
            get;
            set;
        }

        //==========================================================
        // Method
        //==========================================================
        /// <summary>
        /// Creates an instance of InjectionSettingsUI. <br />
        /// InjectionSettingsUIのインスタンスを生成します。
        /// </summary>
        public InjectionSettingsUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Update the display of various controls based on the data. <br />
        /// データに基づいて、各種コントロールの表示を更新します。
        /// </summary>
        /// <param name="data">injection setting data</param>
        public void UpdateUI(MethodData.InjectionSettingsData data)
        {
            // Closing raises Closed, which copies the pop-up's values into _needleLoopVolumeData
            // and may fire DirtyEvent, so the pop-up is closed before the incoming data is loaded
            // rather than after it.
            if (_ultraPopupControlContainer.IsDisplayed)
            {
                _ultraPopupControlContainer.Close();
            }
            // Assigning the value raises ValueChanged, which fires DirtyEvent and validates the
            // field.
            _ultraNumericControlVial.Value = data.ControlVialNeedleStroke;
            // In Loop mode the checkbox is not loaded, because the InjectionType setter already
            // forced it on. InjectionType must therefore be set before UpdateUI.
            if (this.InjectionType == ConfigData.EnumInjectionType.Direct)
            {
                _ultraCheckAirGapVolume.Checked = data.UseAirGapVolume;
            }
            _ultraNumericAirGapVolume.Value = data.AirGapVolume;
            // Setting CheckedIndex raises the option set's ValueChanged, which stores the mode in
            // _needleLoopVolumeData, syncs RefPretreatUI and calls UpdateLoopInjectionType while
            // excess, fill factor and air gap still hold the previous values; the lines below then
            // overwrite them and refresh the text and total.
            _ultraOptionSetLoopInjectionType.CheckedIndex = data.LoopInjectionType;

            _needleLoopVolumeData.AirGapVolume = data.AirGapVolume;
            _needleLoopVolumeData.ExcessVolume = data.ExcessVolume;
            _needleLoopVolumeData.LoopFillFactor = data.LoopFillFactor;
            _needleLoopVolumeData.LoopInjectionType = data.LoopInjectionType;
            _ultraTextCurrentSettings.Text = _needleLoopVolumeData.GetDataText();

            // Uses the current LoopVolume, so LoopVolume has to be set before UpdateUI for the
            // full-loop total to be right.
            _ultraNumericTotalAspirationVolume.Value = _needleLoopVolumeData.CalcurateTotalAspirationVolume(this.LoopVolume);

            this.ValidateData();

            // Every assignment above raises a change event that calls FireDirtyEvent, so the flag
            // is cleared last. DirtyEvent subscribers have still been notified during the load.
            IsDirty = false;
        }

        /// <summary>
        /// Acquires and outputs the data displayed in various controls. <br />
        /// 各種コントロールに表示されているデータを取得し出力します。
        /// </summary>
        /// <param name="data">injection setting data</param>
        public void GetData(out MethodData.InjectionSettingsData data)
        {
            data = new MethodData.InjectionSettingsData();

            data.ControlVialNeedleStroke = (int)_ultraNumericControlVial.Value;
            // Loop mode takes the air gap from the pop-up data, not from the hidden editor.
            if (this.InjectionType == ConfigData.EnumInjectionType.Direct)
            {
                data.UseAirGapVolume = _ultraCheckAirGapVolume.Checked;
                data.AirGapVolume = (double)_ultraNumericAirGapVolume.Value;
            }
            else
            {
                data.UseAirGapVolume = true;
                data.AirGapVolume = _needleLoopVolumeData.AirGapVolume;
            }
            data.LoopInjectionType = _needleLoopVolumeData.LoopInjectionType;

            // The fill factor only applies to full loop. It is written as 0 for partial loop, and
            // both it and the excess volume are written as 0 for direct injection.
            if (this.InjectionType == ConfigData.EnumInjectionType.Loop)
            {
                if (_needleLoopVolumeData.LoopInjectionType == FULL_LOOP)
                {
                    data.LoopFillFactor = _needleLoopVolumeData.LoopFillFactor;
                }
                else
                {
                    data.LoopFillFactor = 0;
                }
                data.ExcessVolume = _needleLoopVolumeData.ExcessVolume;
            }
            else
            {
                data.LoopFillFactor = 0;
                data.ExcessVolume = 0;
            }
        }

        /// <summary>
        /// VaridatesInput the data that each control holds.<br />
        /// 各コントロールが保持しているデータを入力検証します。
        /// </summary>
        /// <returns>true: normal, false: error</returns>
        public bool ValidateData()
        {
            // Closing the pop-up first commits its values through the Closed handler, so
            // validation sees them.
            if (_ultraPopupControlContainer.IsDisplayed)
            {
                _ultraPopupControlContainer.Close();
            }
            bool ret = true;

            // Control vial needle stroke
            if (CommonData.EnumSamplerType.SIL20A == this._model)
            {
                if (!this.ValidateNumeric(
                    _ultraNumericControlVial,
                    MethodData.MIN_CONTROL_VIAL_NEEDLE_STROKE,
                    MethodData.MAX_CONTROL_VIAL_NEEDLE_STROKE))
                {
                    ret = false;
                }
            }

            if (this.InjectionType == ConfigData.EnumInjectionType.Direct)
            {
                // Air gap volume
                if (!this.ValidateNumeric(
                    _ultraNumericAirGapVolume,
                    MethodData.MIN_AIR_GAP_VOLUME,
                    MethodData.MAX_AIR_GAP_VOLUME))
                {
                    ret = false;
                }
            }
            else if (this.InjectionType == ConfigData.EnumInjectionType.Loop)
            {
                // LoopInjection
                if (!this.ValidateNeedleLoopVolumeData())
                {
                    ret = false;
                }
                // The total aspiration check runs only when the pop-up settings are valid.
                // Otherwise the total editor keeps whatever error state it last had.
                if (ret)
                {
                    // LoopVolume
                    if (!this.ValidateLoopVolume())
                    {
                        ret = false;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        ///  Configures the control to the ReadOnly mode.<br />
        ///  コントロールをReadOnlyモードに設定します
        /// </summary>
        /// <param name="readOnly">true: ReadOnly, false: Editable</param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            // Set first, because the check-state handler and the pop-up button read it.
            _isReadOnly = readOnly;

            // Change the control read only mode.
            _ultraOptionSetLoopInjectionType.Enabled = !readOnly;

            _ultraNumericControlVial.ReadOnly = readOnly;
            _ultraNumericAirGapVolume.ReadOnly = readOnly;

            // Disable a pop-up setting button
            _ultraOptionSetLoopInjectionType.Enabled = !readOnly;
            // Guarded because the total editor may have no right-side button. The click handler
            // also returns early in read-only mode.
            if ((_ultraNumericTotalAspirationVolume.ButtonsRight != null) &&
                (0 < _ultraNumericTotalAspirationVolume.ButtonsRight.Count) &&
                (_ultraNumericTotalAspirationVolume.ButtonsRight[0] != null))
            {
                _ultraNumericTotalAspirationVolume.ButtonsRight[0].Enabled = !readOnly;
            }
            // Reassigning reruns the setter so visibility matches the current model and type. In
            // Loop mode this also sets the air gap box again.
            this.InjectionType = this.InjectionType;
        }

        /// <summary>
        /// Verifies the CalvetixNumericEditor.<br />
        /// CalvetixNumericEditorの妥当性を検証します。
        /// </summary>
        /// <param name="ultraNumericEditor">Validation target</param>
        /// <param name="min">minimum value</param>
        /// <param name="max">maximum value</param>
        /// <returns>true: Normal, false: Error</returns>
        private bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, int min, int max)
        {
            // Disabledの場合はエラー表示しない。
            // Not show error if Disabled.
            if (!this.Enabled)
            {
                // Reporting an empty message withdraws any error raised while the control was
                // enabled.
                this.SetErrorProvider(ultraNumericEditor, "");
                return true;
            }

            bool ret = ultraNumericEditor.ValidateValue(min, max);
            this.SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);

            return ret;
        }

        /// <summary>
        /// Verifies the double CalvetixNumericEditor.<br />
        /// 実数型CalvetixNumericEditorの妥当性を検証します。
        /// </summary>
        /// <param name="ultraNumericEditor">Validation target</param>
        /// <param name="min">minimum value</param>
        /// <param name="max">maximum value</param>
        /// <returns>true: Normal, false: Error</returns>
        private bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, double min, double max)
        {
            // Disabledの場合はエラー表示しない。
            // Not show error if Disabled.
            if (!this.Enabled)
            {
                this.SetErrorProvider(ultraNumericEditor, "");
                return true;
            }

            // 非チェックの場合、エラー表示しない。
            if ((ultraNumericEditor == _ultraNumericAirGapVolume) &&
                !_ultraCheckAirGapVolume.Checked)
            {
                this.SetErrorProvider(_ultraNumericAirGapVolume, "");
                return true;
            }

            bool ret = ultraNumericEditor.ValidateValue(min, max);
            this.SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);

            return ret;
        }


        /// <summary>
        /// Verify the needle loop volume settings.<br />
        /// ニードルループ設定を検証
        /// </summary>
        /// <returns>true:OK, false: NG</returns>
        private bool ValidateNeedleLoopVolumeData()
        {
            // Disabledの場合はエラー表示しない。
            // Not show error if Disabled.
            if (!this.Enabled)
            {
                this.SetErrorProvider(_ultraTextCurrentSettings, "");
                return true;
            }

            // Direct Injectionの場合、エラー表示しない。
            // Not show error if Direct Injection.
            if (this.InjectionType == ConfigData.EnumInjectionType.Direct)
            {
                // Returns before touching the error state, because the loop panel is hidden in
                // Direct mode.
                return true;
            }

            bool ret = true;
            string message = string.Empty;

            // Excess volume (For Full and Partial loop)
            if (!_needleLoopVolumeData.ValidateExcessVolume(out message))
            {
                ret = false;
            }

            // Percentage of loop volume filled (For Full Loop)
            if ((_needleLoopVolumeData.LoopInjectionType == FULL_LOOP) &&
                !_needleLoopVolumeData.ValidateLoopFillFactor(out message))
            {
                ret = false;
            }

            // Air gap volume (For all)
            if (!_needleLoopVolumeData.ValidateAirGapVolume(out message))
            {
                ret = false;
            }

            if (ret)
            {
                this.SetErrorProvider(_ultraTextCurrentSettings, string.Empty);
            }
            else
            {
                message = Properties.Resources.Error_CurrentInjectionSettings;
                this.SetErrorProvider(_ultraTextCurrentSettings, message);
            }

            return ret;
        }


        /// <summary>
        /// Verify the loop volume is within the range of needle loop volume.<br />
        /// ループ容量がニードルループ容量の範囲内かを検証
        /// </summary>
        /// <returns>true:OK, false: NG</returns>
        private bool ValidateLoopVolume()
        {
            // Don't check for direct injection.
            if (this._injectionType == ConfigData.EnumInjectionType.Direct)
            {
                return true;
            }

            bool ret = true;

            // Full Loop
            if (_ultraOptionSetLoopInjectionType.CheckedIndex == FULL_LOOP)
            {
                // Branches on the option set's CheckedIndex, not on
                // _needleLoopVolumeData.LoopInjectionType. The option-set handler keeps the two in
                // step. With no item selected, the result is true.
                ret = this.ValdiateFullLoopVolume();
            }
            // Partial Loop
            else if (_ultraOptionSetLoopInjectionType.CheckedIndex == PARTIAL_LOOP)
            {
                ret = this.ValdiatePartialLoopVolume();
            }

            return ret;
        }

        /// <summary>
        /// Verify the full loop volume is within the range of needle loop volume.<br />
        /// フルループ容量がニードルループ容量の範囲内かを検証
        /// </summary>
        /// <returns>true:OK, false: NG</returns>
        private bool ValdiateFullLoopVolume()
        {
            // Disabledの場合はエラー表示しない。
            // Not show error if Disabled.
            if (!this.Enabled)
            {
                this.SetErrorProvider(_ultraNumericTotalAspirationVolume, "");
                return true;
            }

            // Container validation.
            if (!this.ValidateNeedleLoopVolumeData())
            {
                // Invalid pop-up settings make the total meaningless. Its error is cleared because
                // the fault is already reported on _ultraTextCurrentSettings.
                _ultraNumericTotalAspirationVolume.Text = "N/A";
                this.SetErrorProvider(_ultraNumericTotalAspirationVolume, string.Empty);
                return false;
            }

            bool ret = true;

            double totalAspirationVolume = _needleLoopVolumeData.CalcurateTotalAspirationVolume(this.LoopVolume);

            // Check the upper limit
            if (totalAspirationVolume > this.NeedleLoopVolume)
            {
                string message = string.Format(
                    Properties.Resources.Error_AdjastVolumeParamter,
                    totalAspirationVolume,
                    this.NeedleLoopVolume);
                this.SetErrorProvider(_ultraNumericTotalAspirationVolume, message);
                ret = false;
            }
            else
            {
                this.SetErrorProvider(_ultraNumericTotalAspirationVolume, string.Empty);
            }

            return ret;
        }

        /// <summary>
        /// Verify the partial loop volume is within the range of needle loop volume.<br />
        /// 部分ループ容量がニードルループ容量の範囲内かを検証
        /// </summary>
        /// <returns>true:OK, false: NG</returns>
        private bool ValdiatePartialLoopVolume()
        {
            // Container validation.
            if (!this.ValidateNeedleLoopVolumeData())
            {
                _ultraNumericTotalAspirationVolume.Text = "-";
                this.SetErrorProvider(_ultraNumericTotalAspirationVolume, string.Empty);
                return false;
            }

            // Disabledの場合はエラー表示しない。
            // Not show error if Disabled.
            if (!this.Enabled)
            {
                this.SetErrorProvider(_ultraNumericTotalAspirationVolume, "");
                return true;
            }

            bool ret = true;

            double totalAspirationVolume = _needleLoopVolumeData.CalcurateTotalAspirationVolume(this.LoopVolume);

            // Check the upper limit
            if (totalAspirationVolume > this.NeedleLoopVolume)
            {
                string message = string.Format(
                    Properties.Resources.Error_AdjastVolumeParamter,
                    totalAspirationVolume,
                    this.NeedleLoopVolume);
                this.SetErrorProvider(_ultraNumericTotalAspirationVolume, message);
                ret = false;
            }
            else
            {
                this.SetErrorProvider(_ultraNumericTotalAspirationVolume, string.Empty);
            }

            return ret;
        }


        //==========================================================
        // Event method
        //==========================================================
        /// <summary>
        /// Fire the DirtyEvent. <br />
        /// DirtyEventを発火します。
        /// </summary>
        private void FireDirtyEvent()
        {
            // Set before raising the event so handlers that read IsDirty see true.
            this.IsDirty = true;
            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }


        /// <summary>
        /// Sets the error message to be displayed in ErrorProvider.<br />
        /// ErrorProviderで表示するエラーメッセージを設定します。
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="message">表示するエラーメッセージ。空文字を設定すると非表示になる。</param>
        private void SetErrorProvider(Control sender, string message)
        {
            // Numeric editors show their own ErrorText. Other controls go through the
            // ErrorProvider.
            if (sender is CalvetixNumericEditor se)
            {
                se.ErrorText = message;
            }
            else
            {
                _errorProvider.SetError(sender, message);
            }

            // Notify the error message and make the OK button invalid.(project specification)
            // エラーメッセージの通知、OKボタンを無効化する。(案件仕様)
            if (this.AddErrorEvent != null)
            {
                var ev = new CommonEvent.AddErrorInformationEventArgs(this);
                // Offsetting by the tab index gives each control in this panel its own id.
                ev.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;
                ev.Message = message;
                this.AddErrorEvent(sender, ev);
            }
        }


        /// <summary>
        /// Manages the ValueChanged events of each CalvetixNumericEditor controls.<br />
        /// 各CalvetixNumericEditor群のValueChangedイベントを管理する。
        /// </summary>
        /// <param name="sender">発生元</param>
        /// <param name="e">イベント引数</param>
        private void Numeric_ValueChanged(object sender, System.EventArgs e)
        {
            // Fires for programmatic changes as well, such as the values set in UpdateUI.
            this.FireDirtyEvent();

            // Control vial needle stroke
            if (sender == _ultraNumericControlVial)
            {
                this.ValidateNumeric(
                    _ultraNumericControlVial,
                    MethodData.MIN_CONTROL_VIAL_NEEDLE_STROKE,
                    MethodData.MAX_CONTROL_VIAL_NEEDLE_STROKE);
            }
            // Air gap volume
            else if (sender == _ultraNumericAirGapVolume)
            {
                this.ValidateNumeric(
                    _ultraNumericAirGapVolume,
                    MethodData.MIN_AIR_GAP_VOLUME,
                    MethodData.MAX_AIR_GAP_VOLUME);
            }
        }

        /// <summary>
        /// Handles the OptionSet.ValueChanged event.<br />
        /// _ultraOptionSetLoopInjectionTypeのValueChangedイベントに反応する
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">イベントデータ</param>
        private void _ultraOptionSetLoopInjectionType_ValueChanged(object sender, EventArgs e)
        {
            this.FireDirtyEvent();

            if (_ultraOptionSetLoopInjectionType.CheckedIndex == FULL_LOOP)
            {
                // The mode is stored before validation so that the fill-factor check matches the
                // new mode.
                _needleLoopVolumeData.LoopInjectionType = FULL_LOOP;
                this.ValidateNeedleLoopVolumeData();

                // 送液と連動、ループインジェクションタイプを更新
                if (this.RefPretreatUI != null)
                {
                    this.RefPretreatUI.SetLoopInjectionType(FULL_LOOP);
                }
            }
            else if (_ultraOptionSetLoopInjectionType.CheckedIndex == PARTIAL_LOOP)
            {
                _needleLoopVolumeData.LoopInjectionType = PARTIAL_LOOP;
                this.ValidateNeedleLoopVolumeData();

                // 送液と連動、ループインジェクションタイプを更新
                if (this.RefPretreatUI != null)
                {
                    this.RefPretreatUI.SetLoopInjectionType(PARTIAL_LOOP);
                }
            }

            // The text format differs between full and partial loop, so it is rebuilt after a mode
            // change.
            _ultraTextCurrentSettings.Text = _needleLoopVolumeData.GetDataText();
            _ultraNumericTotalAspirationVolume.Value = _needleLoopVolumeData.CalcurateTotalAspirationVolume(this.LoopVolume);
            this.ValidateNeedleLoopVolumeData();
            this.ValidateLoopVolume();

            this.UpdateLoopInjectionType();
        }

        /// <summary>
        /// Handles the CheckBox CheckedChanged event.<br />
        /// チェックボックスのCheckedChangedイベントに反応する
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void _ultraCheckAirGapVolume_CheckedChanged(object sender, System.EventArgs e)
        {
            this.FireDirtyEvent();

            // The editor is enabled only while the box is checked. An unchecked value is ignored,
            // so its error is cleared.
            _ultraNumericAirGapVolume.Enabled = _ultraCheckAirGapVolume.Checked;

            if (_ultraCheckAirGapVolume.Checked)
            {
                this.ValidateNumeric(
                    _ultraNumericAirGapVolume,
                    MethodData.MIN_AIR_GAP_VOLUME,
                    MethodData.MAX_AIR_GAP_VOLUME);
            }
            else
            {
                this.SetErrorProvider(_ultraNumericAirGapVolume, "");
            }

            // 送液と連動、エアギャップ使用有無を更新
            if (this.RefPretreatUI != null)
            {
                this.RefPretreatUI.SetUseAirGapVolume(_ultraCheckAirGapVolume.Checked);
            }
        }

        /// <summary>
        /// Prevents the change of the check.<br />
        /// チェックの変更を禁止
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">イベントデータ</param>
        private void _ultraCheck_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            if (sender is UltraCheckEditor)
            {
                if (_isReadOnly)
                {
                    // Keeping the current state rejects user toggles in read-only mode, since the
                    // check editor itself is not made read-only.
                    e.NewCheckState = ((UltraCheckEditor)sender).CheckState;
                }
            }
        }

        /// <summary>
        /// Handles the NumericEditor.Leave event.<br />
        /// NumericEditorのLeaveイベントに反応する。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void NumericVolume_Leave(object sender, EventArgs e)
        {
            // Air gap volume
            if (sender == _ultraNumericAirGapVolume)
            {
                this.ValidateNumeric(
                    _ultraNumericAirGapVolume,
                    MethodData.MIN_AIR_GAP_VOLUME,
                    MethodData.MAX_AIR_GAP_VOLUME);
            }
        }

        /// <summary>
        /// User when this control is disable, do not validate data.<br />
        /// Userがコントロールを非Enableにした場合、入力検証を行わない。
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント引数</param>
        private void InjectionSettingsUI_EnabledChanged(object sender, EventArgs e)
        {
            // Each check clears its error while the control is disabled and restores it when the
            // control is enabled again.
            this.ValidateData();
        }

        /// <summary>
        /// Show the popup of LoopSetting.<br />
        /// LoopSettingのポップアップを表示します。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void NumericTotalAspirationVolume_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // Read-only mode blocks the pop-up for both editors that share this handler.
            if (_isReadOnly)
            {
                return;
            }

            // A new pop-up is built on each click from the current needle loop data, volumes and
            // model.
            NeedleLoopPopUpUI needleLoopPopUP = new NeedleLoopPopUpUI();
            needleLoopPopUP.Model = this.Model;
            needleLoopPopUP.NeedleLoopVolume = this.NeedleLoopVolume;
            needleLoopPopUP.LoopVolume = this.LoopVolume;

            needleLoopPopUP.UpdateUI(_needleLoopVolumeData);

            _ultraPopupControlContainer.PopupControl = needleLoopPopUP;
            _ultraPopupControlContainer.Show();
        }

        /// <summary>
        /// Reflect the contents of the pop-up.<br />
        /// ポップアップの内容を反映します。
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">イベント引数</param>
        private void _ultraPopupControlContainer_Closed(object sender, EventArgs e)
        {
            if (_ultraPopupControlContainer.PopupControl is NeedleLoopPopUpUI)
            {
                NeedleLoopPopUpUI needleLoopPopUP = _ultraPopupControlContainer.PopupControl as NeedleLoopPopUpUI;

                NeedleLoopVolumeData data = null;
                needleLoopPopUP.GetData(out data);

                // LoopInjectionType is not copied back, so the option set remains the only place
                // that changes the mode.
                _needleLoopVolumeData.AirGapVolume = data.AirGapVolume;
                _needleLoopVolumeData.ExcessVolume = data.ExcessVolume;
                _needleLoopVolumeData.LoopFillFactor = data.LoopFillFactor;

                // The total shown comes from the pop-up's own result, not from a recalculation
                // here.
                _ultraNumericTotalAspirationVolume.Value = needleLoopPopUP.TotalAspirationVolume;
                _ultraTextCurrentSettings.Text = _needleLoopVolumeData.GetDataText();

                this.ValidateNeedleLoopVolumeData();
                this.ValidateLoopVolume();

                // Closing without changes does not mark the panel dirty.
                if (needleLoopPopUP.IsDirty)
                {
                    this.FireDirtyEvent();
                }
            }
        }

        /// <summary>
        /// Move the popup to the foreground.<br />
        /// ポップアップを前面に移動させる。
        /// </summary>
        /// <param name="sender">ポップアップ</param>
        /// <param name="e">イベント引数</param>
        private void _ultraPopupControlContainer_Opened(object sender, System.EventArgs e)
        {
            UltraPopupControlContainer temp = sender as UltraPopupControlContainer;
            if (temp != null)
            {
                // Focus moves only when it is not already inside the pop-up, so a focused inner
                // control keeps focus.
                if (!temp.PopupControl.ContainsFocus)
                {
                    temp.PopupControl.Focus();
                }
            }
        }

        /// <summary>
        /// InjectionSettingsData of need info.<br />
        /// 外部で使用する情報を格納する
        /// </summary>
        public class NeedleLoopVolumeData
        {
            //==========================================================
            // 定数
            //==========================================================
            private static readonly double DOUBLE_STEP = 0.1;

            #region Properties

            /// <summary>
            /// Gets or sets the air gap in uL.<br />
            /// エアギャップギャップ取得、設定
            /// </summary>
            public double AirGapVolume
            {
                get;
                set;
            }

            /// <summary>
            ///  Gets or sets the Fill mode. 0:Partial loop / 1:full loop<br />
            ///  ループインジェクション取得、設定
            /// </summary>
            public int LoopInjectionType
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets the percentage of loop volume filled in percent.<br />
            /// 注入容量取得、設定
            /// </summary>
            public double LoopFillFactor
            {
                get;
                set;
            }

            /// <summary>
            /// Gets or sets the Excess volume (20uL).<br />
            /// エクセスギャップ
            /// </summary>
            public double ExcessVolume
            {
                get;
                set;
            }

            #endregion

            #region Method

            /// <summary>
            /// Calculates the total aspiration volume. <br />
            /// 総注入量を計算します。
            /// </summary>
            /// <param name="loopInjectionType">Loop injection type: 0: Partial Loop, 1:Fill loop</param>
            /// <param name="airGapVolume">AirGapVolume (uL)</param>
            /// <param name="excessVolume">ExcessVolume (uL)</param>
            /// <param name="loopFillFactor">Loop fill fector (%)</param>
            /// <param name="loopVolume">LoopVillume (uL)</param>
            /// <returns>Calculation result</returns>
            public static double CalcurateTotalAspirationVolume(int loopInjectionType, double airGapVolume, double excessVolume, double loopFillFactor, double loopVolume)
            {
                double ret = 0;

                // Any type other than FULL_LOOP or PARTIAL_LOOP yields 0.
                if (loopInjectionType == FULL_LOOP)
                {
                    // Example: LoopVolume 20, LoopFillFactor 1.5, ExcessVolume 20, AirGapVolume
                    // 1.0 gives 20 * 1.5 + 20 + 1.0 * 2 = 52. The fill factor multiplies
                    // LoopVolume directly.
                    ret = (loopVolume * loopFillFactor) + excessVolume + (airGapVolume * AIR_GAP_COEF);
                }
                else if (loopInjectionType == PARTIAL_LOOP)
                {
                    // Partial loop ignores LoopVolume and LoopFillFactor. Example: excess 20 and
                    // air gap 1.5 give 20 + 3 = 23.
                    ret = excessVolume + (airGapVolume * AIR_GAP_COEF);
                }

                return ret;
            }


            /// <summary>
            /// Calculates the total aspiration volume. <br />
            /// 総注入量を計算します。
            /// </summary>
            /// <param name="loopVolume">LoopVillume (uL)</param>
            /// <returns>Calculation result</returns>
            public double CalcurateTotalAspirationVolume(double loopVolume)
            {
                return CalcurateTotalAspirationVolume(
                    this.LoopInjectionType,
                    this.AirGapVolume,
                    this.ExcessVolume,
                    this.LoopFillFactor,
                    loopVolume);
            }


            /// <summary>
            /// Gets the Needle loop setting in text format.<br />
            /// ニードルループ設定をテキスト形式で取得。
            /// </summary>
            /// <param name="loopInjectionType">Loop injection type: 0: Partial Loop, 1:Fill loop</param>
            /// <param name="airGapVolume">AirGapVolume (uL)</param>
            /// <param name="excessVolume">ExcessVolume (uL)</param>
            /// <param name="loopFillFactor">Loop fill fector (%)</param>
            /// <returns>設定値文字列</returns>
            public static string GetDataText(int loopInjectionType, double airGapVolume, double excessVolume, double loopFillFactor)
            {
                string ret = string.Empty;

                // The full-loop format receives air gap, fill factor and excess, while the partial
                // format receives air gap and excess, so placeholder {1} means different values in
                // the two resources. An unknown type gives an empty string.
                if (loopInjectionType == FULL_LOOP)
                {
                    ret = string.Format(
                        Properties.Resources.CurrentInjectionSettings_FullLoop,
                        airGapVolume,
                        loopFillFactor,
                        excessVolume);
                }
                else if (loopInjectionType == PARTIAL_LOOP)
                {
                    ret = string.Format(
                        Properties.Resources.CurrentInjectionSettings_PartialLoop,
                        airGapVolume,
                        excessVolume);
                }

                return ret;
            }


            /// <summary>
            /// Gets the Needle loop setting in text format.<br />
            /// ニードルループ設定をテキスト形式で取得。
            /// </summary>
            /// <returns>設定値文字列</returns>
            public string GetDataText()
            {
                return GetDataText(
                    this.LoopInjectionType,
                    this.AirGapVolume,
                    this.ExcessVolume,
                    this.LoopFillFactor);
            }


            /// <summary>
            /// Verify the air gap volume.<br />
            /// エアギャップ容量の妥当性を検証
            /// </summary>
            /// <param name="message">Display message</param>
            /// <returns>true:OK, false:NG</returns>
            public bool ValidateAirGapVolume(out string message)
            {
                // Uses the same range as the direct-injection air gap editor.
                return this.ValidateNumeric(
                    this.AirGapVolume, MethodData.MIN_AIR_GAP_VOLUME, MethodData.MAX_AIR_GAP_VOLUME, DOUBLE_STEP, out message);
            }


            /// <summary>
            ///  Verify the loop fill factor.<br />
            ///  ループ充填率の妥当性を検証
            /// </summary>
            /// <param name="message">Display message</param>
            /// <returns>true:OK, false:NG</returns>
            public bool ValidateLoopFillFactor(out string message)
            {
                return this.ValidateNumeric(
                    this.LoopFillFactor, MethodData.MIN_LOOP_FILL_FACTOR, MethodData.MAX_LOOP_FILL_FACTOR, DOUBLE_STEP, out message);
            }


            /// <summary>
            /// Verify the Excess volume.<br />
            /// エクセスボリュームの妥当性を検証
            /// </summary>
            /// <param name="message">Display message</param>
            /// <returns>true:OK, false:NG</returns>
            public bool ValidateExcessVolume(out string message)
            {
                // The excess volume is truncated toward zero before the integer range check, so
                // 20.7 is checked as 20 and -0.5 as 0.
                return this.ValidateNumeric(
                    (int)this.ExcessVolume, MethodData.MIN_EXCESS_VOLUME, MethodData.MAX_EXCESS_VOLUME, out message);
            }


            /// <summary>
            ///  Verify the total sucking capacity.<br />
            ///  総吸引容量の妥当性を検証
            /// </summary>
            /// <param name="needleLoopVolume">Needle loop volume</param>
            /// <param name="message">Display message</param>
            /// <returns>true:OK, false:NG</returns>
            public bool ValidateTotalAspirationVolume(double needleLoopVolume, out string message)
            {
                message = string.Empty;
                return true;
            }

            /// <summary>
            /// Verifies the numeric.<br />
            /// 数値の妥当性を検証します。
            /// </summary>
            /// <param name="value">validation value</param>
            /// <param name="min">minimum value</param>
            /// <param name="max">maximum value</param>
            /// <param name="message">Display message</param>
            /// <returns>true:OK, false:NG</returns>
            private bool ValidateNumeric(int value, int min, int max, out string message)
            {
                bool ret = false;

                // Both bounds are inclusive.
                if ((min <= value) && (value <= max))
                {
                    message = string.Empty;
                    ret = true;
                }
                else
                {
                    // The integer check always reports a step of 1.
                    message = string.Format(Calvetix.LCDriver.CBM20A.Autosampler.Properties.Resources.ErrorMessage_InvalidRange, min, max, 1);// 1はStep ステップは固定で1
                    ret = false;
                }
                return ret;
            }

            /// <summary>
            /// Verifies the numeric.<br />
            /// 数値の妥当性を検証します。
            /// </summary>
            /// <param name="value">validation value</param>
            /// <param name="min">minimum value</param>
            /// <param name="max">maximum value</param>
            /// <param name="step">step value</param>
            /// <param name="message">Display message</param>
            /// <returns>true:OK, false:NG</returns>
            private bool ValidateNumeric(double value, double min, double max, double step, out string message)
            {
                bool ret = false;

                // Both bounds are inclusive. NaN fails both comparisons and is reported as out of
                // range.
                if ((min <= value) && (value <= max))
                {
                    message = string.Empty;
                    ret = true;
                }
                else
                {
                    // The step only appears in the message. The value itself is never checked
                    // against it.
                    message = string.Format(Calvetix.LCDriver.CBM20A.Autosampler.Properties.Resources.ErrorMessage_InvalidRange, min, max, step);
                    ret = false;
                }
                return ret;
            }

            #endregion
        }
    }
}

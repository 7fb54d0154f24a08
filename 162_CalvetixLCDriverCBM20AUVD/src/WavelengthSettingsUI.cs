/*
 * Edits a UV detector's lamp choice and one or two channel wavelengths, and reports changes and
 * validation errors to its host. UpdateUI rebuilds the lamp combo from Model, loads a
 * WavelengthSettingData into the editors and validates it; GetData builds a new
 * WavelengthSettingData from the current editors. Every value change goes through FireDirtyEvent,
 * and changing the lamp, leaving a wavelength editor or toggling channel 2 runs ValidateData
 * again. ValidateData picks channel 1's range from the lamp and Model, and then picks channel 2's
 * range from the band that holds channel 1's value. Each error mark goes through SetErrorProvider,
 * which also raises AddErrorEvent. Model must be set before UpdateUI, because the lamp list and
 * the ranges read it.
 */
using System;
using System.Windows.Forms;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CBM20A.UVD.Properties;


namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// WavelengthSettingsUI
    /// </summary>
    public partial class WavelengthSettingsUI : UserControl
    {

        #region variable
        /// <summary>
        /// WavelengthMode codes: GetData writes 1 for single and 2 for dual, and UpdateUI treats
        /// any value other than 2 as single.
        /// </summary>
        private static readonly int WAVELENGTH_SINGLE = 1;
        private static readonly int WAVELENGTH_DUAL = 2;
        /// <summary>
        /// Added to a control's TabIndex to form the SenderID in AddErrorEvent; with 0 the ID is
        /// the TabIndex itself.
        /// </summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 0;
        #endregion

        #region public property

        #region IsDirty
        /// <summary>
        /// IsDirty
        /// </summary>
        public bool IsDirty { get; set; }
        #endregion

        #region Dirty Event
        /// <summary>
        /// Dirty EventHandler
        /// </summary>
        public event LCBaseUI.CommonEvent.DirtyEventHandler DirtyEvent;
        #endregion

        #region Error Event
        /// <summary>
        /// AddError EventHandler
        /// </summary>
        public event LCBaseUI.CommonEvent.AddErrorInformationEventHandler AddErrorEvent;
        #endregion

        #region CSP Model
        /// <summary>
        /// CSP Model
        /// </summary>
        public EnumUvdType Model
        {
            // Read by CreateLampCombo, ValidateData and ValdiateNumericBothWavelength; only
            // SPD20AV adds the W and D2_W lamp items.
            get;
            set;
        }
        #endregion

        #endregion

        #region constructor & destructor
        /// <summary>
        /// constructor 
        /// </summary>
        public WavelengthSettingsUI()
        {
            InitializeComponent();

            // Set after InitializeComponent; the lamp combo stays empty until UpdateUI calls
            // CreateLampCombo.
            Model = EnumUvdType.SPD20A;
        }
        #endregion

        #region external interface
        /// <summary>
        /// UpdateUI
        /// </summary>
        public void UpdateUI(WavelengthSettingData data)
        {
            // Rebuilds the items for the current Model and selects Off before the stored lamp is
            // applied.
            CreateLampCombo();
            try
            {
                _ultraComboLamp.Value = data.Lamp;
            }
            catch (System.NullReferenceException)
            {
                // A NullReferenceException while setting the lamp leaves Off selected.
                _ultraComboLamp.Value = MethodData.EnumLampType.Off;
            }

            // The stored double is cast to int, which truncates toward zero, so 254.9 is shown as
            // 254.
            _ultraNumericWavelengthCh1.Value = (int)data.Wavelength_1Ch;

            // The designer starts the box checked, so loading dual mode into a new control raises
            // no CheckedChanged and leaves channel 2 enabled. Loading single mode unchecks it, and
            // CheckWavelengthCh2_CheckedChanged then disables channel 2.
            _ultraCheckWavelengthCh2.Checked = (data.WavelengthMode == WAVELENGTH_DUAL);
            // Both branches load Wavelength_2Ch, so the stored channel 2 value is shown even in
            // single mode, where its editor is disabled.
            if (data.WavelengthMode != WAVELENGTH_DUAL)
            {
                //Single
                _ultraNumericWavelengthCh2.Value = (int)data.Wavelength_2Ch;
            }
            else
            {
                //Dual
                _ultraNumericWavelengthCh2.Value = (int)data.Wavelength_2Ch;
            }

            // Runs after all values are loaded, so the error marks match the loaded data and not
            // the values left by earlier edits.
            this.ValidateData();
        }

        /// <summary>
        /// GetData
        /// </summary>
        /// <param name="data"></param>
        public void GetData(out WavelengthSettingData data)
        {
            // A new object on each call; Wavelength_2Ch stays 0 unless the channel 2 editor is
            // enabled.
            data = new WavelengthSettingData();

            // The combo needs a selected item here, so UpdateUI must have filled it first.
            data.Lamp = (MethodData.EnumLampType)_ultraComboLamp.SelectedItem.DataValue;

            if (_ultraCheckWavelengthCh2.Checked)
            {
                data.WavelengthMode = WAVELENGTH_DUAL;
            }
            else
            {
                data.WavelengthMode = WAVELENGTH_SINGLE;
            }
            data.Wavelength_1Ch = (int)_ultraNumericWavelengthCh1.Value;
            // Enabled follows the check box (see CheckWavelengthCh2_CheckedChanged), so channel 2
            // is read only in dual mode.
            if (_ultraNumericWavelengthCh2.Enabled)
            {
                // 表示がEnableのときのみ取得する
                data.Wavelength_2Ch = (int)_ultraNumericWavelengthCh2.Value;
            }
        }
        #endregion

        #region internal interface
        /// <summary>
        /// SetReadOnlyMode
        /// </summary>
        internal void SetReadOnlyMode(bool readOnly)
        {
            // The check box gets no ReadOnly setting here; Check_ValidateCheckState reads this
            // flag and keeps its state fixed instead.
            this._isReadOnly = readOnly;
            _ultraComboLamp.ReadOnly = readOnly;
            _ultraNumericWavelengthCh1.ReadOnly = readOnly;
            _ultraNumericWavelengthCh2.ReadOnly = readOnly;
        }

        /// <summary>
        /// ValidateData
        /// </summary>
        /// <returns></returns>
        internal bool ValidateData()
        {
            // Starts true, so in single mode, or when channel 1 fails, channel 2 has no effect on
            // the result.
            bool isValidate_2ndWithCh = true;

            // 1Ch値のチェック
            int minWavelength1Ch = MethodData.MIN_WAVELENGTH_LAMP_OFF;
            // Used only if the selected lamp matches none of the cases below.
            int maxWavelength1Ch = MethodData.MAX_WAVELENGTH_LAMP_OFF_SPD20AV;

            // Needs a selected item in the lamp combo.
            MethodData.EnumLampType lamp = (MethodData.EnumLampType)_ultraComboLamp.SelectedItem.DataValue;
            switch (lamp)
            {
                case MethodData.EnumLampType.Off:
                    minWavelength1Ch = MethodData.MIN_WAVELENGTH_LAMP_OFF;
                    maxWavelength1Ch = MethodData.MAX_WAVELENGTH_LAMP_OFF_SPD20AV;
                    break;

                case MethodData.EnumLampType.D2:
                    minWavelength1Ch = MethodData.MIN_WAVELENGTH_LAMP_D2;
                    // Any Model other than SPD20A gets the SPD20AV upper limit for D2.
                    if (Model == EnumUvdType.SPD20A)
                    {
                        maxWavelength1Ch = MethodData.MAX_WAVELENGTH_LAMP_D2_SPD20A;
                    }
                    else
                    {
                        maxWavelength1Ch = MethodData.MAX_WAVELENGTH_LAMP_D2_SPD20AV;
                    }
                    break;

                case MethodData.EnumLampType.W:
                    minWavelength1Ch = MethodData.MIN_WAVELENGTH_LAMP_W;
                    maxWavelength1Ch = MethodData.MAX_WAVELENGTH_LAMP_W;
                    break;

                case MethodData.EnumLampType.D2_W:
                    minWavelength1Ch = MethodData.MIN_WAVELENGTH_LAMP_D2W;
                    maxWavelength1Ch = MethodData.MAX_WAVELENGTH_LAMP_D2W;
                    break;
            }

            // Sets or clears channel 1's error mark. A disabled editor counts as valid.
            bool isValidate_1stCh = ValidateNumeric((_ultraNumericWavelengthCh1), minWavelength1Ch, maxWavelength1Ch);
            // Channel 2's band is chosen from channel 1's value, so channel 2 is checked only when
            // channel 1 passes. Otherwise channel 2's mark stays as it was.
            if (isValidate_1stCh)
            {
                if (_ultraCheckWavelengthCh2.Checked)
                {
                    // 2ndのWavelenghtのValidateチェック
                    isValidate_2ndWithCh = ValdiateNumericBothWavelength(lamp);
                }
            }

            // True only when channel 1 passes and channel 2, if it was checked, passes too.
            return (isValidate_1stCh && isValidate_2ndWithCh);
        }
        #endregion

        #region private method
        /// <summary>
        /// ValdiateNumericBothWavelength
        /// </summary>
        private bool ValdiateNumericBothWavelength(MethodData.EnumLampType lamp)
        {
            // With no channel 1 value no band can be chosen, so this returns false without
            // changing channel 2's mark.
            if (_ultraNumericWavelengthCh1.Value == null)
            {
                return false;
            }
            // Channel 1's value decides which band channel 2 must fall in.
            int wl1ch = (int)_ultraNumericWavelengthCh1.Value;

            // Used only if the lamp matches none of the cases below.
            int min = MethodData.MIN_WAVELENGTH_LAMP_OFF;
            int max = MethodData.MAX_WAVELENGTH_LAMP_OFF_SPD20AV;
            switch (lamp)
            {
                case MethodData.EnumLampType.Off:
                    // Here the Off upper limit depends on Model; any Model other than SPD20AV gets
                    // the SPD20A limit.
                    if (Model == EnumUvdType.SPD20AV)
                    {
                        min = MethodData.MIN_WAVELENGTH_LAMP_OFF;
                        max = MethodData.MAX_WAVELENGTH_LAMP_OFF_SPD20AV;
                    }
                    else
                    {
                        min = MethodData.MIN_WAVELENGTH_LAMP_OFF;
                        max = MethodData.MAX_WAVELENGTH_LAMP_OFF_SPD20A;
                    }
                    break;

                case MethodData.EnumLampType.D2:
                    if (Model == EnumUvdType.SPD20AV)
                    {
                        //SPD20AV
                        if (wl1ch < MethodData.CHANGE_DUAL_WAVELENGTH_LAMP_D2)
                        {
                            min = MethodData.MIN_WAVELENGTH_LAMP_D2;
                            // Ending one below the switch point keeps the bands apart, so C
                            // belongs only to the upper band.
                            max = MethodData.CHANGE_DUAL_WAVELENGTH_LAMP_D2 - 1; // 菱形記号('＋')とだぶりが発生する補正
                        }
                        else
                        {
                            min = MethodData.CHANGE_DUAL_WAVELENGTH_LAMP_D2;
                            max = MethodData.MAX_WAVELENGTH_LAMP_D2_SPD20AV;
                        }
                    }
                    else
                    {
                        //SPD20A
                        if (wl1ch < MethodData.CHANGE_DUAL_WAVELENGTH_LAMP_D2)
                        {
                            min = MethodData.MIN_WAVELENGTH_LAMP_D2;
                            max = MethodData.CHANGE_DUAL_WAVELENGTH_LAMP_D2 - 1; // 菱形記号('＋')とだぶりが発生する補正
                        }
                        else
                        {
                            min = MethodData.CHANGE_DUAL_WAVELENGTH_LAMP_D2;
                            max = MethodData.MAX_WAVELENGTH_LAMP_D2_SPD20A;
                        }
                    }
                    break;

                case MethodData.EnumLampType.W:
                    if (wl1ch < MethodData.CHANGE_DUAL_WAVELENGTH_LAMP_W)
                    {
                        min = MethodData.MIN_WAVELENGTH_LAMP_W;
                        max = MethodData.CHANGE_DUAL_WAVELENGTH_LAMP_W - 1; // 菱形記号('＋')とだぶりが発生する補正
                    }
                    else
                    {
                        min = MethodData.CHANGE_DUAL_WAVELENGTH_LAMP_W;
                        max = MethodData.MAX_WAVELENGTH_LAMP_W;
                    }
                    break;

                case MethodData.EnumLampType.D2_W:
                    // D2_W uses three bands, split at CHANGE1 and CHANGE2. If channel 1 is at
                    // least CHANGE1 but below CHANGE2, channel 2 must lie in [CHANGE1, CHANGE2-1].
                    if (wl1ch < MethodData.CHANGE1_DUAL_WAVELENGTH_LAMP_D2W)
                    {
                        min = MethodData.MIN_WAVELENGTH_LAMP_D2W;
                        max = MethodData.CHANGE1_DUAL_WAVELENGTH_LAMP_D2W - 1; // 菱形記号('＋')とだぶりが発生する補正
                    }
                    else if (wl1ch < MethodData.CHANGE2_DUAL_WAVELENGTH_LAMP_D2W)
                    {
                        min = MethodData.CHANGE1_DUAL_WAVELENGTH_LAMP_D2W;
                        max = MethodData.CHANGE2_DUAL_WAVELENGTH_LAMP_D2W - 1; // 菱形記号('＋')とだぶりが発生する補正
                    }
                    else
                    {
                        min = MethodData.CHANGE2_DUAL_WAVELENGTH_LAMP_D2W;
                        max = MethodData.MAX_WAVELENGTH_LAMP_D2W;
                    }
                    break;
            }

            // Clears channel 2's mark first. Listeners get an empty message and then the result
            // from ValidateNumeric.
            SetErrorProvider(_ultraNumericWavelengthCh2, string.Empty);
            return ValidateNumeric((_ultraNumericWavelengthCh2), min, max);
        }


        /// <summary>
        /// ValidateNumeric
        /// </summary>
        /// <param name="ultraNumericEditor"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        private bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, int min, int max)
        {

            // A disabled editor always passes and its error is cleared.
            // CheckWavelengthCh2_CheckedChanged relies on this to clear channel 2 after
            // unchecking.
            if (!ultraNumericEditor.Enabled)
            {
                this.SetErrorProvider(ultraNumericEditor, string.Empty);
                ultraNumericEditor.ErrorText = string.Empty;
                return true;
            }
            // Validate
            bool isValidate = ultraNumericEditor.ValidateValue((int)min, (int)max);
            if (isValidate)
            {
                // 正常で終わった場合
                this.SetErrorProvider(ultraNumericEditor, string.Empty);
                isValidate = true;
            }
            else
            {
                // エラーの処理
                this.SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);
                isValidate = false;
            }

            return isValidate;
        }


        /// <summary>
        /// SetErrorProvider
        /// </summary>
        /// <param name="message"></param>
        private void SetErrorProvider(System.Windows.Forms.Control sender, string message)
        {
            // Numeric editors show their own ErrorText; other controls get the ErrorProvider icon.
            if (!(sender is CalvetixNumericEditor))
                _errorProvider.SetError(sender, message);
            else
                ((CalvetixNumericEditor)sender).ErrorText = message;

            // ErrorList更新イベント
            if (AddErrorEvent != null)
            {
                // Raised for empty messages too, so listeners get clears as well as errors.
                AddErrorInformationEventArgs args = new AddErrorInformationEventArgs(this);
                // IDs are told apart only by TabIndex; two controls with the same tab index would
                // share an entry.
                args.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;
                args.Message = message;
                AddErrorEvent(sender, args);
            }
        }
        #endregion

        #region private method - event
        /// <summary>
        /// FireDirtyEvent
        /// </summary>
        private void FireDirtyEvent()
        {
            // Nothing in this control sets IsDirty back to false.
            IsDirty = true;
            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }

        /// <summary>
        /// Lampのコンボリストを作成する
        /// </summary>
        private void CreateLampCombo()
        {
            // Cleared and refilled on each call, so a change to Model between calls changes the
            // lamp choices.
            _ultraComboLamp.Items.Clear();

            _ultraComboLamp.Items.Add(MethodData.EnumLampType.Off, this.GetLampText(MethodData.EnumLampType.Off));
            _ultraComboLamp.Items.Add(MethodData.EnumLampType.D2, this.GetLampText(MethodData.EnumLampType.D2));
            if (Model == EnumUvdType.SPD20AV)
            {
                _ultraComboLamp.Items.Add(MethodData.EnumLampType.W, this.GetLampText(MethodData.EnumLampType.W));
                _ultraComboLamp.Items.Add(MethodData.EnumLampType.D2_W, this.GetLampText(MethodData.EnumLampType.D2_W));
            }
            // Off is the starting selection; UpdateUI then replaces it with the stored lamp.
            _ultraComboLamp.Value = MethodData.EnumLampType.Off;
        }

        /// <summary>
        /// ランプコンボボックスの表示を取得します
        /// </summary>
        /// <param name="lamp">ランプタイプ</param>
        /// <returns></returns>
        private string GetLampText(MethodData.EnumLampType lamp)
        {
            // A lamp type not listed below returns an empty string.
            string text = string.Empty;

            switch (lamp)
            {
                case MethodData.EnumLampType.Off:
                    text = Properties.Resources.LampType_Off;
                    break;

                case MethodData.EnumLampType.D2:
                    text = Properties.Resources.LampType_D2;
                    break;

                case MethodData.EnumLampType.W:
                    text = Properties.Resources.LampType_W;
                    break;

                case MethodData.EnumLampType.D2_W:
                    text = Properties.Resources.LampType_D2_W;
                    break;
            }

            return text;
        }

        #region イベントコールバック
        /// <summary>
        ///  Lamp ComboBox ValueChanged EventHandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Combo_ValueChanged(object sender, EventArgs e)
        {
            // Marks dirty on every ValueChanged from the lamp combo, before the sender check.
            FireDirtyEvent();

            if (sender == _ultraComboLamp)
            {
                MethodData.EnumLampType lamp = (MethodData.EnumLampType)_ultraComboLamp.SelectedItem.DataValue;

                // Clears both marks first, so marks left from the old lamp's ranges do not stay on
                // when ValidateData skips channel 2.
                SetErrorProvider(_ultraNumericWavelengthCh1, string.Empty);
                SetErrorProvider(_ultraNumericWavelengthCh2, string.Empty);

                ValidateData();
            }
        }

        /// <summary>
        /// Numeric ValueChanged EventHandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            // Only marks dirty; range checks wait for Leave.
            FireDirtyEvent();
        }


        /// <summary>
        /// Numeric Leave EventHandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Numeric_Leave(object sender, EventArgs e)
        {
            // Validates the whole form, so leaving either editor also rechecks the other one.
            if ((sender == _ultraNumericWavelengthCh1) || (sender == _ultraNumericWavelengthCh2))
            {
                ValidateData();
            }
        }

        /// <summary>
        /// CheckWavelengthCh2 CheckedChange
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckWavelengthCh2_CheckedChanged(object sender, EventArgs e)
        {
            // Enabled drives both GetData, which reads channel 2 only when enabled, and
            // ValidateNumeric, which passes disabled editors.
            _ultraNumericWavelengthCh2.Enabled = _ultraCheckWavelengthCh2.Checked;

            FireDirtyEvent();
            if (_ultraCheckWavelengthCh2.Checked)
            {
                ValidateData();
            }
            else
            {
                // The editor is now disabled, so this only clears its error; the 0 and 1 limits
                // are never used.
                ValidateNumeric(_ultraNumericWavelengthCh2, 0, 1);
            }

            // An optional callback, given the new dual state after each toggle.
            if(UpdateWavelenthMode != null)
            {
                UpdateWavelenthMode(_ultraCheckWavelengthCh2.Checked);
            }
        }
        /// <summary>
        /// Check ValidateCheckState Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Check_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            // When read-only, the current state is kept as the new state, so a click does not
            // change the box.
            Infragistics.Win.UltraWinEditors.UltraCheckEditor check = (sender as Infragistics.Win.UltraWinEditors.UltraCheckEditor);
            if ((check != null) && _isReadOnly)
            {
                e.NewCheckState = check.CheckState;
            }
        }

        #endregion

        #endregion
        #region uc
        /// <summary>
        /// Signature for UpdateWavelenthMode; the argument is true when channel 2 is checked.
        /// </summary>
        internal delegate void UpdateWavelengthModeDelegate(bool dualMode);
        internal UpdateWavelengthModeDelegate UpdateWavelenthMode;
        #endregion

        /// <summary>
        /// Set by SetReadOnlyMode; false means check box changes go through.
        /// </summary>
        private bool _isReadOnly = false;

        /// <summary>
        /// Carries settings in and out of the control. WavelengthMode holds 1 or 2, and the
        /// wavelengths are doubles while the editors hold ints.
        /// </summary>
        public class WavelengthSettingData
        {
            public MethodData.EnumLampType Lamp { get; set; }
            public int WavelengthMode { get; set; }
            public double Wavelength_1Ch { get; set; }
            public double Wavelength_2Ch { get; set; }
        }
    }

}

/*
 * Edits the rinse part of an autosampler method: a rinse type list, two read-only text boxes whose
 * values (rinse mode with dip time, pump method with rinse time) are changed through popups, and a
 * rinse port liquid list. UpdateUI takes a RinseMethodData and keeps that same object in _data as
 * the working copy; popup closes and rinse type changes write into it, and GetData validates and
 * builds a new RinseMethodData from the controls and _data. Rinse type, liquid, dip time and pump
 * changes are forwarded to the linked settings UIs held in the public properties, and the Model
 * setter shows, hides and restacks the rows for each sampler model. AdvancedRinseSettings is used
 * without a null check in several places and _data is read by validation, so both must be in place
 * before UpdateUI and before any validation or popup runs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.CommonData;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using ConfigData = Calvetix.BELRARO.CBM20A.Autosampler.ConfigData;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    /// <summary>
    /// Control object
    /// </summary>
    public partial class RinseSettingsUI : UserControl
    {
        /// <summary>
        /// Form Error Input Row Index Base
        /// </summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 100;

        /// <summary>
        /// Gets and sets the Dirty State of the User Control
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// Wrap processing to trigger user control dirty state
        /// </summary>
        public event DirtyEventHandler DirtyEvent;

        /// <summary>
        /// Error processing
        /// </summary>
        public event AddErrorInformationEventHandler AddErrorEvent;

        /// <summary>
        /// Default model; the Model setter is what applies a model's row visibility and layout, so
        /// this default alone changes no control.
        /// </summary>
        private EnumSamplerType _model = EnumSamplerType.SIL30AC;

        /// Injection Mode
        private ConfigData.EnumInjectionType _injectionType;

        /// Rinse data
        private RinseMethodData _data;

        /// Read Only mode
        private bool _isReadOnly;

        /// Initialization completion from combox
        private bool _isInitialzed;

        /// <summary>
        /// General Setting UI
        /// </summary>
        public GeneralSettingsUI GeneralSettings { get; set; }

        /// <summary>
        /// Advanced Setting UI
        /// </summary>
        public AdvancedRinseSettingsUI AdvancedRinseSettings { get; set; }

        /// <summary>
        /// Purge Settings UI
        /// </summary>
        public PurgeSettingsUI PurgeSettings { get; set; }

        /// <summary>
        /// Pretreat UI
        /// </summary>
        public PretreatUI RefPretreatUI { get; set; }

        /// <summary>
        /// Implementation method of Model
        /// </summary>
        public EnumSamplerType Model
        {
            get
            {
                return _model;
            }

            // Shows or hides the rows that belong to the model, then restacks the editors top to
            // bottom. Models outside the two case pairs skip the switch and only get the
            // restacking below. Only the SIL-20 branch changes the visibility of the pump method
            // row.
            set
            {
                // Stored before the switch so the rinse type handler raised by the forced value
                // below already sees a SIL-20 model and returns early.
                _model = value;

                switch (_model)
                {
                    case EnumSamplerType.SIL30AC:
                    case EnumSamplerType.SIL30ACMP:
                        _ultraComboRinseType.Visible = true;

                        _ultraButtonReferFlowChannel.Visible = true;
                        _ultraLabelRinseType.Visible = true;
                        _ultraLabelExternal.Visible = true;
                        _ultraLabelRinsePortLiquid.Visible = true;

                        // Runs after the lines above and can hide the External label, port liquid
                        // label and liquid list again, depending on the rinse type selected at
                        // this moment.
                        this.VisibleRinseLiquid(true);

                        // The rinse mode row goes right under the flow channel button: e.g. button
                        // Top 40, Height 23, Margin.Bottom 3 gives Top 66.
                        _ultraTextRinseMode.Top = _ultraButtonReferFlowChannel.Top + _ultraButtonReferFlowChannel.Height + _ultraButtonReferFlowChannel.Margin.Bottom;
                        break;

                    case EnumSamplerType.SIL20A:
                    case EnumSamplerType.SIL20AC:
                        // These models always use ExternalOnly; the ValueChanged this raises
                        // reaches the rinse type handler, which returns at once for them, so
                        // linked UIs are not told and no dirty event fires.
                        _ultraComboRinseType.Value = EnumRinseType.ExternalOnly;
                        _ultraComboRinseType.Visible = false;

                        _ultraButtonReferFlowChannel.Visible = false;
                        _ultraLabelRinseType.Visible = false;
                        _ultraLabelExternal.Visible = false;
                        _ultraLabelRinsePortLiquid.Visible = false;

                        // With false the helper hides the External label, port liquid label and
                        // liquid list without looking at the rinse type.
                        this.VisibleRinseLiquid(false);

                        // RinsePumpOption is read only here, so it must be set before Model for
                        // the SIL-20 layout to follow it.
                        _ultraTextRinsePumpMethod.Visible = this.RinsePumpOption;
                        _ultraLabelRinsePumpMethod.Visible = this.RinsePumpOption;

                        // The margin chosen here is the Margin.Bottom used below to place the pump
                        // row and, through it, the liquid row.
                        if (false == this.RinsePumpOption)
                        {
                            _ultraTextRinseMode.Margin = _ultraTextRinsePumpMethod.Margin;
                        }
                        else
                        {
                            _ultraTextRinseMode.Margin = _ultraLabelRinseMode.Margin;
                        }
                        // The rinse mode row moves up into the slot left by the hidden rinse type
                        // list.
                        _ultraTextRinseMode.Top = _ultraComboRinseType.Top;
                        break;
                }

                // Each row sits under the previous one: Top + Height + Margin.Bottom. E.g. rinse
                // mode at 66, height 21, bottom margin 3 puts the pump row at 90 and, with the
                // same height and margin, the liquid row at 114. Hidden rows still take their slot
                // in this chain.
                _ultraTextRinsePumpMethod.Top = _ultraTextRinseMode.Top + _ultraTextRinseMode.Height + _ultraTextRinseMode.Margin.Bottom;
                _ultraComboRinseLiquid.Top = _ultraTextRinsePumpMethod.Top + _ultraTextRinsePumpMethod.Height + _ultraTextRinsePumpMethod.Margin.Bottom;

                // Labels follow their editors so each pair stays on one line after the restacking.
                _ultraLabelRinseMode.Top = _ultraTextRinseMode.Top;
                _ultraLabelRinsePumpMethod.Top = _ultraTextRinsePumpMethod.Top;
                _ultraLabelRinsePortLiquid.Top = _ultraComboRinseLiquid.Top;
            }
        }

        /// <summary>
        /// Display or non-display of the Rinse Liquid setting is controlled depending on the product type and the injection method.
        /// </summary>
        /// <param name="isVisibleFromSamplerType"></param>
        private void VisibleRinseLiquid(bool isVisibleFromSamplerType)
        {
            // Only the early return below can make this false; the later branches always see true.
            bool visibleLiquid = true;

            // When the device type does not show the setting
            if (false == isVisibleFromSamplerType)
            {
                visibleLiquid = false;

                _ultraLabelExternal.Visible = visibleLiquid;
                _ultraLabelRinsePortLiquid.Visible = visibleLiquid;
                _ultraComboRinseLiquid.Visible = visibleLiquid;
                return;
            }
            
            // When no valid Rinse Type is selected
            if (null == _ultraComboRinseType.SelectedItem
                || false == (_ultraComboRinseType.SelectedItem.Tag is EnumRinseType))
            {
                // No item selected, or an item without an EnumRinseType tag: all three stay shown
                // until a real type is chosen.
                visibleLiquid = isVisibleFromSamplerType;

                _ultraLabelExternal.Visible = visibleLiquid;
                _ultraLabelRinsePortLiquid.Visible = visibleLiquid;
                _ultraComboRinseLiquid.Visible = visibleLiquid;
                return;
            }

            // The is-check above ensures the tag is an EnumRinseType.
            EnumRinseType rinseType = (EnumRinseType)(_ultraComboRinseType.SelectedItem.Tag);

            // Only InternalExternal shows the port liquid row.
            if (rinseType == EnumRinseType.InternalExternal)
            {
                visibleLiquid = isVisibleFromSamplerType;

                _ultraLabelExternal.Visible = visibleLiquid;
                _ultraLabelRinsePortLiquid.Visible = visibleLiquid;
                _ultraComboRinseLiquid.Visible = visibleLiquid;
            }
            else
            {
                // ExternalOnly keeps just the External label; Off and Off_FastLC hide all three.
                _ultraLabelExternal.Visible = (rinseType == EnumRinseType.ExternalOnly) ? visibleLiquid : false;
                _ultraLabelRinsePortLiquid.Visible = false;
                _ultraComboRinseLiquid.Visible = false;
            }
        }

        /// <summary>
        /// Attribute of Injection Method
        /// </summary>
        public ConfigData.EnumInjectionType InjectionType
        {
            get
            {
                return _injectionType;
            }
            set
            {
                // The stored value picks the Direct or Loop help topics in the flow channel button
                // handler.
                _injectionType = value;

                switch (_injectionType)
                {
                    case ConfigData.EnumInjectionType.Direct:
                        break;
                    case ConfigData.EnumInjectionType.Loop:
                        break;
                }
            }
        }

        /// <summary>
        /// RinsePump Option
        /// </summary>
        public bool RinsePumpOption { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public RinseSettingsUI()
        {
            // Must come first: every control used below is created here.
            this.InitializeComponent();

            // Defaults the pump option on; callers that change it must do so before setting Model.
            this.RinsePumpOption = true;
            this.IsDirty = false;

            // Initialize a combobox.
            // (Make the value to be assigned to SelectedItem by Items.Add unique.)
            _ultraComboRinseType.Items.Clear();
            // Each item gets the enum as its data value and as its Tag. The data value lets code
            // select an item by assigning the enum to Value (as UpdateUI and the Model setter do);
            // the Tag is what the handlers and GetData read back from SelectedItem.
            ValueListItem item0 = _ultraComboRinseType.Items.Add(EnumRinseType.Off,
                                                                 GetRinseTypeText(EnumRinseType.Off));
            item0.Tag = EnumRinseType.Off;
            
            ValueListItem item1 = _ultraComboRinseType.Items.Add(EnumRinseType.ExternalOnly,
                                                                 GetRinseTypeText(EnumRinseType.ExternalOnly));
            item1.Tag = EnumRinseType.ExternalOnly;
            
            ValueListItem item2 = _ultraComboRinseType.Items.Add(EnumRinseType.InternalExternal,
                                                                 GetRinseTypeText(EnumRinseType.InternalExternal));
            item2.Tag = EnumRinseType.InternalExternal;
            
            // Off_FastLC is the fourth entry; the list holds exactly these four types.
            ValueListItem item3 = _ultraComboRinseType.Items.Add(EnumRinseType.Off_FastLC,
                                                                 GetRinseTypeText(EnumRinseType.Off_FastLC));
            item3.Tag = EnumRinseType.Off_FastLC;

            _ultraComboRinseLiquid.Items.Clear();
            // The liquid list follows the same value and Tag pattern with its three entries.
            ValueListItem item4 = _ultraComboRinseLiquid.Items.Add(EnumRinsePortLiquid.R_Zero,
                                                                 GetRinsePortLiquidText(EnumRinsePortLiquid.R_Zero));
            item4.Tag = EnumRinsePortLiquid.R_Zero;

            ValueListItem item5 = _ultraComboRinseLiquid.Items.Add(EnumRinsePortLiquid.R_One,
                                                                 GetRinsePortLiquidText(EnumRinsePortLiquid.R_One));
            item5.Tag = EnumRinsePortLiquid.R_One;

            ValueListItem item6 = _ultraComboRinseLiquid.Items.Add(EnumRinsePortLiquid.R_Two,
                                                                 GetRinsePortLiquidText(EnumRinsePortLiquid.R_Two));
            item6.Tag = EnumRinsePortLiquid.R_Two;
        }

        /// <summary>
        /// Update UI
        /// </summary>
        /// <param name="data">UI Setting value</param>
        internal void UpdateUI(RinseMethodData data)
        {
            // Any popup still open is closed before _data is replaced.
            if (_ultraPopupControlContainer.IsDisplayed)
            {
                _ultraPopupControlContainer.Close();
            }

            // While false, AdvancedRinseSettings.SetRinseType, called here and from the rinse type
            // handler, is told the type comes from loading and not from the user; it turns true at
            // the end.
            _isInitialzed = false;
            // The caller's object is kept, not copied: popups and the rinse type handler later
            // change it in place.
            _data = data;

            // Port liquid only applies to InternalExternal, so for other types the caller's object
            // is reset to the initial liquid before it is shown.
            if (data.RinseType != EnumRinseType.InternalExternal)
            {
                data.RinsingPortSolution = MethodData.INIT_RINSE_PORT_LIQUID;
            }

            // Setting Value can raise ValueChanged, so the rinse type handler may run here with
            // the new _data: it informs linked UIs, resets the rinse values for Off types and
            // fires DirtyEvent.
            _ultraComboRinseType.Value = data.RinseType;
            // Called directly as well, so the advanced settings get the type even when the handler
            // above returns early for SIL-20 models.
            AdvancedRinseSettings.SetRinseType(data.RinseType, _isInitialzed);

            _ultraTextRinseMode.Text = RinseModePopUpUI.GetRinseModeDipTimeText(data.ExternalRinse.RinseMode, data.ExternalRinse.DipTime);
            _ultraTextRinsePumpMethod.Text = RinsePumpMethodPopUpUI.GetRinsePumpMethodRinseTimeText(data.ExternalRinse.RinsePumpMethod, data.ExternalRinse.RinseTime);
            // This can raise the liquid handler, which fires DirtyEvent and forwards the liquid to
            // AdvancedRinseSettings.
            _ultraComboRinseLiquid.Value = data.RinsingPortSolution;

            // Cleared after all the assignments above, since their handlers set IsDirty to true.
            this.IsDirty = false;
            _isInitialzed = true;
        }

        /// <summary>
        /// Update the UI setting value.
        /// </summary>
        /// <param name="data">Setting value</param>
        internal void GetData(out RinseMethodData data)
        {
            // Validation also updates the error marks; on failure the out value is null, so
            // callers must check it.
            if (this.ValidateData() == false)
            {
                data = null;
                return;
            }

            data = new RinseMethodData();
            // Reads the tags of the selected items, so both lists need a selection, as UpdateUI
            // provides.
            data.RinseType = (EnumRinseType)_ultraComboRinseType.SelectedItem.Tag;
            // Taken whatever the rinse type; UpdateUI and the rinse type handler keep it at the
            // initial liquid unless the type is InternalExternal.
            data.RinsingPortSolution = (EnumRinsePortLiquid)_ultraComboRinseLiquid.SelectedItem.Tag;
            data.ExternalRinse = new MethodData.ExternalRinseData();
            data.ExternalRinse.RinseMode = _data.ExternalRinse.RinseMode;
            // DipTime is taken only when the model or the rinse type shows its field (SIL-20A
            // models always do), and the pump method likewise, also following the pump option for
            // them; otherwise they keep what a new ExternalRinseData holds. RinseMode and RinseTime
            // are always copied.
            bool isSIL20A = (_model == EnumSamplerType.SIL20A) || (_model == EnumSamplerType.SIL20AC);
            bool rinseFieldsShown = isSIL20A
                || ((data.RinseType != EnumRinseType.Off) && (data.RinseType != EnumRinseType.Off_FastLC));
            if (rinseFieldsShown)
            {
                data.ExternalRinse.DipTime = _data.ExternalRinse.DipTime;
            }
            // E.g. SIL20A with the pump option off: DipTime is copied, RinsePumpMethod keeps its
            // new-object value. SIL30AC with Off: neither is copied.
            if (rinseFieldsShown && (this.RinsePumpOption || !isSIL20A))
            {
                data.ExternalRinse.RinsePumpMethod = _data.ExternalRinse.RinsePumpMethod;
            }
            data.ExternalRinse.RinseTime = _data.ExternalRinse.RinseTime;
        }

        /// <summary>
        /// To verify the input data.
        /// </summary>
        /// <returns>true for no error, false for error </returns>
        internal bool ValidateData()
        {
            // Close the popup.
            if (_ultraPopupControlContainer.IsDisplayed)
            {
                // A popup still open holds values not yet written to _data, and its box stays
                // read-only until it closes.
                _ultraPopupControlContainer.Close();
            }

            // Both checks always run, with no short cut, so each box gets its error mark set or
            // cleared; e.g. a bad dip time and a good rinse time mark only the rinse mode box and
            // return false.
            bool ret = true;
            if (this.ValidateRinseDipTime(_data.ExternalRinse.DipTime) == false)
            {
                ret = false;
            }
            if (this.ValidateRinseTime(_data.ExternalRinse.RinseTime) == false)
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Settings for setting the control in read-only
        /// </summary>
        internal void SetReadOnlyMode(bool readOnly)
        {
            // _isReadOnly blocks the popups; the two text boxes are read-only from the designer,
            // so their values change only through popups.
            _isReadOnly = readOnly;

            _ultraComboRinseType.ReadOnly = readOnly;
            _ultraComboRinseLiquid.ReadOnly = readOnly;
        }

        #region Private method

        /// <summary>
        /// Notice the change
        /// </summary>
        private void FireDirtyEvent()
        {
            // Set before notifying so subscribers already read IsDirty as true.
            this.IsDirty = true;

            if (DirtyEvent != null)
                DirtyEvent();
        }

        /// <summary>
        /// display Error
        /// </summary>
        /// <param name="sender">ErrorProvider place sender control</param>
        /// <param name="message">Error message</param>
        private void SetErrorProvider(Control sender, string message)
        {
            // An empty message removes the error icon; AddErrorEvent is raised for clears too, so
            // subscribers can drop the entry.
            _errorProvider.SetError(sender, message);
            if (AddErrorEvent != null)
            {
                AddErrorInformationEventArgs err = new AddErrorInformationEventArgs(this);
                // The ID is the control's TabIndex plus the base, e.g. TabIndex 3 gives 103.
                err.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;
                err.Message = message;
                AddErrorEvent(sender, err);
            }
        }

        /// <summary>
        /// To verify the input value of DipTimeData.
        /// </summary>
        /// <param name="dipTime">dipTime</param>
        /// <returns>true for normal, false for different</returns>
        private bool ValidateRinseDipTime(int dipTime)
        {
            // A disabled control or a hidden rinse mode box always passes and has its error mark
            // cleared.
            if ((!this.Enabled) || (!_ultraTextRinseMode.Visible))
            {
                SetErrorProvider(_ultraTextRinseMode, string.Empty);
                return true;
            }

            bool ret = false;

            // Both bounds are inclusive.
            if ((MethodData.MIN_RINSE_DIP_TIME <= dipTime) && (dipTime <= MethodData.MAX_RINSE_DIP_TIME))
            {
                // An error message is reset.
                SetErrorProvider(_ultraTextRinseMode, string.Empty);
                ret = true;
            }
            else
            {
                // The third format argument is the input step, 10 to the power of minus the
                // decimal count; a count of 1 would give 0.1.
                SetErrorProvider(_ultraTextRinseMode,
                                 string.Format(Properties.Resources.ErrorMessage_InvalidRange,
                                               MethodData.MIN_RINSE_DIP_TIME,
                                               MethodData.MAX_RINSE_DIP_TIME,
                                               Math.Pow(10, (-1 * MethodData.DECIMAL_POINT_DIPTIME))));
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// To verify the input value of RinseTime.
        /// </summary>
        /// <param name="rinseTime">rinseTime</param>
        /// <returns>true for normal, false for error</returns>
        private bool ValidateRinseTime(int rinseTime)
        {
            // Same rule as for dip time, keyed on the pump method box being visible.
            if ((!this.Enabled) || (!_ultraTextRinsePumpMethod.Visible))
            {
                SetErrorProvider(_ultraTextRinsePumpMethod, string.Empty);
                return true;
            }

            bool ret = false;

            // Both bounds are inclusive.
            if ((MethodData.MIN_RINSE_TIME <= rinseTime) && (rinseTime <= MethodData.MAX_RINSE_TIME))
            {
                // An error message is reset.
                SetErrorProvider(_ultraTextRinsePumpMethod, string.Empty);
                ret = true;
            }
            else
            {
                SetErrorProvider(_ultraTextRinsePumpMethod,
                                 string.Format(Properties.Resources.ErrorMessage_InvalidRange,
                                               MethodData.MIN_RINSE_TIME,
                                               MethodData.MAX_RINSE_TIME,
                                               Math.Pow(10, (-1 * MethodData.DECIMAL_POINT_RINSETIME))));
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Get a UI text for Rinse Type.
        /// </summary>
        /// <param name="rinseType">getting a text</param>
        /// <returns>text</returns>
        private string GetRinseTypeText(EnumRinseType rinseType)
        {
            // A value with no case keeps the empty string, so its list entry shows no text.
            string ret = string.Empty;

            switch (rinseType)
            {
                case EnumRinseType.Off:
                    ret = Properties.Resources.RinseType_Off;
                    break;
                case EnumRinseType.ExternalOnly:
                    ret = Properties.Resources.RinseType_ExternalOnly;
                    break;
                case EnumRinseType.InternalExternal:
                    ret = Properties.Resources.RinseType_InternalExternal;
                    break;
                case EnumRinseType.Off_FastLC:
                    ret = Properties.Resources.RinseType_Off_FastLC;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Get a UI text for RinsePortLiquid.
        /// </summary>
        /// <param name="liquid">getting a text</param>
        /// <returns>text</returns>
        private string GetRinsePortLiquidText(EnumRinsePortLiquid liquid)
        {
            // As for rinse types, an unmatched liquid gives an empty string.
            string ret = string.Empty;

            switch (liquid)
            {
                case EnumRinsePortLiquid.R_Zero:
                    ret = Properties.Resources.RinsePortLiquid_R0;
                    break;
                case EnumRinsePortLiquid.R_One:
                    ret = Properties.Resources.RinsePortLiquid_R1;
                    break;
                case EnumRinsePortLiquid.R_Two:
                    ret = Properties.Resources.RinsePortLiquid_R2;
                    break;
            }

            return ret;
        }
        #endregion Private method

        #region EventHandler

        private void _ultraButtonReferFlowChannel_Click(object sender, EventArgs e)
        {
            // Null if the sender is not a Control; it is passed on as is.
            Control ctrl = sender as Control;
            // Stays Unknown when the injection type or rinse type matches no case below.
            UIHelpProcedure.EnumHelpID helpID = UIHelpProcedure.EnumHelpID.Unknown;
            // Value holds the selected item's data value, the EnumRinseType boxed by the
            // constructor.
            EnumRinseType rinseType = (EnumRinseType)_ultraComboRinseType.Value;

            // The topic comes from a two by four table of injection type and rinse type, e.g. Loop
            // with ExternalOnly gives the Loop_External topic.
            if (ConfigData.EnumInjectionType.Direct == _injectionType)
            {
                switch (rinseType)
                {
                    case EnumRinseType.Off:
                        helpID = UIHelpProcedure.EnumHelpID.RC_Method_Autosampler_Flow_Direct_Off;
                        break;
                    case EnumRinseType.ExternalOnly:
                        helpID = UIHelpProcedure.EnumHelpID.RC_Method_Autosampler_Flow_Direct_External;
                        break;
                    case EnumRinseType.InternalExternal:
                        helpID = UIHelpProcedure.EnumHelpID.RC_Method_Autosampler_Flow_Direct_Internal_External;
                        break;
                    case EnumRinseType.Off_FastLC:
                        helpID = UIHelpProcedure.EnumHelpID.RC_Method_Autosampler_Flow_Direct_Off_Fast;
                        break;
                    default:
                        break;
                }
            }
            else if (ConfigData.EnumInjectionType.Loop == _injectionType)
            {
                switch (rinseType)
                {
                    case EnumRinseType.Off:
                        helpID = UIHelpProcedure.EnumHelpID.RC_Method_Autosampler_Flow_Loop_Off;
                        break;
                    case EnumRinseType.ExternalOnly:
                        helpID = UIHelpProcedure.EnumHelpID.RC_Method_Autosampler_Flow_Loop_External;
                        break;
                    case EnumRinseType.InternalExternal:
                        helpID = UIHelpProcedure.EnumHelpID.RC_Method_Autosampler_Flow_Loop_Internal_External;
                        break;
                    case EnumRinseType.Off_FastLC:
                        helpID = UIHelpProcedure.EnumHelpID.RC_Method_Autosampler_Flow_Loop_Off_Fast;
                        break;
                    default:
                        break;
                }
            }
            UIHelpProcedure.ShowHelp(ctrl, helpID);
        }

        /// <summary>
        /// Wired to ValueChanged, so it runs for code assignments (UpdateUI, Model) as well as user
        /// choices.
        /// </summary>
        private void _ultraComboRinseType_TextChanged(object sender, EventArgs e)
        {
            // Rinse Type is not selectable for these models
            if ((_model == EnumSamplerType.SIL20A)
             || (_model == EnumSamplerType.SIL20AC))
            {
                return;
            }

            // The tag holds the enum given in the constructor.
            EnumRinseType rinseType = (EnumRinseType)_ultraComboRinseType.SelectedItem.Tag;

            // Pass the Rinse Type on to the related setting UIs.
            if (this.GeneralSettings != null)
            {
                this.GeneralSettings.SetRinseType(rinseType);
            }
            if (this.AdvancedRinseSettings != null)
            {
                // _isInitialzed is false while UpdateUI is loading and true for later changes.
                this.AdvancedRinseSettings.SetRinseType(rinseType, _isInitialzed);
            }
            if (this.PurgeSettings != null)
            {
                this.PurgeSettings.SetRinseType(rinseType);
            }
            if (this.RefPretreatUI != null)
            {
                this.RefPretreatUI.SetRinseType(rinseType);
            }

            switch (rinseType)
            {
                // Off hides all rinse rows and resets _data to the initial values; this matters
                // because GetData copies RinseMode and RinseTime for every type.
                case EnumRinseType.Off:
                    // Hide controls
                    _ultraLabelRinseMode.Visible = false;
                    _ultraLabelRinsePumpMethod.Visible = false;
                    _ultraLabelRinsePortLiquid.Visible = false;
                    _ultraLabelExternal.Visible = false;
                    _ultraTextRinseMode.Visible = false;
                    _ultraTextRinsePumpMethod.Visible = false;
                    _ultraComboRinseLiquid.Visible = false;

                    // Set initial value for Data
                    _data.ExternalRinse.RinseMode = MethodData.INIT_RINSE_DIP_MODE;
                    _data.ExternalRinse.DipTime = MethodData.INIT_RINSE_DIP_TIME;
                    _data.ExternalRinse.RinsePumpMethod = MethodData.INIT_RINSE_PUMP_METHOD;
                    _data.ExternalRinse.RinseTime = MethodData.INIT_RINSE_TIME;
                    _data.RinsingPortSolution = MethodData.INIT_RINSE_PORT_LIQUID;

                    // The hidden boxes get the default texts too, so they show defaults when the
                    // type is switched back.
                    _ultraTextRinseMode.Text = RinseModePopUpUI.GetRinseModeDipTimeText(_data.ExternalRinse.RinseMode, _data.ExternalRinse.DipTime);
                    _ultraTextRinsePumpMethod.Text = RinsePumpMethodPopUpUI.GetRinsePumpMethodRinseTimeText(_data.ExternalRinse.RinsePumpMethod, _data.ExternalRinse.RinseTime);
                    _ultraComboRinseLiquid.Value = _data.RinsingPortSolution;

                    // Erase the error message.
                    this.SetErrorProvider(_ultraTextRinseMode, string.Empty);
                    this.SetErrorProvider(_ultraTextRinsePumpMethod, string.Empty);
                    break;
                // ExternalOnly shows the mode and pump rows and the External label but not the
                // port liquid row; dip and pump values are kept.
                case EnumRinseType.ExternalOnly:
                    // Visible control
                    _ultraLabelRinseMode.Visible = true;
                    _ultraLabelRinsePumpMethod.Visible = true;
                    _ultraLabelRinsePortLiquid.Visible = false;
                    _ultraLabelExternal.Visible = true;
                    _ultraTextRinseMode.Visible = true;
                    _ultraTextRinsePumpMethod.Visible = true;
                    _ultraComboRinseLiquid.Visible = false;

                    // Data. Advanced Setting value is not changed.
                    // Data. Rinse Port Liquid: Initialized
                    _data.RinsingPortSolution = MethodData.INIT_RINSE_PORT_LIQUID;
                    // The liquid handler runs from this assignment, firing DirtyEvent and passing
                    // the liquid to AdvancedRinseSettings.
                    _ultraComboRinseLiquid.Value = _data.RinsingPortSolution;

                    // Scale of display does not change therefore dealing with error message.
                    this.SetErrorProvider(_ultraTextRinsePumpMethod, string.Empty);
                    // The kept values are checked again now that the boxes are visible, e.g. an
                    // out-of-range dip time left from before is marked at once.
                    this.ValidateRinseDipTime(_data.ExternalRinse.DipTime);
                    this.ValidateRinseTime(_data.ExternalRinse.RinseTime);
                    break;
                // InternalExternal shows every row and keeps the current port liquid.
                case EnumRinseType.InternalExternal:
                    // Visible control
                    _ultraLabelRinseMode.Visible = true;
                    _ultraLabelRinsePumpMethod.Visible = true;
                    _ultraLabelRinsePortLiquid.Visible = true;
                    _ultraLabelExternal.Visible = true;
                    _ultraTextRinseMode.Visible = true;
                    _ultraTextRinsePumpMethod.Visible = true;
                    _ultraComboRinseLiquid.Visible = true;

                    // Data. Advanced Setting value is not changed.
                    // Scale of display does not change therefore dealing with error message.
                    this.ValidateRinseDipTime(_data.ExternalRinse.DipTime);
                    this.ValidateRinseTime(_data.ExternalRinse.RinseTime);
                    break;
                // Off_FastLC hides and resets exactly as Off does.
                case EnumRinseType.Off_FastLC:
                    // Hide controls
                    _ultraLabelRinseMode.Visible = false;
                    _ultraLabelRinsePumpMethod.Visible = false;
                    _ultraLabelRinsePortLiquid.Visible = false;
                    _ultraLabelExternal.Visible = false;
                    _ultraTextRinseMode.Visible = false;
                    _ultraTextRinsePumpMethod.Visible = false;
                    _ultraComboRinseLiquid.Visible = false;

                    // Set initial value for Data
                    _data.ExternalRinse.RinseMode = MethodData.INIT_RINSE_DIP_MODE;
                    _data.ExternalRinse.DipTime = MethodData.INIT_RINSE_DIP_TIME;
                    _data.ExternalRinse.RinsePumpMethod = MethodData.INIT_RINSE_PUMP_METHOD;
                    _data.ExternalRinse.RinseTime = MethodData.INIT_RINSE_TIME;
                    _data.RinsingPortSolution = MethodData.INIT_RINSE_PORT_LIQUID;

                    _ultraTextRinseMode.Text = RinseModePopUpUI.GetRinseModeDipTimeText(_data.ExternalRinse.RinseMode, _data.ExternalRinse.DipTime);
                    _ultraTextRinsePumpMethod.Text = RinsePumpMethodPopUpUI.GetRinsePumpMethodRinseTimeText(_data.ExternalRinse.RinsePumpMethod, _data.ExternalRinse.RinseTime);
                    _ultraComboRinseLiquid.Value = _data.RinsingPortSolution;

                    // Erase error message
                    this.SetErrorProvider(_ultraTextRinseMode, string.Empty);
                    this.SetErrorProvider(_ultraTextRinsePumpMethod, string.Empty);
                    this.SetErrorProvider(_ultraTextRinseMode, string.Empty);
                    this.SetErrorProvider(_ultraTextRinsePumpMethod, string.Empty);
                    break;
            }

            // Fires for every change that gets this far, including those raised during UpdateUI,
            // which clears IsDirty afterwards but cannot undo the notification.
            this.FireDirtyEvent();
        }

        private void _ultraComboRinseLiquid_TextChanged(object sender, EventArgs e)
        {
            // Dirty is flagged before the liquid is forwarded; AdvancedRinseSettings must be set,
            // as it is used without a check.
            this.FireDirtyEvent();

            // Refer to Advanced Rinse Port Liquid, change display Rinse Port Liquid
            EnumRinsePortLiquid liquid = (EnumRinsePortLiquid)_ultraComboRinseLiquid.SelectedItem.Tag;

            this.AdvancedRinseSettings.SetRinseLiquid(liquid);
        }

        private void _ultraTextRinseMode_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // In read-only mode the popup is not opened, so the value cannot change.
            if (_isReadOnly)
            {
                return;
            }

            // A new popup is built on each click from _data; the one shared container shows it,
            // and the Closed handler tells the two kinds apart by type and disposes it.
            RinseModePopUpUI ui = new RinseModePopUpUI();
            ui.UPdateUI(_data.ExternalRinse.RinseMode, _data.ExternalRinse.DipTime);
            _ultraPopupControlContainer.PopupControl = ui;
            _ultraPopupControlContainer.Show();
        }

        private void _ultraTextRinsePumpMethod_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (_isReadOnly)
            {
                return;
            }

            // Same pattern for pump method and rinse time.
            RinsePumpMethodPopUpUI ui = new RinsePumpMethodPopUpUI();
            ui.UPdateUI(_data.ExternalRinse.RinsePumpMethod, _data.ExternalRinse.RinseTime);
            _ultraPopupControlContainer.PopupControl = ui;
            _ultraPopupControlContainer.Show();
        }

        private void _ultraPopupControlContainer_Closed(object sender, EventArgs e)
        {
            // The container's current popup tells which pair of values to read back.
            if (_ultraPopupControlContainer.PopupControl is RinseModePopUpUI)
            {
                RinseModePopUpUI ui = _ultraPopupControlContainer.PopupControl as RinseModePopUpUI;

                MethodData.EnumRinseMode rinseMode = MethodData.EnumRinseMode.NoRinsing;
                int dipTime = 0;

                // The initial values above are just placeholders; GetData overwrites both through
                // out.
                ui.GetData(out rinseMode, out dipTime);

                _ultraTextRinseMode.Text = RinseModePopUpUI.GetRinseModeDipTimeText(rinseMode, dipTime);
                // Validated for the error mark, but stored into _data even when out of range, so a
                // later GetData fails and returns null until it is corrected.
                this.ValidateRinseDipTime(dipTime);

                _data.ExternalRinse.RinseMode = rinseMode;
                _data.ExternalRinse.DipTime = dipTime;

                // Refer to Rinse Mode, change display Suction Height
                AdvancedRinseSettings.SetDipTime(dipTime);
                if (this.RefPretreatUI != null)
                {
                    // Only the rinse mode is passed to the pretreat UI; the dip time goes to
                    // AdvancedRinseSettings above.
                    this.RefPretreatUI.SetRinsePMode(rinseMode);
                }
            }
            else if (_ultraPopupControlContainer.PopupControl is RinsePumpMethodPopUpUI)
            {
                RinsePumpMethodPopUpUI ui = _ultraPopupControlContainer.PopupControl as RinsePumpMethodPopUpUI;

                MethodData.EnumRinsePumpMethod pumpMethod
                    = MethodData.EnumRinsePumpMethod.Port;
                int rinseTime = 0;

                // The initial values above are placeholders; GetData sets both.
                ui.GetData(out pumpMethod, out rinseTime);

                _ultraTextRinsePumpMethod.Text
                    = RinsePumpMethodPopUpUI.GetRinsePumpMethodRinseTimeText(pumpMethod, rinseTime);
                // Like dip time, an out-of-range rinse time is marked but still stored.
                this.ValidateRinseTime(rinseTime);

                _data.ExternalRinse.RinsePumpMethod = pumpMethod;
                _data.ExternalRinse.RinseTime = rinseTime;

                // Refer to Rinse Pump Method and Rinse Time, 
                // change display Suction Height
                this.AdvancedRinseSettings.SetRinsePumpMethod(pumpMethod);
                // Both pump method and rinse time go to the advanced settings; the pretreat UI
                // gets only the method.
                this.AdvancedRinseSettings.SetRinseTime(rinseTime);
                if (this.RefPretreatUI != null)
                {
                    this.RefPretreatUI.SetRinsePumpMethod(pumpMethod);
                }
            }

            // Each popup is used once and disposed here; the next button click builds a new one.
            _ultraPopupControlContainer.PopupControl.Dispose();

            // Fired on every close, even when the popup values are unchanged.
            this.FireDirtyEvent();
        }

        private void _ultraPopupControlContainer_Opened(object sender, EventArgs e)
        {
            UltraPopupControlContainer container = sender as UltraPopupControlContainer;

            if (container != null)
            {
                // Focus moves into the popup only if it does not already hold it, so keyboard
                // input goes to its controls.
                if (!container.PopupControl.ContainsFocus)
                {
                    container.PopupControl.Focus();
                }
            }
        }

        /// <summary>
        /// Rinse Setting UI enabled is changed
        /// </summary>
        private void FormEnabledChanged(object sender, EventArgs e)
        {
            // Disabling clears both error marks, since the validators pass when disabled; enabling
            // checks the values again.
            this.ValidateData();
        }
        #endregion EventHandler

        #region Rinse用Inner class
        /// <summary>
        /// Rinse
        /// </summary>
        internal class RinseMethodData
        {
            /// <summary>
            /// The three fields the rinse section edits; GetData builds a new instance each time,
            /// while UpdateUI's instance is kept and changed in place.
            /// </summary>
            public EnumRinseType RinseType { get; set; }

            /// <summary>
            /// Not created here; UpdateUI reads it, so callers must fill it, and GetData sets a new
            /// one.
            /// </summary>
            public MethodData.ExternalRinseData ExternalRinse { get; set; }

            public EnumRinsePortLiquid RinsingPortSolution { get; set; }
        }
        #endregion Rinse用Inner class
    }
}

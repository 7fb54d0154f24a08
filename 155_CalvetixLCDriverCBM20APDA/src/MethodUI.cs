/*
 * Hosts the PDA detector method editor around one MethodUIProcedure. UpdateUI copies its values
 * into this panel's controls and child settings UIs, GetData reads them back, and ValidateData
 * checks each section. The host calls SetConfigSettings to rebuild the configuration-dependent
 * combos, SetMethodSettings to load a method, and GetMethodSettings to collect it as XML. Child
 * UIs report edits and errors through events that end in FireDirtyEvent and AddErrorMessage. The
 * procedure's IsUpdateUI flag marks stretches where controls are filled by code, and
 * AdjustTimeConstantValue writes nothing back while it is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.Logger;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Calvetix.LCDriver.CBM20A.PDA.Properties;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;

namespace Calvetix.LCDriver.CBM20A.PDA
{
    public partial class MethodUI : MethodBaseUI, IUCUIMethodBase
    {
        /// <summary>
        /// The one model shared by every section: each child UI reads it in UpdateUI and writes
        /// into it through GetData(ref _procedure).
        /// </summary>
        private MethodUIProcedure _procedure = new MethodUIProcedure();

        /// <summary>
        /// Last value passed to SetReadOnlyMode. Handlers that re-enable controls OR it into their
        /// own conditions, so a later value change cannot unlock a control while the panel is
        /// read-only.
        /// </summary>
        private bool _isReadOnly;

        public MethodUI()
            : this("CalvetixLC")
        {
        }

        /// <summary>
        /// The order matters. InitializeComponent must run first because every following statement
        /// uses designer-created controls. The time constant combos are then filled from the
        /// procedure's defaults, because no configuration has arrived yet. UpdateUI runs last, once
        /// the combos have items to select.
        /// </summary>
        public MethodUI(string systemType)
        {
            _systemType = systemType;

            InitializeComponent();
            _helpID = UIHelpProcedure.EnumHelpID.UC_Method_PDADetector;

            // The creation filter is applied to each of the four expandable sections in the
            // advanced panel after the designer has built them.
            _ultraExpandableAdvanced.CreationFilter = new CreatingTextUIElement();
            _ultraExpandable3DAcquisition.CreationFilter = new CreatingTextUIElement();
            _ultraExpandableReferenceCorrectionSettings.CreationFilter = new CreatingTextUIElement();
            _ultraExpandableAnalog.CreationFilter = new CreatingTextUIElement();

            IsVisibleTimeProgram = false;

            // Built from the default procedure here; SetConfigSettings rebuilds these combos once
            // a configuration is set.
            CreateTimeConstantCombos();
            // Index 0 is the Hz option, so the change handler leaves the Hz combo editable and
            // locks the time combo.
            _ultraOptionSetSampling.CheckedIndex = 0;

            UpdateUI();
        }

        /// <summary>
        /// Applies everything that depends on the configuration: the header text from the model
        /// name, the child configurations, and the visibility of the cell temperature panel. It
        /// then rebuilds both combo sets. The rebuild selects default items, so the caller wraps
        /// this method in IsUpdateUI.
        /// </summary>
        private void UpdateConfigurationUI()
        {
            HeaderText = _procedure.ModelName;
            _3DimensionalChannelSettingsUI.SetConfiguration(_procedure);
            _analogSettingsUI.SetConfiguration(_procedure);
            _advancedUI.SetConfiguration(_procedure);
            _ultraPanelCellTemperature.Visible = _procedure.CellTemperatureControlEnabled;

            CreateSamplingRateCombos();
            CreateTimeConstantCombos();
        }

        /// <summary>
        /// Places _ultraPanel directly under the acquisition UI when that UI is shown, or at its
        /// top when it is hidden. The MethodStopTimeEnabled check runs second, so it can hide the
        /// UI even when the first setting showed it. This method only hides the acquisition UI and
        /// never makes it visible again.
        /// </summary>
        private void AdjustMethodUI()
        {
            // 「表示あり」で初期化した後、「表示なし」に設定から変更された場合の対処
            bool detectorAcqTime = OptionalSettings.Settings.DetectorAcqEndTimeEnabled;
            if (!detectorAcqTime) {
                _dataAcquisitionUI.Visible = detectorAcqTime;
                // Moves the panel up into the space the hidden acquisition UI occupied.
                _ultraPanel.Top = _dataAcquisitionUI.Top;
            } else {
                _ultraPanel.Top = _dataAcquisitionUI.Top + _dataAcquisitionUI.Height;
            }

            if (!OptionalSettings.Settings.MethodStopTimeEnabled) {
                _dataAcquisitionUI.Visible = false;
                _ultraPanel.Top = _dataAcquisitionUI.Top;
            }
        }

        #region IUCUIMethodBase メンバ

        public void ActivateTab(int deviceType, int data)
        {
        }

        /// <summary>
        /// PreGetMethodSettings runs before GetData pulls every control into the procedure. The
        /// dirty flag is cleared next, because the XML produced below now matches the panel.
        /// </summary>
        public void GetMethodSettings(out string xmlMethodSettings)
        {
            DriverLogger.LogMessage(DriverLogger.LogLevel.Info, "Step in GetData");
            _procedure.PreGetMethodSettings();
            GetData();
            _isDirtyFlag = false;
            DriverLogger.LogMessage(DriverLogger.LogLevel.Info, "_procedure.GetMethodSettings");
            _procedure.GetMethodSettings(out xmlMethodSettings);
        }

        public void SetConfigSettings(string xmlConfigSettings)
        {
            bool isChangedConfigSettings;
            // Only when the procedure reports that the configuration was applied are the stored
            // values pushed back into the controls.
            bool isSet = _procedure.SetConfigSettings(xmlConfigSettings, out isChangedConfigSettings);

            // The combos and visibility are always rebuilt for the new configuration. The rebuild
            // selects default items, so their change handlers are kept from writing those into
            // the stored method, and the stored values are then pushed back into the controls.
            _procedure.IsUpdateUI = true;
            try {
                UpdateConfigurationUI();
            } finally {
                _procedure.IsUpdateUI = false;
            }
            if (isSet) {
                UpdateUI();
            }
            
        }

        /// <summary>
        /// A rejected method leaves the panel untouched. When the method is accepted, dirty events
        /// are suppressed during UpdateUI, because filling the controls fires their ValueChanged
        /// handlers. The finally block clears the dirty flag and lifts the suppression even if
        /// UpdateUI throws, so a freshly loaded method reads as unchanged.
        /// </summary>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            if (_procedure.SetMethodSettings(xmlMethodSettings)) {
                _fireDirtyEventCanceled = true;
                try {
                    UpdateUI();
                }
                finally {
                    _isDirtyFlag = false;
                    _fireDirtyEventCanceled = false;
                }
            }
        }

        public void ShowHelp()
        {
            base.ShowHelpDialog();
        }

        /// <summary>
        /// Dirty events are suppressed while the sections validate. The result is false if any
        /// section fails.
        /// </summary>
        public bool ValidateMethodSettings()
        {
            _fireDirtyEventCanceled = true;

            bool result = ValidateData();

            _fireDirtyEventCanceled = false;

            return result;
        }

        public event DriverRequestEventHandler DriverRequest;

        public event LogEntryEventHandler LogEntry;

        public event UpdateExpectedTraceEventHandler UpdateExpectedTrace;

        #endregion

        #region fire event

        /// <summary>
        /// With no subscriber, driverRequestList is left exactly as the caller passed it.
        /// </summary>
        private void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
        {
            if (DriverRequest != null) {
                DriverRequest(identifiers, ref driverRequestList);
            } else {
                // do nothing
            }
        }

        private void FireLogEntry(string strLogMessage, string strENErrorMessage)
        {
            if (LogEntry != null) {
                LogEntry(strLogMessage, strENErrorMessage);
            } else {
                // do nothing
            }
        }

        private bool _hasUpdateExpectedTraceHandler;
        /// <summary>
        /// Recomputed on every read, so it reflects the current subscription rather than a stored
        /// snapshot.
        /// </summary>
        private bool HasUpdateExpectedTraceHandler
        {
            get
            {
                CheckUpdateExpectedTraceHander();
                return _hasUpdateExpectedTraceHandler;
            }
        }

        private void CheckUpdateExpectedTraceHander()
        {
            _hasUpdateExpectedTraceHandler = false;

            if (UpdateExpectedTrace != null) {
                _hasUpdateExpectedTraceHandler = true;
            }
        }


        /// <summary>
        /// A subscriber that throws is logged at Info level and its exception is swallowed, so the
        /// caller continues.
        /// </summary>
        private void FireUpdateExpectedTrace(int nTraceNumber, double[] dTime, double[] dData)
        {
            if (UpdateExpectedTrace != null) {
                try {
                    UpdateExpectedTrace(nTraceNumber, dTime, dData);
                } catch (Exception ex) {
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Info, ex.Message);
                }
            } else {
                // do nothing
            }
        }

        #endregion
        
        #region IUCUIMethodModifyState メンバ

        /// <summary>
        /// Set by FireDirtyEvent; cleared by GetMethodSettings and after a successful
        /// SetMethodSettings.
        /// </summary>
        public bool IsDirty()
        {
            return _isDirtyFlag;
        }

        /// <summary>
        /// Stores the mode, locks this panel's own controls, then forwards the same flag to each
        /// child UI.
        /// </summary>
        public void SetReadOnlyMode(bool readOnly)
        {
            _isReadOnly = readOnly;
            _ultraOptionSetSampling.Enabled = !readOnly;
            // Only the combo for the chosen unit is editable, and neither while read-only.
            _ultraComboSamplingHz.ReadOnly = readOnly || (_ultraOptionSetSampling.CheckedIndex != 0);
            _ultraComboSamplingTime.ReadOnly = readOnly || (_ultraOptionSetSampling.CheckedIndex == 0);
            _ultraComboTimeConstant.ReadOnly = readOnly;
            _ultraNumericCellTemperature.ReadOnly = readOnly;

            // Other is used when the combo's value is not a defined member of the enum, which
            // leaves the value combo governed only by readOnly.
            MethodData.EnumTimeConstantType selectedTimeConstant = MethodData.EnumTimeConstantType.Other;
            if (Enum.IsDefined(typeof(MethodData.EnumTimeConstantType), _ultraComboTimeConstant.Value)) {
                selectedTimeConstant = (MethodData.EnumTimeConstantType)_ultraComboTimeConstant.Value;
            }
            // Only the Other time constant takes a custom value. For example, with Other selected
            // and readOnly false, ReadOnly is false; with any other type, ReadOnly is true.
            _ultraComboTimeConstantValue.ReadOnly = !(selectedTimeConstant == MethodData.EnumTimeConstantType.Other) || readOnly;


            _dataAcquisitionUI.SetReadOnlyMode(readOnly);
            _wavelengthSettingsUI.SetReadOnlyMode(readOnly);
            _3DimensionalChannelSettingsUI.SetReadOnlyMode(readOnly);
            _referenceSettingUI.SetReadOnlyMode(readOnly);
            _analogSettingsUI.SetReadOnlyMode(readOnly);
            _advancedUI.SetReadOnlyMode(readOnly);
        }

        #endregion

        #region IUCUIMethodModifyStateEvents メンバ

        public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent;

        /// <summary>
        /// While _fireDirtyEventCanceled is set (loading a method or validating), the call returns
        /// before setting the flag, so neither the flag nor the host changes.
        /// </summary>
        private void FireDirtyEvent()
        {
            if (_fireDirtyEventCanceled) {
                return;
            }
            _isDirtyFlag = true;

            if (DirtyEvent != null) {
                DirtyEvent();
            } else {
                // do nothing
            }
        }

        #endregion

        #region UI MAIN

        /// <summary>
        /// Pushes the procedure's values into each section, then repositions the panels. Validation
        /// runs last so error markers match the newly shown values. Callers that must not mark the
        /// method dirty set _fireDirtyEventCanceled around this call.
        /// </summary>
        private void UpdateUI()
        {
            UpdateDataAcquisitionUI();
            Update2DDataAcquisitonSettingsUI();
            UpdateSammpingRateSetting();
            UpdateCellTemperatureSetting();
            Update3dDataAcquisitionSettingsUI();
            UpdateReferenceSettingsUI();
            UpdateAnalogOutputSettingsUI();
            UpdateAdvancedUI();
            AdjustMethodUI();
            ValidateData();
        }

        private void UpdateDataAcquisitionUI()
        {
            _dataAcquisitionUI.UpdateUI(_procedure);
        }

        private void Update2DDataAcquisitonSettingsUI()
        {
            _wavelengthSettingsUI.UpdateUI(_procedure);
        }

        private void UpdateSammpingRateSetting()
        {
            // IsUpdateUI makes the AdjustTimeConstantValue calls fired by the combo ValueChanged
            // handlers below return early. AdjustTimeConstantValue then runs once, at the end,
            // when every combo holds its stored value.
            _procedure.IsUpdateUI = true;

            if (_procedure.TimeConstantModeEnabled()) {
                // The type is pushed only when the time constant mode is enabled; otherwise the
                // combo keeps what CreateTimeConstantCombos selected.
                _ultraComboTimeConstant.Value = _procedure.TimeConstantType;
            }

            if (_procedure.CustomTimeConstantValueEnabled()) {
                _ultraComboTimeConstantValue.Value = _procedure.TimeConstantValue;
            } else {
                _ultraComboTimeConstantValue.Value = _procedure.TimeConstantValue;
            }

            _ultraOptionSetSampling.CheckedIndex = _procedure.SamplingRateCheckedIndex;
            // Only the time combo is assigned; its ValueChanged handler copies the same enum value
            // into the Hz combo.
            _ultraComboSamplingTime.Value = _procedure.SamplingRateTime;

            _procedure.IsUpdateUI = false;
            AdjustTimeConstantValue();
        }

        private void UpdateCellTemperatureSetting()
        {
            _ultraCheckCellTemperature.Checked = _procedure.UseCellTemperatureControl;
            // Converted to int to match the editor's whole-number mask "nnn".
            _ultraNumericCellTemperature.Value = Convert.ToInt32(_procedure.CellTemperature);
        }

        private void Update3dDataAcquisitionSettingsUI()
        {
            _3DimensionalChannelSettingsUI.UpdateUI(_procedure);
        }

        private void UpdateReferenceSettingsUI()
        {
            _referenceSettingUI.UpdateUI(_procedure);
        }

        private void UpdateAnalogOutputSettingsUI()
        {
            _analogSettingsUI.UpdateUI(_procedure);
        }

        private void UpdateAdvancedUI()
        {
            _advancedUI.UpdateUI(_procedure);
        }

        /// <summary>
        /// Rebuilds both sampling combos from every EnumSamplingRateType member in enum order. The
        /// items are parallel, so one enum value selects the matching entry in either combo. When
        /// there is no procedure, the model defaults to SPDM30A, which keeps every rate.
        /// </summary>
        private void CreateSamplingRateCombos()
        {
            _ultraComboSamplingHz.Items.Clear();
            _ultraComboSamplingTime.Items.Clear();
            Array items = Enum.GetValues(typeof(MethodData.EnumSamplingRateType));
            EnumPDAType model = EnumPDAType.SPDM30A;
            if (_procedure != null) {
                model = _procedure.Model;
            }

            foreach (MethodData.EnumSamplingRateType type in items) {
                // Rate5 is not offered for the M20A model.
                if (model == EnumPDAType.SPDM20A && type == MethodData.EnumSamplingRateType.Rate5) {
                    continue;
                }
                _ultraComboSamplingHz.Items.Add(type, MethodUIProcedure.GetSamplingRateHzText(type));
                _ultraComboSamplingTime.Items.Add(type, MethodUIProcedure.GetSamplingRateTimeText(type));
            }
            if (_procedure != null) {
                _ultraComboSamplingTime.Value = _procedure.SamplingRateTime;
            } else {
                // Fallback to the BELRARO default when no procedure exists.
                _ultraComboSamplingTime.Value = (MethodData.EnumSamplingRateType)MethodData.InitSamplingRate_BELRARO;
            }
        }

        /// <summary>
        /// Refills the type and value combos from the procedure's lists and then selects defaults.
        /// It switches the value combo between free typing and list-only, and lays out the row
        /// depending on whether the type combo is shown.
        /// </summary>
        private void CreateTimeConstantCombos()
        {
            List<MethodData.EnumTimeConstantType> list = _procedure.GetTimeConstantItems();

            _ultraComboTimeConstant.Items.Clear();
            foreach (MethodData.EnumTimeConstantType type in list) {
                _ultraComboTimeConstant.Items.Add(type, MethodUIProcedure.GetTimeConstantTypeText(type));
            }

            List<int> values = _procedure.GetTimeConstantValueItems();
            _ultraComboTimeConstantValue.Items.Clear();
            foreach (int value in values) {
                _ultraComboTimeConstantValue.Items.Add(value);
            }

            // The second type is chosen when there are at least two. For example, three items give
            // index 1 and one item gives index 0.
            if (1 < _ultraComboTimeConstant.Items.Count) {
                _ultraComboTimeConstant.SelectedIndex = 1;
            } else {
                _ultraComboTimeConstant.SelectedIndex = 0;
            }

            // 100 is assigned as the starting value whether or not it appears in the value list.
            _ultraComboTimeConstantValue.Value = 100;

            if (_procedure.CustomTimeConstantValueEnabled()) {
                // DropDown lets the user type a value that is not in the list; DropDownList limits
                // the choice to listed values.
                _ultraComboTimeConstantValue.DropDownStyle = DropDownStyle.DropDown;
            } else {
                _ultraComboTimeConstantValue.DropDownStyle = DropDownStyle.DropDownList;
            }

            // For Other, the value combo's lock follows only the read-only mode. For other types,
            // its ReadOnly is left as it was.
            if (MethodData.EnumTimeConstantType.Other == (MethodData.EnumTimeConstantType)_ultraComboTimeConstant.Value) {
                _ultraComboTimeConstantValue.ReadOnly = _isReadOnly;
            }

            // With the type combo shown, the value combo sits 6 px right of it at width 59, and
            // the unit label sits 2 px after that. For example, a type combo at Left 100 and Width
            // 80 puts the value combo at 186 and the label at 247. When the type combo is hidden,
            // the value combo takes the Hz combo's position and width instead.
            if (_procedure.TimeConstantModeEnabled()) {
                _ultraComboTimeConstant.Visible = true;
                _ultraComboTimeConstantValue.Left = _ultraComboTimeConstant.Left + _ultraComboTimeConstant.Width + 6;
                _ultraComboTimeConstantValue.Width = 59;
                _ultraLabelTimeConstantUnit.Left = _ultraComboTimeConstantValue.Left + _ultraComboTimeConstantValue.Width + 2;
            } else {
                _ultraComboTimeConstant.Visible = false;
                _ultraComboTimeConstantValue.Left = _ultraComboSamplingHz.Left;
                _ultraComboTimeConstantValue.Width = _ultraComboSamplingHz.Width;
                _ultraLabelTimeConstantUnit.Left = _ultraComboTimeConstantValue.Left + _ultraComboTimeConstantValue.Width + 4;
            }
        }

        /// <summary>
        /// Mirrors UpdateUI in the same section order: each section writes its controls into the
        /// shared procedure.
        /// </summary>
        private void GetData()
        {
            GetAcquisitionSettingsData();
            Get2DDataAcquisitonSettingsData();
            GetSammpingRateSettingData();
            GetCellTemperatureSetting();
            Get3dDataAcquisitionSettingsData();
            GetReferenceSettingsData();
            GetAnalogOutputSettingsData();
            GetAdvancedData();
        }

        private void GetAcquisitionSettingsData()
        {
            _dataAcquisitionUI.GetData(ref _procedure);
        }

        private void Get2DDataAcquisitonSettingsData()
        {
            _wavelengthSettingsUI.GetData(ref _procedure);
        }

        /// <summary>
        /// Unlike the validation path, these casts have no fallback, so both enum combos must hold
        /// a value here. An unparsable time constant value is stored as 0.
        /// </summary>
        private void GetSammpingRateSettingData()
        {
            _procedure.TimeConstantType = (MethodData.EnumTimeConstantType)_ultraComboTimeConstant.Value;
            _procedure.TimeConstantValue = MethodUIProcedure.GetIntValue(_ultraComboTimeConstantValue.Value, 0);
            _procedure.SamplingRateCheckedIndex = _ultraOptionSetSampling.CheckedIndex;
            _procedure.SamplingRateTime = (MethodData.EnumSamplingRateType)_ultraComboSamplingTime.Value;
        }

        /// <summary>
        /// Returns without changes when the model has no cell temperature control, leaving the
        /// stored values untouched. The temperature is read only while the box is checked. If the
        /// cast fails, for example on an empty editor, the exception is swallowed and the previous
        /// temperature is kept.
        /// </summary>
        private void GetCellTemperatureSetting()
        {
            if (!_procedure.CellTemperatureControlEnabled) {
                return;
            }

            _procedure.UseCellTemperatureControl = _ultraCheckCellTemperature.Checked;
            if (_procedure.UseCellTemperatureControl) {
                try {
                    _procedure.CellTemperature = (int)_ultraNumericCellTemperature.Value;
                } catch (Exception) {
                }
            }
        }

        private void Get3dDataAcquisitionSettingsData()
        {
            _3DimensionalChannelSettingsUI.GetData(ref _procedure);
        }

        private void GetReferenceSettingsData()
        {
            _referenceSettingUI.GetData(ref _procedure);
        }

        private void GetAnalogOutputSettingsData()
        {
            _analogSettingsUI.GetData(ref _procedure);
        }

        private void GetAdvancedData()
        {
            _advancedUI.GetData(ref _procedure);
        }

        /// <summary>
        /// Every section is validated even after one fails, so each shows its own error markers.
        /// The result is true only if all pass.
        /// </summary>
        private bool ValidateData()
        {
            bool result = true;

            if (!ValidateAcquisitionSettingsData()) { result = false; }
            if (!Validate2DDataAcquisitonSettingsData()) { result = false; }
            if (!ValidateSammplingRateSettingData()) { result = false; }
            if (!ValidateCellTemperature()) { result = false; }
            if (!Validate3dDataAcquisitionSettingsData()) { result = false; }
            if (!ValidateReferenceSettingsData()) { result = false; }
            if (!ValidateAnalogOutputSettingsData()) { result = false; }
            if (!ValidateAdvancedData()) { result = false; }

            return result;
        }

        private bool ValidateAcquisitionSettingsData()
        {
            // When the acquisition end time setting is off, AdjustMethodUI hides that UI and its
            // data counts as valid.
            if (!OptionalSettings.Settings.DetectorAcqEndTimeEnabled) {
                return true;
            }
            return _dataAcquisitionUI.ValidateData();
        }

        private bool Validate2DDataAcquisitonSettingsData()
        {
            return _wavelengthSettingsUI.ValidateData();
        }

        /// <summary>
        /// Rate10 and Fast are used when a combo holds no value. An unparsable time constant
        /// becomes int.MinValue rather than the 0 that GetData would store.
        /// </summary>
        private bool ValidateSammplingRateSettingData()
        {
            MethodData.EnumSamplingRateType samplingRateType = MethodData.EnumSamplingRateType.Rate10;
            MethodData.EnumTimeConstantType type = MethodData.EnumTimeConstantType.Fast;
            int value = 0;

            if (_ultraComboSamplingTime.Value != null) { samplingRateType = (MethodData.EnumSamplingRateType)_ultraComboSamplingTime.Value; }
            if (_ultraComboTimeConstant.Value != null) { type = (MethodData.EnumTimeConstantType)_ultraComboTimeConstant.Value; }
            value = MethodUIProcedure.GetIntValue(_ultraComboTimeConstantValue.Value, int.MinValue);

            string message = "";
            bool result = _procedure.ValidateSamplingRateSettingData(samplingRateType, type, value, out message);

            // The message is passed even when empty. An empty string clears the ErrorProvider
            // marker, so the same call both sets and removes the error.
            AddErrorInformationEventArgs e = new AddErrorInformationEventArgs(this);
            e.SenderID = _ultraComboTimeConstantValue.TabIndex;
            e.Message = message;
            _errorProvider.SetError(_ultraComboTimeConstantValue, message);

            AddErrorMessage(_ultraComboTimeConstantValue, e);

            return result;
        }

        private bool Validate3dDataAcquisitionSettingsData()
        {
            return _3DimensionalChannelSettingsUI.ValidateData();
        }

        private bool ValidateReferenceSettingsData()
        {
            return _referenceSettingUI.ValidateData();
        }

        private bool ValidateAnalogOutputSettingsData()
        {
            return _analogSettingsUI.ValidateData();
        }

        private bool ValidateAdvancedData()
        {
            return _advancedUI.ValidateData();
        }

        /// <summary>
        /// When the model lacks cell temperature control or the box is unchecked, the editor's
        /// errors are cleared and the result stays true. Otherwise the value is checked against the
        /// range the procedure reports. In both cases the editor's ErrorText, blank after clearing,
        /// goes to the panel's error list.
        /// </summary>
        private bool ValidateCellTemperature()
        {
            bool result = true;

            if (_procedure.CellTemperatureControlEnabled == false || _ultraCheckCellTemperature.Checked == false) {
                SetErrorProvider(_ultraNumericCellTemperature, "");
                _ultraNumericCellTemperature.ErrorText = "";
            } else {
                int min = int.MinValue;
                int max = int.MaxValue;
                _procedure.GetCellTemperatureRange(out min, out max);

                result = ValidateNumeric(_ultraNumericCellTemperature, min, max);
            }

            AddErrorInformationEventArgs args = new AddErrorInformationEventArgs(this);
            args.SenderID = _ultraNumericCellTemperature.TabIndex;
            args.Message = _ultraNumericCellTemperature.ErrorText;
            base.AddErrorMessage(_ultraNumericCellTemperature, args);

            return result;
        }

        private void _ultraOptionSetSampling_ValueChanged(object sender, EventArgs e)
        {
            // Option index 0 is the Hz entry: only the combo for the chosen unit stays editable,
            // and neither while the panel is read-only, as in SetReadOnlyMode.
            _ultraComboSamplingTime.ReadOnly = (_ultraOptionSetSampling.CheckedIndex == 0) || _isReadOnly;
            _ultraComboSamplingHz.ReadOnly = (_ultraOptionSetSampling.CheckedIndex != 0) || _isReadOnly;
            childUI_DirtyEvent();
        }

        /// <summary>
        /// Keeps the Hz and time combos on the same enum value by copying a change in one into the
        /// other. It then readjusts the time constant and marks the method dirty.
        /// </summary>
        private void ultraComboSampling_ValueChanged(object sender, EventArgs e)
        {
            UltraComboEditor ultraComboEditor = sender as UltraComboEditor;
            if (ultraComboEditor == null) {
                return;
            }
            object value = ultraComboEditor.Value;
            if (ultraComboEditor == _ultraComboSamplingHz) {
                _ultraComboSamplingTime.Value = value;
            } else if (ultraComboEditor == _ultraComboSamplingTime) {
                _ultraComboSamplingHz.Value = value;
            }

            AdjustTimeConstantValue();
            childUI_DirtyEvent();
        }

        private void ultraComboTimeConstant_ValueChanged(object sender, EventArgs e)
        {
            // Ignored when the time constant mode is off or the selected value is not a defined
            // type.
            if (!_procedure.TimeConstantModeEnabled()) {
                return;
            }

            if (!Enum.IsDefined(typeof(MethodData.EnumTimeConstantType), _ultraComboTimeConstant.Value)) {
                return;
            }

            MethodData.EnumTimeConstantType type = (MethodData.EnumTimeConstantType)_ultraComboTimeConstant.Value;
            // As in SetReadOnlyMode, the value combo stays read-only while the panel is read-only.
            _ultraComboTimeConstantValue.ReadOnly = !(type == MethodData.EnumTimeConstantType.Other) || _isReadOnly;

            AdjustTimeConstantValue();
            childUI_DirtyEvent();
        }

        private void _ultraComboTimeConstantValue_ValueChanged(object sender, EventArgs e)
        {
            childUI_DirtyEvent();
        }

        /// <summary>
        /// Validates when focus leaves the value combo, so a typed custom value is checked at that
        /// point.
        /// </summary>
        private void _ultraComboTimeConstantValue_Leave(object sender, EventArgs e)
        {
            ValidateSammplingRateSettingData();
        }

        /// <summary>
        /// Returns without changes during fills by code (IsUpdateUI) and when either combo lacks a
        /// typed enum value. It always stores the sampling rate and notifies the 3D channel UI.
        /// When adjustment is enabled, it also pushes the type and value into the procedure. It
        /// then reads TimeConstantValue back into the combo, so the combo shows what the procedure
        /// holds after these assignments, and revalidates.
        /// </summary>
        private void AdjustTimeConstantValue()
        {
            if (_procedure.IsUpdateUI) {
                return;
            }

            if (!(_ultraComboSamplingTime.Value is MethodData.EnumSamplingRateType) ||
                !(_ultraComboTimeConstant.Value is MethodData.EnumTimeConstantType)) {
                return;
            }

            MethodData.EnumSamplingRateType oldSamplingRateTime = (MethodData.EnumSamplingRateType)_ultraComboSamplingTime.Value;

            if (!_procedure.AdjustTimeConstantValueEnabled()) {
                _procedure.SamplingRateTime = oldSamplingRateTime;
                _3DimensionalChannelSettingsUI.NotifyChangedSamplingRate();
                return;
            }

            MethodData.EnumTimeConstantType type = (MethodData.EnumTimeConstantType)_ultraComboTimeConstant.Value;
            int value = MethodUIProcedure.GetIntValue(_ultraComboTimeConstantValue.Value, 0);

            _procedure.TimeConstantType = type;
            _procedure.TimeConstantValue = value;
            _procedure.SamplingRateTime = oldSamplingRateTime;
            // This assignment raises the value combo's ValueChanged, which marks the method dirty.
            _ultraComboTimeConstantValue.Value = _procedure.TimeConstantValue;

            ValidateSammplingRateSettingData();

            _3DimensionalChannelSettingsUI.NotifyChangedSamplingRate();
        }

        /// <summary>
        /// Tags errors from the four expandable sections with their header text before forwarding
        /// them. Errors from the acquisition and wavelength UIs pass on without a section name.
        /// </summary>
        private void childUI_AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            if (e.Parent == _advancedUI) {
                e.AddSectionName(_ultraExpandableAdvanced.Text);
            } else if (e.Parent == _3DimensionalChannelSettingsUI) {
                e.AddSectionName(_ultraExpandable3DAcquisition.Text);
            } else if (e.Parent == _referenceSettingUI) {
                e.AddSectionName(_ultraExpandableReferenceCorrectionSettings.Text);
            } else if (e.Parent == _analogSettingsUI) {
                e.AddSectionName(_ultraExpandableAnalog.Text);
            }

            AddErrorMessage(sender, e);
        }

        private void childUI_DirtyEvent()
        {
            FireDirtyEvent();
        }

        /// <summary>
        /// A lamp type change from the advanced section triggers revalidation of the wavelength
        /// section.
        /// </summary>
        private void _advancedUI_LampTypeChanged(object sender, EventArgs e)
        {
            _wavelengthSettingsUI.ValidateData();
        }

        private void UltraNumeric_Leave(object sender, EventArgs e)
        {
            if (sender == _ultraNumericCellTemperature) {
                ValidateCellTemperature();
            }
        }

        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            childUI_DirtyEvent();
        }

        /// <summary>
        /// Enables the temperature editor only while the box is checked, then revalidates;
        /// unchecking clears any range error.
        /// </summary>
        private void UseCellTemperature_CheckedChanged(object sender, EventArgs e)
        {
            childUI_DirtyEvent();
            _ultraNumericCellTemperature.Enabled = _ultraCheckCellTemperature.Checked;
            ValidateCellTemperature();
        }

        /// <summary>
        /// While read-only, the requested check state is replaced with the current one, so clicks
        /// cannot toggle the box.
        /// </summary>
        private void _ultraCheckCellTemperature_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
        {
            UltraCheckEditor checkEditor = sender as UltraCheckEditor;
            if (checkEditor != null && _isReadOnly) {
                e.NewCheckState = checkEditor.CheckState;
            }
        }
        #endregion

        /// <summary>
        /// When expanded, the analog box is resized to the child UI's height plus the header
        /// height.
        /// </summary>
        private void ExpandableAnalog_ExpandedStateChanged(object sender, EventArgs e)
        {
            UltraExpandableGroupBox analogBox = sender as UltraExpandableGroupBox;
            if (analogBox.Expanded && (sender == _ultraExpandableAnalog)) {
                _ultraExpandableAnalog.Height = _analogSettingsUI.Height + EXPANDABLE_HEADER_HEIGHT;
            }
        }
    }
}

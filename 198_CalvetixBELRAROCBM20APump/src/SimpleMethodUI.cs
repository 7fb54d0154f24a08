/*
 * Edits the settings of a single pump method in a WinForms control, and hosts a
 * SimpleGradientSettingsUI child and a GradientGraphUI. SetConfigSettings deserializes ConfigData,
 * and SetMethodSettings deserializes MethodData, then UpdateUI pushes the method's values into the
 * flow, stop time and pressure editors and into the child. When no configuration was set
 * beforehand, SetMethodSettings falls back on the configuration XML embedded in the method.
 * GetMethodSettings runs validation, reads the controls back into MethodData through
 * GetGeneralPanel and GetRetentionTimePanel, embeds the configuration, and serializes the result.
 * Editor changes raise DirtyEvent, and a valid flow change is written to a system controller
 * resource obtained in SetInterfaceAccessProvider.
 */
using FlowProgramData = Calvetix.LCDriver.CommonData.FlowProgramData;
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using Calvetix.UniversalControl.UI.MethodInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.DataInterfaces;

using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// Defines the SimpleMethodUI class.
    /// Implement simple method UI.
    /// </summary>
    public class SimpleMethodUI : MethodBaseUI, IUCUIMethodModifyState,
        Calvetix.UniversalControl.InterfaceAccess.IUCInterfaceAccessConsumer, IUCResourcesProvider
    {
        #region Constants
        /// <summary>
        /// Indexes into ConfigData.ModuleConfigDataList used by GetModelName, which reads one, two
        /// or three entries from these positions depending on the operation mode.
        /// </summary>
        private static readonly int PUMP_A = 0;
        private static readonly int PUMP_B = 1;
        private static readonly int PUMP_C = 2;

        /// <summary>
        /// Interval between panels
        /// </summary>
        private static readonly int MARGIN_BETWEEN_PANELS = 5;

        /// <summary>
        /// Graph Panel Margin  Buttom
        /// </summary>
        private static readonly int GRAPH_PANEL_MARGIN_BUTTOM = 4;
        #endregion Constants

        #region private variables
        /// <summary>
        /// Method being edited. SetMethodSettings sets it, and GetMethodSettings creates an empty
        /// one if none was loaded. UpdateUI, SetReadOnlyMode and the Get*Panel methods dereference
        /// it without a null check, except UpdatePressureUnit.
        /// </summary>
        private MethodData _data;
        /// <summary>
        /// Configuration set by SetConfigSettings, either directly or from the method's embedded
        /// XML. UpdateUI, ValidateMethodSettings and GetMethodSettings all read it, so it must be
        /// set before they run.
        /// </summary>
        private ConfigData _configData;
        /// <summary>
        /// Starts at the maximum stop time and is overwritten with the editor value each time
        /// GetGeneralPanel runs.
        /// </summary>
        private double _stopTime = MethodData.MAX_LC_STOP_TIME;
        /// <summary>
        /// Unit in which the two pressure editors currently hold their values. UpdatePressureUnit
        /// compares it with the requested unit to decide whether to convert, then stores the new
        /// unit, and GetGeneralPanel saves it into the method with the limits.
        /// </summary>
        private EnumPressureUnitType _pressureUnit;

        /// <summary>
        /// Pressure bounds filled by MethodData.GetPressureLimit in UpdatePressureUnit, expressed
        /// in the current unit. ValidatePressure uses the minimum-minimum as the lower bound for
        /// the minimum editor, the minimum-maximum as the lower bound for the maximum editor, and
        /// _max_pressure as the upper bound for both.
        /// </summary>
        private double _min_maximumPressure;
        private double _min_minimumPressure;
        private double _max_pressure;

        /// <summary>
        /// Time program rows shared with the gradient child. UpdateRetentionTimePanel prepends a
        /// time 0 row built from the method's scalar composition fields. GetRetentionTimePanel
        /// replaces the list with the child's output and splits it back into row 0 and the later
        /// rows.
        /// </summary>
        private List<FlowProgramData> _advancedTimeProgram = new List<FlowProgramData>();

        /// <summary>
        /// Set by the flow and pressure editors' ValueChanged handler and cleared at the end of
        /// UpdateUI. IsDirty combines it with the child's own flag.
        /// </summary>
        private bool _isDirty = false;

        /// <summary>
        /// Holds _resources (passed in the constructor) and builds its command list from the
        /// configuration in SetConfigSettings.
        /// </summary>
        private MethodUIResourceProcedure _resourceProcedure = new MethodUIResourceProcedure();

        /// <summary>
        /// Gradient settings child placed in _ultraPanelGradientSetting. It shares _gradientGraphUI
        /// with this control and reports dirty, total time and error events back to it.
        /// </summary>
        private SimpleGradientSettingsUI _simpleGradientSettingsUI = new SimpleGradientSettingsUI();
        #endregion private variables

        #region resources
        /// <summary>
        /// Resource Interface
        /// </summary>
        private IUCResources _systemControllerResources = null;

        /// <summary>
        /// Resource
        /// </summary>
        private MethodUIResources _resources = new MethodUIResources();
        #endregion resources

        #region constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public SimpleMethodUI()
        {
            // Must run first, because every line below uses designer-created controls such as
            // _ultraPanelGradientSetting and _gradientGraphUI.
            InitializeComponent();

            _helpID = UIHelpProcedure.EnumHelpID.RC_Method_Wizard_Pump;

            // The child stays hidden while it is added to the panel and wired up, and is shown
            // again further down.
            _simpleGradientSettingsUI.Hide();
            this._ultraPanelGradientSetting.ClientArea.Controls.Add(_simpleGradientSettingsUI);

            // Hands the child this control's graph so that both draw into the same
            // GradientGraphUI.
            _simpleGradientSettingsUI.GraphUI = _gradientGraphUI;

            // Child changes surface as this control's DirtyEvent through UserControlUI_DirtyEvent.
            // They do not set _isDirty, so IsDirty instead asks the child for its own flag.
            _simpleGradientSettingsUI.DirtyEvent += new DirtyEventHandler(UserControlUI_DirtyEvent);
            // When the child reports a new total time, the handler copies it into the stop time
            // editor, but only while the gradient checkbox is checked.
            _simpleGradientSettingsUI.ChangeTotalTime += new SimpleGradientSettingsUI.ChangeTotalTimeEventHandler(_simpleGradientSettingsUI_ChangeTotalTime);
            // Errors reported by the child go through AddErrorEvent to the base class
            // AddErrorMessage, like this control's own errors.
            _simpleGradientSettingsUI.AddErrorEvent += new AddErrorInformationEventHandler(this.AddErrorEvent);

            // Requests to set a property on _resources are answered by
            // _resources_SetResourcePropertyEvent, which returns OK.
            this._resources.SetResourcePropertyEvent += new MethodUIResources.SetResourcePropertyEventHandler(this._resources_SetResourcePropertyEvent);
            _resourceProcedure.SetMethodUIResource(_resources);

            _simpleGradientSettingsUI.Show();
            _simpleGradientSettingsUI.IsSimpleMethodUI = true;
            // Sets the unchecked state, the GradientOff mode and an editable stop time explicitly,
            // so the initial state does not depend on CheckedChanged firing when Checked is
            // assigned the value it already has.
            this._ultraCheckGradient.Checked = false;
            this._simpleGradientSettingsUI.SetSimpleMethodSettingsMode(SimpleGradientSettingsUI.EnumSimpleMethodSettingMode.GradientOff);
            this._ultraNumericLCStopTime.ReadOnly = false;
        }
        #endregion constructor

        #region IUCUIMethodModifyState Members
        /// <summary>
        /// Configuration setting
        /// </summary>
        /// <param name="xmlConfigSettings">Configuration setting</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // The XML string is turned into UTF-16 bytes for XmlReader. GetMethodSettings writes
            // its XML through a StringWriter, whose encoding is also UTF-16.
            MemoryStream mstream = new MemoryStream(Encoding.Unicode.GetBytes(xmlConfigSettings));
            XmlSerializer serializer = ConfigData.Serializer;

            try
            {
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // Prohibiting DTDs and clearing the resolver stops the reader from processing a
                // DTD or fetching external resources while parsing the configuration.
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                XmlReader reader = XmlReader.Create(mstream, readerSettings);
                // XmlSerializer reports read failures as InvalidOperationException, so malformed
                // XML lands in the catch below. On failure _configData keeps its earlier value,
                // because the assignment never happens.
                _configData = (ConfigData)serializer.Deserialize(reader);
            }
            catch (System.InvalidOperationException ex)
            {
                // Logs the failure, then raises an argument exception that wraps the serializer
                // error, so the caller sees the original cause.
                NotifyLogEntry("error configuration XML", "error configuration XML");
                throw ExceptionHelper.CreateArgumentException("error configuration XML", ex, true);
            }

            // GetModelName indexes ModuleConfigDataList by the operation mode, so the list must
            // hold as many module entries as that mode reads, up to three for TGE.
            this.HeaderText = GetModelName();
            UpdateHeaderSubText();
            this.ErrorMessage = string.Empty;

            //  Gradient setting sheet display
            _gradientGraphUI.SetPumpMode(_configData.OperationMode);
            // In ISO mode the gradient panel is hidden. UpdateUI and ValidateMethodSettings
            // likewise skip the gradient child in that mode.
            if (_configData.OperationMode == PumpMode.ISO)
            {
                _ultraPanelGradient.Visible = false;
            }

            // Flow Program collapse
            _ultraExpandableGraph.Expanded = false;
            // Collapse state display
            _ultraExpandableGraph.ExpansionIndicator = GroupBoxExpansionIndicator.Near;
            // Create resource list
            _resourceProcedure.CreateCommandList(_configData);
        }

        /// <summary>
        /// Method setting
        /// </summary>
        /// <param name="xmlMethodSettings">Method setting</param>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            MemoryStream mstream = new MemoryStream(Encoding.Unicode.GetBytes(xmlMethodSettings));
            XmlSerializer serializer = MethodData.Serializer;

            try
            {
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                XmlReader reader = XmlReader.Create(mstream, readerSettings);
                // Same restricted reader settings as SetConfigSettings. Errors are logged with the
                // localized and English invalid-method messages, then raised as an argument
                // exception.
                _data = (MethodData)serializer.Deserialize(reader);
            }
            catch (System.InvalidOperationException ex)
            {
                NotifyLogEntry(MethodBaseUI.InvalidMethodLogMessageLocalized, MethodBaseUI.InvalidMethodLogMessageEn);
                throw ExceptionHelper.CreateArgumentException(MethodBaseUI.InvalidMethodLogMessageLocalized, ex, true);
            }

            // Without a prior SetConfigSettings call, the configuration stored in the method by
            // GetMethodSettings is used. An empty value ends the load with a fatal exception.
            if (_configData == null)
            {
                if (string.IsNullOrEmpty(_data.ConfigurationXml))
                {
                    NotifyLogEntry(
                        "Configuration is not setting in method settings xml.",
                        "Configuration is not setting in method settings xml.");
                    throw ExceptionHelper.CreateRCFatalException("Configuration is not setting in method settings xml.", true);
                }

                try
                {
                    // A UCFatalException from this call leaves the configuration null, so the
                    // check below reports it. Other exception types, such as the argument
                    // exception for bad XML, propagate to the caller.
                    SetConfigSettings(_data.ConfigurationXml);
                }
                catch (Calvetix.UniversalControl.Types.UCFatalException)
                {
                    _configData = null;
                }

            }

            if (_configData == null)
            {
                NotifyLogEntry(
                    "Configuration is not setting",
                    "Configuration is not setting");
                throw ExceptionHelper.CreateRCFatalException("Configuration is not setting", true);
            }

            // Runs only once both the method and the configuration are present, because UpdateUI
            // reads both.
            UpdateUI();
        }

        /// <summary>
        /// Acquire method setting
        /// </summary>
        /// <param name="xmlMethodSettings">Method setting</param>
        public void GetMethodSettings(out string xmlMethodSettings)
        {
            // Lets settings be fetched even when SetMethodSettings was never called: the controls'
            // values are then written into a fresh MethodData.
            if (_data == null)
            {
                _data = new MethodData();
            }

            // Nothing is serialized when any check fails. The data exception is the caller's only
            // result, and the error marks set by validation stay on screen.
            if (this.ValidateMethodSettings() == false)
            {
                throw ExceptionHelper.CreateDataException("ValidateMethodSettings is failed", true);
            }

            // Copies flow, pressure limits, unit, stop time and the gradient program from the
            // controls into _data. The serialized output therefore reflects the screen, not what
            // was last loaded.
            GetMethodData();
            // Embeds the current configuration, so a later SetMethodSettings call can restore it
            // without a separate SetConfigSettings call.
            _data.ConfigurationXml = XmlUtil.GetSerializedString(typeof(ConfigData), _configData);

            MemoryStream mstream = new MemoryStream();
            XmlSerializer serializer = MethodData.Serializer;
            // StringWriter reports UTF-16 as its encoding, so the XML declaration written here
            // matches the UTF-16 bytes that SetMethodSettings builds when the text is read back.
            StringWriter sw = new StringWriter();
            serializer.Serialize(sw, _data);
            xmlMethodSettings = sw.ToString();
        }

        /// <summary>
        /// Check the value on the setting screen
        /// </summary>
        /// <returns>True(OK) or False(NG)</returns>
        public bool ValidateMethodSettings()
        {
            // Each check runs even after an earlier one fails, with no short-circuit, so every
            // invalid editor gets its error at once.
            bool result = true;

            // Validate Flow
            if (this.ValidateNumeric(this._ultraNumericEditorFlow, MethodData.MIN_FLOW, MethodData.MAX_FLOW) == false)
            {
                result = false;
            }

            // Validate LC Stop Time
            if (this.ValidateLCStopTime() == false)
            {
                result = false;
            }

            //Validate Pressure
            if (ValidatePressure() == false)
            {
                result = false;
            }

            // The gradient child is validated only when the pump is not in ISO mode, which matches
            // the panel being hidden in that mode.
            if (_configData.OperationMode != PumpMode.ISO)
            {
                if (_simpleGradientSettingsUI.ValidateData() == false)
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Display Help 
        /// </summary>
        public void ShowHelp()
        {
            // Uses the help ID chosen in the constructor.
            this.ShowHelpDialog();
        }
        #endregion IUCUIMethodModifyState Members

        #region IUCUIMethodModifyStateProgress Members
        /// <summary>
        /// Tab switching
        /// </summary>
        public void ActivateTab(int deviceType, int data)
        {
        }
        #endregion IUCUIMethodModifyStateProgress Members

        #region IUCUIMethodModifyStateEvents Members
        /// <summary>
        /// Driver request event
        /// </summary>
        public event Calvetix.UniversalControl.Types.DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// Event notification
        /// Log entry.
        /// </summary>
        public event Calvetix.UniversalControl.Types.LogEntryEventHandler LogEntry;

        /// <summary>
        /// Event notification
        /// Update expected trace for GC.
        /// </summary>
        public event Calvetix.UniversalControl.Types.UpdateExpectedTraceEventHandler UpdateExpectedTrace;
        #endregion IUCUIMethodModifyStateEvents Members

        #region private Event

        /// <summary>
        /// The request list is passed by ref, so a handler can replace the array. With no
        /// subscriber the call does nothing.
        /// </summary>
        private void FireDriverRequest(
            string[] identifiers,
            IUCDriverRequest[] driverRequestList)
        {

            if (this.DriverRequest != null)
            {
                this.DriverRequest(identifiers, ref driverRequestList);
            }
        }

        /// <summary>
        /// An exception thrown by a trace subscriber is logged as a warning and swallowed, so it
        /// never reaches the caller.
        /// </summary>
        private void FireUpdateExpectedTrace(int traceNumber, double[] time, double[] data)
        {
            if (this.UpdateExpectedTrace != null)
            {
                try
                {
                    this.UpdateExpectedTrace(traceNumber, time, data);
                }
                catch (Exception ex)
                {
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, ex.Message);
                }
            }
        }

        #endregion

        #region IUCUIMethodModifyState Members

        /// <summary>
        /// Method Modify State
        /// </summary>
        /// <returns></returns>
        public bool IsDirty()
        {
            // The child's flag is checked first. UpdateUI only clears _isDirty, so the result
            // stays true while the child still reports changes.
            if (this._simpleGradientSettingsUI.IsDirty)
            {
                return true;
            }

            return _isDirty;
        }

        /// <summary>
        /// Method Read Only State
        /// </summary>
        /// <param name="readOnly"></param>
        public void SetReadOnlyMode(bool readOnly)
        {
            this._ultraNumericEditorFlow.ReadOnly = readOnly;
            this._ultraNumericMinPressure.ReadOnly = readOnly;
            this._ultraNumericMaxPressure.ReadOnly = readOnly;
            // The stop time editor is editable only when UseAdvancedGradientSetting is true, which
            // corresponds to the unchecked gradient box. Otherwise it stays read-only even in edit
            // mode, because the child's total time drives it. Reads _data, so a method must
            // already be set.
            if (_data.UseAdvancedGradientSetting)
            {
                this._ultraNumericLCStopTime.ReadOnly = readOnly;
            }
            else
            {
                this._ultraNumericLCStopTime.ReadOnly = true;
            }
            // Read-only mode is passed on to the child, which applies it to its own controls.
            this._simpleGradientSettingsUI.SetReadOnlyMode(readOnly);
        }

        /// <summary>
        /// Modify Status Change Event
        /// </summary>
        public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent;

        #endregion

        #region IUCUIMethodModifyState Members

        /// <summary>
        /// Set up interface to use in UI
        /// To use in GetResourceInterface
        /// </summary>
        /// <param name="interfaceAccess">IRCInterfaceAccesProvider type interface access</param>
        public void SetInterfaceAccessProvider(Calvetix.UniversalControl.InterfaceAccess.IUCInterfaceAccessProvider interfaceAccess)
        {
            // Each early return leaves _systemControllerResources null. SetPumpA_Mode and
            // ChangeFlowResourceProperty then do nothing.
            if (interfaceAccess == null)
            {
                return;
            }

            IUCResourcesProvider resourceProvider = interfaceAccess as IUCResourcesProvider;
            if (resourceProvider == null)
            {
                return;
            }

            // Acquire System Controller
            IUCResources resource;
            resourceProvider.GetResourceInterface(MethodUIResources.ID_RESOURCE_PROPERTIES, out resource);
            if (resource == null)
            {
                return;
            }

            IUCKeyValue result;
            // The module type value is not used. The call only confirms that the resource answers
            // with OK before it is kept.
            IUCResourceResult ret = resource.GetResourceProperty(MethodUIResources.ID_MODULE_TYPE, out result);
            if (ret.ResourceResult != EResourceResult.OK)
            {
                return;
            }

            this._systemControllerResources = resource;
        }

        /// <summary>
        /// Get Resource Interface
        /// </summary>
        /// <param name="identifier">Acquisition target identified character string</param>
        /// <param name="resources">Created resource interface</param>
        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            // Only the resource-properties identifier yields an interface. Any other identifier
            // gets null.
            if (identifier == MethodUIResources.ID_RESOURCE_PROPERTIES)
            {
                resources = _resources;
                return;
            }
            resources = null;
        }
        #endregion

        #region UI method
        #region Update UI
        /// <summary>
        /// Update UI
        /// </summary>
        private void UpdateUI()
        {
            // Change Operation Mode
            SetPumpA_Mode();

            // The method's own unit is adopted first, so SyncPressureUnit loads the editors in
            // that unit before converting them to the configuration's unit.
            _pressureUnit = _data.PressureUnit;

            // For example, limits stored in MPa with a configuration set to bar are first shown as
            // MPa doubles, then converted and shown as whole bar values.
            SyncPressureUnit();
            UpdateHeaderSubText();

            // The method's program becomes the shared list. For non-ISO modes,
            // UpdateRetentionTimePanel then prepends the time 0 row to it.
            _advancedTimeProgram = _data.FlowProgram;
            UpdateGeneralPanel();
            // ISO mode skips the gradient child, whose panel was hidden in SetConfigSettings.
            if (_configData.OperationMode != PumpMode.ISO)
            {
                UpdateRetentionTimePanel();
            }
            // Validate
            ValidateMethodSettings();

            // Cleared last, because the editor assignments above raise ValueChanged, which sets
            // _isDirty. Loading alone therefore does not count as a change.
            _isDirty = false;
        }

        /// <summary>
        /// Change Header string
        /// </summary>
        private void UpdateHeaderSubText()
        {
            // With no modules configured, a generic mode label is built for the LC30AD pump with
            // no valve. Otherwise the configuration's tab label is used.
            if (_configData.ModuleConfigDataList == null || _configData.ModuleConfigDataList.Count == 0)
            {
                this.HeaderSubText = this.GetOperationModeShowText(
                    _configData.OperationMode,
                    EnumPumpType.LC30AD,
                    EnumSolenoidValveType.None);
            }
            else
            {
                this.HeaderSubText = _configData.GetTabLabel();
            }
        }

        /// <summary>
        /// Writing Mode setting change
        /// </summary>
        private void SetPumpA_Mode()
        {
            // Runs only when the first configured module sits on port A. Every other layout leaves
            // the pump A mode property untouched.
            if (_configData.ModuleConfigDataList.Count == 0 ||
                 _configData.ModuleConfigDataList[0] == null ||
                 _configData.ModuleConfigDataList[0].ModulePort != EnumModulePort.A)
            {
                return;
            }

            if (_systemControllerResources == null)
            {
                return;
            }

            IUCKeyValue sender = null;
            // Reads the pump A mode property and requires an integer key value, then writes the
            // operation mode's numeric value into it.
            IUCResourceResult result = _systemControllerResources.GetResourceProperty(MethodUIResources.ID_PUMP_A_PUMPMODE, out sender);
            if (result.ResourceResult != EResourceResult.OK)
            {
                return;
            }

            IUCKeyValueInt sender2 = sender as IUCKeyValueInt;
            if (sender2 == null)
            {
                return;
            }

            sender2.Value = (int)(this._configData.OperationMode);
            this._systemControllerResources.SetResourceProperty(sender2);
        }

        /// <summary>
        /// Reflects the value recorded in the inspection data in the display data.
        /// </summary>
        private void SyncPressureUnit()
        {
            // The limits are loaded in the method's unit, and UpdatePressureUnit then converts
            // them if the configuration's unit differs. Reversing the two steps would convert
            // stale editor values.
            SetMinimumPressureLimit(_data.MinimumPressureLimit, _data.PressureUnit);
            SetMaximumPressureLimit(_data.MaximumPressureLimit, _data.PressureUnit);

            UpdatePressureUnit(_configData.PressureUnitType);
        }

        /// <summary>
        /// Update general panel
        /// </summary>
        private void UpdateGeneralPanel()
        {
            // Editor assignments here raise ValueChanged. UpdateUI clears _isDirty afterwards for
            // that reason.
            _ultraNumericEditorFlow.Value = _data.Flow;
            _ultraNumericLCStopTime.Value = _data.StopTime;

            // The stop time is given to the child and the graph before the graph is redrawn from
            // the program.
            _simpleGradientSettingsUI.LCStopTime = this._data.StopTime;
            _gradientGraphUI.LCStopTime = this._data.StopTime;
            _gradientGraphUI.UpdateGraph(_advancedTimeProgram);
        }

        /// <summary>
        /// Update retention time panel
        /// </summary>
        private void UpdateRetentionTimePanel()
        {
            // For Initial value of gradation screen

            FlowProgramData flowProgramData = new FlowProgramData();
            // MethodData keeps the starting composition in scalar fields and FlowProgram holds
            // only the later rows. The two are rejoined here as one list whose first row is at
            // time 0.
            flowProgramData.Time = 0;
            flowProgramData.Flow = _data.Flow;
            flowProgramData.PercentB = _data.PercentB;
            flowProgramData.PercentC = _data.PercentC;
            flowProgramData.PercentD = _data.PercentD;
            flowProgramData.CurveB = _data.CurveB;
            flowProgramData.CurveC = _data.CurveC;
            flowProgramData.CurveD = _data.CurveD;
            // Inserted at the front, so the child and GetRetentionTimePanel can treat index 0 as
            // the starting row.
            _advancedTimeProgram.Insert(0, flowProgramData);

            // The checkbox is the inverse of UseAdvancedGradientSetting, matching
            // GetRetentionTimePanel.
            this._ultraCheckGradient.Checked = !_data.UseAdvancedGradientSetting;

            // The child is hidden while its contents are rebuilt and shown again afterwards.
            _simpleGradientSettingsUI.Visible = false;
            _simpleGradientSettingsUI.UpdateUI(this._configData.OperationMode, this._data.StopTime, _advancedTimeProgram, false);
            _simpleGradientSettingsUI.Visible = true;
        }

        #endregion

        #region Get MethodData
        /// <summary>
        /// Get data of each area for method modification screen
        /// </summary>
        private void GetMethodData()
        {
            // Both steps write into _data. GetRetentionTimePanel reads the flow editor itself
            // rather than depending on GetGeneralPanel.
            GetGeneralPanel();
            GetRetentionTimePanel();
        }

        /// <summary>
        /// Acquire data of parameter panel of method modification screen
        /// </summary>
        private void GetGeneralPanel()
        {
            // The cast requires the editor's value to be a boxed double. The flow editor is
            // configured as Double in InitializeComponent.
            _data.Flow = (double)_ultraNumericEditorFlow.Value;


            // The maximum editor's numeric type decides how both limits are unboxed.
            // SetNumericEditorValue gives both editors integers for kgf, bar and psi, and doubles
            // for MPa.
            if (this._ultraNumericMaxPressure.NumericType == NumericType.Double)
            {
                _data.MaximumPressureLimit = (double)_ultraNumericMaxPressure.Value;
                _data.MinimumPressureLimit = (double)_ultraNumericMinPressure.Value;
            }
            else
            {
                _data.MaximumPressureLimit = (int)_ultraNumericMaxPressure.Value;
                _data.MinimumPressureLimit = (int)_ultraNumericMinPressure.Value;
            }
            // The unit is saved next to the limits, so a reload knows which unit the stored
            // numbers use.
            _data.PressureUnit = _pressureUnit;

            _stopTime = (double)_ultraNumericLCStopTime.Value;
            _data.StopTime = _stopTime;
        }

        /// <summary>
        /// Gets retention time panel data of method modification screen
        /// </summary>
        private void GetRetentionTimePanel()
        {
            // The checkbox is the inverse of the stored flag: unchecked means
            // UseAdvancedGradientSetting is true.
            if (!_ultraCheckGradient.Checked)
            {
                _data.UseAdvancedGradientSetting = true;
            }
            else
            {
                _data.UseAdvancedGradientSetting = false;
            }

            // Gets the last input data of the Gradient setting sheet
            double flow = (double)_ultraNumericEditorFlow.Value;
            double preStopTime = 0;
            // The child returns the whole program with the time 0 row at index 0. The returned
            // previous stop time is not used here.
            _simpleGradientSettingsUI.GetData(flow, out _advancedTimeProgram, out preStopTime, true);

            // Set value at 0 of FlowProgramData
            _data.PercentB = _advancedTimeProgram[0].PercentB;
            _data.PercentC = _advancedTimeProgram[0].PercentC;
            _data.PercentD = _advancedTimeProgram[0].PercentD;
            _data.CurveB = _advancedTimeProgram[0].CurveB;
            _data.CurveC = _advancedTimeProgram[0].CurveC;
            _data.CurveD = _advancedTimeProgram[0].CurveD;

            // Set FlowPrgram after 0
            if (_ultraCheckGradient.Checked)
            {
                _data.FlowProgram = new List<FlowProgramData>();
                foreach (var data in _advancedTimeProgram)
                {
                    if (!data.Time.Equals(0))
                    {
                        _data.FlowProgram.Add(data);
                    }
                }
            }
            else
            {
                _data.FlowProgram = null;
            }
        }
        #endregion
        #endregion

        #region Private common function
        #region GetUIText
        /// <summary>
        /// Create Operation Mode display character string
        /// </summary>
        /// <param name="operationMode"></param>
        /// <param name="pumpType"></param>
        /// <param name="valveType"></param>
        /// <returns></returns>
        private string GetOperationModeShowText(
            PumpMode operationMode,
            EnumPumpType pumpType,
            EnumSolenoidValveType valveType)
        {
            // In LPGE mode, an LC30AD pump with an FCV15AL valve gets the QGE text. Any mode not
            // listed gives an empty string. The only call site passes the LC30AD pump with no
            // valve, so LPGE shows the LPGE text.
            string text = "";
            // Change to use character string acquired from resources
            if (operationMode == PumpMode.ISO)
            {
                text = Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.ISO;
            }
            else if (operationMode == PumpMode.BGE)
            {
                text = Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.BGE;
            }
            else if (operationMode == PumpMode.TGE)
            {
                text = Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.TGE;
            }
            else if (operationMode == PumpMode.LPGE)
            {
                if (pumpType == EnumPumpType.LC30AD && valveType == EnumSolenoidValveType.FCV15AL)
                {
                    text = Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.QGE;
                }
                else
                {
                    text = Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.LPGE;
                }
            }
            else
            {
                text = string.Empty;
            }

            return text;
        }

        /// <summary>
        /// Acquire UI display name
        /// </summary>
        /// <returns>UI display name</returns>
        private string GetModelName()
        {
            // The number of module names joined depends on the mode: one for ISO and LPGE, two for
            // BGE and BGEx2, three for TGE. For example, TGE with models X, Y and Z gives "X, Y,
            // Z". Other modes leave the string empty.
            string modelName = string.Empty;

            switch (_configData.OperationMode)
            {
                case PumpMode.ISO:
                    modelName = string.Format("{0}", (_configData.ModuleConfigDataList[PUMP_A] as ModuleConfigData).ModelName);
                    break;
                case PumpMode.BGE:
                    modelName = string.Format("{0}, {1}", (_configData.ModuleConfigDataList[PUMP_A] as ModuleConfigData).ModelName,
                        (_configData.ModuleConfigDataList[PUMP_B] as ModuleConfigData).ModelName);
                    break;
                case PumpMode.TGE:
                    modelName = string.Format("{0}, {1}, {2}",
                        (_configData.ModuleConfigDataList[PUMP_A] as ModuleConfigData).ModelName,
                        (_configData.ModuleConfigDataList[PUMP_B] as ModuleConfigData).ModelName,
                        (_configData.ModuleConfigDataList[PUMP_C] as ModuleConfigData).ModelName);
                    break;
                case PumpMode.LPGE:
                    modelName = string.Format("{0}", (_configData.ModuleConfigDataList[PUMP_A] as ModuleConfigData).ModelName);
                    break;
                case PumpMode.BGEx2:
                    modelName = string.Format("{0}, {1}", (_configData.ModuleConfigDataList[PUMP_A] as ModuleConfigData).ModelName,
                        (_configData.ModuleConfigDataList[PUMP_B] as ModuleConfigData).ModelName);
                    break;
            }

            return modelName;
        }

        /// <summary>
        /// Acquire character string corresponds to pressure unit type
        /// </summary>
        /// <param name="pressureUnitType">pressure unit type</param>
        /// <returns>String corresponding to pressure unit type</returns>
        private string GetPressureUnitType(EnumPressureUnitType pressureUnitType)
        {
            // Delegates to UnitConverter for the unit label shown beside both pressure editors.
            return UnitConverter.GetPressureUnitType(pressureUnitType);
        }
        #endregion

        #region Pressure limit method
        /// <summary>
        /// Minimum pressure limit setting
        /// </summary>
        /// <param name="value">Minimum pressure limit value</param>
        /// <param name="pressureUnit">pressure unit</param>
        private void SetMinimumPressureLimit(double value, EnumPressureUnitType pressureUnit)
        {
            // The minimum editor's numeric type and mask follow the unit given here.
            SetNumericEditorValue(_ultraNumericMinPressure, value, pressureUnit);
        }

        /// <summary>
        /// Maximum pressure limit setting
        /// </summary>
        /// <param name="value">Maximum pressure limit</param>
        /// <param name="pressureUnit">pressure unit</param>
        private void SetMaximumPressureLimit(double value, EnumPressureUnitType pressureUnit)
        {
            // Same as the minimum setter, applied to the maximum editor.
            SetNumericEditorValue(_ultraNumericMaxPressure, value, pressureUnit);
        }

        /// <summary>
        /// Get minimum pressure limit value
        /// </summary>
        /// <returns>Minimum pressure limit value</returns>
        private double GetMinimumPressureLimit()
        {
            // Unboxes according to the editor's current numeric type, and widens integer values to
            // double so callers get one type.
            double value = 0;
            if (this._ultraNumericMinPressure.NumericType == NumericType.Double)
            {
                value = (double)this._ultraNumericMinPressure.Value;
            }
            else
            {
                value = (int)this._ultraNumericMinPressure.Value;
            }
            return value;
        }

        /// <summary>
        /// Get maximum pressure limit value
        /// </summary>
        /// <returns>Maximum pressure limit value</returns>
        private double GetMaximumPressureLimit()
        {
            // Same unboxing as the minimum getter, applied to the maximum editor.
            double value = 0;
            if (this._ultraNumericMaxPressure.NumericType == NumericType.Double)
            {
                value = (double)this._ultraNumericMaxPressure.Value;
            }
            else
            {
                value = (int)this._ultraNumericMaxPressure.Value;
            }
            return value;
        }

        /// <summary>
        /// Numerical input editor value setting
        /// </summary>
        /// <param name="editor">Numerical inputeditor</param>
        /// <param name="value">Setting value</param>
        /// <param name="pressureUnit">pressure unit</param>
        private void SetNumericEditorValue(CalvetixNumericEditor editor, double value, EnumPressureUnitType pressureUnit)
        {
            this._ultraNumericMaxPressure.MaskInput = string.Empty;
            int intValue = -1;


            // Each unit sets the editor's type, mask and value together: kgf uses a four-digit
            // integer, bar and psi five-digit integers, and MPa a double rounded to two places
            // with a one-decimal mask. An unknown unit falls to default and leaves the editor as
            // it was.
            switch (pressureUnit)
            {
                case EnumPressureUnitType.Unit_kgf:
                    editor.NumericType = NumericType.Integer;
                    editor.MaskInput = "nnnn";
                    CalvetixNumericEditor.MathRound(value, out intValue);
                    editor.Value = intValue;
                    break;
                case EnumPressureUnitType.Unit_bar:
                    editor.NumericType = NumericType.Integer;
                    editor.MaskInput = "nnnnn";
                    CalvetixNumericEditor.MathRound(value, out intValue);
                    editor.Value = intValue;
                    break;
                case EnumPressureUnitType.Unit_MPa:
                    editor.NumericType = NumericType.Double;
                    editor.MaskInput = "nnn.n";
                    CalvetixNumericEditor.MathRound(ref value, 2);
                    editor.Value = value;
                    break;
                case EnumPressureUnitType.Unit_psi:
                    editor.NumericType = NumericType.Integer;
                    editor.MaskInput = "nnnnn";
                    CalvetixNumericEditor.MathRound(value, out intValue);
                    editor.Value = intValue;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Change of pressure unit
        /// </summary>
        /// <param name="newType">New pressure unit type</param>
        private void UpdatePressureUnit(EnumPressureUnitType newType)
        {
            // Returns early until a method is loaded, so the editors are not converted before they
            // hold method values.
            if (_data == null)
            {
                return;
            }

            // These values are in _pressureUnit, the unit the editors were last filled in.
            double minPressure = GetMinimumPressureLimit();
            double maxPressure = GetMaximumPressureLimit();

            // Method Setting information uses it as it is
            double newMinPressure = minPressure;
            double newMaxPressure = maxPressure;

            // When pressure unit is changed, unit conversion is done and setting value is updated
            if (_pressureUnit != newType)
            {
                newMinPressure = UnitConverter.ConvertPressureUnit(minPressure, _pressureUnit, newType, true);
                newMaxPressure = UnitConverter.ConvertPressureUnit(maxPressure, _pressureUnit, newType, true);

                SetMinimumPressureLimit(newMinPressure, newType);
                SetMaximumPressureLimit(newMaxPressure, newType);
            }

            // The bounds are recomputed in the new unit on every call, even without a conversion,
            // so ValidatePressure always compares values in matching units.
            MethodData.GetPressureLimit(_configData, newType, out _min_maximumPressure, out _max_pressure, out _min_minimumPressure);
            this._ultraLabelPressureUnitMin.Text = GetPressureUnitType(newType);
            this._ultraLabelPressureUnitMax.Text = GetPressureUnitType(newType);

            // Recorded last, so the comparison above sees the unit the editors held before this
            // call.
            _pressureUnit = newType;
        }

        /// <summary>
        /// Pressure limit value input check
        /// </summary>
        /// <returns>True:OK, False:NG</returns>
        private bool ValidatePressure()
        {
            // Runs three checks: the minimum editor against the minimum-minimum and maximum
            // bounds, the maximum editor against the minimum-maximum and maximum bounds, and, only
            // when both pass, the maximum editor against the minimum editor's value as its lower
            // bound.
            bool result = true;

            // min
            bool ret = true;

            // Both editors get their type from the same unit in SetNumericEditorValue, so the
            // minimum editor's type stands for both. For integer units the bounds are truncated by
            // the casts, so 1000.0 becomes 1000 and 0.5 becomes 0.
            if (_ultraNumericMinPressure.NumericType == NumericType.Integer)
            {
                ret = this.ValidateNumeric(this._ultraNumericMinPressure, (int)_min_minimumPressure, (int)_max_pressure);
            }
            else if (_ultraNumericMinPressure.NumericType == NumericType.Double)
            {
                ret = this.ValidateNumeric(this._ultraNumericMinPressure, _min_minimumPressure, _max_pressure);
            }
            else
            {
                System.Diagnostics.Debug.Fail("The NumericType is unexpexted type.");
                ret = false;
            }

            if (ret == false)
            {
                result = false;
            }

            // max
            if (_ultraNumericMinPressure.NumericType == NumericType.Integer)
            {
                ret = this.ValidateNumeric(this._ultraNumericMaxPressure, (int)_min_maximumPressure, (int)_max_pressure);
            }
            else if (_ultraNumericMinPressure.NumericType == NumericType.Double)
            {
                ret = this.ValidateNumeric(this._ultraNumericMaxPressure, _min_maximumPressure, _max_pressure);
            }
            else
            {
                System.Diagnostics.Debug.Fail("The NumericType is unexpexted type.");
                ret = false;
            }

            if (ret == false)
            {
                result = false;
            }

            // For example, a minimum of 10 and a maximum of 5 pass the first two checks but fail
            // here, because the maximum editor is checked against the range from 10 up to
            // _max_pressure.
            if (result)
            {
                // max must not be below min
                double max;
                if (this._ultraNumericMinPressure.NumericType == NumericType.Double)
                {
                    max = (double)this._ultraNumericMinPressure.Value;
                }
                else
                {
                    max = (int)this._ultraNumericMinPressure.Value;
                }
                if (_ultraNumericMinPressure.NumericType == NumericType.Integer)
                {
                    ret = this.ValidateNumeric(this._ultraNumericMaxPressure, (int)max, (int)_max_pressure);
                }
                else if (_ultraNumericMinPressure.NumericType == NumericType.Double)
                {
                    ret = this.ValidateNumeric(this._ultraNumericMaxPressure, max, _max_pressure);
                }
                else
                {
                    System.Diagnostics.Debug.Fail("The NumericType is unexpexted type.");
                    ret = false;
                }
                if (ret == false)
                {
                    result = false;
                }
            }


            return result;
        }

        #endregion

        /// <summary>
        /// Error information setting
        /// </summary>
        /// <param name="sender">Error setting control</param>
        /// <param name="message">Error information character string</param>
        protected override void SetErrorProvider(Control sender, string message)
        {
            // Sets the icon next to the control, then forwards the same message with the control's
            // TabIndex as the sender ID. An empty message, used to clear an error, is forwarded as
            // well.
            this._errorProvider.SetError(sender, message);

            AddErrorInformationEventArgs eventArgs = new AddErrorInformationEventArgs(this);
            eventArgs.SenderID = sender.TabIndex;
            eventArgs.Message = message;

            AddErrorEvent(sender, eventArgs);
        }

        /// <summary>
        ///  Stop time Significant Digits Check
        /// </summary>
        private void CheckStopTimeSignificantDigits(CalvetixNumericEditor target)
        {
        }
        #endregion

        #region control event
        /// <summary>
        /// Notify the driver of an error
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event parameter</param>
        private void AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            // Child controls and the graph raise errors through this handler, which passes them to
            // the base class.
            AddErrorMessage(sender, e);
        }

        /// <summary>
        /// Open Close Event for Graph Expandable
        /// </summary>
        private void ExpandableGraph_ExpandedStateChanged(object sender, EventArgs e)
        {
            // Stacks the panels after the graph box expands or collapses. The graph panel's height
            // comes from the general parameter panel plus the bottom margin. The gradient panel
            // starts MARGIN_BETWEEN_PANELS below it and stretches to the main panel's bottom minus
            // the margin. For example, a 100 px parameter panel gives a 104 px graph panel and a
            // gradient panel starting 109 px below its top.
            _ultraPanelGeneralparameter.Top = 0;
            _ultraPanelGraph.Height = _ultraPanelGeneralparameter.Top + _ultraPanelGeneralparameter.Height + GRAPH_PANEL_MARGIN_BUTTOM;
            _ultraPanelGradient.Top = _ultraPanelGraph.Top + _ultraPanelGraph.Height + MARGIN_BETWEEN_PANELS;
            _ultraPanelGradient.Height = _ultraPanelMain.Height - (_ultraPanelGradient.Top + GRAPH_PANEL_MARGIN_BUTTOM);

            // The settings panel fills what remains of the gradient panel below its own top, less
            // the bottom margin.
            _ultraPanelGradientSetting.Height = _ultraPanelGradient.Height - _ultraPanelGradientSetting.Top - GRAPH_PANEL_MARGIN_BUTTOM;
        }

        /// <summary>
        /// DirtyEvent fire
        /// </summary>
        private void FireDirtyEvent()
        {
            // Raised with no arguments. Subscribers query IsDirty for the actual state.
            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }

        /// <summary>
        /// Event when LC stop time value changes
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event parameter</param>
        private void _ultraNumericLCStopTime_ValueChanged(object sender, EventArgs e)
        {
            // If the value cannot be read as a double, for example while the editor is empty, no
            // event is raised. This handler raises DirtyEvent but does not set _isDirty.
            try
            {
                double data = (double)this._ultraNumericLCStopTime.Value;
            }
            catch (Exception)
            {
                return;
            }


            FireDirtyEvent();
        }

        /// <summary>
        /// Event when graph value changed event and curve type changed a event
        /// </summary>
        private void UserControlUI_DirtyEvent()
        {
            // Forwards the child's and the graph's change notices unchanged.
            FireDirtyEvent();
        }

        /// <summary>
        /// Event when stop time of gradient setting area is changed
        /// </summary>
        /// <param name="time">time</param>
        private void _simpleGradientSettingsUI_ChangeTotalTime(double time)
        {
            // Applies only while the gradient box is checked, when the stop time editor is
            // read-only. It sets the value and runs the same validation as leaving the editor. Any
            // exception from either step is swallowed.
            try
            {
                if (this._ultraCheckGradient.Checked)
                {

                    this._ultraNumericLCStopTime.Value = time;
                    Numeric_Leave(this._ultraNumericLCStopTime, new EventArgs());
                }
            }
            catch (Exception)
            {

            }
        }

        #region event Event handler

        /// <summary>
        /// Event of change of numeric input editor value
        /// </summary>
        private void NumericEditor_ValueChanged(object sender, EventArgs e)
        {
            // Shared by the flow and both pressure editors. The stop time editor has its own
            // ValueChanged handler.
            _isDirty = true;
            FireDirtyEvent();
        }

        /// <summary>
        /// Numerical value input check event for general panel
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event parameter</param>
        private void Numeric_Leave(object sender, EventArgs e)
        {
            // Dispatches on the editor being left. Flow is validated against the MethodData limits
            // and, if valid, sent to the system controller. Stop time is validated alone. Leaving
            // either pressure editor revalidates both.
            if (sender == _ultraNumericEditorFlow)
            {
                bool result = this.ValidateNumeric(this._ultraNumericEditorFlow, MethodData.MIN_FLOW, MethodData.MAX_FLOW);
                if (result == true)
                {
                    ChangeFlowResourceProperty();
                }
            }
            else if (sender == _ultraNumericLCStopTime)
            {

                bool result = this.ValidateLCStopTime();
                if (result == true)
                {
                }
            }
            else if (sender == _ultraNumericMinPressure)
            {
                this.ValidatePressure();
            }
            else if (sender == _ultraNumericMaxPressure)
            {
                this.ValidatePressure();
            }
        }

        /// <summary>
        /// Validate LC stop time value 
        /// </summary>
        /// <returns>True:OK, False:NG</returns>
        internal bool ValidateLCStopTime()
        {

            // Clear ErrorMessage
            this.SetErrorProvider(this._ultraNumericLCStopTime, string.Empty);

            // Error marks are cleared first, so a value that is now valid loses its old mark.
            // While the box is checked, the lower bound is the editor's own value; otherwise it is
            // 0, raised to MIN_LC_STOP_TIME. For example, with the box checked and 30 entered, the
            // range becomes 30 to MAX_LC_STOP_TIME.
            double upperValue = this.GetMaxTimeInFlowProgram();
            // A bound beyond the maximum stop time fails with the flow-time-over message before
            // the range check runs.
            if (MethodData.MAX_LC_STOP_TIME < upperValue)
            {
                this.SetErrorProvider(this._ultraNumericLCStopTime, string.Format(Properties.Resources.ErrorMessage_InvalidRange_Time_Over_FlowTime, MethodData.MAX_LC_STOP_TIME));
                return false;
            }
            if (upperValue < (double)MethodData.MIN_LC_STOP_TIME)
            {
                upperValue = MethodData.MIN_LC_STOP_TIME;
            }
            if (this.ValidateNumeric(this._ultraNumericLCStopTime, upperValue, MethodData.MAX_LC_STOP_TIME) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Acquire the maximum time for Gradient panel
        /// </summary>
        /// <returns>maximum time</returns>
        private double GetMaxTimeInFlowProgram()
        {
            // Returns 0 when the gradient box is unchecked or when the editor value is not a
            // readable double.
            double retval = 0;
            if (_ultraCheckGradient.Checked)
            {
                // Acquires the maximum time for the Gradient panel.
                try
                {
                    retval = (double)this._ultraNumericLCStopTime.Value;
                }
                catch (Exception)
                {
                    retval = 0;
                }
            }
            return retval;
        }
        #endregion

        /// <summary>
        /// Event of change of enable check changed event of graph
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event parameter</param>
        private void _ultraCheckGradient_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means GradientOn with the stop time editor locked, because the child's total
            // time then feeds it. Unchecked means GradientOff with the stop time editable.
            SimpleGradientSettingsUI.EnumSimpleMethodSettingMode gradient = SimpleGradientSettingsUI.EnumSimpleMethodSettingMode.GradientOff;
            if (this._ultraCheckGradient.Checked)
            {
                gradient = SimpleGradientSettingsUI.EnumSimpleMethodSettingMode.GradientOn;
                this._ultraNumericLCStopTime.ReadOnly = true;
            }
            else
            {
                this._ultraNumericLCStopTime.ReadOnly = false;
            }
            _simpleGradientSettingsUI.SetSimpleMethodSettingsMode(gradient);
        }
        #endregion control Event

        #region MethodPrameter
        /// <summary>
        /// UpdateResourceProperty
        /// Apply setting value to resource
        /// </summary>
        private void UpdateResourceProperty()
        {
        }

        /// <summary>
        /// Update this resource
        /// </summary>
        /// <param name="keyValue">Key Value</param>
        /// <returns>Resource Result</returns>
        private IUCResourceResult UpdateThisResource(IUCKeyValue keyValue)
        {
            // Applies nothing and always reports OK with an empty message.
            ResourceResult retVal = new ResourceResult(EResourceResult.OK, string.Empty);

            return retVal;
        }

        /// <summary>
        /// Every set request made on _resources is therefore acknowledged as OK.
        /// </summary>
        private IUCResourceResult _resources_SetResourcePropertyEvent(object sender, MethodUIResources.MethodUIResourcesEventArgs e)
        {
            IUCResourceResult Result = new ResourceResult(EResourceResult.OK, string.Empty);


            Result = UpdateThisResource(e.Value);

            return Result;
        }

        private void ChangeFlowResourceProperty()
        {
            // Needs the resource kept by SetInterfaceAccessProvider and at least one module whose
            // port name is "A". Otherwise the flow is not sent.
            if (_systemControllerResources == null)
            {
                return;
            }

            // Flow
            // Only controlled when pump A is configured
            bool targetUnit = false;
            foreach (ModuleConfigData mcd in _configData.ModuleConfigDataList)
            {
                if (mcd.ModulePortName == "A")
                {
                    targetUnit = true;
                    break;
                }
            }

            if (!targetUnit)
            {
                return;
            }

            double value = (double)this._ultraNumericEditorFlow.Value;

            IUCKeyValue result;
            // The result code of the read is not checked. A missing or non-double key value ends
            // the method through the type test below.
            _systemControllerResources.GetResourceProperty(MethodUIResources.ID_FLOW, out result);
            if (!(result is IUCKeyValueDouble))
            {
                return;
            }

            ((IUCKeyValueDouble)result).Value = value;
            // A rejected write is logged with the resource's own message, in both log languages.
            IUCResourceResult ret2 = _systemControllerResources.SetResourceProperty(result);
            if (ret2.ResourceResult != EResourceResult.OK)
            {
                this.NotifyLogEntry(ret2.ResultString, ret2.ResultString);
            }
        }
        #endregion MethodPrameter

        #region log
        /// <summary>
        /// Inform log entry
        /// </summary>
        /// <param name="localizedMessage">Character string of specified language</param>
        /// <param name="enMessage">Character string English</param>
        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            // The English text always goes to the driver log at error level. The LogEntry event is
            // raised only when something subscribes.
            DriverLogger.LogMessage(DriverLogger.LogLevel.Error, enMessage);

            if (this.LogEntry == null)
            {
                return;
            }

            this.LogEntry(localizedMessage, enMessage);
        }
        #endregion log

        #region Component Designer generated code
        /// <summary>
        /// Container for the error provider created in InitializeComponent. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CalvetixNumericEditor _ultraNumericEditorFlow;
        private CalvetixNumericEditor _ultraNumericLCStopTime;
        private CalvetixNumericEditor _ultraNumericMaxPressure;
        private CalvetixNumericEditor _ultraNumericMinPressure;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelGraph;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelGradient;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelGradientSetting;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelPressureUnitMax;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelPressureUnitMin;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableGraph;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxGraph;
        private GradientGraphUI _gradientGraphUI;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckGradient;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelGeneralparameter;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released here, and only when disposing. The base class
            // handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleMethodUI));
            Infragistics.Win.Misc.UltraLabel ultraLabelMax;
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabelMin;
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabelPressureUnit;
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabelFlowUnit;
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabelLCStopTimeUnit;
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabelLCStopTime;
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabelFlow;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this._ultraLabelPressureUnitMax = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelPressureUnitMin = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelGraph = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelGeneralparameter = new Infragistics.Win.Misc.UltraPanel();
            this._ultraNumericEditorFlow = new CalvetixNumericEditor();
            this._ultraNumericMinPressure = new CalvetixNumericEditor();
            this._ultraNumericLCStopTime = new CalvetixNumericEditor();
            this._ultraNumericMaxPressure = new CalvetixNumericEditor();
            this._ultraExpandableGraph = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableGroupBoxGraph = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gradientGraphUI = new GradientGraphUI();
            this._ultraPanelGradient = new Infragistics.Win.Misc.UltraPanel();
            this._ultraCheckGradient = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraPanelGradientSetting = new Infragistics.Win.Misc.UltraPanel();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ultraLabelMax = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelMin = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelPressureUnit = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelFlowUnit = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelLCStopTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelLCStopTime = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelFlow = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            this._ultraPanelGraph.ClientArea.SuspendLayout();
            this._ultraPanelGraph.SuspendLayout();
            this._ultraPanelGeneralparameter.ClientArea.SuspendLayout();
            this._ultraPanelGeneralparameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEditorFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMinPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericLCStopTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMaxPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableGraph)).BeginInit();
            this._ultraExpandableGraph.SuspendLayout();
            this._ultraExpandableGroupBoxGraph.SuspendLayout();
            this._ultraPanelGradient.ClientArea.SuspendLayout();
            this._ultraPanelGradient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckGradient)).BeginInit();
            this._ultraPanelGradientSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPictureDeviceIcon
            // 
            this._ultraPictureDeviceIcon.Image = Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.icon_pump;
            resources.ApplyResources(this._ultraPictureDeviceIcon, "_ultraPictureDeviceIcon");
            // 
            // _ultraPanelMain
            // 
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraPanelGradient);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraPanelGraph);
            resources.ApplyResources(this._ultraPanelMain, "_ultraPanelMain");
            // 
            // _ultraPictureErrorIcon
            // 
            resources.ApplyResources(this._ultraPictureErrorIcon, "_ultraPictureErrorIcon");
            // 
            // _ultraPanelAdvanced
            // 
            resources.ApplyResources(this._ultraPanelAdvanced, "_ultraPanelAdvanced");
            // 
            // _ultraExpandableTimeProgramUI
            // 
            this._ultraExpandableTimeProgramUI.Expanded = false;
            resources.ApplyResources(this._ultraExpandableTimeProgramUI, "_ultraExpandableTimeProgramUI");
            // 
            // _ultraLabelMax
            // 
            resources.ApplyResources(ultraLabelMax, "_ultraLabelMax");
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance10, "appearance10");
            ultraLabelMax.Appearance = appearance10;
            ultraLabelMax.Name = "_ultraLabelMax";
            // 
            // _ultraLabelMin
            // 
            resources.ApplyResources(ultraLabelMin, "_ultraLabelMin");
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance12, "appearance12");
            ultraLabelMin.Appearance = appearance12;
            ultraLabelMin.Name = "_ultraLabelMin";
            // 
            // _ultraLabelPressureUnit
            // 
            resources.ApplyResources(ultraLabelPressureUnit, "_ultraLabelPressureUnit");
            appearance15.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance15, "appearance15");
            ultraLabelPressureUnit.Appearance = appearance15;
            ultraLabelPressureUnit.Name = "_ultraLabelPressureUnit";
            // 
            // _ultraLabelFlowUnit
            // 
            resources.ApplyResources(ultraLabelFlowUnit, "_ultraLabelFlowUnit");
            appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance13, "appearance13");
            ultraLabelFlowUnit.Appearance = appearance13;
            ultraLabelFlowUnit.Name = "_ultraLabelFlowUnit";
            // 
            // _ultraLabelLCStopTimeUnit
            // 
            resources.ApplyResources(ultraLabelLCStopTimeUnit, "_ultraLabelLCStopTimeUnit");
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance11, "appearance11");
            ultraLabelLCStopTimeUnit.Appearance = appearance11;
            ultraLabelLCStopTimeUnit.Name = "_ultraLabelLCStopTimeUnit";
            // 
            // _ultraLabelLCStopTime
            // 
            resources.ApplyResources(ultraLabelLCStopTime, "_ultraLabelLCStopTime");
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance7, "appearance7");
            ultraLabelLCStopTime.Appearance = appearance7;
            ultraLabelLCStopTime.Name = "_ultraLabelLCStopTime";
            // 
            // _ultraLabelFlow
            // 
            resources.ApplyResources(ultraLabelFlow, "_ultraLabelFlow");
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            ultraLabelFlow.Appearance = appearance5;
            ultraLabelFlow.Name = "_ultraLabelFlow";
            // 
            // _ultraLabelPressureUnitMax
            // 
            resources.ApplyResources(this._ultraLabelPressureUnitMax, "_ultraLabelPressureUnitMax");
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraLabelPressureUnitMax.Appearance = appearance4;
            this._ultraLabelPressureUnitMax.Name = "_ultraLabelPressureUnitMax";
            // 
            // _ultraLabelPressureUnitMin
            // 
            resources.ApplyResources(this._ultraLabelPressureUnitMin, "_ultraLabelPressureUnitMin");
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraLabelPressureUnitMin.Appearance = appearance6;
            this._ultraLabelPressureUnitMin.Name = "_ultraLabelPressureUnitMin";
            // 
            // _ultraPanelGraph
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this._ultraPanelGraph.Appearance = appearance1;
            this._ultraPanelGraph.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded3;
            this._ultraPanelGraph.ClientArea.Controls.Add(this._ultraPanelGeneralparameter);
            this._ultraPanelGraph.ClientArea.Controls.Add(this._ultraExpandableGraph);
            this._ultraPanelGraph.ForeColor = System.Drawing.Color.FromArgb(250, 250, 250);
            resources.ApplyResources(this._ultraPanelGraph, "_ultraPanelGraph");
            this._ultraPanelGraph.Name = "_ultraPanelGraph";
            // 
            // _ultraPanelGeneralparameter
            // 
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(this._ultraNumericEditorFlow);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(this._ultraLabelPressureUnitMax);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(ultraLabelFlow);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(this._ultraLabelPressureUnitMin);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(ultraLabelLCStopTime);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(this._ultraNumericMinPressure);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(this._ultraNumericLCStopTime);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(ultraLabelMax);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(ultraLabelLCStopTimeUnit);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(ultraLabelMin);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(ultraLabelFlowUnit);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(this._ultraNumericMaxPressure);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(ultraLabelPressureUnit);
            resources.ApplyResources(this._ultraPanelGeneralparameter, "_ultraPanelGeneralparameter");
            this._ultraPanelGeneralparameter.Name = "_ultraPanelGeneralparameter";
            // 
            // _ultraNumericEditorFlow
            // 
            resources.ApplyResources(this._ultraNumericEditorFlow, "_ultraNumericEditorFlow");
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraNumericEditorFlow.Appearance = appearance3;
            this._ultraNumericEditorFlow.IsRoundDigit = false;
            this._ultraNumericEditorFlow.MaskInput = "nn.nnnn";
            this._ultraNumericEditorFlow.MaxValue = null;
            this._ultraNumericEditorFlow.MinValue = null;
            this._ultraNumericEditorFlow.Name = "_ultraNumericEditorFlow";
            this._ultraNumericEditorFlow.NumericType = NumericType.Double;
            this._ultraNumericEditorFlow.PromptChar = ' ';
            this._ultraNumericEditorFlow.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericEditorFlow.ValueChanged += new System.EventHandler(this.NumericEditor_ValueChanged);
            this._ultraNumericEditorFlow.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericMinPressure
            // 
            resources.ApplyResources(this._ultraNumericMinPressure, "_ultraNumericMinPressure");
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraNumericMinPressure.Appearance = appearance8;
            this._ultraNumericMinPressure.IsRoundDigit = false;
            this._ultraNumericMinPressure.MaxValue = null;
            this._ultraNumericMinPressure.MinValue = null;
            this._ultraNumericMinPressure.Name = "_ultraNumericMinPressure";
            this._ultraNumericMinPressure.NumericType = NumericType.Double;
            this._ultraNumericMinPressure.PromptChar = ' ';
            this._ultraNumericMinPressure.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericMinPressure.ValueChanged += new System.EventHandler(this.NumericEditor_ValueChanged);
            this._ultraNumericMinPressure.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericLCStopTime
            // 
            resources.ApplyResources(this._ultraNumericLCStopTime, "_ultraNumericLCStopTime");
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraNumericLCStopTime.Appearance = appearance9;
            this._ultraNumericLCStopTime.IsRoundDigit = false;
            this._ultraNumericLCStopTime.MaskInput = "nnnn.nn";
            this._ultraNumericLCStopTime.MaxValue = null;
            this._ultraNumericLCStopTime.MinValue = null;
            this._ultraNumericLCStopTime.Name = "_ultraNumericLCStopTime";
            this._ultraNumericLCStopTime.NumericType = NumericType.Double;
            this._ultraNumericLCStopTime.PromptChar = ' ';
            this._ultraNumericLCStopTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericLCStopTime.ValueChanged += new System.EventHandler(this._ultraNumericLCStopTime_ValueChanged);
            this._ultraNumericLCStopTime.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericMaxPressure
            // 
            resources.ApplyResources(this._ultraNumericMaxPressure, "_ultraNumericMaxPressure");
            resources.ApplyResources(appearance14, "appearance14");
            this._ultraNumericMaxPressure.Appearance = appearance14;
            this._ultraNumericMaxPressure.IsRoundDigit = false;
            this._ultraNumericMaxPressure.MaxValue = null;
            this._ultraNumericMaxPressure.MinValue = null;
            this._ultraNumericMaxPressure.Name = "_ultraNumericMaxPressure";
            this._ultraNumericMaxPressure.NumericType = NumericType.Double;
            this._ultraNumericMaxPressure.PromptChar = ' ';
            this._ultraNumericMaxPressure.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericMaxPressure.ValueChanged += new System.EventHandler(this.NumericEditor_ValueChanged);
            this._ultraNumericMaxPressure.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraExpandableGraph
            // 
            this._ultraExpandableGraph.Controls.Add(this._ultraExpandableGroupBoxGraph);
            this._ultraExpandableGraph.ExpandedSize = new System.Drawing.Size(373, 208);
            this._ultraExpandableGraph.ExpansionIndicator = GroupBoxExpansionIndicator.None;
            this._ultraExpandableGraph.ExpansionIndicatorCollapsed = Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.icon_expand_down;
            this._ultraExpandableGraph.ExpansionIndicatorExpanded = Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.icon_expand_up;
            this._ultraExpandableGraph.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraExpandableGraph, "_ultraExpandableGraph");
            this._ultraExpandableGraph.Name = "_ultraExpandableGraph";
            this._ultraExpandableGraph.ShowFocus = false;
            this._ultraExpandableGraph.TabStop = false;
            this._ultraExpandableGraph.ExpandedStateChanged += new System.EventHandler(this.ExpandableGraph_ExpandedStateChanged);
            // 
            // _ultraExpandableGroupBoxGraph
            // 
            this._ultraExpandableGroupBoxGraph.Controls.Add(this._gradientGraphUI);
            resources.ApplyResources(this._ultraExpandableGroupBoxGraph, "_ultraExpandableGroupBoxGraph");
            this._ultraExpandableGroupBoxGraph.Name = "_ultraExpandableGroupBoxGraph";
            // 
            // _gradientGraphUI
            // 
            this._gradientGraphUI.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this._gradientGraphUI, "_gradientGraphUI");
            this._gradientGraphUI.Name = "_gradientGraphUI";
            this._gradientGraphUI.AddErrorEvent += new AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _ultraPanelGradient
            // 
            this._ultraPanelGradient.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded3;
            this._ultraPanelGradient.ClientArea.Controls.Add(this._ultraCheckGradient);
            this._ultraPanelGradient.ClientArea.Controls.Add(this._ultraPanelGradientSetting);
            this._ultraPanelGradient.ForeColor = System.Drawing.Color.FromArgb(250, 250, 250);
            resources.ApplyResources(this._ultraPanelGradient, "_ultraPanelGradient");
            this._ultraPanelGradient.Name = "_ultraPanelGradient";
            // 
            // _ultraCheckGradient
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckGradient.Appearance = appearance2;
            resources.ApplyResources(this._ultraCheckGradient, "_ultraCheckGradient");
            this._ultraCheckGradient.Name = "_ultraCheckGradient";
            this._ultraCheckGradient.CheckedChanged += new System.EventHandler(this._ultraCheckGradient_CheckedChanged);
            // 
            // _ultraPanelGradientSetting
            // 
            resources.ApplyResources(this._ultraPanelGradientSetting, "_ultraPanelGradientSetting");
            this._ultraPanelGradientSetting.Name = "_ultraPanelGradientSetting";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // SimpleMethodUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.HeaderIcon = Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.icon_pump;
            this.HeaderSubText = "Ternary Gradient";
            this.HeaderText = "A:LC3-0AD  B:LC-30AD  C:LC-30AD";
            this.IsVisibleTimeProgram = false;
            this.Name = "SimpleMethodUI";
            this.VisibleErrorBar = true;
            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            this._ultraPanelGraph.ClientArea.ResumeLayout(false);
            this._ultraPanelGraph.ResumeLayout(false);
            this._ultraPanelGeneralparameter.ClientArea.ResumeLayout(false);
            this._ultraPanelGeneralparameter.ClientArea.PerformLayout();
            this._ultraPanelGeneralparameter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEditorFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMinPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericLCStopTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMaxPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableGraph)).EndInit();
            this._ultraExpandableGraph.ResumeLayout(false);
            this._ultraExpandableGroupBoxGraph.ResumeLayout(false);
            this._ultraPanelGradient.ClientArea.ResumeLayout(false);
            this._ultraPanelGradient.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckGradient)).EndInit();
            this._ultraPanelGradientSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

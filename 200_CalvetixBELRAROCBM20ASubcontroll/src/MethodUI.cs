/*
 * Edits the method settings for a sub-controller with valves A to D, an optional degassing unit,
 * an optional solenoid valve and a time program, for two configuration families, OptionBoxVp and
 * OptionBoxVpB. The host passes configuration XML to SetConfigSettings and method XML to
 * SetMethodSettings, and gets the edited method back from GetMethodSettings. VpB XML is parsed
 * into ConfigDataB or MethodDataB and copied into the shared ConfigData and MethodData types, so
 * the rest of the class works on one shape. UpdateUI pushes _configData and _data into the panels,
 * and GetMethodData pulls the control values back into _data. Valve positions change only through
 * popups opened by the editor buttons, and the popup's Closed handler writes the chosen value back
 * and marks the form dirty.
 */
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using IValvePopupControlContainer = Calvetix.LCDriver.CBM20A.CommonUI.IValvePopupControlContainer;
using ISolenoidValvePopupControlContainer = Calvetix.LCDriver.CBM20A.CommonUI.ISolenoidValvePopupControlContainer;
using FCV10_ValveSettingPopUpUI = Calvetix.LCDriver.CBM20A.CommonUI.FCV10_ValveSettingPopUpUI;
using FCV11_ValveSettingPopUpUI = Calvetix.LCDriver.CBM20A.CommonUI.FCV11_ValveSettingPopUpUI;
using FCV12_ValveSettingPopUpUI = Calvetix.LCDriver.CBM20A.CommonUI.FCV12_ValveSettingPopUpUI;
using FCV14_ValveSettingPopUpUI = Calvetix.LCDriver.CBM20A.CommonUI.FCV14_ValveSettingPopUpUI;
using FCV15_ValveSettingPopUpUI = Calvetix.LCDriver.CBM20A.CommonUI.FCV15_ValveSettingPopUpUI;
using Calvetix.BELRARO.CBM20A.Subcontroller.Properties;
using Calvetix.BELRARO.DataHelper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Xml;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
    /// <summary>
    /// Sub Controller UI class
    /// </summary>
    public partial class MethodUI
        : MethodBaseUI
        , IUCUIMethodModifyState
    {
        /// <summary>
        /// Parsed configuration. It stays null until a SetConfigSettings call parses successfully.
        /// UpdateUI, GetMethodSettings and the button handlers all dereference it without a null
        /// check.
        /// </summary>
        private ConfigData _configData = null;
        /// <summary>
        /// Working method data. It is null until a method is parsed or GetMethodSettings creates an
        /// empty one, and SetConfigSettings builds a default method only while it is null.
        /// </summary>
        private MethodData _data = null;
        /// <summary>
        /// CreateCommandList fills this object's key-value entries from the configuration.
        /// SetConfigSettings then reads those entries to decide whether the time program is shown
        /// and which module type, port and name it registers.
        /// </summary>
        private MethodUIResourceProcedure _resourceProcedure = new MethodUIResourceProcedure();
        /// <summary>
        /// One resources object is shared in three places: the resource procedure in the
        /// constructor, the time program command collection, and callers of GetResourceInterface.
        /// </summary>
        private MethodUIResources _resources = new MethodUIResources();
        /// <summary>
        /// Set by SetReadOnlyMode. Every editor-button handler checks it first, so no valve popup
        /// opens in read-only mode.
        /// </summary>
        private bool _isReadOnly = false;
        /// <summary>
        /// Form-level dirty flag, which IsDirty ORs with the time program's flag. Loading code
        /// clears it after filling the controls, because setting the combo value raises the dirty
        /// handler.
        /// </summary>
        private bool _isDirty = false;

        /// <summary>
        /// Initialize a new instance of MethodUI class.
        /// </summary>
        public MethodUI()
        {
            // InitializeComponent has to run first, because every later step reaches controls that
            // it creates.
            InitializeComponent();

            _helpID = UIHelpProcedure.EnumHelpID.RC_Method_SubController;

            // Fills the degassing combo with its three modes, so the combo has items before any
            // configuration arrives.
            CreateDegasCombo();

            // Hands the shared resources object to the resource procedure, which later builds the
            // command list used by the time program.
            _resourceProcedure.SetMethodUIResource(_resources);

            // The time program gets its procedure, a starting module and its error base index
            // before any configuration is known.
            _timeProgramUI.Procedure = new TimeProgramUIProcedure();
            _timeProgramUI.CommandModule = TimeProgramConstant.EnumModule.SubconB;
            _timeProgramUI.FormErrorBaseIndex = TIME_PROGRAM_ERROR_BASE_INDEX;
        }

        /// <summary>
        /// Create Degass Combo
        /// </summary>
        private void CreateDegasCombo()
        {            
            // Clearing first makes the method safe to call again. UpdateDegassingUnitPanel calls
            // it on every refresh, after the uninstalled branch may have left a single blank item.
            // Each item pairs the stored int mode (0, 1 or 2) with a localized caption, so the
            // combo's Value is the number saved in DegassingUnitMode.
            _ultraComboDegassingUnit.Items.Clear();

            _ultraComboDegassingUnit.Items.Add(DEGASSING_UNIT_OFF, Properties.Resources.DegassingUnit_Off);
            _ultraComboDegassingUnit.Items.Add(DEGASSING_UNIT_PURGE, Properties.Resources.DegassingUnit_Purge);
            _ultraComboDegassingUnit.Items.Add(DEGASSING_UNIT_OPERATE, Properties.Resources.DegassingUnit_Operate);

        }

        #region " IUCUIMethodModifyState Members "
        /// <summary>
        /// Set configuration. This method is called before the call to SetMethodSettings.
        /// </summary>
        /// <param name="xmlConfigSettings">Configuration. XML string.</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // The model is read from the root element name before any typed parse. XML that
            // XmlDocument cannot load throws from this check instead of being logged by the
            // branches below.
            EnumSubControllerType model_type = CheckModelTypeInConfigXml(xmlConfigSettings);

            if (model_type == EnumSubControllerType.OptionBoxVpB)
            {
                object actual = null;
                // VpB configuration is parsed into ConfigDataB and then wrapped into a fresh
                // ConfigData through SetConfigDataB, so later code reads one type.
                // GetMethodSettings unwraps it again with GetConfigDataB.
                bool isSucceeded = XmlUtil.TryParse(xmlConfigSettings, ConfigDataB.Serializer, out actual);
                ConfigDataB configB = actual as ConfigDataB;
                if (!isSucceeded || configB == null)
                {
                    // On a parse failure this returns without touching the header, layout or
                    // _data. Any earlier _configData stays in place, as in the parallel branches.
                    NotifyLogEntry("error configuration XML", "error configuration XML");
                    return;
                }

                _configData = new ConfigData();
                _configData.SetConfigDataB(configB);
            }
            else if (model_type == EnumSubControllerType.OptionBoxVp)
            {
                object actual = null;
                // For OptionBoxVp the XML is parsed straight into ConfigData. In both branches
                // _configData is replaced only when the parse yields a ConfigData.
                bool isSucceeded = XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out actual);
                if (!isSucceeded || actual as ConfigData == null)
                {
                    NotifyLogEntry("error configuration XML", "error configuration XML");
                    return;
                }
                _configData = actual as ConfigData;
            }
            else
            {
                object actual = null;
                bool isSucceeded = XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out actual);
                if (!isSucceeded || actual as ConfigData == null)
                {
                    NotifyLogEntry("error configuration XML", "error configuration XML");
                    return;
                }
                _configData = actual as ConfigData;
            }

            // The header shows the configured model name with no sub-text.
            this.HeaderText = _configData.ModelName;
            this.HeaderSubText = string.Empty;

            // A VpB configuration shows neither the degassing unit nor the solenoid valve, so both
            // panels are hidden. The else branch below then moves the valve panel up to the
            // degassing panel's Top.
            if (_configData.Model == EnumSubControllerType.OptionBoxVpB)
            {
                _ultraPanelDegassingUnit.Hide();
                _ultraPanelSolenoidValve.Hide();
            }

            if (_configData.Model == EnumSubControllerType.OptionBoxVp)
            {
                // This places the valve panel below the solenoid panel for now. PlaceValvePanel
                // recomputes every panel's Top with PADDING_PANEL each time UpdateUI runs.
                _ultraPanelvalve.Top = _ultraPanelSolenoidValve.Top + _ultraPanelSolenoidValve.Height + _ultraPanelSolenoidValve.Margin.Bottom;
            }
            else
            {
                _ultraPanelvalve.Top = _ultraPanelDegassingUnit.Top;
            }

            // This has to run after _configData is set and before the entries check below, which
            // reads what it produced.
            _resourceProcedure.CreateCommandList(_configData);

            // A plain SUBCONTROLLER model maps to EnumModule.Unknown, replacing the Subconb value set
            // in the constructor.
            TimeProgramConstant.EnumModule moduleType = TimeProgramConstant.EnumModule.Unknown;
            switch (_configData.Model)
            {
                case EnumSubControllerType.OptionBoxVp:
                    moduleType = TimeProgramConstant.EnumModule.Subcon;
                    break;
                case EnumSubControllerType.OptionBoxVpB:
                    moduleType = TimeProgramConstant.EnumModule.SubconB;
                    break;
                case EnumSubControllerType.Unknown:
                default:
                    break;
            }
            _timeProgramUI.CommandModule = moduleType;

            // With no time-program commands for this configuration, the time program section is
            // hidden. Otherwise the command collection is registered under the module type, port
            // number and name from the resource procedure, together with the shared resources.
            if (_resourceProcedure.KeyValueTimeProgramCommand.Entries == null || _resourceProcedure.KeyValueTimeProgramCommand.Entries.Length == 0)
            {
                this.IsVisibleTimeProgram = false;
            }
            else
            {
                this.IsVisibleTimeProgram = true;
                _timeProgramUI.AddTimeProgramCommandCollection(_resourceProcedure.KeyValueModuleType.Value
                    , _resourceProcedure.KeyValueModulePortNo.Value
                    , _resourceProcedure.KeyValueModuleName.Value
                    , _resources);
            }

            //Set Default value
            if (_data == null)
            {
                // When no method has been loaded, SetDefaultMethodSetting builds a default method
                // XML from this configuration, using the process interface that matches the model.
                // SetMethodSettings then loads it. For a model that is neither Vp nor VpB, method
                // stays "" and that empty string is passed on. Any exception is rethrown through
                // CreateArgumentException with the original as its inner exception, including the
                // fatal ones SetMethodSettings raises.
                try
                {
                    string method = "";
                    if (_configData.Model == EnumSubControllerType.OptionBoxVp)
                    {
                        SetDefaultMethodSetting(new ProcessIF(), xmlConfigSettings, out method);
                    }
                    else if (_configData.Model == EnumSubControllerType.OptionBoxVpB)
                    {
                        SetDefaultMethodSetting(new SubconbProcessIF(), xmlConfigSettings, out method);
                    }

                    SetMethodSettings(method);
                }
                catch (Exception ex)
                {
                    throw ExceptionHelper.CreateArgumentException("error configuration XML", ex);
                }
            }
            else
            {
                // With a method already present, the new configuration is only applied to the
                // existing data. This branch runs when SetMethodSettings calls back here with the
                // configuration embedded in a method, because _data is already set by then.
                UpdateUI();
            }
        }

        /// <summary>
        /// Set method. XML string. Null reference to use default values. This method is called once after the call to SetConfigSettings.
        /// </summary>
        /// <param name="xmlMethodSettings">Method. XML string, or null reference to use default values.</param>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            // The model comes from the loaded configuration if there is one. Otherwise it is read
            // from the method XML's root element, where only the VpB root name gives OptionBoxVpB.
            EnumSubControllerType model_type = EnumSubControllerType.OptionBoxVp;

            if (_configData == null)
            {
                model_type = CheckModelTypeInMethodXml(xmlMethodSettings);
            }
            else
            {
                model_type = _configData.Model;
            }

            if (model_type == EnumSubControllerType.OptionBoxVpB)
            {
                try
                {
                    // The VpB method is parsed into MethodDataB and its fields are copied into a
                    // new MethodData. If the parse fails, _data is left as it was. The Vp branch
                    // below assigns _data before it checks, so a failed Vp parse leaves _data
                    // null.
                    object actual = null;
                    bool isSucceeded = XmlUtil.TryParse(xmlMethodSettings, MethodDataB.Serializer, out actual);
                    MethodDataB methodB = actual as MethodDataB;
                    if (!isSucceeded || methodB == null)
                    {
                        NotifyLogEntry(InvalidMethodLogMessageLocalized, InvalidMethodLogMessageEn);
                        return;
                    }

                    // DegassingUnitMode and SolenoidValve_Position have no VpB counterpart, so
                    // they get fixed values here. GetMethodSettings drops both again when it
                    // writes a MethodDataB.
                    _data = new MethodData();
                    _data.ConfigurationXml = methodB.ConfigurationXml;
                    _data.Model = methodB.Model;
                    _data.ValveA_Position = methodB.ValveA_Position;
                    _data.ValveB_Position = methodB.ValveB_Position;
                    _data.ValveC_Position = methodB.ValveC_Position;
                    _data.ValveD_Position = methodB.ValveD_Position;
                    _data.TimeProgram = methodB.TimeProgram;
                    _data.DegassingUnitMode = 0;    // To avoid the addition of a value check "_data.DegassingUnitMode" in ValidateData().
                    // The solenoid position is set to the text for EnumSolenoidValveType.None.
                    _data.SolenoidValve_Position = ValveType.GetSolenoidValveText(EnumSolenoidValveType.None);
                }
                catch (XmlException)
                {
                    // An XmlException or InvalidOperationException from the parse or copy is
                    // logged like a failed parse and does not propagate.
                    NotifyLogEntry(InvalidMethodLogMessageLocalized, InvalidMethodLogMessageEn);
                    return;
                }
                catch (InvalidOperationException)
                {
                    NotifyLogEntry(InvalidMethodLogMessageLocalized, InvalidMethodLogMessageEn);
                    return;
                }
            }
            else if (model_type == EnumSubControllerType.OptionBoxVp)
            {
                object actual = null;
                bool isSucceeded = XmlUtil.TryParse(xmlMethodSettings, MethodData.Serializer, out actual);
                _data = actual as MethodData;
                // Any parse result that is not a MethodData counts as a failure, the same as
                // TryParse returning false.
                if (!isSucceeded || _data == null)
                {
                    NotifyLogEntry(InvalidMethodLogMessageLocalized, InvalidMethodLogMessageEn);
                    return;
                }
            }
            else
            {
                // Reached when the loaded configuration's Model is neither Vp nor VpB. The method
                // is not parsed and _data is not touched.
                NotifyLogEntry("method (model type) is invalid", "method is invalid");
                return;
            }

            // With no configuration loaded, the method has to carry one in ConfigurationXml, which
            // GetMethodSettings embeds. A null or empty value is logged and raises a fatal
            // exception.
            if (_configData == null)
            {
                //string.IsNullOrEmpty "" => true, "abc" => false.
                if (string.IsNullOrEmpty(_data.ConfigurationXml))
                {
                    NotifyLogEntry("Configuration is not setting in method settings xml.", "Configuration is not setting in method settings xml.");
                    throw ExceptionHelper.CreateRCFatalException("Configuration is not setting in method settings xml.");
                }

                // SetConfigSettings finds _data already set, so it takes its UpdateUI branch
                // instead of generating a default method. A UCFatalException from it clears
                // _configData. A configuration that fails to parse returns early and leaves
                // _configData null. In either case the check below raises the fatal exception.
                try
                {
                    SetConfigSettings(_data.ConfigurationXml);
                }
                catch (UCFatalException)
                {
                    _configData = null;
                }
            }

            if (_configData == null)
            {
                NotifyLogEntry("Configuration is not setting", "Configuration is not setting");
                throw ExceptionHelper.CreateRCFatalException("Configuration is not setting");
            }

            // UpdateUI runs here even if the nested SetConfigSettings has already refreshed, so
            // the panels always show the final _data.
            UpdateUI();
            _isDirty = false;
        }

        /// <summary>
        /// Retrieves method. This method is called after all calls to GetUpdatedMethodSettings.
        /// </summary>
        /// <param name="xmlMethodSettings">Method. XML string.</param>
        public void GetMethodSettings(out string xmlMethodSettings)
        {
            // An empty MethodData lets this method serialize before any method was loaded.
            // _configData must already be set, because every step below reads it.
            if (_data == null)
            {
                _data = new MethodData();
                // enable to get default value by calling this method before SetMethodSettings method was called.
            }

            // A validation failure throws before any control value is copied into _data, so a
            // failed call leaves _data unchanged.
            if (!ValidateMethodSettings())
            {
                throw ExceptionHelper.CreateDataException("ValidateMethodSettings is failed");
            }

            // After this call _data holds the current control values for the valves, the degassing
            // mode, the solenoid (Vp only) and the time program.
            GetMethodData();


            // The configuration is embedded in the method as XML, so SetMethodSettings can restore
            // it without a separate SetConfigSettings call. A VpB configuration is converted back
            // to ConfigDataB first. That keeps the VpB root name in the embedded XML, which is
            // what CheckModelTypeInConfigXml looks for.
            if (_configData.Model == EnumSubControllerType.OptionBoxVpB)
            {
                ConfigDataB config = null;
                _configData.GetConfigDataB(out config);
                _data.ConfigurationXml = XmlUtil.GetSerializedString(typeof(ConfigDataB), config);
            }
            else
            {
                _data.ConfigurationXml = XmlUtil.GetSerializedString(typeof(ConfigData), _configData);
            }

            // For VpB, only the model, the embedded configuration, the four valve positions and
            // the time program go into MethodDataB; the degassing mode and solenoid position are
            // not written. Every other model serializes the full MethodData.
            if (_configData.Model == EnumSubControllerType.OptionBoxVpB)
            {
                MethodDataB methodB = new MethodDataB();
                methodB.Model = _data.Model;
                methodB.ConfigurationXml = _data.ConfigurationXml;
                methodB.ValveA_Position = _data.ValveA_Position;
                methodB.ValveB_Position = _data.ValveB_Position;
                methodB.ValveC_Position = _data.ValveC_Position;
                methodB.ValveD_Position = _data.ValveD_Position;
                methodB.TimeProgram = _data.TimeProgram;

                xmlMethodSettings = XmlUtil.GetSerializedString(typeof(MethodDataB), methodB);
            }
            else if (_configData.Model == EnumSubControllerType.OptionBoxVp)
            {
                xmlMethodSettings = XmlUtil.GetSerializedString(typeof(MethodData), _data);
            }
            else
            {
                xmlMethodSettings = XmlUtil.GetSerializedString(typeof(MethodData), _data);
            }
        }

        /// <summary>
        /// Validate method
        /// </summary>
        /// <returns>Return value is true if method is valid.</returns>
        public bool ValidateMethodSettings()
        {
            // The result depends only on the time program's own validation.
            bool retVal = true;

            //Validate data
            if (!_timeProgramUI.ValidateData(true))
            {
                retVal = false;
            }

            return retVal;
        }
        /// <summary>
        /// Display help topic of Maintenace UI.
        /// </summary>
        public void ShowHelp()
        {
            this.ShowHelpDialog();
        }

        /// <summary>
        /// Just for internal use. No need to implement this method. A summary of method.
        /// </summary>
        /// <param name="deviceType">Just for internal use. No need to implement this method. An index into the method devices.</param>
        /// <param name="data">Just for internal use. No need to implement this method. The index of the tab page to show.</param>
        public void ActivateTab(int deviceType, int data)
        {
            //Nop
        }
        #endregion

        #region " IUCIFBase Members "
        private DriverRequestEventHandler m_DriverRequest;
        /// <summary>
        /// Generated when the user interface instance needs to communicate with the driverIndex.
        /// </summary>
        public event DriverRequestEventHandler DriverRequest
        {
            // Lock-free subscription: the current delegate is read and combined with the new
            // handler. CompareExchange stores the result only if the field still holds that
            // snapshot, and it returns the value it found. If that value differs, another thread
            // changed the field, and the loop retries from the newer value. Every event accessor
            // in this class uses the same loop.
            add
            {
                DriverRequestEventHandler preHandler = m_DriverRequest;
                DriverRequestEventHandler newHandler = preHandler;
                do
                {
                    preHandler = newHandler;
                    DriverRequestEventHandler value2 = (DriverRequestEventHandler)Delegate.Combine(preHandler, value);
                    newHandler = System.Threading.Interlocked.CompareExchange(ref m_DriverRequest, value2, preHandler);
                } while (object.ReferenceEquals(newHandler, preHandler) == false);
            }
            // Delegate.Remove takes out the last occurrence of the handler. Removing a handler
            // that was never added leaves the list as it is, and the loop still ends after one
            // successful exchange.
            remove
            {
                DriverRequestEventHandler preHandler = m_DriverRequest;
                DriverRequestEventHandler newHandler = preHandler;
                do
                {
                    preHandler = newHandler;
                    DriverRequestEventHandler value2 = (DriverRequestEventHandler)Delegate.Remove(preHandler, value);
                    newHandler = System.Threading.Interlocked.CompareExchange(ref m_DriverRequest, value2, preHandler);
                } while (object.ReferenceEquals(newHandler, preHandler) == false);
            }
        }

        private LogEntryEventHandler m_LogEntry;
        /// <summary>
        /// Generated when the user interface instance needs to log messages to the event log.
        /// </summary>
        public event LogEntryEventHandler LogEntry
        {
            // Same compare-and-swap loop as DriverRequest. NotifyLogEntry reads this backing field
            // to raise the event.
            add
            {
                LogEntryEventHandler preHandler = m_LogEntry;
                LogEntryEventHandler newHandler = preHandler;
                do
                {
                    preHandler = newHandler;
                    LogEntryEventHandler value2 = (LogEntryEventHandler)Delegate.Combine(preHandler, value);
                    newHandler = System.Threading.Interlocked.CompareExchange(ref m_LogEntry, value2, preHandler);
                } while (object.ReferenceEquals(newHandler, preHandler) == false);
            }
            remove
            {
                LogEntryEventHandler preHandler = m_LogEntry;
                LogEntryEventHandler newHandler = preHandler;
                do
                {
                    preHandler = newHandler;
                    LogEntryEventHandler value2 = (LogEntryEventHandler)Delegate.Remove(preHandler, value);
                    newHandler = System.Threading.Interlocked.CompareExchange(ref m_LogEntry, value2, preHandler);
                } while (object.ReferenceEquals(newHandler, preHandler) == false);
            }
        }

        private UpdateExpectedTraceEventHandler m_UpdateExpectedTrace;
        /// <summary>
        /// Generated when the user interface instance needs to communicate with the instrument driver, and it results in a modification of an expected trace.
        /// </summary>
        public event UpdateExpectedTraceEventHandler UpdateExpectedTrace
        {
            add
            {
                UpdateExpectedTraceEventHandler preHandler = m_UpdateExpectedTrace;
                UpdateExpectedTraceEventHandler newHandler = preHandler;
                do
                {
                    preHandler = newHandler;
                    UpdateExpectedTraceEventHandler value2 = (UpdateExpectedTraceEventHandler)Delegate.Combine(preHandler, value);
                    newHandler = System.Threading.Interlocked.CompareExchange(ref m_UpdateExpectedTrace, value2, preHandler);
                } while (object.ReferenceEquals(newHandler, preHandler) == false);
            }
            remove
            {
                UpdateExpectedTraceEventHandler preHandler = m_UpdateExpectedTrace;
                UpdateExpectedTraceEventHandler newHandler = preHandler;
                do
                {
                    preHandler = newHandler;
                    UpdateExpectedTraceEventHandler value2 = (UpdateExpectedTraceEventHandler)Delegate.Remove(preHandler, value);
                    newHandler = System.Threading.Interlocked.CompareExchange(ref m_UpdateExpectedTrace, value2, preHandler);
                } while (object.ReferenceEquals(newHandler, preHandler) == false);
            }
        }

        /// <summary>
        /// Raises DriverRequest only when a handler is attached, and passes the request list to the
        /// handlers by reference.
        /// </summary>
        private void FireDriverRequest(string[] identifiers
            , Calvetix.UniversalControl.DataInterfaces.IUCDriverRequest[] driverRequestList)
        {
            if (m_DriverRequest != null)
            {
                m_DriverRequest(identifiers, ref driverRequestList);
            }
        }

        private void FireUpdateExpectedTrace(int traceNumber, double[] time, double[] data)
        {
            if (m_UpdateExpectedTrace != null)
            {
                // An exception from a trace handler is caught and logged at Debug level, so a
                // failing subscriber does not propagate into this control.
                try
                {
                    m_UpdateExpectedTrace(traceNumber, time, data);
                }
                catch (Exception ex)
                {
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Debug, ex.Message);
                }
            }
        }
        #endregion

        #region " IUCUIMethodModifyStateEvents members "
        /// <summary>
        /// Returns true if the user interface state has changed.
        /// </summary>
        /// <returns>Return value is true if the user interface state has changed.</returns>
        public Boolean IsDirty()
        {
            // A change inside the time program counts even when the form's own flag is clear,
            // because the time program tracks its own IsDirty.
            bool isDirty = _isDirty;
            isDirty = (isDirty || this._timeProgramUI.IsDirty);
            return isDirty;
        }

        /// <summary>
        /// Set read only mode.
        /// </summary>
        /// <param name="readOnly">enable read only mode when param is true.</param>
        public void SetReadOnlyMode(bool readOnly)
        {
            // The valve and solenoid editors have no ReadOnly switch here. Their buttons are
            // blocked through _isReadOnly, while the degassing combo and the time program receive
            // the flag directly.
            this._isReadOnly = readOnly;
            _ultraComboDegassingUnit.ReadOnly = readOnly;
            _timeProgramUI.SetReadOnlyMode(readOnly);
        }

        /// <summary>
        /// UserControlUI_DirtyEvent raises this whenever the form or its time program reports a
        /// change.
        /// </summary>
        private Calvetix.UniversalControl.Types.DirtyEventHandler m_DirtyEvent;
        /// <summary>
        /// Generated when the user interface state has changed.
        /// </summary>
        public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent
        {
            add
            {
                Calvetix.UniversalControl.Types.DirtyEventHandler preHandler = m_DirtyEvent;
                Calvetix.UniversalControl.Types.DirtyEventHandler newHandler = preHandler;
                do
                {
                    preHandler = newHandler;
                    Calvetix.UniversalControl.Types.DirtyEventHandler value2 = (Calvetix.UniversalControl.Types.DirtyEventHandler)Delegate.Combine(preHandler, value);
                    newHandler = System.Threading.Interlocked.CompareExchange(ref m_DirtyEvent, value2, preHandler);
                } while (object.ReferenceEquals(newHandler, preHandler) == false);
            }
            remove
            {
                Calvetix.UniversalControl.Types.DirtyEventHandler preHandler = m_DirtyEvent;
                Calvetix.UniversalControl.Types.DirtyEventHandler newHandler = preHandler;
                do
                {
                    preHandler = newHandler;
                    Calvetix.UniversalControl.Types.DirtyEventHandler value2 = (Calvetix.UniversalControl.Types.DirtyEventHandler)Delegate.Remove(preHandler, value);
                    newHandler = System.Threading.Interlocked.CompareExchange(ref m_DirtyEvent, value2, preHandler);
                } while (object.ReferenceEquals(newHandler, preHandler) == false);
            }
        }
        #endregion


        #region - IUCResourcesProvider Implementation -

        /// <summary>
        /// This method returns the resource object as the IRCResourceInterface interface type.
        /// When the user interface needs this object, this method is called.
        /// </summary>
        /// <param name="identifier">Identifier string.</param>
        /// <param name="resources">IRCResources interface reference.</param>
        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            // Only the properties identifier returns the shared resources. Any other identifier
            // yields null.
            if (identifier == MethodUIResources.ID_RESOURCE_PROPERTIES)
            {
                resources = _resources;
                return;
            }
            resources = null;
        }

        #endregion

        #region "private method"

        /// <summary>
        /// Update UI
        /// </summary>
        private void UpdateUI()
        {
            // Any open valve popup is closed before the panels are refilled from _data.
            if (_ultraPopupControlContainer.IsDisplayed)
            {
                _ultraPopupControlContainer.Close();
            }


            //Update valve panel
            UpdateValvePanel();

            //Update degassing unit
            UpdateDegassingUnitPanel();

            //Update solenoid valve
            UpdateSolenoidValvePanel();

            //Update time program
            UpdateTimeProgramPanel();

            // Placement runs after the panels are filled and uses the current heights of the
            // degassing and solenoid panels.
            PlaceValvePanel();

            // The result is not used here; the call runs the time program's checks on the freshly
            // loaded data.
            this.ValidateMethodSettings();

            // Filling the combo raises ValueChanged, which sets _isDirty through
            // UserControlUI_DirtyEvent. The flag is cleared last so that a freshly loaded method
            // starts clean.
            _isDirty = false;
        }

        /// <summary>
        /// Place the valve panel.
        /// </summary>
        private void PlaceValvePanel()
        {
            //DegassingUnit(DeletePanel)
            int panelTop = _ultraPanelDegassingUnit.Top;

            //SolenoidValve
            if (_configData.Model == EnumSubControllerType.OptionBoxVp)
            {
                // For OptionBoxVp the panels stack with PADDING_PANEL (4) between them. Example:
                // the degassing panel has Top 10 and Height 50, so the solenoid panel goes to 64.
                // With a solenoid Height of 40, the valve panel goes to 108. Every other model
                // puts the valve panel at the degassing panel's Top.
                panelTop = _ultraPanelDegassingUnit.Top + _ultraPanelDegassingUnit.Height + PADDING_PANEL;
            }

            if (_configData.Model == EnumSubControllerType.OptionBoxVp)
            {
                _ultraPanelSolenoidValve.Top = panelTop;
                panelTop = _ultraPanelSolenoidValve.Top + _ultraPanelSolenoidValve.Height + PADDING_PANEL;
            }

            _ultraPanelvalve.Top = panelTop;
        }

        /// <summary>
        /// Update valve panel
        /// </summary>
        private void UpdateValvePanel()
        {
            // Each valve fills its name and position editors. Which SetValveText overload runs,
            // two-position or six-position, depends on the declared type of that valve's config
            // property.
            SetValveText(_ultraTextValveA, _ultraTextValvePositonA
                , _configData.ValveA_Installed, _configData.ValveAConfig
                , _data.ValveA_Position);

            SetValveText(_ultraTextValveB, _ultraTextValvePositonB
                , _configData.ValveB_Installed, _configData.ValveBConfig
                , _data.ValveB_Position);

            SetValveText(_ultraTextValveC, _ultraTextValvePositonC
                , _configData.ValveC_Installed, _configData.ValveCConfig
                , _data.ValveC_Position);

            SetValveText(_ultraTextValveD, _ultraTextValvePositonD
                , _configData.ValveD_Installed, _configData.ValveDConfig
                , _data.ValveD_Position);
        }

        /// <summary>
        /// Update degassing unit panel
        /// </summary>
        private void UpdateDegassingUnitPanel()
        {

            // Installed here means flagged installed and a model other than None. The combo is
            // rebuilt with the three modes before Value is assigned, so the stored mode can find a
            // matching item.
            if (_configData.DegassingUnit_Installed && _configData.DegassingUnit_Model != DegassingUnitData.EnumDegassingUnitType.None)
            {
                CreateDegasCombo();
                _ultraComboDegassingUnit.Enabled = true;
                _ultraTextDegassingUnit.Text = ConfigData.GetDegassingUnitName(_configData.DegassingUnit_Model);
                _ultraComboDegassingUnit.Value = _data.DegassingUnitMode;
            }
            else
            {
                // With no unit, the combo holds a single blank item with value 0, which is
                // selected and disabled, so GetDataDegassingUnitPanel still reads 0.
                _ultraTextDegassingUnit.Text = ConfigData.GetDegassingUnitName(DegassingUnitData.EnumDegassingUnitType.None);

                _ultraComboDegassingUnit.Items.Clear();
                _ultraComboDegassingUnit.Items.Add(DEGASSING_UNIT_OFF, " ");
                _ultraComboDegassingUnit.Value = DEGASSING_UNIT_OFF;

                _ultraComboDegassingUnit.Enabled = false;

            }

        }

        /// <summary>
        /// Update solenoid valve panel
        /// </summary>
        private void UpdateSolenoidValvePanel()
        {
            string valveName = string.Empty;
            string valvePosition = string.Empty;


            //SolenoidValve_Panel
            if (_configData.SolenoidValve_Installed
                && _configData.SolenoidValveConfig != null
                && _configData.SolenoidValveConfig.Model != EnumSubControllerSolenoidValveType.None)
            {
                // The solenoid editor is enabled only when the valve is flagged installed, has a
                // config, and its model is not None.
                _ultraTextValveMode.Enabled = true;
                valveName = ValveType.GetSubControllerSolenoidValveName(_configData.SolenoidValveConfig.Model);

                //FCV-15(3port6way 3position Standard Set A Flow Path)
                if (_configData.SolenoidValveConfig.Model
                    == EnumSubControllerSolenoidValveType.FCV15AL)
                {
                    // FCV15AL positions are stored in an XML form and converted for display. If
                    // the conversion yields null or empty, the display text for "A" is used.
                    valvePosition = FCV15_ValveSettingPopUpUI.ConvertXmlTextToFormText(_data.SolenoidValve_Position);
                    if (string.IsNullOrEmpty(valvePosition))
                    {
                        valvePosition = FCV15_ValveSettingPopUpUI.ConvertXmlTextToFormText("A");
                    }
                }
                else
                {
                    // Other models show the stored text as it is. An empty position defaults to
                    // "A-A-A" for FCV11AL and to "A" for the rest, FCV11ALS included.
                    valvePosition = _data.SolenoidValve_Position;

                    if (string.IsNullOrEmpty(valvePosition))
                    {
                        //FCV-11(4switch, Multi-position valve)
                        if (_configData.SolenoidValveConfig.Model
                            == EnumSubControllerSolenoidValveType.FCV11AL)
                        {
                            valvePosition = "A-A-A";
                        }
                        else
                        {
                            valvePosition = "A";
                        }
                    }

                }


            }
            else
            {
                // With no solenoid valve, the label gets the two-position valve name for None, and
                // the editor is cleared and disabled.
                valveName = ValveType.GetTwoPosValveName(EnumTwoValveType.None);
                valvePosition = string.Empty;
                _ultraTextValveMode.Enabled = false;
            }

            //Set data
            _ultraLabelValveUnitName.Text = valveName;
            _ultraTextValveMode.Text = valvePosition;

        }

        /// <summary>
        /// This method setting valve panel valve name and value.
        /// </summary>
        /// <param name="ultraValveName">Control's name of valve name.</param>
        /// <param name="ultraValvePosition">Control's name of valve position.</param>
        /// <param name="isInstalled">Is valve installed.</param>
        /// <param name="valveConfig">Valve configration</param>
        /// <param name="position">valve position.</param>
        private void SetValveText(UltraTextEditor ultraValveName, UltraTextEditor ultraValvePosition
            , bool isInstalled, TwoPositionValveUnitData valveConfig, int position)
        {
            // The position editor is enabled, and the number shown, only for a valve that is
            // installed, configured and has a model other than None. Otherwise the editor shows
            // the None name and an empty, disabled position. A stored 0 on an installed valve is
            // shown as "0", not as blank.
            string valveName = string.Empty;
            string valvePosition = string.Empty;


            if (isInstalled
                && valveConfig != null
                && valveConfig.Model != EnumTwoValveType.None)
            {
                ultraValvePosition.Enabled = true;

                valveName = ValveType.GetTwoPosValveName(valveConfig.Model);
                valvePosition = string.Format("{0}", position);
            }
            else
            {
                valveName = ValveType.GetTwoPosValveName(EnumTwoValveType.None);
                valvePosition = string.Empty;
                ultraValvePosition.Enabled = false;
            }

            //Set data
            ultraValveName.Text = valveName;
            ultraValvePosition.Text = valvePosition;
        }

        /// <summary>
        /// Update Time program.
        /// </summary>
        private void UpdateTimeProgramPanel()
        {
            // The method's time program is wrapped in a TimeProramUIData and handed to the time
            // program control.
            TimeProgramUI.TimeProramUIData data = new TimeProgramUI.TimeProramUIData();
            data.TimeProgram = this._data.TimeProgram;
            _timeProgramUI.UpdateUI(data);
        }

        /// <summary>
        /// This method setting valve panel valve name and value.
        /// </summary>
        /// <param name="ultraValveName">Control's name of valve name.</param>
        /// <param name="ultraValvePosition">Control's name of valve position.</param>
        /// <param name="isInstalled">Is valve installed.</param>
        /// <param name="valveConfig">Valve configration</param>
        /// <param name="position">valve position.</param>
        private void SetValveText(UltraTextEditor ultraValveName, UltraTextEditor ultraValvePosition
            , bool isInstalled, SixPositionValveUnitData valveConfig, int position)
        {
            // Same rules as the two-position overload, with names taken from the six-position
            // valve table.
            string valveName = string.Empty;
            string valvePosition = string.Empty;


            if (isInstalled
                && valveConfig != null
                && valveConfig.Model != EnumSixValveType.None)
            {
                valveName = ValveType.GetSixPosValveName(valveConfig.Model);
                valvePosition = string.Format("{0}", position);

                ultraValvePosition.Enabled = true;
            }
            else
            {
                valveName = ValveType.GetSixPosValveName(EnumSixValveType.None);
                valvePosition = string.Empty;
                ultraValvePosition.Enabled = false;
            }

            //Set data
            ultraValveName.Text = valveName;
            ultraValvePosition.Text = valvePosition;
        }

        /// <summary>
        /// Get method data(_data)
        /// </summary>
        /// <returns>Return value is true when success.</returns>
        private bool GetMethodData()
        {
            // Any open popup is closed before the editors are read.
            if (_ultraPopupControlContainer.IsDisplayed)
            {
                _ultraPopupControlContainer.Close();
            }

            //Get Data
            GetDataValvePanel();
            GetDataDegassingUnitPanel();
            // Solenoid data is read only for OptionBoxVp; for other models SolenoidValve_Position
            // keeps its loaded value. The degassing mode is read for every model; for VpB its
            // combo is hidden and holds whatever UpdateDegassingUnitPanel put there.
            if (_configData.Model == EnumSubControllerType.OptionBoxVp)
            {
                GetDataSolenoidValvePanel();
            }
            GetDataTimeProgramPanel();

            return true;
        }

        /// <summary>
        /// Get data from valve panel.
        /// </summary>
        private void GetDataValvePanel()
        {
            // Blank or non-numeric text becomes 0 for valves A and B and 1 for valves C and D. The
            // button handlers use the same defaults when they seed their popups.
            _data.ValveA_Position = GetValvePosition(_ultraTextValvePositonA);
            _data.ValveB_Position = GetValvePosition(_ultraTextValvePositonB);
            _data.ValveC_Position = GetValvePosition(_ultraTextValvePositonC, 1);
            _data.ValveD_Position = GetValvePosition(_ultraTextValvePositonD, 1);
        }

        /// <summary>
        /// Get data from degassing unit panel.
        /// </summary>
        private void GetDataDegassingUnitPanel()
        {
            // Value is the int key of the selected item and is unboxed here into
            // DegassingUnitMode.
            _data.DegassingUnitMode = (int)_ultraComboDegassingUnit.Value;
        }

        /// <summary>
        /// Get data from solenoid valve panel.
        /// </summary>
        private void GetDataSolenoidValvePanel()
        {
            //FCV-15(3port6way 3position Standard Set A Flow Path)
            if (_configData.SolenoidValveConfig.Model
                == EnumSubControllerSolenoidValveType.FCV15AL)
            {
                // FCV15AL display text is converted back into its stored XML form, the reverse of
                // UpdateSolenoidValvePanel.
                _data.SolenoidValve_Position
                    = FCV15_ValveSettingPopUpUI.ConvertFormTextToXmlText(_ultraTextValveMode.Text);
            }
            else
            {
                _data.SolenoidValve_Position = _ultraTextValveMode.Text;
            }

            // A null or empty result is stored as an empty string, so the solenoid position is
            // never null.
            if (string.IsNullOrEmpty(_data.SolenoidValve_Position))
            {
                _data.SolenoidValve_Position = "";
            }
        }

        /// <summary>
        /// Get data from time program panel.
        /// </summary>
        private void GetDataTimeProgramPanel()
        {
            TimeProgramUI.TimeProramUIData data = null;
            _timeProgramUI.GetData(out data);
            _data.TimeProgram = data.TimeProgram;
        }

        /// <summary>
        /// Validat method data
        /// </summary>
        /// <returns>Return value is true if method data is valid.</returns>
        private bool ValidateData()
        {
            // Only closes an open popup and reports the data as valid.
            if (_ultraPopupControlContainer.IsDisplayed)
            {
                _ultraPopupControlContainer.Close();
            }

            bool retVal = true;

            return retVal;
        }

        /// <summary>
        /// Get valve position
        /// </summary>
        /// <param name="valveText">Valve position editor.</param>
        /// <param name="defaultPosition">Position used when the text is not a number.</param>
        /// <returns>Valve position.</returns>
        private int GetValvePosition(UltraTextEditor valveText, int defaultPosition = 0)
        {
            // int.TryParse sets position to 0 when it fails, so defaultPosition has to be applied
            // explicitly. "" or "x" gives the default, while "2" and " 2 " both give 2, because
            // the default number style allows surrounding white space.
            int position = 0;
            if (!int.TryParse(valveText.Text, out position))
            {
                position = defaultPosition;
            }

            return position;
        }

        /// <summary>
        /// Set error provider.
        /// </summary>
        /// <param name="sender">Validated control.</param>
        /// <param name="message">Error message.</param>
        protected override void SetErrorProvider(Control sender, string message)
        {
            // Numeric editors show the message through their own ErrorText; every other control
            // uses the shared ErrorProvider.
            if (sender is CalvetixNumericEditor)
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                _errorProvider.SetError(sender, message);
            }

            // In both cases the error is also passed to the base error list, keyed by the
            // control's TabIndex.
            AddErrorInformationEventArgs e = new AddErrorInformationEventArgs(this);
            e.SenderID = sender.TabIndex;
            e.Message = message;
            AddErrorEvent(sender, e);
        }

        /// <summary>
        /// CreateValveUI
        /// </summary>
        /// <param name="model">valve model</param>
        /// <returns>Valve settings popup, or null.</returns>
        private IValvePopupControlContainer CreateValveUI(EnumTwoValveType model)
        {
            // Two-position models FCV12AH and FCV32AH both use the FCV12 popup. None and any other
            // model give null, and the caller then opens nothing.
            IValvePopupControlContainer valve = null;

            switch (model)
            {
                case EnumTwoValveType.None:
                    valve = null;
                    break;
                case EnumTwoValveType.FCV12AH:
                case EnumTwoValveType.FCV32AH:
                    valve = new FCV12_ValveSettingPopUpUI();
                    break;
                default:
                    break;
            }

            return valve;
        }

        /// <summary>
        /// CreateValveUI
        /// </summary>
        /// <param name="model">valve model</param>
        /// <returns>Valve settings popup, or null.</returns>
        private IValvePopupControlContainer CreateValveUI(EnumSixValveType model)
        {
            // FCV13AL and FCV14AH share the FCV14 popup. Every other model returns null.
            IValvePopupControlContainer valve = null;

            switch (model)
            {
                case EnumSixValveType.FCV13AL:
                case EnumSixValveType.FCV14AH:
                    valve = new FCV14_ValveSettingPopUpUI();
                    break;
                case EnumSixValveType.None:
                default:
                    break;
            }

            return valve;
        }

        /// <summary>
        /// CreateValveUI
        /// </summary>
        /// <param name="model">valve model</param>
        /// <returns>Valve settings popup, or null.</returns>
        private ISolenoidValvePopupControlContainer CreateValveUI(EnumSubControllerSolenoidValveType model)
        {
            // Each listed solenoid model gets a popup, and paired variants share a class. The
            // click handler passes the exact model to the popup through its ValveType property.
            ISolenoidValvePopupControlContainer valve = null;

            switch (model)
            {
                case EnumSubControllerSolenoidValveType.FCV10AL:
                    valve = new FCV10_ValveSettingPopUpUI();
                    break;
                case EnumSubControllerSolenoidValveType.FCV10ALvp:
                    valve = new FCV10_ValveSettingPopUpUI();
                    break;
                case EnumSubControllerSolenoidValveType.FCV11AL:
                    valve = new FCV11_ValveSettingPopUpUI();
                    break;
                case EnumSubControllerSolenoidValveType.FCV11ALS:
                    valve = new FCV11_ValveSettingPopUpUI();
                    break;
                case EnumSubControllerSolenoidValveType.FCV15AL:
                    valve = new FCV15_ValveSettingPopUpUI();
                    break;
                case EnumSubControllerSolenoidValveType.None:
                default:
                    break;
            }

            return valve;
        }

        /// <summary>
        /// Convert the Subcon. model to the valve type.
        /// </summary>
        /// <param name="model">The Subcon.'s model.</param>
        /// <returns>The valve type.</returns>
        private EnumSolenoidValveType ConvertValveType(EnumSubControllerSolenoidValveType model)
        {
            // Each sub-controller solenoid model maps to the EnumSolenoidValveType member of the
            // same name. A value outside the listed cases keeps the FCV10AL starting value.
            EnumSolenoidValveType type = EnumSolenoidValveType.FCV10AL;

            switch (model)
            {
                case EnumSubControllerSolenoidValveType.None:
                    type = EnumSolenoidValveType.None;
                    break;
                case EnumSubControllerSolenoidValveType.FCV10AL:
                    type = EnumSolenoidValveType.FCV10AL;
                    break;
                case EnumSubControllerSolenoidValveType.FCV10ALvp:
                    type = EnumSolenoidValveType.FCV10ALvp;
                    break;
                case EnumSubControllerSolenoidValveType.FCV11AL:
                    type = EnumSolenoidValveType.FCV11AL;
                    break;
                case EnumSubControllerSolenoidValveType.FCV11ALS:
                    type = EnumSolenoidValveType.FCV11ALS;
                    break;
                case EnumSubControllerSolenoidValveType.FCV15AL:
                    type = EnumSolenoidValveType.FCV15AL;
                    break;
                default:
                    break;
            }

            return type;
        }

        /// <summary>
        /// Check model type in configuration xml.
        /// </summary>
        /// <param name="xmlConfigSettings">Config xml.</param>
        /// <returns>EnumSubControllerType.OptionBoxVp if Config is Subcon, EnumSubControllerType.OptionBoxVpB if configuration is SubconB.</returns>
        private EnumSubControllerType CheckModelTypeInConfigXml(string xmlConfigSettings)
        {
            // The string is encoded as UTF-16 bytes for loading. With XmlResolver set to null, no
            // external DTD or entity is fetched.
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            System.IO.MemoryStream mStrmRead = new System.IO.MemoryStream(System.Text.Encoding.Unicode.GetBytes(xmlConfigSettings));
            doc.Load(mStrmRead);

            EnumSubControllerType model_type = EnumSubControllerType.OptionBoxVp;
            // The second top-level node is taken as the root, so the code relies on a leading
            // node, such as an XML declaration, before the root element. Only the root name
            // SubconBConfig selects OptionBoxVpB; any other name gives OptionBoxVp.
            if (doc.FirstChild.NextSibling.Name == "SubconBConfig")
            {
                model_type = EnumSubControllerType.OptionBoxVpB;
            }

            return model_type;
        }

        /// <summary>
        /// Check model type in method xml.
        /// </summary>
        /// <param name="xmlMethodSettings">Method xml.</param>
        /// <returns>EnumSubControllerType.OptionBoxVp if method is Subcon, EnumSubControllerType.OptionBoxVpB if method is SubconB.</returns>
        private EnumSubControllerType CheckModelTypeInMethodXml(string xmlMethodSettings)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            System.IO.MemoryStream mStrmRead = new System.IO.MemoryStream(System.Text.Encoding.Unicode.GetBytes(xmlMethodSettings));
            doc.Load(mStrmRead);

            EnumSubControllerType model_type = EnumSubControllerType.OptionBoxVp;
            // The method XML is read the same way; here the root name SubconBMethod selects
            // OptionBoxVpB.
            if (doc.FirstChild.NextSibling.Name == "SubconBMethod")
            {
                model_type = EnumSubControllerType.OptionBoxVpB;
            }

            return model_type;
        }

        /// <summary>
        /// Passes the error on to the base class's AddErrorMessage.
        /// </summary>
        private void AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            this.AddErrorMessage(sender, e);
        }

        #endregion

        #region "private event method"

        private void UserControlUI_DirtyEvent()
        {
            // The flag is set before subscribers are notified, so a subscriber that calls IsDirty
            // sees true. The combo, the numeric editors, every popup close and the time program's
            // DirtyEvent all come through here.
            _isDirty = true;
            if (null != this.m_DirtyEvent)
            {
                this.m_DirtyEvent();
            }
        }

        /// <summary>
        /// Validated event of comboEditor changed.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments</param>
        private void _ultraCombo_ValueChanged(object sender, EventArgs e)
        {
            // This also fires when UpdateDegassingUnitPanel sets Value in code, which is why
            // UpdateUI clears _isDirty afterwards.
            UserControlUI_DirtyEvent();
        }

        /// <summary>
        /// Validated event of editor value changed.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments</param>
        private void Numeric_valueChanged(object sender, EventArgs e)
        {
            UserControlUI_DirtyEvent();
        }

        /// <summary>
        /// Validated event of editor leave focus.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments</param>
        private void Numeric_Leave(object sender, EventArgs e)
        {
            CalvetixNumericEditor numeric = sender as CalvetixNumericEditor;
            if (numeric != null)
            {
                // When focus leaves a numeric editor, its value is checked against MethodData's
                // syringe speed range through the base ValidateNumeric.
                this.ValidateNumeric(numeric, MethodData.MIN_SYRINGE_SPEED, MethodData.MAX_SYRINGE_SPEED);
            }
        }

        /// <summary>
        /// Validated event of popup controller(valve settings ui) closed.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments</param>
        private void _ultraPopupControlContainer_Closed(object sender, EventArgs e)
        {
            // The popup's class decides which editor receives the result. FCV12 popups write to A
            // when IsValveL is true and to B otherwise; FCV14 popups write to C or D the same way.
            // The click handlers set IsValveL true for A and C and false for B and D, so each
            // result returns to the editor that opened it.
            IValvePopupControlContainer valve = _ultraPopupControlContainer.PopupControl as IValvePopupControlContainer;
            if (valve != null)
            {

                // The form is marked dirty whenever a valve popup closes, whether or not the
                // position changed.
                UserControlUI_DirtyEvent();

                int position = valve.GetData();

                if (valve is FCV12_ValveSettingPopUpUI)
                {
                    if (valve.IsValveL)
                    {
                        _ultraTextValvePositonA.Text = position.ToString();
                    }
                    else
                    {
                        _ultraTextValvePositonB.Text = position.ToString();
                    }
                }
                else if (valve is FCV14_ValveSettingPopUpUI)
                {
                    if (valve.IsValveL)
                    {
                        _ultraTextValvePositonC.Text = position.ToString();
                    }
                    else
                    {
                        _ultraTextValvePositonD.Text = position.ToString();
                    }
                }

            }


            // A solenoid popup returns its position as text, written unchanged into the solenoid
            // editor. GetDataSolenoidValvePanel converts it later for FCV15AL.
            ISolenoidValvePopupControlContainer valve2 = _ultraPopupControlContainer.PopupControl as ISolenoidValvePopupControlContainer;
            if (valve2 != null)
            {

                UserControlUI_DirtyEvent();

                string position = valve2.GetData();

                _ultraTextValveMode.Text = position;
            }
        }


        /// <summary>
        /// Validated event of popup controller(valve settings ui) opened.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments</param>
        private void _ultraPopupControlContainer_Opened(object sender, EventArgs e)
        {
            UltraPopupControlContainer ultraPopupControlContainer = sender as UltraPopupControlContainer;
            if (ultraPopupControlContainer != null)
            {
                // Focus moves into the popup when it opens, so keyboard input goes to it.
                if (!ultraPopupControlContainer.PopupControl.ContainsFocus)
                {
                    ultraPopupControlContainer.PopupControl.Focus();
                }
            }

        }

        /// <summary>
        /// Validated event of Valve A button click.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments</param>
        private void _ultraTextValvePositonA_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // Read-only mode blocks the popup. The position editors are themselves read-only text,
            // so the popup is the only way to change a position.
            if (_isReadOnly)
            {
                return;
            }

            if (_configData.ValveA_Installed && _configData.ValveAConfig != null)
            {
                // Each click creates a new popup from the configured model and seeds it with the
                // editor's current position, which is 0 for a blank A. The container can host only
                // popups that are also Controls.
                IValvePopupControlContainer ultraContainer = CreateValveUI(_configData.ValveAConfig.Model);

                if (ultraContainer != null && ultraContainer is Control)
                {
                    ultraContainer.IsValveL = true;
                    ultraContainer.UpdateUI(GetValvePosition(_ultraTextValvePositonA));
                    //Displaying the configration and method of combo.
                    _ultraPopupControlContainer.PopupControl = (Control)ultraContainer;
                    _ultraPopupControlContainer.Show();
                }

            }
        }

        /// <summary>
        /// Validated event of Valve B button click.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments</param>
        private void _ultraTextValvePositonB_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (_isReadOnly)
            {
                return;
            }

            if (_configData.ValveB_Installed && _configData.ValveBConfig != null)
            {
                // IsValveL false makes the Closed handler write the result into valve B's editor.
                IValvePopupControlContainer ultraContainer = CreateValveUI(_configData.ValveBConfig.Model);

                if (ultraContainer != null && ultraContainer is Control)
                {
                    ultraContainer.IsValveL = false;
                    ultraContainer.UpdateUI(GetValvePosition(_ultraTextValvePositonB));
                    //Displaying the configration and method of combo.
                    _ultraPopupControlContainer.PopupControl = (Control)ultraContainer;
                    _ultraPopupControlContainer.Show();
                }

            }
        }

        /// <summary>
        /// Validated event of Valve C button click.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments</param>
        private void _ultraTextValvePositonC_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (_isReadOnly)
            {
                return;
            }

            if (_configData.ValveC_Installed && _configData.ValveCConfig != null)
            {
                // Valve C is seeded with 1 when its text is blank, matching GetDataValvePanel.
                IValvePopupControlContainer ultraContainer = CreateValveUI(_configData.ValveCConfig.Model);

                if (ultraContainer != null && ultraContainer is Control)
                {
                    ultraContainer.IsValveL = true;
                    ultraContainer.UpdateUI(GetValvePosition(_ultraTextValvePositonC, 1));
                    //Displaying the configration and method of combo.
                    _ultraPopupControlContainer.PopupControl = (Control)ultraContainer;
                    _ultraPopupControlContainer.Show();
                }

            }
        }

        /// <summary>
        /// Validated event of Valve D button click.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments</param>
        private void _ultraTextValvePositonD_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (_isReadOnly)
            {
                return;
            }

            if (_configData.ValveD_Installed && _configData.ValveDConfig != null)
            {
                // IsValveL false and a default of 1 route the result to valve D and match how D is
                // read back.
                IValvePopupControlContainer ultraContainer = CreateValveUI(_configData.ValveDConfig.Model);

                if (ultraContainer != null && ultraContainer is Control)
                {
                    ultraContainer.IsValveL = false;
                    ultraContainer.UpdateUI(GetValvePosition(_ultraTextValvePositonD, 1));
                    //Displaying the configration and method of combo.
                    _ultraPopupControlContainer.PopupControl = (Control)ultraContainer;
                    _ultraPopupControlContainer.Show();
                }

            }
        }

        /// <summary>
        /// Validated event of solenoid valve button click.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments</param>
        private void _ultraTextValveMode_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (_isReadOnly)
            {
                return;
            }

            if (_configData.SolenoidValve_Installed && _configData.SolenoidValveConfig != null)
            {
                ISolenoidValvePopupControlContainer ultraContainer = CreateValveUI(_configData.SolenoidValveConfig.Model);

                if (ultraContainer != null && ultraContainer is Control)
                {
                    // ConvertValveType maps the model, and the result is cast by numeric value to
                    // the driver's EnumSolenoidValveModel, so the two enums' underlying values
                    // have to line up. The popup is then seeded with the text currently shown.
                    ultraContainer.ValveType = (Calvetix.LCDriver.CommonData.EnumSolenoidValveModel)ConvertValveType(_configData.SolenoidValveConfig.Model);
                    ultraContainer.UpdateUI(_ultraTextValveMode.Text);
                    //Displaying the configration and method of combo.
                    _ultraPopupControlContainer.PopupControl = (Control)ultraContainer;
                    _ultraPopupControlContainer.Show();
                }

            }
        }
        #endregion

        private void NotifyLogEntry(string localizedMessage
            , string enMessage)
        {
            // The English message always goes to the driver log at Warn level. LogEntry receives
            // both texts only when a handler is attached.
            DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, enMessage);
            if (m_LogEntry == null) { return; }
            m_LogEntry(localizedMessage, enMessage);
        }
    }
}

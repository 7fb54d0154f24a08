/*
 * Hosts the autosampler method editor and moves data between XML strings and a set of sub-panels,
 * some of which exist in two variants for the SIL-30A and SIL-20A model families.
 * SetConfigSettings parses the configuration into _configData, then chooses which variant panels
 * are shown, enabled and validated and passes model, rack changer, injection type and loop volumes
 * to them. SetMethodSettings parses a method into _data and pushes each section into its panel; if
 * no configuration is set yet, it takes the one embedded in the method XML. GetMethodSettings
 * validates every panel, gathers the values back into _data and serializes it with the
 * configuration embedded. While panels are filled from code, _fireDirtyEventCanceled stops
 * sub-panel change notifications from marking the method dirty.
 */
using System;
using EnumRinseType = Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.Logger;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.InterfaceAccess;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.MethodInterfaces;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    public partial class MethodUI : MethodBaseUI, IUCUIMethodBase, IUCUIMethodBaseEvents, IUCIFBase, IUCUIMethodModifyState, IUCUIMethodModifyStateEvents, IUCInterfaceAccessProvider, IUCResourcesProvider
    {
        /// <summary>
        /// Parsed configuration, or null until SetConfigSettings succeeds. IsSIL30A, IsSIL20A,
        /// ValidateMethodSettings and the Update/GetData helpers read it without a null check, so
        /// configuration must be set before they run.
        /// </summary>
        private ConfigData _configData;
        /// <summary>
        /// Method being edited. SetMethodSettings replaces it, the Update* helpers read from it,
        /// and the GetData* helpers write panel values back into it.
        /// </summary>
        private MethodData _data;
        /// <summary>
        /// Set by SetReadOnlyMode and read by _ultraCheckAutosampler_ValidateCheckState to stop the
        /// autosampler check box from changing.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Cached answer to whether UpdateExpectedTrace has subscribers; it is recomputed every
        /// time HasUpdateExpectedTraceHandler is read.
        /// </summary>
        private bool _hasUpdateExpectedTraceHandler;

        /// <summary>
        /// Builds the time program command list from the configuration in SetConfigSettings; the
        /// constructor binds it to _resources.
        /// </summary>
        private MethodUIResourceProcedure _resourceProcedure = new MethodUIResourceProcedure();
        /// <summary>
        /// Resource set handed out by GetResourceInterface and passed to the time program panel
        /// together with its commands.
        /// </summary>
        private Calvetix.LCDriver.DataHelper.MethodUIResources _resources = new Calvetix.LCDriver.DataHelper.MethodUIResources();

        /// <summary>
        /// Forwards a fixed system type string to the main constructor.
        /// </summary>
        public MethodUI()
            : this("CalvetixLC")
        {
        }

        /// <summary>
        /// The system type is stored first because the rinse and pretreatment panels are later
        /// given it. The steps after InitializeComponent rely on the designer-created controls
        /// already existing.
        /// </summary>
        public MethodUI(string systemType)
        {
            _systemType = systemType;
            InitializeComponent();
            // Anchoring both panels on all four sides makes them stretch with this control instead
            // of keeping their designer size.
            _ultraPanelMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _ultraPanelAdvanced.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _helpID = UIHelpProcedure.EnumHelpID.UC_Method_Autosampler_Autosampler;
            // Each expandable group in the advanced panel gets its own CreatingTextUIElement
            // instance; the pretreatment group is not given one.
            _ultraExpandableSampleRackSettings.CreationFilter = new CreatingTextUIElement();
            _ultraExpandableInjectionSettings.CreationFilter = new CreatingTextUIElement();
            _ultraExpandableAcquisitionCycleOptimization.CreationFilter = new CreatingTextUIElement();
            _ultraExpandableRinseSettings.CreationFilter = new CreatingTextUIElement();
            _ultraExpandablePurgeSettings.CreationFilter = new CreatingTextUIElement();
            _ultraExpandableAutoPurge.CreationFilter = new CreatingTextUIElement();
            // The rinse panel keeps references to the general, advanced rinse and purge panels so
            // it can consult their state; the SIL-20A variants of those panels are not passed.
            _rinseSettingsUI.GeneralSettings = _generalSettingsUI;
            _rinseSettingsUI.AdvancedRinseSettings = _advancedRinseSettingsUI;
            _rinseSettingsUI.PurgeSettings = _purgeSettingsUI;
            // When the injection panel raises UpdateLoopInjectionType, UpdateInjectionHelper
            // copies its loop injection type into the shared InjectionHelper.
            _injectionSettingsUI.UpdateLoopInjectionType += UpdateInjectionHelper;
            _timeProgramUI.Procedure = new TimeProgramUIProcedure();
            _timeProgramUI.CommandModule = TimeProgramConstant.EnumModule.Autosampler;
            // Time program errors are numbered from TIME_PROGRAM_ERROR_BASE_INDEX (5000), keeping
            // their indices apart from those the other panels report.
            _timeProgramUI.FormErrorBaseIndex = TIME_PROGRAM_ERROR_BASE_INDEX;
            _resourceProcedure.SetMethodUIResource(_resources);
            // The acquisition cycle optimization group is shown only when the global
            // PretreatmentOptimizationEnabled option is on.
            if (!OptionalSettings.Settings.PretreatmentOptimizationEnabled)
            {
                _ultraExpandableAcquisitionCycleOptimization.Visible = false;
            }
            else
            {
                _ultraExpandableAcquisitionCycleOptimization.Visible = true;
            }
            // Moves the pretreatment group to the top of its parent's z-order so that, when
            // expanded, it draws over the controls it overlaps.
            _ultraExpandablePretreat.BringToFront();
        }

        /// <summary>
        /// Applies a configuration XML string. On a parse failure it logs and returns, leaving any
        /// earlier configuration in place. On success it selects the model variant panels,
        /// configures the sub-panels and the time program, wires pretreatment for SIL30AC, loads a
        /// default method when none is loaded, and repairs cooler temperature and purge time values
        /// that fail validation.
        /// </summary>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            object parsed = null;
            bool succeeded = XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out parsed);
            // The check fails both when parsing fails and when the parsed object is not a
            // ConfigData.
            if (!succeeded || parsed as ConfigData == null)
            {
                NotifyLogEntry("error configuration XML", "error configuration XML");
                return;
            }
            _configData = parsed as ConfigData;

            HeaderText = _configData.ModelName;
            // For the SIL-20A family the subtext is empty; for other models it names the Direct or
            // Loop injection type.
            HeaderSubText = GetInjectionTypeText();

            // Both model families select the same help topic, and Unknown leaves the help ID set
            // by the constructor unchanged.
            switch (_configData.Model)
            {
                case EnumSamplerType.SIL30AC:
                case EnumSamplerType.SIL30ACMP:
                    _helpID = UIHelpProcedure.EnumHelpID.UC_Method_Autosampler_Autosampler;
                    break;
                case EnumSamplerType.SIL20AC:
                case EnumSamplerType.SIL20ACXR:
                case EnumSamplerType.SIL20A:
                case EnumSamplerType.SIL20AXR:
                    _helpID = UIHelpProcedure.EnumHelpID.UC_Method_Autosampler_Autosampler;
                    break;
                case EnumSamplerType.Unknown:
                    break;
            }

            // Both advanced rinse variants get the model and are validated, whichever of them is
            // about to be shown.
            _advancedRinseSettingsUI.Model = _configData.Model;
            _advancedRinseSettingsUI_SIL20A.Model = _configData.Model;
            _advancedRinseSettingsUI.ValidateData();
            _advancedRinseSettingsUI_SIL20A.ValidateData();

            // SIL-20A models show the SIL-20A rinse and purge variants and take the rinse pump
            // option from the configuration. SIL-30A models show the standard variants and always
            // set the option to true. With an Unknown model neither branch runs and visibility
            // stays as it was.
            if (IsSIL20A())
            {
                _rinseSettingsUI.RinsePumpOption = _configData.RinsePumpOption;
                _advancedRinseSettingsUI.Visible = false;
                _advancedRinseSettingsUI_SIL20A.Visible = true;
                _purgeSettingsUI.Visible = false;
                _purgeSettingsUI_SIL20A.Visible = true;
            }
            else if (IsSIL30A())
            {
                _rinseSettingsUI.RinsePumpOption = true;
                _advancedRinseSettingsUI.Visible = true;
                _advancedRinseSettingsUI_SIL20A.Visible = false;
                _purgeSettingsUI.Visible = true;
                _purgeSettingsUI_SIL20A.Visible = false;
            }

            _generalSettingsUI.Model = _configData.Model;
            _rinseSettingsUI.Model = _configData.Model;
            _injectionSettingsUI.Model = _configData.Model;
            _sampleRackSettingsUI.Model = _configData.Model;
            // Each purge variant is enabled only for its own family, so with an Unknown model both
            // are disabled.
            _purgeSettingsUI.UIEnabled = IsSIL30A();
            _purgeSettingsUI_SIL20A.UIEnabled = IsSIL20A();

            _generalSettingsUI.RackChanger = _configData.UseRackChanger;
            _injectionSettingsUI.RackChanger = _configData.UseRackChanger;
            _sampleRackSettingsUI.RackChanger = _configData.UseRackChanger;

            _generalSettingsUI.InjectionType = _configData.InjectionType;
            _rinseSettingsUI.InjectionType = _configData.InjectionType;
            _injectionSettingsUI.InjectionType = _configData.InjectionType;
            _advancedRinseSettingsUI.InjectionType = _configData.InjectionType;

            // The configured volumes are cast to int, so any fractional part is dropped; 12.7
            // would show as 12.
            _injectionSettingsUI.NeedleLoopVolume = (int)_configData.NeedleLoopVolume;
            _injectionSettingsUI.LoopVolume = (int)_configData.ValveLoopVolume;

            // CreateCommandList fills the procedure's key values from the configuration. A null or
            // empty command list hides the time program area; otherwise the commands are
            // registered with the module type, port number and name found by the procedure.
            _resourceProcedure.CreateCommandList(_configData);
            if (_resourceProcedure.KeyValueTimeProgramCommand.Entries == null || _resourceProcedure.KeyValueTimeProgramCommand.Entries.Length == 0)
            {
                IsVisibleTimeProgram = false;
            }
            else
            {
                IsVisibleTimeProgram = true;
                _timeProgramUI.AddTimeProgramCommandCollection(_resourceProcedure.KeyValueModuleType.Value, _resourceProcedure.KeyValueModulePortNo.Value, _resourceProcedure.KeyValueModuleName.Value, _resources);
            }

            // Only SIL30AC, not SIL30ACMP, shows pretreatment and forwards sample rack changes to
            // it. Assigning null in the else branch drops every delegate attached to
            // ChangeSampleRack, not just this control's.
            if (_configData.Model == EnumSamplerType.SIL30AC)
            {
                _ultraExpandablePretreat.Visible = true;
                _sampleRackSettingsUI.ChangeSampleRack += ChangeSampleRack;
            }
            else
            {
                _ultraExpandablePretreat.Visible = false;
                _sampleRackSettingsUI.ChangeSampleRack = null;
            }

            // The advanced panel width depends on whether the pretreatment group is visible, so it
            // is recalculated after that visibility is set.
            ReSizeAdvancedPanel();

            if (_configData.Model == EnumSamplerType.SIL30AC)
            {
                // The pretreatment panel is configured before the other panels are given a
                // reference to it.
                _pretreatUI.SetConfigurationData(_configData);
                // Any existing subscriptions, including those made in InitializeComponent, are
                // removed first, so the pretreat panel raises each notification once per change.
                _pretreatUI.DirtyEvent -= UserControlUI_DirtyEvent;
                _pretreatUI.AddErrorEvent -= AddErrorEvent;
                _pretreatUI.DirtyEvent += UserControlUI_DirtyEvent;
                _pretreatUI.AddErrorEvent += AddErrorEvent;
                _rinseSettingsUI.RefPretreatUI = _pretreatUI;
                _injectionSettingsUI.RefPretreatUI = _pretreatUI;
                _advancedRinseSettingsUI.RefPretratUI = _pretreatUI;
            }
            else
            {
                // For models without pretreatment the panel's notifications are detached, so
                // changes inside the hidden panel neither mark the method dirty nor add errors.
                _pretreatUI.DirtyEvent -= UserControlUI_DirtyEvent;
                _pretreatUI.AddErrorEvent -= AddErrorEvent;
                _rinseSettingsUI.RefPretreatUI = null;
            }

            _advancedRinseSettingsUI.ModelName = _configData.ModelName;

            // With no method loaded yet, a default method is built from this configuration and
            // loaded. Because _configData is already set, SetMethodSettings does not call back
            // into SetConfigSettings. Any failure is rethrown as an argument exception that wraps
            // the original.
            if (_data == null)
            {
                try
                {
                    string defaultMethod = "";
                    SetDefaultMethodSetting(new ProcessIF(), xmlConfigSettings, out defaultMethod);
                    SetMethodSettings(defaultMethod);
                }
                catch (Exception ex)
                {
                    throw ExceptionHelper.CreateArgumentException("error configuration XML", ex, true);
                }
            }

            // Fills empty stack A–D needle stroke tables in the method from the configuration
            // defaults.
            AddDefaultNeedleStrokeData(_data, _configData);

            // A cooler temperature that fails validation is reset to MIN_COOLER_TEMPERATURE, and
            // the panel is refreshed and validated again so its error marks match the new value.
            // Purge time is handled the same way with INIT_PURGE_SETTINGS_TIME.
            if (IsSIL20A())
            {
                if (!_generalSettingsUI.ValidateData())
                {
                    _data.CoolerTemperature = MethodData.MIN_COOLER_TEMPERATURE;
                    UpdateGeneralPanel();
                    _generalSettingsUI.ValidateData();
                }
                if (!_purgeSettingsUI_SIL20A.ValidateData())
                {
                    _data.PurgeSettigs.PurgeTime = MethodData.INIT_PURGE_SETTINGS_TIME;
                    UpdatePurgeSettingsPanel();
                    _purgeSettingsUI_SIL20A.ValidateData();
                    return;
                }
            }
            else if (IsSIL30A())
            {
                if (!_generalSettingsUI.ValidateData())
                {
                    _data.CoolerTemperature = MethodData.MIN_COOLER_TEMPERATURE;
                    UpdateGeneralPanel();
                    _generalSettingsUI.ValidateData();
                }
                // The SIL-30A purge panel reads six purge time fields, so all six are reset
                // together.
                if (!_purgeSettingsUI.ValidateData())
                {
                    _data.PurgeSettigs.PurgeTime = MethodData.INIT_PURGE_SETTINGS_TIME;
                    _data.PurgeSettigs.PurgeTimeML = MethodData.INIT_PURGE_SETTINGS_TIME;
                    _data.PurgeSettigs.PurgeTimeR_One = MethodData.INIT_PURGE_SETTINGS_TIME;
                    _data.PurgeSettigs.PurgeTimeR_Two = MethodData.INIT_PURGE_SETTINGS_TIME;
                    _data.PurgeSettigs.PurgeTimeR_Zero = MethodData.INIT_PURGE_SETTINGS_TIME;
                    _data.PurgeSettigs.PurgeTimeRP = MethodData.INIT_PURGE_SETTINGS_TIME;
                    UpdatePurgeSettingsPanel();
                    _purgeSettingsUI.ValidateData();
                }
            }
        }

        /// <summary>
        /// Returns true only when the table exists and holds at least one entry; a null table or a
        /// null or empty entry list counts as empty.
        /// </summary>
        private bool CheckNeedleStrokeData(NeedleStrokeStackData needleStrokeTable)
        {
            if (needleStrokeTable == null)
            {
                return false;
            }
            if (needleStrokeTable.NeedleStrokeData == null || needleStrokeTable.NeedleStrokeData.Count == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Applies CopyNeedleStrokeData to each of the four stack tables, reading the tables from
        /// _data and the defaults from configData.
        /// </summary>
        private void AddDefaultNeedleStrokeData(MethodData data, ConfigData configData)
        {
            CopyNeedleStrokeData(_data.StackA_NeedleStrokeTable, configData.StackA_NeedleStrokeTable);
            CopyNeedleStrokeData(_data.StackB_NeedleStrokeTable, configData.StackB_NeedleStrokeTable);
            CopyNeedleStrokeData(_data.StackC_NeedleStrokeTable, configData.StackC_NeedleStrokeTable);
            CopyNeedleStrokeData(_data.StackD_NeedleStrokeTable, configData.StackD_NeedleStrokeTable);
        }

        /// <summary>
        /// Copies only when the method table exists, holds no entries, and the default table holds
        /// some. Each entry is rebuilt from its RackCode and NeedleStroke, so the method never
        /// shares entry objects with the configuration. For example, an empty method table and a
        /// default with 3 entries leave the method with 3 new entries. A null method table stays
        /// null, and a non-empty one is never overwritten.
        /// </summary>
        private void CopyNeedleStrokeData(NeedleStrokeStackData currentData, NeedleStrokeStackData defaultData)
        {
            if (currentData != null && !CheckNeedleStrokeData(currentData) && CheckNeedleStrokeData(defaultData))
            {
                if (currentData.NeedleStrokeData == null)
                {
                    currentData.NeedleStrokeData = new List<NeedleStrokeStackData.StackNeedleStroke>();
                }
                currentData.NeedleStrokeData.Clear();
                NeedleStrokeStackData.StackNeedleStroke stroke = null;
                foreach (NeedleStrokeStackData.StackNeedleStroke defaultStroke in defaultData.NeedleStrokeData)
                {
                    stroke = new NeedleStrokeStackData.StackNeedleStroke();
                    stroke.RackCode = defaultStroke.RackCode;
                    stroke.NeedleStroke = defaultStroke.NeedleStroke;
                    currentData.NeedleStrokeData.Add(stroke);
                }
            }
        }

        /// <summary>
        /// Maps the configured injection type to a localized label. SIL-20A models, and injection
        /// types other than Direct or Loop, give an empty string.
        /// </summary>
        private string GetInjectionTypeText()
        {
            string text = string.Empty;
            if (!IsSIL20A())
            {
                switch (_configData.InjectionType)
                {
                    case ConfigData.EnumInjectionType.Direct:
                        text = Properties.Resources.InjectionType_Direct;
                        break;
                    case ConfigData.EnumInjectionType.Loop:
                        text = Properties.Resources.InjectionType_Loop;
                        break;
                }
            }
            else
            {
                text = "";
            }
            return text;
        }

        /// <summary>
        /// Loads a method XML string into the panels. _data is overwritten before the check, so a
        /// failed parse leaves it null, and the method logs and returns without touching the
        /// panels.
        /// </summary>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            object parsed = null;
            bool succeeded = XmlUtil.TryParse(xmlMethodSettings, MethodData.Serializer, out parsed);
            _data = parsed as MethodData;
            if (!succeeded || _data == null)
            {
                NotifyLogEntry(InvalidMethodLogMessageLocalized, InvalidMethodLogMessageEn);
                return;
            }

            // With no configuration set yet, the configuration embedded in the method is applied.
            // An empty embedded configuration throws a fatal exception. A fatal exception from
            // SetConfigSettings is caught and clears _configData, so the check below throws
            // instead.
            if (_configData == null)
            {
                if (string.IsNullOrEmpty(_data.ConfigurationXml))
                {
                    NotifyLogEntry("Configuration is not setting in method settings xml.", "Configuration is not setting in method settings xml.");
                    throw ExceptionHelper.CreateUCFatalException("Configuration is not setting in method settings xml.", true);
                }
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
                throw ExceptionHelper.CreateUCFatalException("Configuration is not setting", true);
            }

            AddDefaultNeedleStrokeData(_data, _configData);

            // Suppresses dirty notifications while the panels are filled from code. The finally
            // block clears the dirty flag and lifts the suppression on every exit, including the
            // early return and any exception.
            _fireDirtyEventCanceled = true;
            try
            {
                // Every panel is refreshed first. The InjectionHelper created next gets this
                // configuration and this method object and is handed to the general panel.
                UpdateUI();
                InjectionHelper helper = new InjectionHelper();
                helper.Config = _configData;
                helper.Method = _data;
                _generalSettingsUI.InjectionHelper = helper;

                // Repeats the cooler temperature and purge time repair from SetConfigSettings,
                // this time on the newly loaded method.
                if (IsSIL20A())
                {
                    if (!_generalSettingsUI.ValidateData())
                    {
                        _data.CoolerTemperature = MethodData.MIN_COOLER_TEMPERATURE;
                        UpdateGeneralPanel();
                        _generalSettingsUI.ValidateData();
                    }
                    if (!_purgeSettingsUI_SIL20A.ValidateData())
                    {
                        _data.PurgeSettigs.PurgeTime = MethodData.INIT_PURGE_SETTINGS_TIME;
                        UpdatePurgeSettingsPanel();
                        _purgeSettingsUI_SIL20A.ValidateData();
                        return;
                    }
                }
                else if (IsSIL30A())
                {
                    if (!_generalSettingsUI.ValidateData())
                    {
                        _data.CoolerTemperature = MethodData.MIN_COOLER_TEMPERATURE;
                        UpdateGeneralPanel();
                        _generalSettingsUI.ValidateData();
                    }
                    if (!_purgeSettingsUI.ValidateData())
                    {
                        _data.PurgeSettigs.PurgeTime = MethodData.INIT_PURGE_SETTINGS_TIME;
                        _data.PurgeSettigs.PurgeTimeML = MethodData.INIT_PURGE_SETTINGS_TIME;
                        _data.PurgeSettigs.PurgeTimeR_One = MethodData.INIT_PURGE_SETTINGS_TIME;
                        _data.PurgeSettigs.PurgeTimeR_Two = MethodData.INIT_PURGE_SETTINGS_TIME;
                        _data.PurgeSettigs.PurgeTimeR_Zero = MethodData.INIT_PURGE_SETTINGS_TIME;
                        _data.PurgeSettigs.PurgeTimeRP = MethodData.INIT_PURGE_SETTINGS_TIME;
                        UpdatePurgeSettingsPanel();
                        _purgeSettingsUI.ValidateData();
                    }
                }
            }
            finally
            {
                _isDirtyFlag = false;
                _fireDirtyEventCanceled = false;
            }
        }

        /// <summary>
        /// Serializes the edited method. A missing method is replaced by an empty one. Failed
        /// validation throws a data exception before any panel values are gathered. The
        /// configuration is embedded in the result so that SetMethodSettings can rebuild it from
        /// the method alone.
        /// </summary>
        public void GetMethodSettings(out string xmlMethodSettings)
        {
            if (_data == null)
            {
                _data = new MethodData();
            }
            if (!ValidateMethodSettings())
            {
                throw ExceptionHelper.CreateDataException("ValidateMethodSettings is failed", true);
            }
            GetMethodData();
            _isDirtyFlag = false;
            _data.ConfigurationXml = XmlUtil.GetSerializedString(ConfigData.Serializer, _configData);
            xmlMethodSettings = XmlUtil.GetSerializedString(MethodData.Serializer, _data);
        }

        /// <summary>
        /// Runs every applicable panel validation without stopping at the first failure, so each
        /// panel shows its own error marks, and returns false if any failed. For example, if the
        /// general and purge panels both fail, both are marked and false is returned. Only the
        /// advanced rinse and purge variants for the configured family are checked; for SIL-30A and
        /// SIL-20A the other family's purge panel has its errors cleared so stale marks do not
        /// remain. Dirty notifications are suppressed throughout.
        /// </summary>
        public bool ValidateMethodSettings()
        {
            _fireDirtyEventCanceled = true;
            bool valid = true;
            try
            {
                if (!_generalSettingsUI.ValidateData())
                {
                    valid = false;
                }
                if (!_rinseSettingsUI.ValidateData())
                {
                    valid = false;
                }
                if (!_sampleRackSettingsUI.ValidateData())
                {
                    valid = false;
                }
                if (!_injectionSettingsUI.ValidateData())
                {
                    valid = false;
                }
                if (IsSIL30A())
                {
                    if (!_advancedRinseSettingsUI.ValidateData())
                    {
                        valid = false;
                    }
                }
                else if (IsSIL20A() && !_advancedRinseSettingsUI_SIL20A.ValidateData())
                {
                    valid = false;
                }
                if (!_acquisitionCycleTimeOptimizationUI.ValidateData())
                {
                    valid = false;
                }
                if (IsSIL30A())
                {
                    _purgeSettingsUI_SIL20A.ClearError();
                    if (!_purgeSettingsUI.ValidateData())
                    {
                        valid = false;
                    }
                }
                else if (IsSIL20A())
                {
                    _purgeSettingsUI.ClearError();
                    if (!_purgeSettingsUI_SIL20A.ValidateData())
                    {
                        valid = false;
                    }
                }
                // Pretreatment is validated only for SIL30AC, the only model that shows it.
                if (_configData.Model == EnumSamplerType.SIL30AC && !_pretreatUI.ValidateData())
                {
                    valid = false;
                }
                if (!_autoPurgeUI.ValidateData())
                {
                    valid = false;
                }
                // The time program panel is validated with its flag argument set to true.
                if (!_timeProgramUI.ValidateData(true))
                {
                    valid = false;
                }
            }
            finally
            {
                _fireDirtyEventCanceled = false;
            }
            return valid;
        }

        /// <summary>
        /// Opens help for the topic in _helpID, which the constructor and SetConfigSettings set.
        /// </summary>
        public void ShowHelp()
        {
            ShowHelpDialog();
        }

        public void ActivateTab(int deviceType, int data)
        {
        }

        public event DriverRequestEventHandler DriverRequest;

        public event LogEntryEventHandler LogEntry;

        public event UpdateExpectedTraceEventHandler UpdateExpectedTrace;

        /// <summary>
        /// The request array is passed by ref, so a handler can replace the caller's array.
        /// </summary>
        private void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
        {
            if (DriverRequest != null)
            {
                DriverRequest(identifiers, ref driverRequestList);
            }
        }

        private void FireLogEntry(string strLogMessage, string strENErrorMessage)
        {
            if (LogEntry != null)
            {
                LogEntry(strLogMessage, strENErrorMessage);
            }
        }

        /// <summary>
        /// Rechecks for subscribers on every read, so the answer reflects handlers added or removed
        /// since the last read.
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
            if (UpdateExpectedTrace != null)
            {
                _hasUpdateExpectedTraceHandler = true;
            }
        }

        /// <summary>
        /// Exceptions thrown by trace handlers are logged as warnings and do not reach the caller.
        /// </summary>
        private void FireUpdateExpectedTrace(int nTraceNumber, double[] dTime, double[] dData)
        {
            if (UpdateExpectedTrace != null)
            {
                try
                {
                    UpdateExpectedTrace(nTraceNumber, dTime, dData);
                }
                catch (Exception ex)
                {
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, ex.Message);
                }
            }
        }

        /// <summary>
        /// Returns the flag that FireDirtyEvent sets and that SetMethodSettings and
        /// GetMethodSettings clear.
        /// </summary>
        public bool IsDirty()
        {
            return _isDirtyFlag;
        }

        /// <summary>
        /// Read-only mode is forwarded to every sub-panel, including hidden variants, so all of
        /// them agree whichever are shown. The autosampler check box is not a panel and is held
        /// through _isReadOnly instead.
        /// </summary>
        public void SetReadOnlyMode(bool readOnly)
        {
            _isReadOnly = readOnly;
            _generalSettingsUI.SetReadOnlyMode(readOnly);
            _rinseSettingsUI.SetReadOnlyMode(readOnly);
            _sampleRackSettingsUI.SetReadOnlyMode(readOnly);
            _injectionSettingsUI.SetReadOnlyMode(readOnly);
            _advancedRinseSettingsUI.SetReadOnlyMode(readOnly);
            _advancedRinseSettingsUI_SIL20A.SetReadOnlyMode(readOnly);
            _purgeSettingsUI.SetReadOnlyMode(readOnly);
            _purgeSettingsUI_SIL20A.SetReadOnlyMode(readOnly);
            _acquisitionCycleTimeOptimizationUI.SetReadOnlyMode(readOnly);
            _pretreatUI.SetReadOnlyMode(readOnly);
            _timeProgramUI.SetReadOnlyMode(readOnly);
            _autoPurgeUI.SetReadOnlyMode(readOnly);
        }

        public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent;

        /// <summary>
        /// Ignored while the panels are filled from code. Otherwise the flag is set before
        /// subscribers run, so a handler that calls IsDirty sees true.
        /// </summary>
        private void FireDirtyEvent()
        {
            if (_fireDirtyEventCanceled)
            {
                return;
            }
            _isDirtyFlag = true;
            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }

        /// <summary>
        /// Only the resource-properties identifier returns the shared resource set; any other
        /// identifier yields null.
        /// </summary>
        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            if (identifier == ResourcePropertyConst.ID_RESOURCE_PROPERTIES)
            {
                resources = _resources;
                return;
            }
            resources = null;
        }

        /// <summary>
        /// Pushes each section of _data into its panel and then validates, so the error marks
        /// reflect the loaded values. Setting the check box last can raise CheckedValueChanged if
        /// the value changes, which enables or disables the panels and reports a change that
        /// SetMethodSettings suppresses.
        /// </summary>
        private void UpdateUI()
        {
            UpdateGeneralPanel();
            UpdateRinsePanel();
            UpdateSampleRackSettingsPanel();
            UpdateInjectionSettingsPanel();
            UpdateAdvancedRinseSettingsPanel();
            UpdateAcquisitionCycleTimeOptimizationPanel();
            UpdatePurgeSettingsPanel();
            UpdatePretreatPanel();
            UpdateAutoPurgePanel();
            UpdateTimeProgramPanel();
            ValidateMethodSettings();
            _ultraCheckAutosampler.Checked = _data.UseAutosampler;
        }

        /// <summary>
        /// Copies the injection, speed and temperature fields into a new GeneralMethodData for the
        /// general panel.
        /// </summary>
        private void UpdateGeneralPanel()
        {
            GeneralSettingsUI.GeneralMethodData generalData = new GeneralSettingsUI.GeneralMethodData();
            generalData.InjectionVolume = _data.InjectionVolume;
            generalData.SamplingSpeed = _data.SamplingSpeed;
            generalData.SampleDischargeSpeed = _data.SampleDischargeSpeed;
            generalData.TemperatrureSettings.CoolerTemperature = _data.CoolerTemperature;
            generalData.TemperatrureSettings.CoolerTemperature_IsUsed = _data.CoolerTemperature_IsUsed;
            generalData.TemperatrureSettings.RackL_UseTemperatureControl = _data.RackL_UseTemperatureControl;
            generalData.TemperatrureSettings.RackM_UseTemperatureControl = _data.RackM_UseTemperatureControl;
            generalData.TemperatrureSettings.RackR_UseTemperatureControl = _data.RackR_UseTemperatureControl;
            _generalSettingsUI.UpdateUI(generalData);
        }

        /// <summary>
        /// The external rinse fields are copied into a new ExternalRinseData, so the panel receives
        /// its own object rather than the method's.
        /// </summary>
        private void UpdateRinsePanel()
        {
            RinseSettingsUI.RinseMethodData rinseData = new RinseSettingsUI.RinseMethodData();
            rinseData._systemType = _systemType;
            rinseData.RinseType = _data.EnumRinse;
            rinseData.RinsingPortSolution = _data.RinsingPortSolutionType;
            rinseData.ExternalRinse = new MethodData.ExternalRinseData();
            rinseData.ExternalRinse.RinseMode = _data.ExternalRinse.RinseMode;
            rinseData.ExternalRinse.DipTime = _data.ExternalRinse.DipTime;
            rinseData.ExternalRinse.RinsePumpMethod = _data.ExternalRinse.RinsePumpMethod;
            rinseData.ExternalRinse.RinseTime = _data.ExternalRinse.RinseTime;
            _rinseSettingsUI.UpdateUI(rinseData);
        }

        /// <summary>
        /// Gives the sample rack panel the injection settings together with the rack table and the
        /// four stack needle stroke tables.
        /// </summary>
        private void UpdateSampleRackSettingsPanel()
        {
            _sampleRackSettingsUI.UpdateUI(_data.InjectionSettings, _data.NeedleStrokeTable, _data.StackA_NeedleStrokeTable, _data.StackB_NeedleStrokeTable, _data.StackC_NeedleStrokeTable, _data.StackD_NeedleStrokeTable);
        }

        private void UpdateInjectionSettingsPanel()
        {
            _injectionSettingsUI.UpdateUI(_data.InjectionSettings);
        }

        /// <summary>
        /// SIL-30A receives four rinse fields, including the internal rinse and measuring line
        /// purge volume. SIL-20A receives only the rinsing speed and port purge volume. An Unknown
        /// model leaves both panels as they were.
        /// </summary>
        private void UpdateAdvancedRinseSettingsPanel()
        {
            if (IsSIL30A())
            {
                AdvancedRinseSettingsUI.AdvancedRinseSettingsData rinseData = new AdvancedRinseSettingsUI.AdvancedRinseSettingsData();
                rinseData.RinsingSpeed = _data.RinsingSpeed;
                rinseData.RinsingPortPurgeVolume = _data.RinsingPortPurgeVolume;
                rinseData.MeasuringLinePurgeVolume = _data.MeasuringLinePurgeVolume;
                rinseData.InternalRinse = _data.InternalRinse;
                _advancedRinseSettingsUI.UpdateUI(rinseData);
                return;
            }
            if (IsSIL20A())
            {
                AdvancedRinseSettingsUI_SIL20A.AdvancedRinseSettingsData rinseData = new AdvancedRinseSettingsUI_SIL20A.AdvancedRinseSettingsData();
                rinseData.RinsingSpeed = _data.RinsingSpeed;
                rinseData.RinsingPortPurgeVolume = _data.RinsingPortPurgeVolume;
                _advancedRinseSettingsUI_SIL20A.UpdateUI(rinseData);
            }
        }

        /// <summary>
        /// SIL-30A receives the method's PurgeSettigs object. SIL-20A receives the method's
        /// top-level PurgeTime wrapped in an AutoPurgeData.
        /// </summary>
        private void UpdatePurgeSettingsPanel()
        {
            if (IsSIL30A())
            {
                _purgeSettingsUI.UpdateUI(_data.PurgeSettigs);
                return;
            }
            if (IsSIL20A())
            {
                PurgeSettingsUI_SIL20A.AutoPurgeData purgeData = new PurgeSettingsUI_SIL20A.AutoPurgeData();
                purgeData.PurgeTime = _data.PurgeTime;
                _purgeSettingsUI_SIL20A.UpdateUI(purgeData);
            }
        }

        /// <summary>
        /// Applies only to SIL30AC. Besides the pretreatment data, it gives the panel the rinse,
        /// loop injection, air gap and volume settings it depends on; both volumes are cast to int.
        /// </summary>
        private void UpdatePretreatPanel()
        {
            if (_configData.Model == EnumSamplerType.SIL30AC)
            {
                _pretreatUI.SetSystemType(_systemType);
                _pretreatUI.UpdateUI(_data.Pretreat);
                _pretreatUI.SetRinseType(_data.EnumRinse);
                _pretreatUI.SetRinsePumpMethod(_data.ExternalRinse.RinsePumpMethod);
                _pretreatUI.SetRinsePMode(_data.ExternalRinse.RinseMode);
                _pretreatUI.SetLoopInjectionType(_data.LoopInjectionType);
                _pretreatUI.SetUseAirGapVolume(_data.UseAirGapVolume);
                _pretreatUI.SetRinseVolume((int)_data.InternalRinse_RinseVolume);
                _pretreatUI.SetMeasuringLinePurgeVolume((int)_data.MeasuringLinePurgeVolume);
            }
        }

        private void UpdateAcquisitionCycleTimeOptimizationPanel()
        {
            AcquisitionCycleTimeOptimizationUI.AcquisitionCycleTimeData cycleTimeData = new AcquisitionCycleTimeOptimizationUI.AcquisitionCycleTimeData();
            cycleTimeData.PretreatmentOverlapMode = _data.PretreatmentOverlapMode;
            cycleTimeData.PretreatmentOverlapTime = _data.PretreatmentOverlapTime;
            _acquisitionCycleTimeOptimizationUI.UpdateUI(cycleTimeData);
        }

        private void UpdateTimeProgramPanel()
        {
            TimeProgramUI.TimeProramUIData timeProgramData = new TimeProgramUI.TimeProramUIData();
            timeProgramData.TimeProgram = _data.TimeProgram;
            _timeProgramUI.UpdateUI(timeProgramData);
        }

        private void UpdateAutoPurgePanel()
        {
            AutoPurgeSettingsUI.AutoPurgeData autoPurgeData = new AutoPurgeSettingsUI.AutoPurgeData();
            autoPurgeData.PurgeSampler = _data.ExecuteSamplerPurge;
            _autoPurgeUI.UpdateUI(autoPurgeData);
        }

        /// <summary>
        /// With the autosampler unchecked only that flag is stored, and every other field keeps its
        /// previous value. Order matters: the rinse type must be read before the purge settings,
        /// which depend on it. The injection panel replaces _data.InjectionSettings before the
        /// sample rack panel writes its rack fields into that object, so reversing those two calls
        /// would lose the rack values.
        /// </summary>
        private bool GetMethodData()
        {
            _data.UseAutosampler = _ultraCheckAutosampler.Checked;
            if (!_data.UseAutosampler)
            {
                return true;
            }
            GetDataGeneralPanel();
            GetDataRinsePanel();
            GetDataInjectionPanel();
            GetDataSampleRackPanel();
            GetDataAdvancedRinseSettingsPanel();
            GetAcquisitionCycleTimeOptimizationPanel();
            GetDataPurgeSettingsPanel();
            GetDataPretreatPanel();
            GetDataAutoPurgePanel();
            GetDataTimeProgramPanel();
            return true;
        }

        /// <summary>
        /// Returns false and changes nothing if the panel returns no data. SIL30ACMP always stores
        /// the cooler temperature; other models store it only when the cooler is in use. For
        /// example, on SIL30AC with the cooler off, a panel value of 10 is discarded and the
        /// previous temperature is kept.
        /// </summary>
        private bool GetDataGeneralPanel()
        {
            GeneralSettingsUI.GeneralMethodData generalData = null;
            _generalSettingsUI.GetData(out generalData);
            if (generalData == null)
            {
                return false;
            }
            _data.InjectionVolume = generalData.InjectionVolume;
            _data.SamplingSpeed = generalData.SamplingSpeed;
            _data.SampleDischargeSpeed = generalData.SampleDischargeSpeed;
            _data.CoolerTemperature_IsUsed = generalData.TemperatrureSettings.CoolerTemperature_IsUsed;
            if (_configData.Model == EnumSamplerType.SIL30ACMP)
            {
                _data.CoolerTemperature = generalData.TemperatrureSettings.CoolerTemperature;
            }
            else if (_data.CoolerTemperature_IsUsed)
            {
                _data.CoolerTemperature = generalData.TemperatrureSettings.CoolerTemperature;
            }
            _data.RackL_UseTemperatureControl = generalData.TemperatrureSettings.RackL_UseTemperatureControl;
            _data.RackM_UseTemperatureControl = generalData.TemperatrureSettings.RackM_UseTemperatureControl;
            _data.RackR_UseTemperatureControl = generalData.TemperatrureSettings.RackR_UseTemperatureControl;
            return true;
        }

        /// <summary>
        /// The rinsing port solution is stored only for SIL-30A with internal-plus-external
        /// rinsing; otherwise the previous value stays. The external rinse object is replaced by
        /// the one the panel returns.
        /// </summary>
        private void GetDataRinsePanel()
        {
            RinseSettingsUI.RinseMethodData rinseData = null;
            _rinseSettingsUI.GetData(out rinseData);
            _data.EnumRinse = rinseData.RinseType;
            if (IsSIL30A() && rinseData.RinseType == EnumRinseType.InternalExternal)
            {
                _data.RinsingPortSolutionType = rinseData.RinsingPortSolution;
            }
            _data.ExternalRinse = rinseData.ExternalRinse;
        }

        /// <summary>
        /// The rack and plate fields are written into the existing InjectionSettings object, while
        /// the rack table and the four stack tables replace the method's tables.
        /// </summary>
        private void GetDataSampleRackPanel()
        {
            MethodData.InjectionSettingsData injectionSettings = null;
            NeedleStrokeRackData rackTable;
            NeedleStrokeStackData stackA, stackB, stackC, stackD;
            _sampleRackSettingsUI.GetData(out injectionSettings, out rackTable, out stackA, out stackB, out stackC, out stackD);
            _data.InjectionSettings.CheckRackInAnalysis = injectionSettings.CheckRackInAnalysis;
            _data.InjectionSettings.SamplerRack = injectionSettings.SamplerRack;
            _data.InjectionSettings.ChangerStackA = injectionSettings.ChangerStackA;
            _data.InjectionSettings.ChangerStackB = injectionSettings.ChangerStackB;
            _data.InjectionSettings.ChangerStackC = injectionSettings.ChangerStackC;
            _data.InjectionSettings.ChangerStackD = injectionSettings.ChangerStackD;
            _data.InjectionSettings.RackPlateL = injectionSettings.RackPlateL;
            _data.InjectionSettings.RackPlateM = injectionSettings.RackPlateM;
            _data.InjectionSettings.RackPlateR = injectionSettings.RackPlateR;
            _data.NeedleStrokeTable = rackTable;
            _data.StackA_NeedleStrokeTable = stackA;
            _data.StackB_NeedleStrokeTable = stackB;
            _data.StackC_NeedleStrokeTable = stackC;
            _data.StackD_NeedleStrokeTable = stackD;
        }

        /// <summary>
        /// For loop injection type 0, the fill factor is taken from the method's top-level
        /// LoopFillFactor instead of the panel. The returned object then replaces the method's
        /// injection settings.
        /// </summary>
        private void GetDataInjectionPanel()
        {
            MethodData.InjectionSettingsData injectionSettings = null;
            _injectionSettingsUI.GetData(out injectionSettings);
            if (injectionSettings.LoopInjectionType == 0)
            {
                injectionSettings.LoopFillFactor = _data.LoopFillFactor;
            }
            _data.InjectionSettings = injectionSettings;
        }

        /// <summary>
        /// Stores the fields that UpdateAdvancedRinseSettingsPanel sent to the family's panel; an
        /// Unknown model stores nothing.
        /// </summary>
        private void GetDataAdvancedRinseSettingsPanel()
        {
            if (IsSIL30A())
            {
                AdvancedRinseSettingsUI.AdvancedRinseSettingsData rinseData = null;
                _advancedRinseSettingsUI.GetData(out rinseData);
                _data.RinsingSpeed = rinseData.RinsingSpeed;
                _data.RinsingPortPurgeVolume = rinseData.RinsingPortPurgeVolume;
                _data.MeasuringLinePurgeVolume = rinseData.MeasuringLinePurgeVolume;
                _data.InternalRinse = rinseData.InternalRinse;
                return;
            }
            if (IsSIL20A())
            {
                AdvancedRinseSettingsUI_SIL20A.AdvancedRinseSettingsData rinseData = null;
                _advancedRinseSettingsUI_SIL20A.GetData(out rinseData);
                _data.RinsingSpeed = rinseData.RinsingSpeed;
                _data.RinsingPortPurgeVolume = rinseData.RinsingPortPurgeVolume;
            }
        }

        /// <summary>
        /// For SIL-30A the stored purge times depend on the rinse type gathered earlier.
        /// Internal-plus-external rinsing stores the R_Zero, R_One and R_Two times; any other type
        /// stores ML and RP. Fields not stored keep their previous values. SIL-20A stores the
        /// top-level PurgeTime.
        /// </summary>
        private void GetDataPurgeSettingsPanel()
        {
            if (IsSIL30A())
            {
                MethodData.PurgeSettigsData purgeData = null;
                _purgeSettingsUI.GetData(out purgeData);
                if (_data.EnumRinse != EnumRinseType.InternalExternal)
                {
                    _data.PurgeSettigs.PurgeTimeML = purgeData.PurgeTimeML;
                    _data.PurgeSettigs.PurgeTimeRP = purgeData.PurgeTimeRP;
                    return;
                }
                _data.PurgeSettigs.PurgeTimeR_Zero = purgeData.PurgeTimeR_Zero;
                _data.PurgeSettigs.PurgeTimeR_One = purgeData.PurgeTimeR_One;
                _data.PurgeSettigs.PurgeTimeR_Two = purgeData.PurgeTimeR_Two;
                return;
            }
            if (IsSIL20A())
            {
                PurgeSettingsUI_SIL20A.AutoPurgeData purgeData = null;
                _purgeSettingsUI_SIL20A.GetData(out purgeData);
                _data.PurgeTime = purgeData.PurgeTime;
            }
        }

        /// <summary>
        /// Merges the panel's pretreatment data into the method for SIL30AC only. Because the
        /// argument is passed as out, GetData cannot see the initial value; pretreat holds whatever
        /// the panel returns. A null result changes nothing, and with no stored pretreatment the
        /// result is adopted as a whole.
        /// </summary>
        private void GetDataPretreatPanel()
        {
            if (_configData.Model == EnumSamplerType.SIL30AC)
            {
                PretreatData pretreat = _data.Pretreat;
                _pretreatUI.GetData(out pretreat);
                if (pretreat == null)
                {
                    return;
                }
                if (_data.Pretreat == null)
                {
                    _data.Pretreat = pretreat;
                    return;
                }
                // Mode is always replaced. Dilution and reagent data are replaced only when the
                // panel returns them. StartPage and EditPage are replaced whenever program data is
                // returned, but Command and Comment only when non-empty, so empty text never
                // erases stored text.
                _data.Pretreat.Mode = pretreat.Mode;
                if (pretreat.DilutionData != null)
                {
                    _data.Pretreat.DilutionData = pretreat.DilutionData;
                }
                if (pretreat.ReagentData != null)
                {
                    _data.Pretreat.ReagentData = pretreat.ReagentData;
                }
                if (pretreat.ProgramData != null)
                {
                    _data.Pretreat.ProgramData.StartPage = pretreat.ProgramData.StartPage;
                    _data.Pretreat.ProgramData.EditPage = pretreat.ProgramData.EditPage;
                    if (!string.IsNullOrEmpty(pretreat.ProgramData.Command))
                    {
                        _data.Pretreat.ProgramData.Command = pretreat.ProgramData.Command;
                    }
                    if (!string.IsNullOrEmpty(pretreat.ProgramData.Comment))
                    {
                        _data.Pretreat.ProgramData.Comment = pretreat.ProgramData.Comment;
                    }
                }
            }
        }

        private void GetAcquisitionCycleTimeOptimizationPanel()
        {
            AcquisitionCycleTimeOptimizationUI.AcquisitionCycleTimeData cycleTimeData = null;
            _acquisitionCycleTimeOptimizationUI.GetData(out cycleTimeData);
            _data.PretreatmentOverlapMode = cycleTimeData.PretreatmentOverlapMode;
            _data.PretreatmentOverlapTime = cycleTimeData.PretreatmentOverlapTime;
        }

        private void GetDataTimeProgramPanel()
        {
            TimeProgramUI.TimeProramUIData timeProgramData = null;
            // The time program is read with its flag argument set to true, matching the validation
            // call.
            _timeProgramUI.GetData(out timeProgramData, true);
            _data.TimeProgram = timeProgramData.TimeProgram;
        }

        private void GetDataAutoPurgePanel()
        {
            AutoPurgeSettingsUI.AutoPurgeData autoPurgeData = null;
            _autoPurgeUI.GetData(out autoPurgeData);
            _data.ExecuteSamplerPurge = autoPurgeData.PurgeSampler;
        }

        /// <summary>
        /// Enables or disables every panel to match the check box. Only the purge variant of the
        /// SIL-20A family, or otherwise the standard one, is switched. The toggle then counts as a
        /// change, unless dirty notifications are currently suppressed.
        /// </summary>
        private void _ultraCheckAutosampler_CheckedValueChanged(object sender, EventArgs e)
        {
            _generalSettingsUI.Enabled = _ultraCheckAutosampler.Checked;
            _rinseSettingsUI.Enabled = _ultraCheckAutosampler.Checked;
            _sampleRackSettingsUI.Enabled = _ultraCheckAutosampler.Checked;
            _injectionSettingsUI.Enabled = _ultraCheckAutosampler.Checked;
            _advancedRinseSettingsUI.Enabled = _ultraCheckAutosampler.Checked;
            _advancedRinseSettingsUI_SIL20A.Enabled = _ultraCheckAutosampler.Checked;
            if (IsSIL20A())
            {
                _purgeSettingsUI_SIL20A.Enabled = _ultraCheckAutosampler.Checked;
            }
            else
            {
                _purgeSettingsUI.Enabled = _ultraCheckAutosampler.Checked;
            }
            _autoPurgeUI.Enabled = _ultraCheckAutosampler.Checked;
            _timeProgramUI.Enabled = _ultraCheckAutosampler.Checked;
            _acquisitionCycleTimeOptimizationUI.Enabled = _ultraCheckAutosampler.Checked;
            _pretreatUI.Enabled = _ultraCheckAutosampler.Checked;
            UserControlUI_DirtyEvent();
        }

        /// <summary>
        /// Toggling the time program group either way re-fits the pretreatment width. Collapsing
        /// any other group does nothing more. Expanding a group sets its height to its content's
        /// height plus EXPANDABLE_HEADER_HEIGHT, for example a content height of h gives h +
        /// EXPANDABLE_HEADER_HEIGHT. Rinse and purge use the variant for the configured model, and
        /// an Unknown model returns without resizing. The auto purge group has no branch here.
        /// </summary>
        private void ExpandableAdvancedArea_ExpandedStateChanged(object sender, EventArgs e)
        {
            UltraExpandableGroupBox groupBox = sender as UltraExpandableGroupBox;
            if (groupBox == null)
            {
                return;
            }
            if (sender == _ultraExpandableTimeProgramUI)
            {
                _ultraPanelMain_SizeChanged(sender, e);
            }
            if (!groupBox.Expanded)
            {
                return;
            }
            // Expanding the pretreatment group re-fits its width; no later branch matches it, so
            // falling through changes nothing more.
            if (sender == _ultraExpandablePretreat)
            {
                _ultraPanelMain_SizeChanged(sender, e);
            }
            if (sender == _ultraExpandableSampleRackSettings)
            {
                _ultraExpandableSampleRackSettings.Height = _sampleRackSettingsUI.Height + EXPANDABLE_HEADER_HEIGHT;
                return;
            }
            if (sender == _ultraExpandableInjectionSettings)
            {
                _ultraExpandableInjectionSettings.Height = _injectionSettingsUI.Height + EXPANDABLE_HEADER_HEIGHT;
                return;
            }
            if (sender == _ultraExpandableRinseSettings)
            {
                UserControl rinseControl = null;
                switch (_configData.Model)
                {
                    case EnumSamplerType.Unknown:
                        return;
                    case EnumSamplerType.SIL30AC:
                    case EnumSamplerType.SIL30ACMP:
                        rinseControl = _advancedRinseSettingsUI;
                        break;
                    case EnumSamplerType.SIL20AC:
                    case EnumSamplerType.SIL20ACXR:
                    case EnumSamplerType.SIL20A:
                    case EnumSamplerType.SIL20AXR:
                        rinseControl = _advancedRinseSettingsUI_SIL20A;
                        break;
                }
                _ultraExpandableRinseSettings.Height = rinseControl.Height + EXPANDABLE_HEADER_HEIGHT;
                return;
            }
            if (sender == _ultraExpandablePurgeSettings)
            {
                UserControl purgeControl = null;
                switch (_configData.Model)
                {
                    case EnumSamplerType.Unknown:
                        return;
                    case EnumSamplerType.SIL30AC:
                    case EnumSamplerType.SIL30ACMP:
                        purgeControl = _purgeSettingsUI;
                        break;
                    case EnumSamplerType.SIL20AC:
                    case EnumSamplerType.SIL20ACXR:
                    case EnumSamplerType.SIL20A:
                    case EnumSamplerType.SIL20AXR:
                        purgeControl = _purgeSettingsUI_SIL20A;
                        break;
                }
                _ultraExpandablePurgeSettings.Height = purgeControl.Height + EXPANDABLE_HEADER_HEIGHT;
                return;
            }
            if (sender == _ultraExpandableAcquisitionCycleOptimization)
            {
                _ultraExpandableAcquisitionCycleOptimization.Height = _acquisitionCycleTimeOptimizationUI.Height + EXPANDABLE_HEADER_HEIGHT;
            }
        }

        /// <summary>
        /// Prefixes each error with the title of the expandable group that holds the reporting
        /// panel. Both rinse variants map to the rinse group, and both purge variants to the purge
        /// group. Panels not listed, such as the general and rinse panels, add no section name.
        /// Every error is then passed to AddErrorMessage.
        /// </summary>
        private void AddErrorEvent(object sender, LCBaseUI.CommonEvent.AddErrorInformationEventArgs e)
        {
            if (e.Parent == _sampleRackSettingsUI)
            {
                e.AddSectionName(_ultraExpandableSampleRackSettings.Text);
            }
            else if (e.Parent == _injectionSettingsUI)
            {
                e.AddSectionName(_ultraExpandableInjectionSettings.Text);
            }
            else if (e.Parent == _advancedRinseSettingsUI)
            {
                e.AddSectionName(_ultraExpandableRinseSettings.Text);
            }
            else if (e.Parent == _advancedRinseSettingsUI_SIL20A)
            {
                e.AddSectionName(_ultraExpandableRinseSettings.Text);
            }
            else if (e.Parent == _purgeSettingsUI)
            {
                e.AddSectionName(_ultraExpandablePurgeSettings.Text);
            }
            else if (e.Parent == _purgeSettingsUI_SIL20A)
            {
                e.AddSectionName(_ultraExpandablePurgeSettings.Text);
            }
            else if (e.Parent == _pretreatUI)
            {
                e.AddSectionName(_ultraExpandablePretreat.Text);
            }
            else if (e.Parent == _acquisitionCycleTimeOptimizationUI)
            {
                e.AddSectionName(_ultraExpandableAcquisitionCycleOptimization.Text);
            }
            else if (e.Parent == _autoPurgeUI)
            {
                e.AddSectionName(_ultraExpandableAutoPurge.Text);
            }
            AddErrorMessage(sender, e);
        }

        /// <summary>
        /// Single route for sub-panel change notifications, so all of them share the suppression in
        /// FireDirtyEvent.
        /// </summary>
        private void UserControlUI_DirtyEvent()
        {
            FireDirtyEvent();
        }

        /// <summary>
        /// In read-only mode the proposed check state is replaced by the current one, so the change
        /// is rejected.
        /// </summary>
        private void _ultraCheckAutosampler_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            if (sender is Infragistics.Win.UltraWinEditors.UltraCheckEditor && _isReadOnly)
            {
                e.NewCheckState = ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)sender).CheckState;
            }
        }

        /// <summary>
        /// Passes the rack and plate selection from the sample rack panel to the pretreatment
        /// panel; SetConfigSettings attaches this handler only for SIL30AC.
        /// </summary>
        internal void ChangeSampleRack(bool specifyRack, NeedleStrokeRackData.EnumRackType sampleRackType, NeedleStrokeStackData.EnumPlateType plateA, NeedleStrokeStackData.EnumPlateType plateB, NeedleStrokeStackData.EnumPlateType plateC, NeedleStrokeStackData.EnumPlateType plateD)
        {
            _pretreatUI.ChangeSampleRack(specifyRack, sampleRackType, plateA, plateB, plateC, plateD);
        }

        /// <summary>
        /// The rinse group is hidden whenever the SIL-30A advanced rinse panel has zero height,
        /// whether or not the group is expanded. Expanded groups follow their content's height.
        /// Only the SIL-30A rinse panel, the sample rack panel and the SIL-30A purge panel are
        /// wired to this handler.
        /// </summary>
        private void AdvancedUserInterface_SizeChanged(object sender, EventArgs e)
        {
            if (sender == _advancedRinseSettingsUI)
            {
                _ultraExpandableRinseSettings.Visible = _advancedRinseSettingsUI.Height != 0;
                if (_ultraExpandableRinseSettings.Expanded)
                {
                    _ultraExpandableRinseSettings.Height = _advancedRinseSettingsUI.Height + EXPANDABLE_HEADER_HEIGHT;
                }
            }
            else if (sender == _sampleRackSettingsUI)
            {
                if (_ultraExpandableSampleRackSettings.Expanded)
                {
                    _ultraExpandableSampleRackSettings.Height = _sampleRackSettingsUI.Height + EXPANDABLE_HEADER_HEIGHT;
                }
            }
            else if (sender == _purgeSettingsUI && _ultraExpandablePurgeSettings.Expanded)
            {
                _ultraExpandablePurgeSettings.Height = _purgeSettingsUI.Height + EXPANDABLE_HEADER_HEIGHT;
            }
        }

        /// <summary>
        /// The expanded pretreatment group fills the main panel's width, minus the time program
        /// group's width when the time program is shown. For example, 900 minus 250 gives 650. A
        /// collapsed group keeps its width.
        /// </summary>
        private void _ultraPanelMain_SizeChanged(object sender, EventArgs e)
        {
            if (!_ultraExpandablePretreat.Expanded)
            {
                return;
            }
            if (IsVisibleTimeProgram)
            {
                _ultraExpandablePretreat.Width = _ultraPanelMain.Width - _ultraExpandableTimeProgramUI.Width;
                return;
            }
            _ultraExpandablePretreat.Width = _ultraPanelMain.Width;
        }

        /// <summary>
        /// The English text goes to the driver log at Error level, and both texts go to LogEntry
        /// subscribers.
        /// </summary>
        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            DriverLogger.LogMessage(DriverLogger.LogLevel.Error, enMessage);
            FireLogEntry(localizedMessage, enMessage);
        }

        /// <summary>
        /// True only for SIL30AC and SIL30ACMP; Unknown makes both family tests false. Both tests
        /// read _configData without a null check.
        /// </summary>
        private bool IsSIL30A()
        {
            return _configData.Model == EnumSamplerType.SIL30AC || _configData.Model == EnumSamplerType.SIL30ACMP;
        }

        private bool IsSIL20A()
        {
            return _configData.Model == EnumSamplerType.SIL20AC || _configData.Model == EnumSamplerType.SIL20ACXR || _configData.Model == EnumSamplerType.SIL20A || _configData.Model == EnumSamplerType.SIL20AXR;
        }

        /// <summary>
        /// The advanced panel is sized again on load; ReSizeAdvancedPanel accepts a configuration
        /// that is not set yet.
        /// </summary>
        private void MethodUI_Load(object sender, EventArgs e)
        {
            VisibleErrorBar = true;
            ReSizeAdvancedPanel();
        }

        /// <summary>
        /// The advanced panel stretches from its left edge to the pretreatment group's left edge
        /// when the model is SIL30AC, and to the time program group's left edge otherwise,
        /// including when no configuration is set. For example, a panel Left of 10 and a
        /// pretreatment Left of 370 give a width of 360.
        /// </summary>
        private void ReSizeAdvancedPanel()
        {
            bool pretreatVisible = false;
            if (_configData == null || _configData.Model != EnumSamplerType.SIL30AC)
            {
                pretreatVisible = false;
            }
            else
            {
                pretreatVisible = true;
            }
            if (pretreatVisible)
            {
                _ultraPanelAdvanced.Width = _ultraExpandablePretreat.Left - _ultraPanelAdvanced.Left;
                return;
            }
            _ultraPanelAdvanced.Width = _ultraExpandableTimeProgramUI.Left - _ultraPanelAdvanced.Left;
        }

        /// <summary>
        /// Runs when the injection panel reports a loop injection type change. Before
        /// SetMethodSettings has created a helper it does nothing. Otherwise it writes the panel's
        /// current loop injection type into the helper's method and assigns the same helper back to
        /// the general panel.
        /// </summary>
        internal void UpdateInjectionHelper()
        {
            if (_generalSettingsUI.InjectionHelper == null)
            {
                return;
            }
            MethodData.InjectionSettingsData injectionSettings = new MethodData.InjectionSettingsData();
            _injectionSettingsUI.GetData(out injectionSettings);
            InjectionHelper helper = _generalSettingsUI.InjectionHelper;
            helper.Method.LoopInjectionType = injectionSettings.LoopInjectionType;
            _generalSettingsUI.InjectionHelper = helper;
        }
    }
}

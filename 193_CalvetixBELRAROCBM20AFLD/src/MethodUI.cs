/*
 * Edits one detector module's method settings by moving a MethodData object between XML and a set
 * of child panels: general settings, cell temperature, advanced, DA output, time program, and an
 * acquisition stop-time area owned by this class. SetConfigSettings parses the configuration,
 * shapes the UI for the model and port, builds the expected-trace list, and builds a default
 * method if none is loaded yet. SetMethodSettings parses a method and pushes it into the panels
 * through UpdateUI. If no configuration is loaded, it first applies the configuration XML embedded
 * in the method. GetMethodSettings validates every panel, pulls the values back through the
 * GetData* helpers and serializes the method with the configuration embedded. Child panels report
 * edits through DirtyEvent and errors through AddErrorEvent. Wavelength and time-program changes
 * recompute expected traces for the UpdateExpectedTrace subscribers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.FLD.Properties;
using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.InterfaceAccess;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.MethodInterfaces;

namespace Calvetix.BELRARO.CBM20A.FLD
{
    /// <summary>
    ///     メソッド画面クラス
    /// </summary>
    public partial class MethodUI : MethodBaseUI, IUCUIMethodModifyState, IUCUIMethodBase, IUCUIMethodBaseEvents,
        IUCUIMethodModifyStateEvents, Calvetix.UniversalControl.IUCIFBase, IUCInterfaceAccessConsumer,
        IUCInterfaceAccessProvider, IUCResourcesProvider
    {
        /// <summary>
        /// Item indices of the acquisition-time option set. Index 0 is the first item, checked by
        /// default in the designer, and ties the stop time to the LC stop time. Index 1 uses the
        /// End Time editor.
        /// </summary>
        internal static readonly int SAME_AS_LC_STOP_TIME = 0;
        internal static readonly int END_TIME = 1;

        /// <summary>
        /// Passed to the time program UI as its FormErrorBaseIndex.
        /// </summary>
        private static readonly int TIME_PROGRAM_ERROR_BASE_INDEX = 1000;
        /// <summary>
        /// Builds the command list and module key values from the configuration, and tracks the
        /// wavelength mode against the system controller resources.
        /// </summary>
        private readonly MethodUIResourceProcedure _resourceProcedure = new MethodUIResourceProcedure();
        /// <summary>
        /// Resource set exposed to other components through GetResourceInterface under
        /// ID_RESOURCE_PROPERTIES.
        /// </summary>
        private readonly MethodUIResources _resources = new MethodUIResources();
        /// <summary>
        /// Parsed configuration. It stays null until a parse succeeds, and UpdateWavelengthMode and
        /// the trace code read it.
        /// </summary>
        private ConfigData _configData;

        /// <summary>
        /// Method being edited. UpdateUI reads it and the GetData* helpers write into it, so fields
        /// a helper skips keep their earlier values.
        /// </summary>
        private MethodData _data;
        /// <summary>
        /// Dirty flag for controls owned directly by this class. IsDirty ORs it with each child
        /// panel's own flag.
        /// </summary>
        private bool _isDirty;
        private bool _isReadOnly;
        /// <summary>
        /// Expected-trace descriptions built in SetConfigSettings and walked by
        /// OnUpdateExpectedTraceData.
        /// </summary>
        private List<IUCExpectedTraceInfo> _traceInfoList;
        /// <summary>
        /// Resource interface from the interface-access provider. It is set only when its
        /// module-type property answers OK.
        /// </summary>
        private IUCResources _systemControllerResources;

        public MethodUI()
        {
            // The designer must build the controls first, because every line below uses them.
            InitializeComponent();
            _helpID = UIHelpProcedure.EnumHelpID.RC_Method_Detector_RFDetector;

            // Each expandable group box gets its own CreationFilter instance.
            _ultraExpandableCellTemperature.CreationFilter = new CreatingTextUIElement();
            _ultraExpandableAdvanced.CreationFilter = new CreatingTextUIElement();
            _ultraExpandableDAOutput.CreationFilter = new CreatingTextUIElement();

            // A wavelength-mode change in general settings has to reach the DA output panel, the
            // resource procedure and the time program, which UpdateWavelengthMode handles.
            _generalSettingsUI.UpdateWavelenthMode +=
                new GeneralSettingsUI.UpdateWavelengthModeDelegate(UpdateWavelengthMode);
            _generalSettingsUI.UpdateWavelenthSetting +=
                new GeneralSettingsUI.UpdateWavelengthSettingDelegate(UpdateWavelenthSetting);
            // The cell temperature panel holds references to the other two panels so it can
            // coordinate with them directly.
            _cellTemperatureUI.GeneralSettingsUI = _generalSettingsUI;
            _cellTemperatureUI.DAOutputUI = _DAOutputUI;

            _resourceProcedure.SetMethodUIResource(_resources);
            _timeProgramUI.Procedure = new TimeProgramUIProcedure();
            // FLD_A is only the starting module. SetConfigSettings replaces it with the module
            // matching the configured port.
            _timeProgramUI.CommandModule = TimeProgramConstant.EnumModule.FLD_A;
            _timeProgramUI.FormErrorBaseIndex = TIME_PROGRAM_ERROR_BASE_INDEX;
        }

        /// <summary>
        /// Passes a new wavelength mode (a channel count) to every part that depends on it. The
        /// time program command collection is rebuilt from the resource procedure's key values
        /// before the time program is told the mode, so it has the right commands to work on.
        /// _configData must be set, because its port picks the FLD_A or FLD_B module. Any other
        /// port value skips that last step.
        /// </summary>
        private void UpdateWavelengthMode(int wavelengthMode)
        {
            _DAOutputUI.SetWavelengthMode(wavelengthMode);
            _resourceProcedure.UpdateWavelengthMode(wavelengthMode, _systemControllerResources);
            _timeProgramUI.AddTimeProgramCommandCollection(_resourceProcedure.KeyValueModuleType.Value,
                _resourceProcedure.KeyValueModulePortNo.Value,
                _resourceProcedure.KeyValueModuleName.Value,
                _resources);
            switch (_configData.ModulePort)
            {
                case EnumModulePort.A:
                    _timeProgramUI.UpdateWavelengthMode(TimeProgramConstant.EnumModule.FLD_A, wavelengthMode);
                    break;
                case EnumModulePort.B:
                    _timeProgramUI.UpdateWavelengthMode(TimeProgramConstant.EnumModule.FLD_B, wavelengthMode);
                    break;
            }
        }

        #region IUCUIMethodBase メンバ

        /// <summary>
        ///     configuration settingをセットします。
        /// </summary>
        /// <param name="xmlConfigSettings"></param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // If parsing fails, the method returns after logging and _configData keeps the
            // configuration set earlier (null if none was set).
            object data;
            // On failure the method logs and returns early. _configData keeps the configuration
            // set earlier, or null if none was set.
            bool ret = XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out data);
            if (!ret || data as ConfigData == null)
            {
                NotifyLogEntry("error configuration XML",
                    "error configuration XML");
                return;
            }
            _configData = data as ConfigData;

            // Header text and sub-text come from the configuration's model name and tab label.
            base.HeaderText = _configData.ModelName;
            base.HeaderSubText = _configData.GetTabLabel();

            // 温調ユニットなしセルのモデルでは温調関連項目を非表示にする
            _ultraExpandableCellTemperature.Visible = _configData.Attributes.CellTemperatureControlInstalled;
            // Both panels are told whether a temperature control unit is installed, so they can
            // adapt their own temperature items.
            _generalSettingsUI.InstalledTemperetureControlUnit = _configData.Attributes.CellTemperatureControlInstalled;
            _DAOutputUI.InstalledTemperetureControlUnit = _configData.Attributes.CellTemperatureControlInstalled;

            // The command list must be built before the KeyValueTimeProgramCommand entries below
            // are read.
            _resourceProcedure.CreateCommandList(_configData);
            TimeProgramConstant.EnumModule module = TimeProgramConstant.EnumModule.FLD_A;
            switch (_configData.ModulePort)
            {
                case EnumModulePort.A:
                    module = TimeProgramConstant.EnumModule.FLD_A;
                    break;
                case EnumModulePort.B:
                    module = TimeProgramConstant.EnumModule.FLD_B;
                    break;
            }
            _timeProgramUI.CommandModule = module;

            // A configuration without time-program commands hides the time program section
            // entirely. Otherwise the commands are loaded into it.
            if (_resourceProcedure.KeyValueTimeProgramCommand.Entries == null ||
                _resourceProcedure.KeyValueTimeProgramCommand.Entries.Length == 0)
            {
                IsVisibleTimeProgram = false;
            }
            else
            {
                IsVisibleTimeProgram = true;
                _timeProgramUI.AddTimeProgramCommandCollection(_resourceProcedure.KeyValueModuleType.Value,
                    _resourceProcedure.KeyValueModulePortNo.Value,
                    _resourceProcedure.KeyValueModuleName.Value,
                    _resources);
            }

            _generalSettingsUI.Rf4chModeSupported = _configData.Attributes.Rf4chModeSupported;

            // NotifyConfigChange runs before NumExpectedTraces is read. The traces are then
            // fetched with 1-based numbers, so i = 0 asks for trace 1.
            ConfigTraceInfo traceInfo = new ConfigTraceInfo();
            traceInfo.Config = _configData;
            traceInfo.NotifyConfigChange();
            int numExpectedTraces = traceInfo.NumExpectedTraces;
            _traceInfoList = new List<IUCExpectedTraceInfo>();

            for (int i = 0; i < numExpectedTraces; i++)
            {
                try
                {
                    // A trace number that throws ArgumentException is skipped. List positions then
                    // no longer match trace numbers: if trace 2 is skipped, trace 3 sits at
                    // position 1.
                    _traceInfoList.Add(traceInfo.GetExpectedTraceInfo(i + 1));
                }
                catch (ArgumentException)
                {
                    // リファレンスチャネルを参照した場合
                    continue;
                }
            }

            // デフォルトメソッドファイル作成でお使いしています。
            if (_data == null)
            {
                // With no method loaded yet, the base class builds default method XML from this
                // configuration, and SetMethodSettings applies it. _configData is already set, so
                // SetMethodSettings does not call back into this method. Any failure is rethrown
                // as an ArgumentException wrapping the cause.
                try
                {
                    string xmlDefaultMethodSettings = "";
                    SetDefaultMethodSetting(new ProcessIF(), xmlConfigSettings, out xmlDefaultMethodSettings);
                    SetMethodSettings(xmlDefaultMethodSettings);
                }
                catch (Exception e)
                {
                    throw ExceptionHelper.CreateArgumentException("error configuration XML", e, true);
                }
            }
        }

        /// <summary>
        ///     method settingをセットします。
        /// </summary>
        /// <param name="xmlMethodSettings"></param>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            // _data is overwritten before the check, so a failed parse leaves no method loaded
            // rather than the previous one.
            object data;
            bool ret = XmlUtil.TryParse(xmlMethodSettings, MethodData.Serializer, out data);
            _data = data as MethodData;
            if (!ret || _data == null)
            {
                NotifyLogEntry(InvalidMethodLogMessageLocalized, InvalidMethodLogMessageEn);
                return;
            }

            // メソッドにConfigurationの設定があり、Configurationが未設定の場合はこちらで設定する
            if (_configData == null)
            {
                // A method used without a prior SetConfigSettings must carry its own configuration
                // XML, or loading stops with a fatal exception.
                if (string.IsNullOrEmpty(_data.ConfigurationXml))
                {
                    NotifyLogEntry("Configuration is not setting in method settings xml.",
                        "Configuration is not setting in method settings xml.");
                    throw ExceptionHelper.CreateRCFatalException(
                        "Configuration is not setting in method settings xml.",
                        true);
                }

                // SetConfigSettings returns quietly on a bad configuration XML, and a fatal
                // exception from it is reduced to a null configuration. Both cases end in the
                // fatal check below.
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
                NotifyLogEntry("Configuration is not setting",
                    "Configuration is not setting");
                throw ExceptionHelper.CreateRCFatalException("Configuration is not setting",
                    true);
            }

            // UpdateUI can raise dirty notifications while it fills controls, so the flag is
            // cleared after it, making a freshly loaded method count as unedited.
            UpdateUI();
            _isDirty = false;
        }

        /// <summary>
        ///     method settingを生成します。
        ///     第1引数にはserialize処理で生成したXMLの文字列が設定されてきます。
        /// </summary>
        /// <param name="xmlMethodSettings"></param>
        public void GetMethodSettings(out string xmlMethodSettings)
        {
            // Lets settings be generated even if no method was ever loaded. The new MethodData
            // starts from its own defaults.
            if (_data == null)
            {
                _data = new MethodData();
            }

            // Any panel error aborts with a data exception, so invalid settings are never
            // serialized.
            if (!ValidateMethodSettings())
            {
                throw ExceptionHelper.CreateDataException("ValidateMethodSettings is failed",
                    true);
            }

            // GetMethodData validates again and returns false on failure. Its result is not
            // checked here because validation has just passed.
            GetMethodData();

            // The configuration is embedded in the method XML so that SetMethodSettings can
            // restore it when no configuration has been set.
            _data.ConfigurationXml = XmlUtil.GetSerializedString(typeof (ConfigData), _configData);
            xmlMethodSettings = XmlUtil.GetSerializedString(typeof (MethodData), _data);
        }

        /// <summary>
        ///     method validate処理をします。
        /// </summary>
        /// <returns></returns>
        public bool ValidateMethodSettings()
        {
            // Every check runs even after one fails, so each panel gets validated and can flag its
            // own errors. The result is true only if all six pass.
            bool result = true;

            if (!ValidateData())
            {
                result = false;
            }

            if (!_generalSettingsUI.ValidateData())
            {
                result = false;
            }

            if (!_cellTemperatureUI.ValidateData())
            {
                result = false;
            }

            if (!_advancedUI.ValidateData())
            {
                result = false;
            }

            if (!_DAOutputUI.ValidateData())
            {
                result = false;
            }

            // true is passed here and in GetDataTimeProgramPanel. The trace preview passes false.
            if (!_timeProgramUI.ValidateData(true))
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        ///     UI再表示時にOS標準Helpを表示する
        /// </summary>
        public void ShowHelp()
        {
            ShowHelpDialog();
        }

        /// <summary>
        /// Does nothing here.
        /// </summary>
        public void ActivateTab(int deviceType, int data)
        {
        }

        #endregion

        #region IUCUIMethodBaseEvents メンバ

        /// <summary>
        /// Raised by FireDriverRequest, which calls it only when a handler is attached.
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        ///     メソッド画面からLogへメッセージ書き込みをするためのイベント
        /// </summary>
        public event LogEntryEventHandler LogEntry;

        /// <summary>
        /// Raised per trace by OnUpdateExpectedTraceData with a 1-based index and the computed wave
        /// and value arrays.
        /// </summary>
        public event UpdateExpectedTraceEventHandler UpdateExpectedTrace;

        /// <summary>
        ///     send ドライバーリクエストに書き込まれたコマンドを要求元に通知する。
        /// </summary>
        /// <param name="identifiers">ドライバーリクエストを受け取るための識別子</param>
        /// <param name="driverRequestList">send ドライバーリクエストが書き込まれている各要素のリスト</param>
        private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
        {
            // The array goes by ref, but a replacement a handler makes reaches only this method's
            // parameter.
            if (DriverRequest != null)
            {
                DriverRequest(identifiers, ref driverRequestList);
            }
        }

        #endregion

        #region IUCUIMethodModifyState メンバ

        /// <summary>
        ///     編集状態であるかを取得します。
        /// </summary>
        /// <returns></returns>
        public bool IsDirty()
        {
            // True if this class or any of the five child panels reports an edit.
            bool isDirty = _isDirty;
            isDirty = isDirty || _generalSettingsUI.IsDirty;
            isDirty = isDirty || _cellTemperatureUI.IsDirty;
            isDirty = isDirty || _advancedUI.IsDirty;
            isDirty = isDirty || _DAOutputUI.IsDirty;
            isDirty = isDirty || _timeProgramUI.IsDirty;
            return isDirty;
        }

        /// <summary>
        ///     編集禁止状態を設定する
        /// </summary>
        /// <param name="readOnly"></param>
        public void SetReadOnlyMode(bool readOnly)
        {
            // Stored so the check-state and option-set handlers can refuse or adjust changes while
            // read-only.
            _isReadOnly = readOnly;

            // Data Acquition 取込み時間
            _ultraOptionDataAcquisitionTime.Enabled = !readOnly;
            // End Time can be edited only when the End Time option is chosen and the screen is not
            // read-only. With the LC-stop-time option it stays read-only either way.
            if (_ultraOptionDataAcquisitionTime.CheckedIndex == END_TIME)
            {
                
                    _ultraNumericEndTime.ReadOnly = readOnly;
            }
            else
            {
                _ultraNumericEndTime.ReadOnly = true;
            }

            _generalSettingsUI.SetReadOnlyMode(readOnly);
            _cellTemperatureUI.SetReadOnlyMode(readOnly);
            _advancedUI.SetReadOnlyMode(readOnly);
            _DAOutputUI.SetReadOnlyMode(readOnly);
            _timeProgramUI.SetReadOnlyMode(readOnly);
        }

        /// <summary>
        ///     コントロールにデータが設定された時に呼ばれる。
        ///     編集状態にする必要のないコントロールはフォームがよぶDirtyEventを発生させない
        /// </summary>
        public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent;

        public void SetInterfaceAccessProvider(IUCInterfaceAccessProvider interfaceAccess)
        {
            // Each failed step returns early and leaves _systemControllerResources as it was. The
            // stored interface must supply the property resources and answer OK for the
            // module-type property.
            if (interfaceAccess == null)
            {
                return;
            }

            IUCResourcesProvider resourceProvider = interfaceAccess as IUCResourcesProvider;
            if (resourceProvider == null)
            {
                return;
            }
            IUCResources resources;
            resourceProvider.GetResourceInterface(MethodUIResources.ID_RESOURCE_PROPERTIES, out resources);
            if (resources == null)
            {
                return;
            }
            IUCKeyValue prop;
            IUCResourceResult ret = resources.GetResourceProperty(MethodUIResources.ID_MODULE_TYPE, out prop);
            if (ret.ResourceResult != EResourceResult.OK)
            {
                return;
            }
            _systemControllerResources = resources;
        }

        #endregion

        #region IUCResourcesProvider メンバ

        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            // Only the property-resources identifier is served. Any other identifier yields null.
            if (identifier == MethodUIResources.ID_RESOURCE_PROPERTIES)
            {
                resources = _resources;
            }
            else
            {
                resources = null;
            }
        }

        #endregion

        /// <summary>
        ///     method settingの値からUIの表示を更新する。
        /// </summary>
        private void UpdateUI()
        {
            // Data Acquition
            _ultraCheckDataAcquisition.Checked = _data.DataAcquisition;
            // The stored stop time is shown only when it is in use. For the LC-stop-time option
            // the editor shows MethodData.INIT_END_TIME, so switching to End Time later starts
            // from that value.
            _ultraNumericEndTime.Value = _data.AcquisitionStopTime;
            _ultraOptionDataAcquisitionTime.CheckedIndex = _data.UseAcquisitionStopTime ? END_TIME : SAME_AS_LC_STOP_TIME;
            if (_data.UseAcquisitionStopTime == false) //same as system stop時のバッチ変更時のEnd Time設定の為
            {
                _ultraNumericEndTime.Value = MethodData.INIT_END_TIME;
            }

            // The panels are filled in this order. The DA output panel receives the wavelength
            // mode before its own data, and the time program is filled last.
            UpdateGeneralPanel();
            UpdateCellTemperaturePanel();
            UpdateAdvancedPanel();
            _DAOutputUI.SetWavelengthMode(_data.WavelengthMode);
            UpdateDAOutputPanel();
            UpdateTimeProgramPanel();

            // General settings also receives the temperature state from the method, with the cell
            // temperature given as text.
            _generalSettingsUI.SetTemperature(_data.UseTemperatureControl, _data.CellTemperature.ToString());
            // Validates right away so the loaded values show their errors. The result is ignored,
            // and a method out of range still loads.
            ValidateMethodSettings();
            _isDirty = false;
            // Recomputes the expected traces for the freshly loaded method.
            OnUpdateExpectedTraceData();
        }

        /// <summary>
        ///     General Settingsパネルの表示を更新する。
        /// </summary>
        private void UpdateGeneralPanel()
        {
            // Copies all four channels' wavelengths whatever the mode. GetDataGeneralPanel reads
            // back only the channels the mode uses.
            GeneralSettingsUI.GeneralData data = new GeneralSettingsUI.GeneralData();

            data.Lamp = _data.Lamp;
            data.WavelengthMode = _data.WavelengthMode;
            data.EmissionWavelength1_ZeroOrder = _data.EmissionWavelength1_ZeroOrder;
            data.EmissionWavelength1ch = _data.EmissionWavelength1;
            data.EmissionWavelength2ch = _data.EmissionWavelength2;
            data.EmissionWavelength3ch = _data.EmissionWavelength3;
            data.EmissionWavelength4ch = _data.EmissionWavelength4;
            data.ExcitationWavelength1ch = _data.ExcitationWavelength1;
            data.ExcitationWavelength2ch = _data.ExcitationWavelength2;
            data.ExcitationWavelength3ch = _data.ExcitationWavelength3;
            data.ExcitationWavelength4ch = _data.ExcitationWavelength4;
            data.SamplingRateSelectMode = _data.SamplingRateSelectMode;
            data.SamplingRate = _data.SamplingRate;
            data.Response = _data.Response;
            data.Gain = _data.Gain;
            data.Sensitivity = _data.Sensitivity;

            _generalSettingsUI.UpdateUI(data);

            // Keeps the resource procedure's wavelength mode in step with the loaded method, not
            // only with user changes.
            _resourceProcedure.UpdateWavelengthMode(_data.WavelengthMode, _systemControllerResources);
        }

        /// <summary>
        ///     Cell Temperaturesパネルの表示を更新する。
        /// </summary>
        private void UpdateCellTemperaturePanel()
        {
            CellTemperatureUI.CellTemperatureData data = new CellTemperatureUI.CellTemperatureData();

            data.UseTemperatureControl = _data.UseTemperatureControl;
            data.CellTemperature = _data.CellTemperature;

            _cellTemperatureUI.UpdateUI(data);
        }

        /// <summary>
        ///     Advancedパネルの表示を更新する。
        /// </summary>
        private void UpdateAdvancedPanel()
        {
            AdvancedUI.AdvancedData data = new AdvancedUI.AdvancedData();
            data.AutoZero = _data.AutoZero;

            _advancedUI.UpdateUI(data);
        }

        /// <summary>
        ///     DA Outputパネルの表示を更新する。
        /// </summary>
        private void UpdateDAOutputPanel()
        {
            DAOutputUI.DAOutputData data = new DAOutputUI.DAOutputData();
            data.AnalogOutput1Mode = _data.AnalogOutput1Mode;
            data.AnalogOutput1Range = _data.AnalogOutput1Range;
            data.AnalogOutput2Mode = _data.AnalogOutput2Mode;
            data.AnalogOutput2Range = _data.AnalogOutput2Range;

            _DAOutputUI.UpdateUI(data);
        }

        /// <summary>
        ///     Time Programパネルの表示を更新する。
        /// </summary>
        private void UpdateTimeProgramPanel()
        {
            TimeProgramUI.TimeProramUIData data = new TimeProgramUI.TimeProramUIData();
            data.TimeProgram = _data.TimeProgram;

            _timeProgramUI.UpdateUI(data);
            // Uses the module chosen from the configured port in SetConfigSettings.
            _timeProgramUI.UpdateWavelengthMode(_timeProgramUI.CommandModule, _data.WavelengthMode);
        }

        /// <summary>
        ///     入力値の検証を行う。
        /// </summary>
        private bool ValidateData()
        {
            bool result = true;
            if (!ValidateEndTime())
                result = false;
            return result;
        }

        /// <summary>
        ///     End Timeコントロールの入力値検証を行う。
        /// </summary>
        private bool ValidateEndTime()
        {
            // End Time is range-checked against MIN_END_TIME and MAX_END_TIME only when
            // acquisition is on and the End Time option is chosen. In every other case the
            // editor's error is cleared, so an old error does not linger.
            bool result = true;
            if (_ultraCheckDataAcquisition.Checked)
            {
                if (_ultraOptionDataAcquisitionTime.CheckedIndex == END_TIME)
                {
                    if (!ValidateNumeric(_ultraNumericEndTime, MethodData.MIN_END_TIME, MethodData.MAX_END_TIME))
                        result = false;
                }
                else
                {
                    SetErrorProvider(_ultraNumericEndTime, string.Empty);
                }
            }
            else
            {
                SetErrorProvider(_ultraNumericEndTime, string.Empty);
            }
            return result;
        }

        /// <summary>
        ///     UIからデータを取得する。
        /// </summary>
        private bool GetMethodData()
        {
            // Returns false without touching _data when validation fails.
            if (!ValidateMethodSettings())
            {
                return false;
            }

            // Data Acquisition
            _data.DataAcquisition = _ultraCheckDataAcquisition.Checked;
            // With acquisition off, the stop-time fields keep their stored values.
            if (_data.DataAcquisition)
            {
                _data.UseAcquisitionStopTime = (_ultraOptionDataAcquisitionTime.CheckedIndex == END_TIME);
                // If the editor value cannot be cast to double, the exception is caught and
                // AcquisitionStopTime keeps its earlier value.
                try
                {
                    _data.AcquisitionStopTime = (double)_ultraNumericEndTime.Value;
                }
                catch (Exception)
                {
                }
            }

            GetDataGeneralPanel();
            GetDataCellTemperaturePanel();
            GetDataAdvancedPanel();
            GetDataDAOutputPanel();
            GetDataTimeProgramPanel();
            return true;
        }

        /// <summary>
        ///     General Settings パネルからデータを取得する。
        /// </summary>
        private void GetDataGeneralPanel()
        {
            GeneralSettingsUI.GeneralData data = null;
            // パネルからデータ取得
            _generalSettingsUI.GetData(out data);

            _data.Lamp = data.Lamp;
            _data.WavelengthMode = data.WavelengthMode;
            _data.EmissionWavelength1_ZeroOrder = data.EmissionWavelength1_ZeroOrder;
            _data.EmissionWavelength1 = data.EmissionWavelength1ch;
            _data.ExcitationWavelength1 = data.ExcitationWavelength1ch;

            // Channels are copied up to the wavelength mode. Mode 2 copies channels 1 and 2 and
            // leaves channels 3 and 4 as stored; mode 4 copies all four.
            if (1 < _data.WavelengthMode)
            {
                _data.EmissionWavelength2 = data.EmissionWavelength2ch;
                _data.ExcitationWavelength2 = data.ExcitationWavelength2ch;
            }

            if (2 < _data.WavelengthMode)
            {
                _data.EmissionWavelength3 = data.EmissionWavelength3ch;
                _data.ExcitationWavelength3 = data.ExcitationWavelength3ch;
            }

            if (3 < _data.WavelengthMode)
            {
                _data.EmissionWavelength4 = data.EmissionWavelength4ch;
                _data.ExcitationWavelength4 = data.ExcitationWavelength4ch;
            }

            _data.SamplingRateSelectMode = data.SamplingRateSelectMode;
            _data.SamplingRate = data.SamplingRate;
            _data.Response = data.Response;
            _data.Gain = data.Gain;
            _data.Sensitivity = data.Sensitivity;
        }

        /// <summary>
        ///     Cell Temperatures パネルからデータを取得する。
        /// </summary>
        private void GetDataCellTemperaturePanel()
        {
            CellTemperatureUI.CellTemperatureData data = null;
            // パネルからデータ取得
            _cellTemperatureUI.GetData(out data);

            _data.UseTemperatureControl = data.UseTemperatureControl;
            // The cell temperature is copied only when temperature control is on. Otherwise the
            // stored value stays.
            if (_data.UseTemperatureControl)
            {
                _data.CellTemperature = data.CellTemperature;
            }
        }

        /// <summary>
        ///     Advanced／その他パネルからデータを取得する。
        /// </summary>
        private void GetDataAdvancedPanel()
        {
            AdvancedUI.AdvancedData data = null;
            // パネルからデータ取得
            _advancedUI.GetData(out data);
            _data.AutoZero = data.AutoZero;
        }

        private void GetDataDAOutputPanel()
        {
            DAOutputUI.DAOutputData data = null;
            // パネルからデータ取得
            _DAOutputUI.GetData(out data);
            _data.AnalogOutput1Mode = data.AnalogOutput1Mode;
            _data.AnalogOutput1Range = data.AnalogOutput1Range;
            _data.AnalogOutput2Mode = data.AnalogOutput2Mode;
            _data.AnalogOutput2Range = data.AnalogOutput2Range;
        }

        /// <summary>
        ///     Time Programパネルからデータを取得する。
        /// </summary>
        private void GetDataTimeProgramPanel()
        {
            TimeProgramUI.TimeProramUIData data = null;
            // パネルからデータ取得
            _timeProgramUI.GetData(out data, true);

            _data.TimeProgram = data.TimeProgram;
        }

        private void SetNumericEditorInputMask(CalvetixNumericEditor ultraNumericEditor,
            double changeDigitValue,
            double min,
            double max)
        {
        }

        /// <summary>
        ///     入力値の範囲チェックを行います。
        ///     コントロールに問題がある場合はfalseを返す。
        ///     問題がない場合はtrueを返す
        /// </summary>
        /// <param name="ultraNumericEditor">CalvetixNumericEditor</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <returns>true:範囲内 false:エラー</returns>
        protected override bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor,
            double min,
            double max)
        {
            // Delegates the range check to the base class unchanged.
            var result = base.ValidateNumeric(ultraNumericEditor, min, max);
            return result;
        }

        /// <summary>
        ///     エラーメッセージをUIに表示します。
        /// </summary>
        /// <param name="sender">エラーを表示する直前のコントロール</param>
        /// <param name="message">表示するメッセージ</param>
        protected override void SetErrorProvider(Control sender,
            string message)
        {
            // UltraNumericEditorの場合はErrorTextプロパティを使用する
            if (sender is CalvetixNumericEditor)
            {
                ((CalvetixNumericEditor) sender).ErrorText = message;
            }
            else
            {
                _errorProvider.SetError(sender, message);
            }

            // The control's TabIndex serves as the sender ID. Parent is this form, so
            // AddErrorEvent adds no section name before passing it on to AddErrorMessage.
            AddErrorInformationEventArgs e = new AddErrorInformationEventArgs(this);
            e.SenderID = sender.TabIndex;
            e.Message = message;
            AddErrorEvent(sender, e);
        }

        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            // The English text always goes to the driver log. The localized pair goes to LogEntry
            // only when a handler is attached.
            DriverLogger.LogMessage(DriverLogger.LogLevel.Error, enMessage);

            if (LogEntry == null)
            {
                //Log未登録の場合は、何もしない
                return;
            }
            LogEntry(localizedMessage, enMessage);
        }

        #region 履歴情報関連メソッド

        /// <summary>
        ///     エラーメッセージをアップデートします。
        /// </summary>
        /// <param name="sender">AddErrorInformationEventHandler用引数（メッセージ内容の取得に使用）</param>
        /// <param name="e">AddErrorInformationEventHandler用引数（メッセージ内容、追加先用に使用）</param>
        private void AddErrorEvent(object sender,
            AddErrorInformationEventArgs e)
        {
            // Errors raised by the cell temperature, advanced or DA output panel get the header
            // text of the group box holding that panel as a section name. Errors from any other
            // parent pass through with no section name.
            if (e.Parent == _cellTemperatureUI)
            {
                e.AddSectionName(_ultraExpandableCellTemperature.Text);
            }
            else if (e.Parent == _advancedUI)
            {
                e.AddSectionName(_ultraExpandableAdvanced.Text);
            }
            else if (e.Parent == _DAOutputUI)
            {
                e.AddSectionName(_ultraExpandableDAOutput.Text);
            }
            AddErrorMessage(sender, e);
        }

        #endregion

        #region UI操作に応じた各Method Settingの更新イベント

        /// <summary>
        /// Shared handler for every child panel's DirtyEvent and the local editors. It sets the
        /// local flag and forwards the notification outward.
        /// </summary>
        private void UserControlUI_DirtyEvent()
        {
            // Dirty処理
            _isDirty = true;
            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }

        private void ExpandableAdvancedArea_ExpandedStateChanged(object sender,
            EventArgs e)
        {
            // Only expansion is handled. The expanded box is sized to its panel's height plus
            // EXPANDABLE_HEADER_HEIGHT, so a 100-pixel panel gives a box 100 +
            // EXPANDABLE_HEADER_HEIGHT high. Collapsing does nothing here.
            UltraExpandableGroupBox areaUIControl = sender as UltraExpandableGroupBox;
            if (areaUIControl != null && areaUIControl.Expanded)
            {
                if (sender == _ultraExpandableCellTemperature)
                {
                    _ultraExpandableCellTemperature.Height = _cellTemperatureUI.Height + EXPANDABLE_HEADER_HEIGHT;
                }
                else if (sender == _ultraExpandableAdvanced)
                {
                    _ultraExpandableAdvanced.Height = _advancedUI.Height + EXPANDABLE_HEADER_HEIGHT;
                }
                else if (sender == _ultraExpandableDAOutput)
                {
                    _ultraExpandableDAOutput.Height = _DAOutputUI.Height + EXPANDABLE_HEADER_HEIGHT;
                }
            }
        }

        #region UltraCheckEditorの処理

        /// <summary>
        ///     各UltraCheckEditorのCheckedChangedイベント。
        /// </summary>
        private void _ultraCheckDataAcquisition_CheckedChanged(object sender,
            EventArgs e)
        {
            // Turning acquisition off disables both stop-time controls. ValidateEndTime then
            // clears any End Time error, since unchecked acquisition skips the range check.
            UserControlUI_DirtyEvent();

            _ultraOptionDataAcquisitionTime.Enabled = _ultraCheckDataAcquisition.Checked;
            _ultraNumericEndTime.Enabled = _ultraCheckDataAcquisition.Checked;
            ValidateEndTime();
        }

        #endregion

        #region UltraNumericEditorの処理

        /// <summary>
        ///     各UltraNumericEditorのValueChangedイベント
        /// </summary>
        private void ultraNumeric_ValueChanged(object sender,
            EventArgs e)
        {
            UserControlUI_DirtyEvent();
        }

        #endregion

        #region UltraOptionSetの処理

        private void _ultraCheckDataAcquisition_ValidateCheckState(object sender,
            ValidateCheckStateEventArgs e)
        {
            // Setting NewCheckState back to the current state cancels the user's toggle.
            if (_isReadOnly)
            {
                // ReadOnlyなときは変更不可
                e.NewCheckState = _ultraCheckDataAcquisition.CheckState;
            }
        }

        private void _ultraOptionDataAcquisitionTime_ValueChanged(object sender,
            EventArgs e)
        {
            UserControlUI_DirtyEvent();

            // While editable, End Time is read-only exactly when the LC-stop-time option is
            // chosen. In read-only mode it stays read-only.
            if (!_isReadOnly)
            {
                _ultraNumericEndTime.ReadOnly =
                    (_ultraOptionDataAcquisitionTime.CheckedIndex == SAME_AS_LC_STOP_TIME);
            }
            else
            {
                _ultraNumericEndTime.ReadOnly = _isReadOnly;
            }
            // Choosing the LC-stop-time option clears any End Time error. Choosing End Time
            // validates the current value right away.
            if (_ultraOptionDataAcquisitionTime.CheckedIndex == SAME_AS_LC_STOP_TIME)
            {
                SetErrorProvider(_ultraNumericEndTime, string.Empty);
            }
            else
            {
                ValidateEndTime();
            }
        }

        #endregion

        #region Ultra Numeric Editor の処理

        private void _ultraNumericEndTime_Leave(object sender,
            EventArgs e)
        {
            // Validates on leaving the editor only when End Time is the chosen option. Otherwise
            // any error is cleared.
            if (_ultraOptionDataAcquisitionTime.CheckedIndex == END_TIME)
            {
                ValidateEndTime();
            }
            else
            {
                SetErrorProvider(_ultraNumericEndTime, string.Empty);
            }
        }

        private void _ultraNumericEndTime_Enter(object sender,
            EventArgs e)
        {
        }

        #endregion

        #region TimeProgramUIの処理

        private void _timeProgramUI_UpdateTimeProgram(Control sender,
            TimeProgramUI.UpdateTimeProgramEventArgs e)
        {
            OnUpdateExpectedTraceData();
        }

        #endregion

        #region GeneralSettingsUIの処理

        private void UpdateWavelenthSetting(object sedner,
            EventArgs e)
        {
            OnUpdateExpectedTraceData();
        }

        #endregion

        /// <summary>
        /// Computes nothing when there are no subscribers, or when either general settings or the
        /// time program fails validation. The time program check uses false, unlike the save path.
        /// </summary>
        private void OnUpdateExpectedTraceData()
        {
            if (UpdateExpectedTrace == null)
            {
                return;
            }

            if (!_generalSettingsUI.ValidateData())
            {
                return;
            }

            if (!_timeProgramUI.ValidateData(false))
            {
                return;
            }

            GeneralSettingsUI.GeneralData generalData = null;
            _generalSettingsUI.GetData(out generalData);

            TimeProgramUI.TimeProramUIData timeProgramData = null;
            _timeProgramUI.GetData(out timeProgramData, false);

            if (generalData == null ||
                timeProgramData == null)
            {
                return;
            }

            double[] expectedWaves = null;
            double[] expectedValues = null;

            TraceDataCreator.ExpectedTraceParameter expectedParam = new TraceDataCreator.ExpectedTraceParameter();
            expectedParam.WavelengthMode = generalData.WavelengthMode;
            // When zero-order emission is selected, channel 1's emission wavelength goes in as 0
            // instead of the entered value.
            expectedParam.EmWavelength = new double[]{generalData.EmissionWavelength1_ZeroOrder ? 0 : generalData.EmissionWavelength1ch,
                                                     generalData.EmissionWavelength2ch,
                                                     generalData.EmissionWavelength3ch,
                                                     generalData.EmissionWavelength4ch};
            expectedParam.ExWavelength = new double[]{generalData.ExcitationWavelength1ch,
                                                     generalData.ExcitationWavelength2ch,
                                                     generalData.ExcitationWavelength3ch,
                                                     generalData.ExcitationWavelength4ch};
            expectedParam.TimeProgram = timeProgramData.TimeProgram;

            // i is the 1-based list position sent to UpdateExpectedTrace. An entry that is not an
            // ExpectedTraceInfoHelper stops the loop. An IndexOutOfRangeException while creating
            // one trace skips only that trace.
            for (int i = 1; i <= _traceInfoList.Count; i++)
            {
                try
                {
                    ExpectedTraceInfoHelper info = _traceInfoList[i - 1] as ExpectedTraceInfoHelper;
                    if (info == null)
                    {
                        break;
                    }
                    TraceDataCreator.CreateExpectedTraceData(_configData, expectedParam, info, out expectedWaves, out expectedValues);
                }
                catch (IndexOutOfRangeException)
                {
                    continue;
                }
                try
                {
                    // A subscriber's exception is logged at Info level, and the remaining traces
                    // are still sent.
                    UpdateExpectedTrace(i, expectedWaves, expectedValues);
                }
                catch (Exception e)
                {
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Info, e.Message);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the ErrorProvider, before the base class
            // disposes the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
#endregion
    }
}

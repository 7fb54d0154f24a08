/*
 * Edits one detector unit's method settings as XML. SetConfigSettings parses the configuration,
 * sets headers, visibility, time program commands and the list of expected traces, and loads a
 * default method if none exists yet. SetMethodSettings parses MethodData and pushes it into the
 * child panels through UpdateUI. GetMethodSettings validates every panel, copies the panels back
 * into MethodData and serializes it with the configuration embedded. A configuration must be in
 * place before method data is applied; SetMethodSettings can take one from the embedded
 * ConfigurationXml. _fireDirtyEventCanceled keeps programmatic updates from marking the method
 * dirty, and wavelength or time program edits recompute expected traces for UpdateExpectedTrace
 * listeners.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;

using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Calvetix.UniversalControl.InterfaceAccess;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CBM20A.CommonUI;

namespace Calvetix.LCDriver.CBM20A.FLD
{
    /// <summary>
    /// Represents the UI class of Fluorescence Detector Unit Controller.
    /// </summary>
    public class MethodUI : MethodBaseUI, IUCUIMethodBase, IUCUIMethodBaseEvents, Calvetix.UniversalControl.IUCIFBase, IUCUIMethodModifyState, IUCUIMethodModifyStateEvents, IUCInterfaceAccessConsumer, IUCInterfaceAccessProvider, IUCResourcesProvider
    {
        /// <summary>時刻指定</summary>
        internal static readonly int SAME_AS_LC_STOP_TIME = 0;
        /// <summary>終了時間</summary>
        internal static readonly int END_TIME = 1;

        /// <summary>
        /// Handed to the time program editor as its FormErrorBaseIndex in the constructor.
        /// </summary>
        private static readonly int TIME_PROGRAM_ERROR_BASE_INDEX = 1000;

        /// <summary>
        /// Stays null until a configuration XML parses in SetConfigSettings. SetMethodSettings
        /// throws a fatal exception if it is still null after trying the configuration embedded in
        /// the method.
        /// </summary>
        private ConfigData _configData = null;
        /// <summary>
        /// Stays null until a method XML parses. SetConfigSettings loads a default method only
        /// while it is null, and GetMethodSettings creates an empty MethodData if it is still null.
        /// </summary>
        private MethodData _data = null;
        /// <summary>
        /// Set only by SetReadOnlyMode. The check-state handlers use it to refuse toggles, and the
        /// option-set handler uses it to keep the end-time editor read-only.
        /// </summary>
        private bool _isReadOnly;

        /// <summary>
        /// Parallel to _traceNumberList: the entry at a position belongs to the trace number at the
        /// same position. Both lists are rebuilt together in SetConfigSettings.
        /// </summary>
        private List<IUCExpectedTraceInfo> _traceInfoList = null;
        /// <summary>
        /// Trace numbers are 1-based and may have gaps, because numbers for which the configuration
        /// gives no trace info are left out of both lists.
        /// </summary>
        private List<int> _traceNumberList = null;

        /// <summary>
        /// Assigned in SetInterfaceAccessProvider only when the provider's resource properties
        /// answer the module type query with OK; otherwise it keeps its earlier value, null at
        /// first. It is passed to every wavelength-mode update on the resource procedure.
        /// </summary>
        private IUCResources _systemControllerResources;  // System resources

        /// <summary>
        /// Cached answer to whether UpdateExpectedTrace has subscribers; it is refreshed on every
        /// read of HasUpdateExpectedTraceHandler.
        /// </summary>
        private bool _hasUpdateExpectedTraceHandler = false;

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckDataAcquisition;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableDAOutput;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableAdvanced;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableCellTemperature;
        private GeneralSettingsUI _generalSettingsUI;
        private CellTemperatureUI _cellTemperatureUI;
        private AdvancedUI _advancedUI;
        private DAOutputUI _DAOutputUI;
        /// <summary>
        /// Item index 0 (SAME_AS_LC_STOP_TIME) and item index 1 (END_TIME) decide whether the
        /// end-time editor is used.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionDataAcquisitionTime;
        private CalvetixNumericEditor _ultraNumericEndTime;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxDataAcquisition;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelEndTime;
        /// <summary>
        /// Stand-alone acquisition on/off checkbox. The constructor shows it instead of the data
        /// acquisition group box when either optional setting is off.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckNoEndTimeAcqOn;
        /// <summary>
        /// Initializes a new instance of the MethodUI class.
        /// </summary>
        public MethodUI()
            : this("CalvetixLC")
        {
        }

        /// <summary>
        /// Builds the time program command list from the configuration and tracks the module key
        /// values and wavelength mode; it writes into _resources.
        /// </summary>
        private MethodUIResourceProcedure _resourceProcedure = new MethodUIResourceProcedure();
        /// <summary>
        /// One resource object shared by the resource procedure, the time program command
        /// collection and GetResourceInterface.
        /// </summary>
        private Calvetix.LCDriver.DataHelper.MethodUIResources _resources = new Calvetix.LCDriver.DataHelper.MethodUIResources();

        /// <summary>
        /// Initializes a new instance of the MethodUI class.
        /// </summary>
        /// <param name="systemType">The system type.</param>
        public MethodUI(string systemType)
        {
            // Stored before InitializeComponent so that the base class already has the system type
            // while the controls are built.
            this._systemType = systemType;
            InitializeComponent();
            _helpID = (UIHelpProcedure.EnumHelpID)1245210;

            //テキストを自動折り返しにする
            this._ultraExpandableCellTemperature.CreationFilter 
                = new CreatingTextUIElement();

            this._ultraExpandableAdvanced.CreationFilter 
                = new CreatingTextUIElement();

            this._ultraExpandableDAOutput.CreationFilter 
                = new CreatingTextUIElement();

            // A wavelength-mode change in the general panel goes through UpdateWavelengthMode to
            // the analog output panel, the resources and the time program. A wavelength-setting
            // change only recomputes the expected traces.
            _generalSettingsUI.UpdateWavelenthMode
                += new GeneralSettingsUI.UpdateWavelengthModeDelegate(UpdateWavelengthMode);
            _generalSettingsUI.UpdateWavelenthSetting
                += new GeneralSettingsUI.UpdateWavelengthSettingDelegate(UpdateWavelenthSetting);

            // The cell temperature panel gets direct references to its sibling panels, so this can
            // only run after InitializeComponent has created them.
            this._cellTemperatureUI.GeneralSettingsUI = _generalSettingsUI;
            this._cellTemperatureUI.DAOutputUI = _DAOutputUI;

            // Binds the shared resource object before any CreateCommandList or
            // UpdateWavelengthMode call writes into it.
            this._resourceProcedure.SetMethodUIResource(_resources);

             // Time program defaults to unit A commands here; SetConfigSettings later replaces
             // CommandModule according to the configured module port.
             this._timeProgramUI.Procedure = new TimeProgramUIProcedure();
             this._timeProgramUI.CommandModule = TimeProgramConstant.EnumModule.FLD_A;
             this._timeProgramUI.FormErrorBaseIndex = TIME_PROGRAM_ERROR_BASE_INDEX;

             // With the acquisition end-time option off, the group box with the end-time choice is
             // hidden. The stand-alone checkbox takes its place and its label text, and the
             // general panel moves to 5 pixels below it.
             bool detectorAcqEndTimeEnabled = OptionalSettings.Settings.DetectorAcqEndTimeEnabled;
             if (!detectorAcqEndTimeEnabled)
             {
                 // detectorAcqEndTimeEnabled is false inside this branch, so this hides the group
                 // box and the next line shows the checkbox.
                 this._ultraGroupBoxDataAcquisition.Visible = detectorAcqEndTimeEnabled;
                 this._ultraCheckNoEndTimeAcqOn.Visible = !detectorAcqEndTimeEnabled;
                 this._ultraCheckNoEndTimeAcqOn.Text = this._ultraCheckDataAcquisition.Text;
                 this._generalSettingsUI.Top = this._ultraCheckNoEndTimeAcqOn.Top + this._ultraCheckNoEndTimeAcqOn.Height + 5;
             }

             // The same layout switch applies when method stop time is off. Either option being
             // off is enough to use the stand-alone checkbox, matching GetMethodData, which reads
             // the group box only when both options are on.
             if (!OptionalSettings.Settings.MethodStopTimeEnabled)
             {
                 this._ultraGroupBoxDataAcquisition.Visible = false;
                 this._ultraCheckNoEndTimeAcqOn.Visible = true;
                 this._ultraCheckNoEndTimeAcqOn.Text = this._ultraCheckDataAcquisition.Text;
                 this._generalSettingsUI.Top = this._ultraCheckNoEndTimeAcqOn.Top + this._ultraCheckNoEndTimeAcqOn.Height + 5;
             }

        }

        /// <summary>
        /// Runs when the general panel reports a new wavelength mode. It reads
        /// _configData.ModulePort, so it relies on SetConfigSettings having already succeeded.
        /// </summary>
        private void UpdateWavelengthMode(int wavelengthMode)
        {
            // The analog output panel gets the mode first; the resource procedure then updates its
            // key values using the system controller resources, which may be null.
            _DAOutputUI.SetWavelengthMode(wavelengthMode);

            _resourceProcedure.UpdateWavelengthMode(wavelengthMode, _systemControllerResources);

             // The time program command collection is added again on every mode change, using the
             // module type, port number and name held by the resource procedure.
             this._timeProgramUI.AddTimeProgramCommandCollection(
                 _resourceProcedure.KeyValueModuleType.Value,
                 _resourceProcedure.KeyValueModulePortNo.Value,
                 _resourceProcedure.KeyValueModuleName.Value,
                 _resources);

            // Ports other than A and B leave the time program's wavelength mode
            // unchanged.
            switch (_configData.ModulePort)
            {
                // Port A maps to the unit A time program module and port B to unit B, the same
                // mapping SetConfigSettings uses for CommandModule.
                case EnumModulePort.A:
                     this._timeProgramUI.UpdateWavelengthMode(
                         TimeProgramConstant.EnumModule.FLD_A,
                         wavelengthMode);
                    break;

                case EnumModulePort.B:
                    this._timeProgramUI.UpdateWavelengthMode(
                        TimeProgramConstant.EnumModule.FLD_B,
                        wavelengthMode);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the config settings.
        /// </summary>
        /// <param name="xmlConfigSettings">The XML config settings.</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // TryParse reports failure through its result rather than by throwing, so a bad
            // configuration string reaches the logging branch below.
            object obj = null;
            bool successParse =
                XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out obj);

            // On a parse failure the error is only logged. _configData is left as it was and
            // nothing below runs, so no headers, visibility or trace info are set.
            if (!successParse || obj as ConfigData == null)
            {
                this.NotifyLogEntry(
                      "error configuration XML",
                      "error configuration XML");
                return;
            }
            // From here on _configData is non-null, which is what SetMethodSettings checks.
            _configData = obj as ConfigData;

            // The header shows the model name and the sub text shows the tab label derived from
            // the configuration.
            this.HeaderText = _configData.ModelName;
            this.HeaderSubText = _configData.GetTabLabel();

            // A single installed flag drives three things: the cell temperature group's visibility
            // and the flag on both the general and analog output panels.
            this._ultraExpandableCellTemperature.Visible
                = _configData.Attributes.CellTemperatureControlInstalled;
            _generalSettingsUI.InstalledTemperetureControlUnit
                = _configData.Attributes.CellTemperatureControlInstalled;
            _DAOutputUI.InstalledTemperetureControlUnit
                = _configData.Attributes.CellTemperatureControlInstalled;

            // Builds the time program commands from the configuration; the Entries check below
            // reads what this call produced.
            _resourceProcedure.CreateCommandList(_configData);

            // Unit 1 is the fallback for any port other than A or B.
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
            // Set before the command collection is added, so later wavelength-mode updates target
            // the module for this port.
            this._timeProgramUI.CommandModule = module;



             // No command entries, whether Entries is null or empty, hides the time program
             // entirely; otherwise it is shown and the commands are registered.
             if (this._resourceProcedure.KeyValueTimeProgramCommand.Entries == null
                  || this._resourceProcedure.KeyValueTimeProgramCommand.Entries.Length == 0)
             {
                 this.IsVisibleTimeProgram = false;
             }
             else
             {
                 this.IsVisibleTimeProgram = true;

                 this._timeProgramUI.AddTimeProgramCommandCollection(
                     _resourceProcedure.KeyValueModuleType.Value,
                     _resourceProcedure.KeyValueModulePortNo.Value,
                     _resourceProcedure.KeyValueModuleName.Value,
                     _resources);
             }



            // Tells the general panel whether the configuration supports the four-channel mode.
            _generalSettingsUI.Rf4chModeSupported = _configData.Attributes.Rf4chModeSupported;

            #region ExpectedTrace情報作成
            // NotifyConfigChange is called after Config is assigned and before NumExpectedTraces
            // is read.
            ConfigTraceInfo configTraceInfo = new ConfigTraceInfo();
            configTraceInfo.Config = _configData;
            configTraceInfo.NotifyConfigChange();
            int numberOfExpectedTraces = configTraceInfo.NumExpectedTraces;
            // New lists on every call, so loading another configuration replaces the previous
            // trace set instead of appending to it.
            _traceInfoList = new List<IUCExpectedTraceInfo>();
            _traceNumberList = new List<int>();
            // Trace numbers run from 1 to NumExpectedTraces. For example, with 3 traces where
            // number 2 throws ArgumentException, the lists end up as [info1, info3] and [1, 3].
            for (int traceIndex = 0; traceIndex < numberOfExpectedTraces; traceIndex++)
            {
                try
                {
                    _traceInfoList.Add(configTraceInfo.GetExpectedTraceInfo(traceIndex + 1));
                    _traceNumberList.Add(traceIndex + 1);
                }
                catch (ArgumentException)
                {
                    // 該当する番号のデータが存在しない場合は、何もしない。
                }
            }
            #endregion

            // methodをまだ設定していなければデフォルトのメソッドを設定する
            if (_data == null)
            {
                // SetDefaultMethodSetting on the base builds a default method XML from this
                // configuration XML, and SetMethodSettings then applies it. Because _configData is
                // already set, that call skips the embedded-configuration path.
                try
                {
                    string defaultMethodSettingXml = "";
                    //MethodBaseUIのstatic メソッド
                    SetDefaultMethodSetting(
                        new ProcessIF(),
                        xmlConfigSettings,
                        out defaultMethodSettingXml);
                    //自身らのメソッド
                    SetMethodSettings(defaultMethodSettingXml);
                }
                catch (Exception ex)
                {
                    // Any failure while loading the default method is wrapped in an
                    // ArgumentException carrying the inner exception.
                    throw ExceptionHelper.CreateArgumentException(
                          "error configuration XML",
                          ex, true);
                }
            }
        }

        /// <summary>
        /// Sets the method settings.
        /// </summary>
        /// <param name="xmlMethodSettings">The XML method settings.</param>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            // A method XML that fails to parse is logged with the localized and English messages,
            // and the UI and configuration are left untouched.
            object obj = null;
            bool successParse =
                XmlUtil.TryParse(xmlMethodSettings, MethodData.Serializer, out obj);
            _data = obj as MethodData;

            // After the parse check, _data is guaranteed to be a MethodData for the rest of this
            // method.
            if (!successParse || _data == null)
            {
                this.NotifyLogEntry(
                      InvalidMethodLogMessageLocalized,
                      InvalidMethodLogMessageEn);
                return;
            }
            // SetMethodSettings時に _data.ConfigurationXmlがあればConfigを設定する
            if (this._configData == null)
            {
                // SetMethodSettings時に _data.ConfigurationXmlがなければException
                if (string.IsNullOrEmpty(_data.ConfigurationXml))
                {
                    // Neither a loaded configuration nor one embedded in the method: the problem
                    // is logged and then thrown as fatal.
                    this.NotifyLogEntry(
                               "Configuration is not setting in method settings xml.",
                               "Configuration is not setting in method settings xml.");
                    throw ExceptionHelper.CreateUCFatalException("Configuration is not setting in method settings xml.", true);
                }

                try
                {
                    // _data is already assigned at this point, so the nested SetConfigSettings
                    // sees it as non-null and does not load a default method over it.
                    this.SetConfigSettings(_data.ConfigurationXml);
                }
                catch (UCFatalException)
                {
                    // A fatal exception from the nested load leaves the configuration cleared, so
                    // the check below logs it and throws its own fatal exception.
                    this._configData = null;
                }
            }

            if (this._configData == null)
            {
                this.NotifyLogEntry(
                           "Configuration is not setting",
                            "Configuration is not setting");
                throw ExceptionHelper.CreateUCFatalException("Configuration is not setting", true);
            }

            // UIへ反映
            //イベントを不要に発生させないように注意！
            try
            {
                // Dirty events are suppressed while UpdateUI sets control values. The finally
                // block clears the dirty flag and re-enables events even if UpdateUI throws, so a
                // freshly loaded method never reports itself as dirty.
                this._fireDirtyEventCanceled = true;

                this.UpdateUI();
            }
            finally
            {
                this._isDirtyFlag = false;
                this._fireDirtyEventCanceled = false;
            }
        }

        /// <summary>
        /// Gets the method settings.
        /// </summary>
        /// <param name="xmlMethodSettings">The XML method settings.</param>
        public void GetMethodSettings(out string xmlMethodSettings)
        {
            // Allows GetMethodSettings before any method was loaded: controls are copied into a
            // new MethodData with its own default values.
            if (_data == null)
            {
                _data = new MethodData();
            }

            // データの取得
            if (!this.ValidateMethodSettings())
            {
                // Invalid input stops serialization with a DataException; _data and the dirty flag
                // stay as they were.
                throw ExceptionHelper.CreateDataException("ValidateMethodSettings is failed", true);
            }
            // Copies every panel into _data; this is the only place the UI state reaches
            // MethodData.
            this.GetMethodData();
            this._isDirtyFlag = false;
            // The current configuration is serialized into the method, so SetMethodSettings can
            // later restore the configuration from the method XML alone.
            _data.ConfigurationXml = XmlUtil.GetSerializedString(ConfigData.Serializer, _configData);

            xmlMethodSettings = XmlUtil.GetSerializedString(MethodData.Serializer, _data);
        }

        /// <summary>
        /// Validates the method settings.
        /// </summary>
        /// <returns>
        /// true for valid or false for invalid
        /// </returns>
        public bool ValidateMethodSettings()
        {
            // Dirty events are suppressed while validators run, since validation may update
            // controls and error displays.
            this._fireDirtyEventCanceled = true;
            // Every validator runs even after an earlier one fails, so all panels show their
            // errors at once; the result is false if any one fails.
            bool isValidate = true;
            try
            {
                if (!this.ValidateData())
                {
                    isValidate = false;
                }

                if (!_generalSettingsUI.ValidateData())
                {
                    isValidate = false;
                }

                if (!_cellTemperatureUI.ValidateData())
                {
                    isValidate = false;
                }
                if (!_advancedUI.ValidateData())
                {
                    isValidate = false;
                }

                if (!_DAOutputUI.ValidateData())
                {
                    isValidate = false;
                }

                // TimeProgram
                if (!base._timeProgramUI.ValidateData(true))
                {
                    // The time program is validated with true here, while
                    // OnUpdateExpectedTraceData uses false for its quiet pre-check.
                    isValidate = false;
                }
            }
            finally
            {
                // Restored in finally so that an exception in a validator cannot leave dirty
                // events switched off.
                this._fireDirtyEventCanceled = false;
            }

            return isValidate;
        }

        /// <summary>
        /// Shows the help.
        /// </summary>
        public void ShowHelp()
        {
            this.ShowHelpDialog();
        }

        /// <summary>
        /// Activates the tab.
        /// </summary>
        /// <param name="deviceType">Type of the device.</param>
        /// <param name="data">The data.</param>
        public void ActivateTab(int deviceType, int data)
        {
            // 何もしない
            return;
        }

        #region event IF
        /// <summary>
        /// ドライバ要求
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// ログ出力
        /// </summary>
        public event LogEntryEventHandler LogEntry;

        /// <summary>
        /// メソッド依存の挙動基準時間を更新
        /// </summary>
        public event UpdateExpectedTraceEventHandler UpdateExpectedTrace;

        /// <summary>
        /// イベント実行
        /// </summary>
        /// <param name="identifiers">Resoure Identifiers</param>
        /// <param name="driverRequestList">Request object</param>
        private void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
        {
            // The request array is passed by ref so that a subscriber can replace it with its
            // answer.
            if (DriverRequest != null)
            {
                DriverRequest(identifiers, ref driverRequestList);
            }
            return;
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        /// <param name="strLogMessage">Log message</param>
        /// <param name="strENErrorMessage">Log English message</param>
        private void FireLogEntry(string strLogMessage, string strENErrorMessage)
        {
            // Only subscribers see the log entry; NotifyLogEntry also writes the English text to
            // the driver log.
            if (LogEntry != null)
            {
                LogEntry(strLogMessage, strENErrorMessage);
            }
            return;
        }

        /// <summary>
        /// Re-checked on every read rather than cached, because subscribers can be added or removed
        /// at any time.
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
        /// An exception thrown by a listener is logged as an error and not rethrown, so the
        /// expected-trace loop goes on with the remaining traces.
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
                    Logger.DriverLogger.LogMessage(Logger.DriverLogger.LogLevel.Error, ex.Message);
                }
            }

            try
            {

            }
            catch (Exception ex)
            {
                Logger.DriverLogger.LogMessage(Logger.DriverLogger.LogLevel.Error, ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// メソッドデータが編集され、未保存の状態になっているかどうかを取得する。
        /// </summary>
        /// <returns>未保存の状態である場合はtrue、未保存の状態でない場合はfalse。</returns>
        public bool IsDirty()
        {
            // True after any user edit raised FireDirtyEvent; cleared by SetMethodSettings and
            // GetMethodSettings.
            return this._isDirtyFlag;
        }

        /// <summary>
        /// 使用中かどうかの参照用。
        /// </summary>
        /// <param name="readOnly"></param>
        public void SetReadOnlyMode(bool readOnly)
        {
            // Kept for the check-state and option-set handlers, which must honour read-only mode
            // after this call.
            this._isReadOnly = readOnly;

            this._ultraOptionDataAcquisitionTime.Enabled = !readOnly;

            // The end-time editor is editable only when not read-only and the END_TIME option is
            // selected; in every other case it is read-only.
            if (this._ultraOptionDataAcquisitionTime.CheckedIndex == END_TIME)
            {
                this._ultraNumericEndTime.ReadOnly = readOnly;
            }
            else
            {
                this._ultraNumericEndTime.ReadOnly = true;
            }

            // Read-only mode is passed on to all five child panels, including the time program.
            this._generalSettingsUI.SetReadOnlyMode(readOnly);
            this._cellTemperatureUI.SetReadOnlyMode(readOnly);
            this._advancedUI.SetReadOnlyMode(readOnly);
            this._DAOutputUI.SetReadOnlyMode(readOnly);
            base._timeProgramUI.SetReadOnlyMode(readOnly);
        }

        #region event

        /// <summary>
        /// ダーティイベント
        /// </summary>
        public event DirtyEventHandler DirtyEvent;

        /// <summary>
        /// ダーティイベントを発生させる。
        /// </summary>
        private void FireDirtyEvent()
        {
            // During programmatic loads and validation neither the flag nor the event changes.
            if (_fireDirtyEventCanceled)
            {
                return;
            }

            // The flag is set before subscribers are notified, so an IsDirty call from a handler
            // already returns true.
            this._isDirtyFlag = true;

            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }
        #endregion

        /// <summary>
        /// オプションの取得などを行う。
        /// </summary>
        /// <param name="interfaceAccess">インターフェイスプロバイダ。</param>
        public void SetInterfaceAccessProvider(IUCInterfaceAccessProvider interfaceAccess)
        {
            // Any missing piece along the provider, resources provider, resource object and module
            // type chain makes this return silently and keep the previous system resources.
            if (interfaceAccess == null)
            {
                return;
            }
            IUCResourcesProvider uiResourcesProvider = interfaceAccess as IUCResourcesProvider;

            if (uiResourcesProvider == null)
            {
                return;
            }

            IUCResources systemRes;
            uiResourcesProvider.GetResourceInterface(ResourcePropertyConst.ID_RESOURCE_PROPERTIES, out systemRes);
            if (systemRes == null)
            {
                return;
            }
            IUCKeyValue systemResKeyValue;

            // Only a module type query answered with OK makes the resource object acceptable; the
            // returned key value itself is not used.
            var result = systemRes.GetResourceProperty(ResourcePropertyConst.ID_MODULE_TYPE, out systemResKeyValue);
            if (result.ResourceResult != EResourceResult.OK)
            {
                return;
            }
            // System Controller Resource Object
            this._systemControllerResources = systemRes;
        }

        /// <summary>
        /// オプションリソースを取得する
        /// </summary>
        /// <param name="identifier">オブジェクトの識別子</param>
        /// <param name="resources">リソースオブジェクト</param>
        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            // Only the resource-properties identifier gets the shared _resources object; any other
            // identifier gets null.
            if (identifier == ResourcePropertyConst.ID_RESOURCE_PROPERTIES)
            {
                resources = this._resources;
            }
            else
            {
                resources = null;
            }
        }

        /// <summary>
        /// Called only from SetMethodSettings with dirty events suppressed, so the change handlers
        /// fired by these assignments do not mark the method dirty.
        /// </summary>
        private void UpdateUI()
        {
            // Both acquisition checkboxes get the same value, so whichever one the constructor
            // left visible shows the loaded state.
            this._ultraCheckDataAcquisition.Checked = _data.DataAcquisition;
            this._ultraCheckNoEndTimeAcqOn.Checked = _data.DataAcquisition;
            this._ultraNumericEndTime.Value = _data.AcquisitionStopTime;
            // UseAcquisitionStopTime true selects END_TIME (index 1); false selects
            // SAME_AS_LC_STOP_TIME (index 0).
            this._ultraOptionDataAcquisitionTime.CheckedIndex
                    = _data.UseAcquisitionStopTime ? END_TIME : SAME_AS_LC_STOP_TIME;

            this.UpdateGeneralPanel();
            this.UpdateCellTemperaturePanel();
            this.UpdateAdvancedPanel();

            // The analog output panel gets the wavelength mode before its own data is loaded.
            this._DAOutputUI.SetWavelengthMode(_data.WavelengthMode);
            this.UpdateDAOutputPanel();

            this.UpdateTimeProgramPanel();

            // The temperature is passed as text through ToString, together with its use flag.
            this._generalSettingsUI.SetTemperature(
                _data.UseTemperatureControl,
                _data.CellTemperature.ToString());

            // Validation runs right after loading so that errors in the loaded method show at
            // once; its result is not needed here.
            this.ValidateMethodSettings();

            // The loaded settings are turned into expected traces for any listeners.
            this.OnUpdateExpectedTraceData();
        }

        private void UpdateGeneralPanel()
        {
            // All four emission and excitation channels are copied whatever the wavelength mode,
            // so hidden channels keep their stored values in the panel.
            GeneralSettingsUI.GeneralData data = new GeneralSettingsUI.GeneralData();
            data.Lamp = _data.Lamp;
            data.WavelengthMode = _data.WavelengthMode;
            // 1ch
            data.EmissionWavelength1_ZeroOrder = _data.EmissionWavelength1_ZeroOrder;
            data.EmissionWavelength1ch = _data.EmissionWavelength1;
            data.EmissionWavelength2ch = _data.EmissionWavelength2;
            data.EmissionWavelength3ch = _data.EmissionWavelength3;
            data.EmissionWavelength4ch = _data.EmissionWavelength4;
            // 2ch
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

            // The resource procedure gets the loaded mode as well, not only the general panel.
            _resourceProcedure.UpdateWavelengthMode(_data.WavelengthMode, _systemControllerResources);
        }

        private void UpdateCellTemperaturePanel()
        {
            CellTemperatureUI.CellTemperatureData data = new CellTemperatureUI.CellTemperatureData();
            data.UseTemperatureControl = _data.UseTemperatureControl;
            data.CellTemperature = _data.CellTemperature;

            _cellTemperatureUI.UpdateUI(data);
        }

        private void UpdateAdvancedPanel()
        {
            AdvancedUI.AdvancedData data = new AdvancedUI.AdvancedData();
            data.AutoZero = _data.AutoZero;

            _advancedUI.UpdateUI(data);
        }

        private void UpdateDAOutputPanel()
        {
            DAOutputUI.DAOutputData daData = new DAOutputUI.DAOutputData();
            daData.AnalogOutput1Mode = _data.AnalogOutput1Mode;
            daData.AnalogOutput1Range = _data.AnalogOutput1Range;
            daData.AnalogOutput2Mode = _data.AnalogOutput2Mode;
            daData.AnalogOutput2Range = _data.AnalogOutput2Range;

            _DAOutputUI.UpdateUI(daData);
        }

        /// <summary>
        /// The time program's wavelength mode is applied to the current CommandModule, which
        /// SetConfigSettings chose from the module port.
        /// </summary>
        private void UpdateTimeProgramPanel()
        {
            Calvetix.LCDriver.LCBaseUI.TimeProgramUI.TimeProramUIData data = new Calvetix.LCDriver.LCBaseUI.TimeProgramUI.TimeProramUIData();
            data.TimeProgram = _data.TimeProgram;

            _timeProgramUI.UpdateUI(data);

            _timeProgramUI.UpdateWavelengthMode(
                 this._timeProgramUI.CommandModule,
                 _data.WavelengthMode);
        }

        /// <summary>
        /// This control's own check covers only the acquisition end time; the panels validate
        /// themselves in ValidateMethodSettings.
        /// </summary>
        private bool ValidateData()
        {
            bool isValidate = true;
            if (!this.ValidateEndTime())
            {
                isValidate = false;
            }
            return isValidate;
        }

        private bool ValidateEndTime()
        {
            bool isValidate = true;

            // With the end-time option off, any end-time error is cleared and the value always
            // passes.
            if (!OptionalSettings.Settings.DetectorAcqEndTimeEnabled)
            {
                this.SetErrorProvider(this._ultraNumericEndTime, string.Empty);
                return true;
            }

            // Only an enabled acquisition with END_TIME selected is checked against
            // MethodData.MIN_END_TIME to MAX_END_TIME; every other case clears the error.
            if (this._ultraCheckDataAcquisition.Checked)
            {
                //指定時刻が設定されている場合、時刻をチェックする。
                if (this._ultraOptionDataAcquisitionTime.CheckedIndex == END_TIME)
                {
                    if (!this.ValidateNumeric(this._ultraNumericEndTime, MethodData.MIN_END_TIME, MethodData.MAX_END_TIME))
                    {
                        isValidate = false;
                    }
                }
                else
                {
                    this.SetErrorProvider(this._ultraNumericEndTime, string.Empty);
                }
            }
            else
            {
                this.SetErrorProvider(this._ultraNumericEndTime, string.Empty);
            }

            return isValidate;
        }

        /// <summary>
        /// Returns false without touching _data when validation fails; otherwise all panels are
        /// copied into _data.
        /// </summary>
        private bool GetMethodData()
        {
            // データの取得
            if (!ValidateMethodSettings())
            {
                return false;
            }

            // データ取得

            if (OptionalSettings.Settings.DetectorAcqEndTimeEnabled && OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                // With both options on, the on/off state, the stop-time choice and the end time
                // are taken from the group box.
                this._data.DataAcquisition = this._ultraCheckDataAcquisition.Checked;
                if (this._data.DataAcquisition)
                {
                    // The stop-time choice and the time are only updated while acquisition is on;
                    // turning acquisition off keeps the earlier choice and time in _data.
                    this._data.UseAcquisitionStopTime = this._ultraOptionDataAcquisitionTime.CheckedIndex == END_TIME;

                    double acquisitionStopTime;
                    try
                    {
                        // The cast throws when Value does not hold a double, for instance when it
                        // is null; the catch then keeps the previous AcquisitionStopTime.
                        acquisitionStopTime = (double)this._ultraNumericEndTime.Value;
                        this._data.AcquisitionStopTime = acquisitionStopTime;
                    }
                    catch (Exception)
                    {
                        // 未入力なら何もしない
                    }
                    // 無いときはデフォルト値を踏襲
                }
            }
            else
            {
                // Without the end-time or method stop time option, only the on/off state is taken
                // from the stand-alone checkbox. The stop-time fields are not touched.
                this._data.DataAcquisition = this._ultraCheckNoEndTimeAcqOn.Checked;
            }


            // The panels are copied after the acquisition fields; each one overwrites only its own
            // part of _data.
            this.GetDataGeneralPanel();
            this.GetDataCellTemperaturePanel();
            this.GetDataAdvancedPanel();
            this.GetDataDAOutputPanel();
            this.GetDataTimeProgramPanel();
            return true;
        }

        /// <summary>
        /// Channel 1 is always copied; higher channels are copied only when the mode covers them.
        /// </summary>
        private void GetDataGeneralPanel()
        {
            GeneralSettingsUI.GeneralData data = null;
            _generalSettingsUI.GetData(out data);

            _data.Lamp = data.Lamp;
            _data.WavelengthMode = data.WavelengthMode;

            _data.EmissionWavelength1_ZeroOrder = data.EmissionWavelength1_ZeroOrder;
            _data.EmissionWavelength1 = data.EmissionWavelength1ch;
            _data.ExcitationWavelength1 = data.ExcitationWavelength1ch;

            // For example, WavelengthMode 2 writes channels 1 and 2; channels 3 and 4 keep
            // whatever _data already held.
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
        /// The cell temperature is stored only while temperature control is on; turning it off
        /// keeps the previous temperature in _data.
        /// </summary>
        private void GetDataCellTemperaturePanel()
        {
            CellTemperatureUI.CellTemperatureData data = null;
            _cellTemperatureUI.GetData(out data);

            _data.UseTemperatureControl = data.UseTemperatureControl;
            if (_data.UseTemperatureControl)
            {
                _data.CellTemperature = data.CellTemperature;
            }
        }

        private void GetDataAdvancedPanel()
        {
            AdvancedUI.AdvancedData data = null;
            _advancedUI.GetData(out data);

            _data.AutoZero = data.AutoZero;
        }

        private void GetDataDAOutputPanel()
        {
            DAOutputUI.DAOutputData daData = null;
            _DAOutputUI.GetData(out daData);

            _data.AnalogOutput1Mode = daData.AnalogOutput1Mode;
            _data.AnalogOutput1Range = daData.AnalogOutput1Range;
            _data.AnalogOutput2Mode = daData.AnalogOutput2Mode;
            _data.AnalogOutput2Range = daData.AnalogOutput2Range;
        }

        private void GetDataTimeProgramPanel()
        {
            Calvetix.LCDriver.LCBaseUI.TimeProgramUI.TimeProramUIData data = null;
            _timeProgramUI.GetData(out data, true);

            _data.TimeProgram = data.TimeProgram;
        }

        private void SetNumericEditorInputMask(CalvetixNumericEditor ultraNumericEditor, double changeDigitValue, double min, double max)
        {
        }

        /// <summary>
        /// 指定された値が指定された範囲内であるかどうかを判定する
        /// </summary>
        /// <param name="ultraNumericEditor">チェック対象のエディタ</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <returns>成功したらtrue、失敗していたらfalse</returns>
        protected override bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, double min, double max)
        {
            return base.ValidateNumeric(ultraNumericEditor, min, max);
        }

        /// <summary>
        /// ErrorProviderにエラーメッセージを設定する。
        /// </summary>
        /// <param name="sender">ErrorProviderにエラーメッセージを設定するコントロール。</param>
        /// <param name="message">エラーメッセージ。</param>
        protected override void SetErrorProvider(Control sender, string message)
        {
            // A numeric editor shows the message as its own ErrorText; any other control uses the
            // shared ErrorProvider. An empty message clears the error.
            if (sender is CalvetixNumericEditor)
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                this._errorProvider.SetError(sender, message);
            }

            // 表示を更新させるためにイベント発火
            Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventArgs e = new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventArgs(this);
            // The control's TabIndex serves as the sender identifier in the error information.
            e.SenderID = sender.TabIndex;
            e.Message = message;

            // Errors from this control take the same AddErrorEvent route as child-panel errors
            // before reaching base.AddErrorMessage.
            this.AddErrorEvent(sender, e);
        }

        /// <summary>
        /// LogEntryイベントを発生させる
        /// </summary>
        /// <param name="localizedMessage">表示メッセージ</param>
        /// <param name="enMessage">ログに出力する英語メッセージ</param>
        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            // The English message goes to the driver log as a warning; subscribers get both the
            // localized and the English text.
            Logger.DriverLogger.LogMessage(Logger.DriverLogger.LogLevel.Warn, enMessage);
            this.FireLogEntry(localizedMessage, enMessage);
        }
        #region AddErrorEvent

        /// <summary>
        /// 入力チェックエラーが発生したことを知らせる。
        /// </summary>
        /// <param name="sender">イベント発生主</param>
        /// <param name="e">エラー内容</param>
        private void AddErrorEvent(object sender, Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventArgs e)
        {
            // Errors from the cell temperature, advanced and analog output panels get the title of
            // their group box added as the section name; all other errors get none.
            if( e.Parent == this._cellTemperatureUI )
            {
                e.AddSectionName(this._ultraExpandableCellTemperature.Text);
            }
            else if( e.Parent == this._advancedUI )
            {
                e.AddSectionName(this._ultraExpandableAdvanced.Text);
            }
            else if( e.Parent == this._DAOutputUI )
            {
                e.AddSectionName(this._ultraExpandableDAOutput.Text);
            }

            base.AddErrorMessage(sender, e);
        }
        #endregion

        /// <summary>
        /// ダーティイベントを受け取る。
        /// </summary>
        private void UserControlUI_DirtyEvent()
        {
            // Every child panel's dirty event and every edit handler here go through this method,
            // so suppression in FireDirtyEvent covers them all.
            this.FireDirtyEvent();
        }

        /// <summary>
        /// 展開されたグループボックスの高さを中のパネルに合わせる
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントの引数</param>
        private void ExpandableAdvancedArea_ExpandedStateChanged(object sender, System.EventArgs e)
        {
            // When one of the three groups expands, it is resized to its inner panel's height plus
            // EXPANDABLE_HEADER_HEIGHT; collapsing is left to the group box.
            Infragistics.Win.Misc.UltraExpandableGroupBox item = sender as Infragistics.Win.Misc.UltraExpandableGroupBox;
            if (item != null)
            {
                if (item.Expanded)
                {
                    if (sender == this._ultraExpandableCellTemperature)
                    {
                        this._ultraExpandableCellTemperature.Height
                            = this._cellTemperatureUI.Height + EXPANDABLE_HEADER_HEIGHT;
                    }
                    else if (sender == this._ultraExpandableAdvanced)
                    {
                        this._ultraExpandableAdvanced.Height
                            = this._advancedUI.Height + EXPANDABLE_HEADER_HEIGHT;
                    }
                    else if (sender == this._ultraExpandableDAOutput)
                    {
                        this._ultraExpandableDAOutput.Height = 
                            this._DAOutputUI.Height + EXPANDABLE_HEADER_HEIGHT;
                    }
                }
            }

            return;
        }

        /// <summary>
        /// Shared by both acquisition checkboxes. Dirty is always raised, but enabling and
        /// validation only apply when the end-time option is on.
        /// </summary>
        private void _ultraCheckDataAcquisition_CheckedChanged(object sender, EventArgs e)
        {
            this.UserControlUI_DirtyEvent();

            if (!OptionalSettings.Settings.DetectorAcqEndTimeEnabled)
            {
                return;
            }

            bool isChecked = this._ultraCheckDataAcquisition.Checked;
            // The end-time choice and the editor follow the checkbox, and re-validation clears any
            // end-time error once acquisition is turned off.
            this._ultraOptionDataAcquisitionTime.Enabled = isChecked;
            this._ultraNumericEndTime.Enabled = isChecked;

            this.ValidateEndTime();
        }

        private void ultraNumeric_ValueChanged(object sender, EventArgs e)
        {
            this.UserControlUI_DirtyEvent();
        }

        private void _ultraCheckDataAcquisition_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            // In read-only mode the new state is forced back to the current state, so a click does
            // not toggle the checkbox.
            if (this._isReadOnly == true)
            {
                e.NewCheckState = this._ultraCheckDataAcquisition.CheckState;
            }
        }

        private void _ultraCheckNoEndTimeAcqOn_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            if (this._isReadOnly == true)
            {
                e.NewCheckState = this._ultraCheckNoEndTimeAcqOn.CheckState;
            }
        }

        private void _ultraOptionDataAcquisitionTime_ValueChanged(object sender, EventArgs e)
        {
            this.UserControlUI_DirtyEvent();

            if (!this._isReadOnly)
            {
                 // Outside read-only mode the editor is editable only with END_TIME selected.
                 this._ultraNumericEndTime.ReadOnly =
                   this._ultraOptionDataAcquisitionTime.CheckedIndex == SAME_AS_LC_STOP_TIME;
            }
            else
            {
                this._ultraNumericEndTime.ReadOnly = this._isReadOnly;
            }

            // Switching to SAME_AS_LC_STOP_TIME clears any end-time error; switching to END_TIME
            // validates the current value at once.
            if (this._ultraOptionDataAcquisitionTime.CheckedIndex == SAME_AS_LC_STOP_TIME)
            {
                this.SetErrorProvider(this._ultraNumericEndTime, string.Empty);
            }
            else
            {
                this.ValidateEndTime();
            }
        }

        /// <summary>
        /// The end time is re-checked on leaving the editor only while END_TIME is selected.
        /// </summary>
        private void _ultraNumericEndTime_Leave(object sender, EventArgs e)
        {
            if (this._ultraOptionDataAcquisitionTime.CheckedIndex == END_TIME)
            {
                this.ValidateEndTime();
            }
            else
            {
                this.SetErrorProvider(this._ultraNumericEndTime, string.Empty);
            }
        }

        private void _ultraNumericEndTime_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Any time program change recomputes the expected traces.
        /// </summary>
        private void _timeProgramUI_UpdateTimeProgram(System.Windows.Forms.Control sender, Calvetix.LCDriver.LCBaseUI.TimeProgramUI.UpdateTimeProgramEventArgs e)
        {
            this.OnUpdateExpectedTraceData();
        }

        private void UpdateWavelenthSetting(object sedner, EventArgs e)
        {
            this.OnUpdateExpectedTraceData();
        }

        /// <summary>
        /// Nothing is computed without listeners, or while the general or time program data fail
        /// validation; the time program check is the quiet one with false.
        /// </summary>
        private void OnUpdateExpectedTraceData()
        {
            if( !this.HasUpdateExpectedTraceHandler )
            {
                return;
            }
            
            if (!_generalSettingsUI.ValidateData())
            {
                return;
            }

            if( !_timeProgramUI.ValidateData(false) )
            {
                return;
            }

            GeneralSettingsUI.GeneralData general = null;
            _generalSettingsUI.GetData(out general);
            
            Calvetix.LCDriver.LCBaseUI.TimeProgramUI.TimeProramUIData timeProg = null;
             _timeProgramUI.GetData(out timeProg, false);
            // Either panel may return no data, which also cancels the update.
            if (general == null || timeProg == null)
            {
                return;
            }

            double[] curTime = null;
            double[] curData = null;

            TraceDataCreator.ExpectedTraceParameter param
                                = new TraceDataCreator.ExpectedTraceParameter();

            param.WavelengthMode = general.WavelengthMode;
            // With the zero-order option on, channel 1 emission is passed as 0 instead of the
            // entered wavelength.
            param.EmWavelength = new double[] { general.EmissionWavelength1_ZeroOrder ? 0 : general.EmissionWavelength1ch,
                                                 general.EmissionWavelength2ch,
                                                 general.EmissionWavelength3ch,
                                                 general.EmissionWavelength4ch };
            param.ExWavelength = new double[] { general.ExcitationWavelength1ch,
                                                 general.ExcitationWavelength2ch,
                                                 general.ExcitationWavelength3ch,
                                                 general.ExcitationWavelength4ch };

            param.TimeProgram = timeProg.TimeProgram;

            // Walks the trace list by position. A missing or non-helper entry ends the loop for
            // all remaining traces; an IndexOutOfRangeException from the creator skips just that
            // trace. For example, with trace numbers [1, 3], position 2 is sent to listeners as
            // trace 3.
            for( int traceNumber = 1; traceNumber <= this._traceInfoList.Count; traceNumber++ )
            {
                try
                {
                    ExpectedTraceInfoHelper  traceInfo
                            = this._traceInfoList[traceNumber - 1] as ExpectedTraceInfoHelper;

                    if( traceInfo == null )
                    {
                        break;
                    }

                    TraceDataCreator.CreateExpectedTraceData( 
                                        _configData, param, traceInfo, 
                                        out curTime, out curData );
                }
                catch( IndexOutOfRangeException )
                {
                    continue;
                }

                // The trace number sent to listeners is the number the entry was built for.
                FireUpdateExpectedTrace(this._traceNumberList[traceNumber - 1], curTime, curData);
            }

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the ErrorProvider, before the base class
            // cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxPanel2;
            Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxPanel1;
            Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxOthers;
            Infragistics.Win.Misc.UltraLabel _ultraLabelTimeUnit;
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethodUI));
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this._DAOutputUI = new Calvetix.LCDriver.CBM20A.FLD.DAOutputUI();
            this._advancedUI = new Calvetix.LCDriver.CBM20A.FLD.AdvancedUI();
            this._cellTemperatureUI = new Calvetix.LCDriver.CBM20A.FLD.CellTemperatureUI();
            this._ultraLabelEndTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraCheckDataAcquisition = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraExpandableDAOutput = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableAdvanced = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableCellTemperature = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraNumericEndTime = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraOptionDataAcquisitionTime = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraGroupBoxDataAcquisition = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraCheckNoEndTimeAcqOn = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._generalSettingsUI = new Calvetix.LCDriver.CBM20A.FLD.GeneralSettingsUI();
            _ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            _ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            _ultraExpandableGroupBoxOthers = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            _ultraLabelTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            this._ultraPanelAdvanced.ClientArea.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            _ultraExpandableGroupBoxPanel2.SuspendLayout();
            _ultraExpandableGroupBoxPanel1.SuspendLayout();
            _ultraExpandableGroupBoxOthers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckDataAcquisition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableDAOutput)).BeginInit();
            this._ultraExpandableDAOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAdvanced)).BeginInit();
            this._ultraExpandableAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableCellTemperature)).BeginInit();
            this._ultraExpandableCellTemperature.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionDataAcquisitionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxDataAcquisition)).BeginInit();
            this._ultraGroupBoxDataAcquisition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckNoEndTimeAcqOn)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPictureDeviceIcon
            // 
            this._ultraPictureDeviceIcon.Image = Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.icon_detector;
            // 
            // _ultraPanelMain.ClientArea
            // 
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraGroupBoxDataAcquisition);
            this._ultraPanelMain.ClientArea.Controls.Add(this._generalSettingsUI);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraCheckNoEndTimeAcqOn);
            resources.ApplyResources(this._ultraPanelMain, "_ultraPanelMain");
            // 
            // _ultraPanelAdvanced.ClientArea
            // 
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableDAOutput);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableAdvanced);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableCellTemperature);
            resources.ApplyResources(this._ultraPanelAdvanced, "_ultraPanelAdvanced");
            // 
            // _ultraExpandableTimeProgramUI
            // 
            this._ultraExpandableTimeProgramUI.Expanded = false;
            resources.ApplyResources(this._ultraExpandableTimeProgramUI, "_ultraExpandableTimeProgramUI");
            // 
            // _timeProgramUI
            // 
            resources.ApplyResources(this._timeProgramUI, "_timeProgramUI");
            this._timeProgramUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._timeProgramUI.UpdateTimeProgram += new Calvetix.LCDriver.LCBaseUI.TimeProgramUI.UpdateTimeProgramEventHandler(this._timeProgramUI_UpdateTimeProgram);
            // 
            // _ultraExpandableGroupBoxPanel2
            // 
            resources.ApplyResources(_ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            _ultraExpandableGroupBoxPanel2.Controls.Add(this._DAOutputUI);
            _ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            // 
            // _DAOutputUI
            // 
            resources.ApplyResources(this._DAOutputUI, "_DAOutputUI");
            this._DAOutputUI.InstalledTemperetureControlUnit = true;
            this._DAOutputUI.IsDirty = false;
            this._DAOutputUI.Name = "_DAOutputUI";
            this._DAOutputUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._DAOutputUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(_ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            _ultraExpandableGroupBoxPanel1.Controls.Add(this._advancedUI);
            _ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // _advancedUI
            // 
            resources.ApplyResources(this._advancedUI, "_advancedUI");
            this._advancedUI.IsDirty = false;
            this._advancedUI.MinimumSize = new System.Drawing.Size(313, 40);
            this._advancedUI.Name = "_advancedUI";
            this._advancedUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._advancedUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _ultraExpandableGroupBoxOthers
            // 
            resources.ApplyResources(_ultraExpandableGroupBoxOthers, "_ultraExpandableGroupBoxOthers");
            _ultraExpandableGroupBoxOthers.Controls.Add(this._cellTemperatureUI);
            _ultraExpandableGroupBoxOthers.Name = "_ultraExpandableGroupBoxOthers";
            // 
            // _cellTemperatureUI
            // 
            resources.ApplyResources(this._cellTemperatureUI, "_cellTemperatureUI");
            this._cellTemperatureUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._cellTemperatureUI.IsDirty = false;
            this._cellTemperatureUI.Name = "_cellTemperatureUI";
            this._cellTemperatureUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._cellTemperatureUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _ultraLabelTimeUnit
            // 
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance10, "appearance10");
            _ultraLabelTimeUnit.Appearance = appearance10;
            resources.ApplyResources(_ultraLabelTimeUnit, "_ultraLabelTimeUnit");
            _ultraLabelTimeUnit.Name = "_ultraLabelTimeUnit";
            // 
            // _ultraLabelEndTime
            // 
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance12, "appearance12");
            this._ultraLabelEndTime.Appearance = appearance12;
            resources.ApplyResources(this._ultraLabelEndTime, "_ultraLabelEndTime");
            this._ultraLabelEndTime.Name = "_ultraLabelEndTime";
            // 
            // _ultraCheckDataAcquisition
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckDataAcquisition.Appearance = appearance4;
            resources.ApplyResources(this._ultraCheckDataAcquisition, "_ultraCheckDataAcquisition");
            this._ultraCheckDataAcquisition.Name = "_ultraCheckDataAcquisition";
            this._ultraCheckDataAcquisition.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckDataAcquisition_ValidateCheckState);
            this._ultraCheckDataAcquisition.CheckedChanged += new System.EventHandler(this._ultraCheckDataAcquisition_CheckedChanged);
            // 
            // _ultraExpandableDAOutput
            // 
            this._ultraExpandableDAOutput.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            this._ultraExpandableDAOutput.Controls.Add(_ultraExpandableGroupBoxPanel2);
            resources.ApplyResources(this._ultraExpandableDAOutput, "_ultraExpandableDAOutput");
            this._ultraExpandableDAOutput.Expanded = false;
            this._ultraExpandableDAOutput.ExpandedSize = new System.Drawing.Size(378, 214);
            this._ultraExpandableDAOutput.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBoxes;
            this._ultraExpandableDAOutput.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableDAOutput.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableDAOutput.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraExpandableDAOutput.Name = "_ultraExpandableDAOutput";
            this._ultraExpandableDAOutput.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // _ultraExpandableAdvanced
            // 
            this._ultraExpandableAdvanced.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            this._ultraExpandableAdvanced.Controls.Add(_ultraExpandableGroupBoxPanel1);
            resources.ApplyResources(this._ultraExpandableAdvanced, "_ultraExpandableAdvanced");
            this._ultraExpandableAdvanced.Expanded = false;
            this._ultraExpandableAdvanced.ExpandedSize = new System.Drawing.Size(378, 92);
            this._ultraExpandableAdvanced.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBoxes;
            this._ultraExpandableAdvanced.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableAdvanced.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableAdvanced.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraExpandableAdvanced.Name = "_ultraExpandableAdvanced";
            this._ultraExpandableAdvanced.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // _ultraExpandableCellTemperature
            // 
            this._ultraExpandableCellTemperature.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            this._ultraExpandableCellTemperature.Controls.Add(_ultraExpandableGroupBoxOthers);
            resources.ApplyResources(this._ultraExpandableCellTemperature, "_ultraExpandableCellTemperature");
            this._ultraExpandableCellTemperature.Expanded = false;
            this._ultraExpandableCellTemperature.ExpandedSize = new System.Drawing.Size(378, 126);
            this._ultraExpandableCellTemperature.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBoxes;
            this._ultraExpandableCellTemperature.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableCellTemperature.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableCellTemperature.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraExpandableCellTemperature.Name = "_ultraExpandableCellTemperature";
            this._ultraExpandableCellTemperature.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // _ultraNumericEndTime
            // 
            appearance5.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(appearance5, "appearance2");
            this._ultraNumericEndTime.Appearance = appearance5;
            this._ultraNumericEndTime.BackColor = System.Drawing.SystemColors.Control;
            this._ultraNumericEndTime.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericEndTime, "_ultraNumericEndTime");
            this._ultraNumericEndTime.MaskInput = "nnnn.nn";
            this._ultraNumericEndTime.MaxLength = 15;
            this._ultraNumericEndTime.MaxValue = null;
            this._ultraNumericEndTime.MinValue = null;
            this._ultraNumericEndTime.Name = "_ultraNumericEndTime";
            this._ultraNumericEndTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericEndTime.PromptChar = ' ';
            this._ultraNumericEndTime.ReadOnly = true;
            this._ultraNumericEndTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericEndTime.ValueChanged += new System.EventHandler(this.ultraNumeric_ValueChanged);
            this._ultraNumericEndTime.Enter += new System.EventHandler(this._ultraNumericEndTime_Enter);
            this._ultraNumericEndTime.Leave += new System.EventHandler(this._ultraNumericEndTime_Leave);
            // 
            // _ultraOptionDataAcquisitionTime
            // 
            appearance11.BackColorDisabled = System.Drawing.SystemColors.Control;
            this._ultraOptionDataAcquisitionTime.Appearance = appearance11;
            this._ultraOptionDataAcquisitionTime.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraOptionDataAcquisitionTime.ItemOrigin = new System.Drawing.Point(3, 0);
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = "0";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = Calvetix.LCDriver.CBM20A.FLD.Resources.NamedValues.Zero_0;
            this._ultraOptionDataAcquisitionTime.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this._ultraOptionDataAcquisitionTime.ItemSpacingVertical = 6;
            resources.ApplyResources(this._ultraOptionDataAcquisitionTime, "_ultraOptionDataAcquisitionTime");
            this._ultraOptionDataAcquisitionTime.Name = "_ultraOptionDataAcquisitionTime";
            this._ultraOptionDataAcquisitionTime.TextIndentation = 5;
            this._ultraOptionDataAcquisitionTime.ValueChanged += new System.EventHandler(this._ultraOptionDataAcquisitionTime_ValueChanged);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraGroupBoxDataAcquisition
            // 
            appearance13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraGroupBoxDataAcquisition.Appearance = appearance13;
            this._ultraGroupBoxDataAcquisition.Controls.Add(this._ultraNumericEndTime);
            this._ultraGroupBoxDataAcquisition.Controls.Add(this._ultraCheckDataAcquisition);
            this._ultraGroupBoxDataAcquisition.Controls.Add(_ultraLabelTimeUnit);
            this._ultraGroupBoxDataAcquisition.Controls.Add(this._ultraOptionDataAcquisitionTime);
            this._ultraGroupBoxDataAcquisition.Controls.Add(this._ultraLabelEndTime);
            this._ultraGroupBoxDataAcquisition.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxDataAcquisition, "_ultraGroupBoxDataAcquisition");
            this._ultraGroupBoxDataAcquisition.Name = "_ultraGroupBoxDataAcquisition";
            // 
            // _ultraCheckNoEndTimeAcqOn
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckNoEndTimeAcqOn.Appearance = appearance1;
            resources.ApplyResources(this._ultraCheckNoEndTimeAcqOn, "_ultraCheckNoEndTimeAcqOn");
            this._ultraCheckNoEndTimeAcqOn.Name = "_ultraCheckNoEndTimeAcqOn";
            this._ultraCheckNoEndTimeAcqOn.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckNoEndTimeAcqOn_ValidateCheckState);
            this._ultraCheckNoEndTimeAcqOn.CheckedChanged += new System.EventHandler(this._ultraCheckDataAcquisition_CheckedChanged);
            // 
            // _generalSettingsUI
            // 
            this._generalSettingsUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._generalSettingsUI.InstalledTemperetureControlUnit = true;
            this._generalSettingsUI.IsDirty = false;
            resources.ApplyResources(this._generalSettingsUI, "_generalSettingsUI");
            this._generalSettingsUI.Name = "_generalSettingsUI";
            this._generalSettingsUI.Rf4chModeSupported = false;
            this._generalSettingsUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._generalSettingsUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // MethodUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.HeaderIcon = Calvetix.LCDriver.CBM20A.FLD.Properties.Resources.icon_detector;
            this.Name = "MethodUI";
            this.VisibleErrorBar = true;
            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ResumeLayout(false);
            this._ultraPanelAdvanced.ClientArea.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            _ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            _ultraExpandableGroupBoxPanel2.PerformLayout();
            _ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            _ultraExpandableGroupBoxPanel1.PerformLayout();
            _ultraExpandableGroupBoxOthers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckDataAcquisition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableDAOutput)).EndInit();
            this._ultraExpandableDAOutput.ResumeLayout(false);
            this._ultraExpandableDAOutput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAdvanced)).EndInit();
            this._ultraExpandableAdvanced.ResumeLayout(false);
            this._ultraExpandableAdvanced.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableCellTemperature)).EndInit();
            this._ultraExpandableCellTemperature.ResumeLayout(false);
            this._ultraExpandableCellTemperature.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionDataAcquisitionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxDataAcquisition)).EndInit();
            this._ultraGroupBoxDataAcquisition.ResumeLayout(false);
            this._ultraGroupBoxDataAcquisition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckNoEndTimeAcqOn)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

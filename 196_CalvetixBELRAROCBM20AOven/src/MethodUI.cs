/*
 * Edits the method settings of one oven module in a Windows Forms panel, moving values between
 * configuration and method XML and the on-screen controls. SetConfigSettings parses the
 * configuration, sets the header, builds the resource command list, picks the oven module from the
 * port and builds the expected-trace list. If no method is loaded yet, it generates and loads
 * default settings. SetMethodSettings parses method XML, takes the configuration embedded in that
 * XML when none is set, and then UpdateUI fills the general, advanced and time program sections.
 * GetMethodSettings validates all three sections, reads them back into _data and embeds the
 * configuration again. Shared state is _configData, _data and the dirty flag, and _configData must
 * be set before any UI update or read-back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;

using Calvetix.UniversalControl.UI.MethodInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.InterfaceAccess;
using Calvetix.UniversalControl.Types;
using Calvetix.BELRARO.CBM20A.CommonUI;
using static Calvetix.BELRARO.CBM20A.CommonUI.TimeProgramUI;
using Calvetix.BELRARO.CBM20A.CommonData;
using static Calvetix.BELRARO.CBM20A.CommonData.TimeProgramConstant;
using Calvetix.BELRARO.DataHelper;

using Calvetix.BELRARO.CBM20A.Oven.Properties;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using IValvePopupControlContainer = Calvetix.LCDriver.CBM20A.CommonUI.IValvePopupControlContainer;
using FCV12_ValveSettingPopUpUI = Calvetix.LCDriver.CBM20A.CommonUI.FCV12_ValveSettingPopUpUI;
using FCV14_ValveSettingPopUpUI = Calvetix.LCDriver.CBM20A.CommonUI.FCV14_ValveSettingPopUpUI;

namespace Calvetix.BELRARO.CBM20A.Oven
{
    /// <summary>
    /// Oven Unit ないようのメソッドが記載
    /// </summary> 
    public class MethodUI : Calvetix.BELRARO.CBM20A.CommonUI.MethodBaseUI, IUCUIMethodModifyState, IUCInterfaceAccessConsumer, IUCInterfaceAccessProvider, IUCResourcesProvider
    {
        /// <summary>
        /// Assigned only by SetConfigSettings after a successful parse, and set back to null in
        /// SetMethodSettings when the nested configuration call throws. Most private methods
        /// dereference it without a null check.
        /// </summary>
        private ConfigData _configData = null;
        /// <summary>
        /// SetMethodSettings assigns this before it checks the parse, so a failed parse leaves it
        /// null. The next SetConfigSettings then sees null and loads default settings.
        /// GetMethodSettings creates an empty instance when it is still null.
        /// </summary>
        private MethodData _data = null;

        #region リソース関係
        //MethodUIReseourceのラップ用ProcedureElement
        //Sourcesを編集したらこのクラスのProcedureFormResourceを修正すること
        private MethodUIResourceProcedure _resourceProcedure = new MethodUIResourceProcedure();
        //MethodUIReseource
        private MethodUIResources _resources = new MethodUIResources();
        //SC Resource
        private IUCResources _systemControllerResources = null;
        #endregion

        //ReadOnlyの状態
        private bool _isReadOnly = false;

        //修正の有無
        private bool _isDirty = false;

        #region 開始前予測トレース関連
        //予測トレース用のデータ
        private List<IUCExpectedTraceInfo> _traceInfoList = null;
        //イベントデリゲータ
        private DriverRequestEventHandler _rcDriverRequestEventHandler = null;
        /// <summary>
        /// Invoked only through NotifyLogEntry, and only when at least one handler is attached.
        /// </summary>
        private LogEntryEventHandler _rcLogEntryEventHandler = null;
        /// <summary>
        /// When no handler is attached, OnUpdateOvenTemperatureExpectedTraceData returns at once
        /// and computes no trace data.
        /// </summary>
        private UpdateExpectedTraceEventHandler _rcUpdateExpectedTraceEventHandler = null;
        //Dirtyイベントデリゲータ
        private Calvetix.UniversalControl.Types.DirtyEventHandler _rcDirtyEventHandler = null;
        #endregion

        /// <summary>
        /// Handed to the time program control as its FormErrorBaseIndex in the constructor.
        /// </summary>
        private static readonly Int32 TIME_PROGRAM_ERROR_BASE_INDEX = 200;

        #region 初期化
        /// <summary>
        /// Constractor
        /// </summary>
        public MethodUI()
        {
            // Must run first, because the lines below use _ultraExpandableAdvanced, which is
            // created inside it.
            InitializeComponent();
            _helpID = UIHelpProcedure.EnumHelpID.RC_Method_Oven;

            _ultraExpandableAdvanced.CreationFilter = new CreatingTextUIElement();
            //リソース設定を追加
            //初めて接続時に読まれるリソースはこのイベント
            _resources.SetResourcePropertyEvent += new MethodUIResources.SetResourcePropertyEventHandler(this._resources_SetResourcePropertyEvent);
            // SetConfigSettings later builds the command list on this procedure and reads its
            // KeyValue entries, and the flow resource handler writes to KeyValueFlow.
            _resourceProcedure.SetMethodUIResource(_resources);

            // These are defaults only. SetConfigSettings replaces CommandModule with the module
            // that matches the configured port.
            _timeProgramUI.Procedure = new TimeProgramUIProcedure();
            _timeProgramUI.CommandModule = EnumModule.OvenA;
            _timeProgramUI.FormErrorBaseIndex = TIME_PROGRAM_ERROR_BASE_INDEX;
        }
        #endregion

        #region IUCUIMethodModifyState メンバー
        /// <summary>
        /// Configuration Settings
        /// </summary>
        /// <param name="xmlConfigSettings">XML String of configuration data</param>
        /// <exception cref="System.ArgumentException">Thrown when XML is wrong.</exception>
        /// <exception cref="Agilent.RapidControl.Types.RCFatalException">Thrown when set config failed</exception>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // Parses the host's configuration XML. On a parse failure or a non-ConfigData result,
            // the failure is logged and the method returns without throwing; _configData keeps the
            // configuration set earlier, and if none was set later calls report it missing.
            object data = null;
            // Parsing uses the serializer of ConfigData, so any XML it rejects ends up in the
            // logging branch below.
            bool isOk = XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out data);
            // The type test also rejects XML that parses into an object that is not a ConfigData.
            if (!isOk || data as ConfigData == null)
            {
                NotifyLogEntry("error configuration XML", "error configuration XML");
                return;
            }
            _configData = data as ConfigData;

            // The header shows the configured model name, and the sub-text comes from the
            // configuration's tab label.
            this.HeaderText = _configData.ModelName;
            this.HeaderSubText = _configData.GetTabLabel();

            //ヘルプ
            _advancedUI.Model = _configData.Model;

            //コマンドテーブル作成
            _resourceProcedure.CreateCommandList(_configData);
            // タイムプログラム
            EnumModule module = EnumModule.OvenA;
            // Ports A to D map to OvenA to OvenD. Any other port value keeps the OvenA default
            // chosen just above.
            switch (_configData.ModulePort)
            {
                case EnumModulePort.A:
                    module = EnumModule.OvenA;
                    break;
                case EnumModulePort.B:
                    module = EnumModule.OvenB;
                    break;
                case EnumModulePort.C:
                    module = EnumModule.OvenC;
                    break;
                case EnumModulePort.D:
                    module = EnumModule.OvenD;
                    break;
            }
            _timeProgramUI.CommandModule = module;
            // A null and an empty entries array are treated alike. In both cases the time program
            // section is hidden and no commands are added.
            if (_resourceProcedure.KeyValueTimeProgramCommand.Entries == null || _resourceProcedure.KeyValueTimeProgramCommand.Entries.Length == 0)
            {
                this.IsVisibleTimeProgram = false;
            }
            else
            {
                this.IsVisibleTimeProgram = true;
                // Commands are added with the module type, port number and module name taken from
                // the key values that CreateCommandList just filled.
                _timeProgramUI.AddTimeProgramCommandCollection(
                    _resourceProcedure.KeyValueModuleType.Value,
                    _resourceProcedure.KeyValueModulePortNo.Value,
                    _resourceProcedure.KeyValueModuleName.Value,
                    _resources);     // コマンド追加
            }

            //予想トレース
            ConfigTraceInfo c = new ConfigTraceInfo();
            // NotifyConfigChange is called after Config is set and before NumExpectedTraces is
            // read, so the count reflects this configuration.
            c.Config = _configData;
            c.NotifyConfigChange();
            Int32 exNumTraces = c.NumExpectedTraces;
            // The list is rebuilt on every configuration call, so traces from an earlier
            // configuration do not carry over.
            _traceInfoList = new List<IUCExpectedTraceInfo>();
            // Trace numbers requested are one-based. With NumExpectedTraces = 3, numbers 1, 2 and
            // 3 are requested. A number that throws ArgumentException is skipped, so the list can
            // be shorter than the count and later entries move down one index.
            for (Int32 i = 0; i < exNumTraces; i++)
            {
                try
                {
                    _traceInfoList.Add(c.GetExpectedTraceInfo(i + 1));
                }
                catch (System.ArgumentException)
                {
                    continue;
                }
            }

            //MethodSettings
            if (_data == null)
            {
                // Reached only when no method is loaded. The loaded settings are re-entered
                // through SetMethodSettings. There _configData is already set, so
                // SetConfigSettings is not called again.
                try
                {
                    string methodSettings = "";
                    SetDefaultMethodSetting(new ProcessIF(), xmlConfigSettings, out methodSettings);
                    this.SetMethodSettings(methodSettings);
                }
                catch (System.Exception ex)
                {
                    // Any failure while building or loading the defaults is rethrown as an
                    // ArgumentException that carries the original exception.
                    throw ExceptionHelper.CreateArgumentException("error configuration XML", ex, true);
                }
            }
        }

        /// <summary>
        /// MethodSettings
        /// </summary>
        /// <param name="xmlMethodSettings">XML String of method settings data</param>
        /// <exception cref="System.ArgumentException">Thrown when XML is wrong.</exception>
        /// <exception cref="Agilent.RapidControl.Types.RCFatalException">Thrown when method setting failed</exception>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            object data = null;
            // Same parse pattern as the configuration. A bad string, or one that parses to another
            // type, leaves _data null.
            bool isOk = XmlUtil.TryParse(xmlMethodSettings, MethodData.Serializer, out data);
            _data = data as MethodData;
            if (!isOk || _data == null)
            {
                // On a parse failure the method logs and returns without throwing, and the
                // controls keep their current values.
                NotifyLogEntry(InvalidMethodLogMessageLocalized, InvalidMethodLogMessageEn);
                return;
            }

            // A configuration embedded by GetMethodSettings lets a method be loaded on its own,
            // before any SetConfigSettings call.
            if (_configData == null)
            {
                if (String.IsNullOrEmpty(_data.ConfigurationXml))
                {
                    // An empty or missing embedded configuration cannot be recovered from, so it
                    // is logged and then thrown as fatal.
                    NotifyLogEntry("Configuration is not setting in method settings xml.", "Configuration is not setting in method settings xml.");
                    throw ExceptionHelper.CreateRCFatalException("Configuration is not setting in method settings xml.", true);
                }
                try
                {
                    // _data is already non-null here, so this nested call does not generate
                    // defaults again. If the embedded XML does not parse, the call returns without
                    // throwing and _configData stays null, which the check below catches.
                    this.SetConfigSettings(_data.ConfigurationXml);
                }
                catch (Calvetix.UniversalControl.Types.UCFatalException)
                {
                    // A fatal error from the nested call is absorbed here and turned into the
                    // "Configuration is not setting" error below.
                    _configData = null;
                }
            }

            // At this point a configuration set earlier, or one taken from the method XML, must
            // exist. Otherwise UpdateUI would dereference null.
            if (_configData == null)
            {
                NotifyLogEntry("Configuration is not setting", "Configuration is not setting");
                throw ExceptionHelper.CreateRCFatalException("Configuration is not setting", true);
            }

            // UpdateUI pushes _data into every section, revalidates and refreshes the expected
            // trace.
            UpdateUI();

            // Loading a method counts as no change by the user. Any dirty events raised while the
            // controls were filled are discarded.
            _isDirty = false;
        }

        /// <summary>
        /// Get method settings
        /// </summary>
        /// <param name="xmlMethodSettings">XML String of method settings data</param>
        /// <exception cref="System.ArgumentException">Thrown when validation error occurred.</exception>
        /// <exception cref="Agilent.RapidControl.Types.RCFatalException">Thrown when get method setting failed</exception>
        public void GetMethodSettings(out string xmlMethodSettings)
        {
            if (_data == null)
            {
                // Gives GetMethodData a target when settings are read before any method was
                // loaded.
                _data = new MethodData();
            }

            //値の取得
            if (!this.ValidateMethodSettings())
            {
                // If any section fails validation, nothing is serialized and the caller gets an
                // exception, not partial XML.
                throw ExceptionHelper.CreateDataException("ValidateConfigSettings is failed", true);
            }
            // The bool result is not checked, because GetMethodData returns true on every path.
            GetMethodData();

            // The current configuration is embedded so that SetMethodSettings can later restore it
            // from the method XML alone.
            _data.ConfigurationXml = XmlUtil.GetSerializedString(typeof(ConfigData), _configData);
            xmlMethodSettings = XmlUtil.GetSerializedString(typeof(MethodData), _data);
        }

        /// <summary>
        /// modify method settings
        /// </summary>
        /// <returns>Return true if method settings is available to update.</returns>
        public bool ValidateMethodSettings()
        {
            //データ更新時にPopUPバルブを閉じて、値を取得する。
            if (_ultraPopupControlContainer.IsDisplayed)
            {
                // Closing the popup first runs its Closed handler. That handler writes the chosen
                // valve position into the text box, so validation and read-back see the value
                // picked in the popup.
                _ultraPopupControlContainer.Close();
            }

            // The three checks are not short-circuited. Every section runs its check and updates
            // its own error markers even after an earlier one fails.
            bool isValid = true;
            //エラーチェック
            if (!this.ValidateDataGeneralPanel())
            {
                isValid = false;
            }

            //他のエラーチェック
            if (!_advancedUI.ValidateData())
            {
                isValid = false;
            }
            //タイムプログラムのエラーチェック
            if (!_timeProgramUI.ValidateData(true))
            {
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Show a help window
        /// </summary>
        public void ShowHelp()
        {
            // Opens the help dialog of the base class, using the help ID set in the constructor.
            ShowHelpDialog();
        }

        /// <summary>
        /// Activate tab
        /// </summary>
        /// <param name="deviceType">Specifies the device type</param>
        /// <param name="data">Specifies the device specific data</param>
        public void ActivateTab(int deviceType, int data)
        {

        }

        /// <summary>
        /// driver specified event
        /// </summary>
        public event DriverRequestEventHandler DriverRequest
        {
            add
            {
                // Custom accessors keep the delegate in a private field so this class can invoke
                // it directly. The same pattern backs LogEntry, UpdateExpectedTrace and
                // DirtyEvent.
                _rcDriverRequestEventHandler = (DriverRequestEventHandler)Delegate.Combine(_rcDriverRequestEventHandler, value);
            }

            remove
            {
                _rcDriverRequestEventHandler = (DriverRequestEventHandler)Delegate.Remove(_rcDriverRequestEventHandler, value);
            }
        }

        /// <summary>
        /// Message Log Entry
        /// </summary>
        public event LogEntryEventHandler LogEntry
        {
            add
            {
                _rcLogEntryEventHandler = (LogEntryEventHandler)Delegate.Combine(_rcLogEntryEventHandler, value);
            }

            remove
            {
                _rcLogEntryEventHandler = (LogEntryEventHandler)Delegate.Remove(_rcLogEntryEventHandler, value);
            }
        }

        /// <summary>
        /// update expected trace
        /// </summary>
        public event UpdateExpectedTraceEventHandler UpdateExpectedTrace
        {
            add
            {
                _rcUpdateExpectedTraceEventHandler = (UpdateExpectedTraceEventHandler)Delegate.Combine(_rcUpdateExpectedTraceEventHandler, value);
            }

            remove
            {
                _rcUpdateExpectedTraceEventHandler = (UpdateExpectedTraceEventHandler)Delegate.Remove(_rcUpdateExpectedTraceEventHandler, value);
            }
        }

        private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
        {
            if (_rcDriverRequestEventHandler != null)
            {
                // driverRequestList is passed by ref to the handlers. An array they assign to it
                // stays in this method's local parameter.
                _rcDriverRequestEventHandler(identifiers, ref driverRequestList);
            }
        }
        #endregion

        #region IUCUIMethodBaseState メンバー

        /// <summary>
        /// メソッド設定画面に修正があるかのフラグを返す
        /// </summary>
        /// <returns></returns>
        public bool IsDirty()
        {
            // The screen counts as modified if this control, the advanced panel or the time
            // program panel reports a change.
            bool isDirty = _isDirty;
            isDirty = isDirty || _advancedUI.IsDirty;
            isDirty = isDirty || _timeProgramUI.IsDirty;
            return isDirty;
        }

        /// <summary>
        /// メソッド設定画面 ReadOnlyの時にTrueを設定する
        /// </summary>
        /// <param name="readOnly"></param>
        public void SetReadOnlyMode(bool readOnly)
        {
            // The oven check box is not made read-only here. Instead,
            // _ultraCheckUseOven_ValidateCheckState and the valve button handler check _isReadOnly
            // and refuse changes.
            _isReadOnly = readOnly;
            _ultraNumericOvenTemperature.ReadOnly = readOnly;
            _ultraNumericLimitTemperature.ReadOnly = readOnly;
            _advancedUI.SetReadOnlyMode(readOnly);
            _timeProgramUI.SetReadOnlyMode(readOnly);
        }

        /// <summary>
        /// メソッド設定画面のIsDirtyが呼ばれるときに発生する
        /// </summary>
        public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent
        {
            add
            {
                _rcDirtyEventHandler = (Calvetix.UniversalControl.Types.DirtyEventHandler)Delegate.Combine(_rcDirtyEventHandler, value);
            }
            remove
            {
                _rcDirtyEventHandler = (Calvetix.UniversalControl.Types.DirtyEventHandler)Delegate.Remove(_rcDirtyEventHandler, value);
            }
        }
        #endregion

        #region IUCInterfaceAccessProvider メンバー

        /// <summary>
        /// メソッド設定画面から呼ばれるインタフェースのセット
        /// </summary>
        /// <param name="interfaceAccess"></param>
        public void SetInterfaceAccessProvider(IUCInterfaceAccessProvider interfaceAccess)
        {
            // Each failed step returns silently and leaves _systemControllerResources as it was.
            if (interfaceAccess == null)
            {
                return;
            }
            //リソースプロバイダインターフェース
            IUCResourcesProvider resourceProvider = interfaceAccess as IUCResourcesProvider;
            if (resourceProvider == null)
            {
                return;
            }
            //リソースを取得
            IUCResources resources = null;
            resourceProvider.GetResourceInterface(MethodUIResources.ID_RESOURCE_PROPERTIES, out resources);
            if (resources == null)
            {
                return;
            }
            IUCKeyValue keyvalue = null;
            //モジュールリソースを取得できたら、SystemControllerResoucesとする
            IUCResourceResult r = resources.GetResourceProperty(MethodUIResources.ID_MODULE_TYPE, out keyvalue);
            if (r.ResourceResult != EResourceResult.OK)
            {
                return;
            }
            _systemControllerResources = resources;
        }

        #endregion

        #region IUCResourcesProvider メンバー

        /// <summary>
        /// リソースを返す
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="resources"></param>
        public void GetResourceInterface(String identifier, out IUCResources resources)
        {
            // Only the MethodUI resource identifier is answered. Any other identifier yields null.
            if (identifier == MethodUIResources.ID_RESOURCE_PROPERTIES)
            {
                resources = _resources;
                return;
            }
            resources = null;
        }
        #endregion

        #region private method
        #region 値のUIへの反映
        /// <summary>
        /// 各UIに反映
        /// </summary>
        private void UpdateUI()
        {
            //ポップアップを閉じる
            if (_ultraPopupControlContainer.IsDisplayed)
            {
                // Closing the popup lets its Closed handler finish before the valve text boxes are
                // overwritten from _data below.
                _ultraPopupControlContainer.Close();
            }

            UpdateGeneralPanel();
            UpdateAdvancedPanel();
            UpdateTimeProgramPanel();

            // Called only to refresh the error markers for the loaded values. The result is
            // ignored, so invalid loaded data is still shown.
            ValidateMethodSettings();
            // Clears the flag after the dirty events raised while filling the controls, for
            // example by the check box, the numeric editors and the popup close.
            _isDirty = false;

            // Redraws the expected oven temperature trace from the values just loaded.
            OnUpdateOvenTemperatureExpectedTraceData();
        }

        /// <summary>
        /// 一番上のセクションに値を反映
        /// *Section0
        /// </summary>
        private void UpdateGeneralPanel()
        {
            // Setting Checked raises CheckedChanged when the value changes. That handler enables
            // or disables the temperature controls and marks the control dirty, which UpdateUI
            // later clears.
            _ultraCheckUseOven.Checked = _data.UseTemperatureControl;
            // The cast to int drops any fraction toward zero, so a stored 40.7 shows as 40.
            _ultraNumericOvenTemperature.Value = (int)_data.Temperature;
            _ultraNumericLimitTemperature.Value = (int)_data.MaximumTemperatureLimit;

            // A valve counts only when it is both installed and has a valve configuration.
            // Otherwise both boxes show the "None" text and the drop-down button is disabled.
            if (_configData.ValveL_Installed && _configData.ValveL_Config != null)
            {
                _ultraTextValveL.Text = GetValveTypeName(_configData.ValveL_Config.Model);
                // The position is shown as a plain integer, which GetDataGeneralPanel and the
                // button handler parse back.
                _ultraTextValvePositonL.Text = String.Format("{0}", _data.ValveL_Position);
                _ultraTextValvePositonL.ButtonsRight[0].Enabled = true;
            }
            else
            {
                _ultraTextValveL.Text = ValveType.GetValveTypeText(EnumOvenValveType.None);
                _ultraTextValvePositonL.Text = ValveType.GetValveTypeText(EnumOvenValveType.None);
                _ultraTextValvePositonL.ButtonsRight[0].Enabled = false;
            }
            if (_configData.ValveR_Installed && _configData.ValveR_Config != null)
            {
                _ultraTextValveR.Text = GetValveTypeName(_configData.ValveR_Config.Model);
                _ultraTextValvePositonR.Text = String.Format("{0}", _data.ValveR_Position);
                _ultraTextValvePositonR.ButtonsRight[0].Enabled = true;
            }
            else
            {
                _ultraTextValveR.Text = ValveType.GetValveTypeText(EnumOvenValveType.None);
                _ultraTextValvePositonR.Text = ValveType.GetValveTypeText(EnumOvenValveType.None);
                _ultraTextValvePositonR.ButtonsRight[0].Enabled = false;
            }

            // CTO20A hides the valve panel and moves the wait label up to 4 pixels below the
            // column oven panel. For example, a panel with Top 10 and Height 100 puts the label at
            // Top 114. Other models place it 4 pixels below the valve panel.
            if (_configData.Model == EnumOvenType.CTO20A)
            {
                _ultraPanelvalve.Visible = false;
                _ultraLabelWait.Top = _ultraPanelColumnOven.Top + _ultraPanelColumnOven.Height + 4;
            }
            else
            {
                _ultraPanelvalve.Visible = true;
                _ultraLabelWait.Top = _ultraPanelvalve.Top + _ultraPanelvalve.Height + 4;
            }

            // Keeps the wait text box on the same row as its label after the move.
            _ultraEditWait.Top = _ultraLabelWait.Top;
            SetReadyCheckText(_data.WaitOven);
        }

        /// <summary>
        /// Section2に値を反映
        /// *Section1
        /// </summary>
        private void UpdateAdvancedPanel()
        {
            // Only the wait flag and the heat compensation mode and flow are sent to the advanced
            // panel.
            AdvancedUI.AdvancedData a = new AdvancedUI.AdvancedData();
            a.WaitOven = _data.WaitOven;
            a.HeatCompensationMode = _data.HeatCompensationModeType;
            a.HeatCompensationFlow = _data.HeatCompensationFlow;
            _advancedUI.UpdateUI(a);
        }

        /// <summary>
        /// タイムプログラム
        /// *Section2の下
        /// </summary>
        private void UpdateTimeProgramPanel()
        {
            // The time program is handed over as-is inside the wrapper type that the time program
            // control expects.
            TimeProramUIData tp = new TimeProramUIData();
            tp.TimeProgram = _data.TimeProgram;
            _timeProgramUI.UpdateUI(tp);
        }
        #endregion

        #region Configの設定値に変更
        /// <summary>
        /// Reads the sections in this order and always returns true. Validation is done separately,
        /// before this is called.
        /// </summary>
        private bool GetMethodData()
        {
            GetDataGeneralPanel();
            GetDataAdvancedPanel();
            GetDataTimeProgramPanel();
            return true;
        }

        private void GetDataGeneralPanel()
        {
            _data.UseTemperatureControl = _ultraCheckUseOven.Checked;
            // Values are read from the editors only while temperature control is on. A null editor
            // Value throws on unboxing and falls back to the minimum constants.
            if (_ultraCheckUseOven.Checked)
            {
                try
                {
                    _data.Temperature = (int)_ultraNumericOvenTemperature.Value;
                }
                catch (NullReferenceException)
                {
                    _data.Temperature = MethodData.MIN_OVEN_TEMPERATURE;
                }
                try
                {
                    _data.MaximumTemperatureLimit = (int)_ultraNumericLimitTemperature.Value;
                }
                catch (NullReferenceException)
                {
                    _data.MaximumTemperatureLimit = MethodData.MIN_OVEN_TEMPERATURE_LIMIT;
                }
            }
            else
            {
                // When temperature control is off, the editors are ignored. Temperature gets
                // INIT_OVEN_TEMPERATURE_LIMIT, and the limit gets the maximum for the model: the
                // CTO30A maximum for CTO30A, the common maximum for others.
                _data.Temperature = MethodData.INIT_OVEN_TEMPERATURE_LIMIT;
                if (_configData.Model == EnumOvenType.CTO30A)
                {
                    _data.MaximumTemperatureLimit = MethodData.MAX_OVEN_TEMPERATURE_LIMIT_CTO30A;
                }
                else
                {
                    _data.MaximumTemperatureLimit = MethodData.MAX_OVEN_TEMPERATURE_LIMIT;
                }
            }

            // Positions are written only for installed, configured valves. For other valves, _data
            // keeps whatever position it already held.
            if (_configData.ValveL_Installed && _configData.ValveL_Config != null)
            {
                Int32 valveLPosition = 0;
                // Text that does not parse, such as an empty box, is stored as position 0.
                if (!Int32.TryParse(_ultraTextValvePositonL.Text, out valveLPosition))
                {
                    valveLPosition = 0;
                }
                _data.ValveL_Position = valveLPosition;
            }

            if (_configData.ValveR_Installed && _configData.ValveR_Config != null)
            {
                Int32 valveRPosition = 0;
                if (!Int32.TryParse(_ultraTextValvePositonR.Text, out valveRPosition))
                {
                    valveRPosition = 0;
                }
                _data.ValveR_Position = valveRPosition;
            }
        }

        private void GetDataAdvancedPanel()
        {
            AdvancedUI.AdvancedData a = null;
            _advancedUI.GetData(out a);
            _data.WaitOven = a.WaitOven;
            // Heat compensation is copied back only for CTO30A. Other models keep the values
            // already in _data, while the wait flag is always taken.
            if (_configData.Model == EnumOvenType.CTO30A)
            {
                _data.HeatCompensationModeType = a.HeatCompensationMode;
                _data.HeatCompensationFlow = a.HeatCompensationFlow;
            }
        }

        private void GetDataTimeProgramPanel()
        {
            TimeProramUIData tp = null;
            // The second argument is true here, as in ValidateMethodSettings, while the
            // expected-trace update passes false.
            _timeProgramUI.GetData(out tp, true);
            _data.TimeProgram = tp.TimeProgram;
        }
        #endregion

        /// <summary>
        /// 各UIの値の確認
        /// *Section3
        /// </summary>
        /// <returns></returns>
        private bool ValidateDataGeneralPanel()
        {
            // Both checks run so that each editor's error marker is updated even when the other
            // one fails.
            bool isOk = true;
            if (!ValidateOvenTemperature())
            {
                isOk = false;
            }
            if (!ValidateLimit())
            {
                isOk = false;
            }
            return isOk;
        }
        #region 各UIの値チェック

        /// <summary>
        /// Oven温度のチェック
        /// </summary>
        /// <returns></returns>
        private bool ValidateOvenTemperature()
        {
            // With temperature control off, the editor's error is cleared and the value counts as
            // valid whatever it holds.
            if (!_ultraCheckUseOven.Checked)
            {
                SetErrorProvider(_ultraNumericOvenTemperature, String.Empty);
                return true;
            }

            bool isOk = true;
            // The allowed range depends on the model. CTO30A has its own maximum, and every other
            // model uses the common maximum with the same minimum.
            if (_configData.Model == EnumOvenType.CTO30A)
            {
                isOk = ValidateNumeric(_ultraNumericOvenTemperature, MethodData.MIN_OVEN_TEMPERATURE, MethodData.MAX_OVEN_TEMPERATURE_CTO30A);
            }
            else
            {
                isOk = ValidateNumeric(_ultraNumericOvenTemperature, MethodData.MIN_OVEN_TEMPERATURE, MethodData.MAX_OVEN_TEMPERATURE);
            }

            return isOk;
        }

        /// <summary>
        /// 上限温度のチェック
        /// </summary>
        /// <returns></returns>
        private bool ValidateLimit()
        {
            // Same rule as ValidateOvenTemperature: when the check box is off, the error is
            // cleared and the result is true.
            if (!_ultraCheckUseOven.Checked)
            {
                SetErrorProvider(_ultraNumericLimitTemperature, String.Empty);
                return true;
            }

            bool isOk = true;
            // CTO30A uses its own upper limit here as well. All models share
            // MIN_OVEN_TEMPERATURE_LIMIT.
            if (_configData.Model == EnumOvenType.CTO30A)
            {
                isOk = ValidateNumeric(_ultraNumericLimitTemperature, MethodData.MIN_OVEN_TEMPERATURE_LIMIT, MethodData.MAX_OVEN_TEMPERATURE_LIMIT_CTO30A);
            }
            else
            {
                isOk = ValidateNumeric(_ultraNumericLimitTemperature, MethodData.MIN_OVEN_TEMPERATURE_LIMIT, MethodData.MAX_OVEN_TEMPERATURE_LIMIT);
            }
            return isOk;
        }
        #endregion

        /// <summary>
        /// エラープロバイダの設定　NumericEditore対応
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="message"></param>
        protected override void SetErrorProvider(Control sender, String message)
        {
            // CalvetixNumericEditor shows its own error text instead of the ErrorProvider icon. Both
            // paths still report the error, keyed by TabIndex, to the error bar.
            if (!(sender is CalvetixNumericEditor))
            {
                _errorProvider.SetError(sender, message);
            }
            else
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }

            // Errors from this form take the same AddErrorEvent path as errors raised by
            // _advancedUI.
            AddErrorInformationEventArgs ev = new AddErrorInformationEventArgs(this);
            ev.SenderID = sender.TabIndex;
            ev.Message = message;
            AddErrorEvent(sender, ev);
        }

        /// <summary>
        /// バルブタイプに対する文字列を返す
        /// </summary>
        /// <param name="valveType"></param>
        /// <returns></returns>
        private String GetValveTypeName(EnumOvenValveType valveType)
        {
            // The valve type is turned into display text by the same ValveType helper that
            // supplies the "None" text.
            return ValveType.GetValveTypeText(valveType);
        }

        #region イベント
        #region サブルーチン
        /// <summary>
        /// エラー情報受取のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            // Errors from the advanced panel carry that group's header text as their section name,
            // so the error bar shows where they came from.
            if (e.Parent == _advancedUI)
            {
                e.AddSectionName(_ultraExpandableAdvanced.Text);
            }
            // The base class records the message for the error bar.
            AddErrorMessage(sender, e);
        }

        /// <summary>
        /// 修正ありとしてDirtyイベントを送る
        /// </summary>
        private void UserControlUI_DirtyEvent()
        {
            // Shared by the child panels' DirtyEvent, the numeric editors, the check box and the
            // popup close. The flag is set before outside handlers run, so they already see
            // IsDirty as true.
            _isDirty = true;
            if (_rcDirtyEventHandler != null)
            {
                _rcDirtyEventHandler();
            }
        }
        #endregion

        #region Section0
        /// <summary>
        /// Oven使用のチェックボックス変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraCheckUseOven_CheckedChanged(object sender, EventArgs e)
        {
            // The child controls follow the check box state. Revalidation at the end clears the
            // temperature errors when the box is unchecked, because both validators pass and clear
            // in that state.
            UserControlUI_DirtyEvent();
            _advancedUI.SetColumnOven(_ultraCheckUseOven.Checked);
            _ultraNumericOvenTemperature.Enabled = _ultraCheckUseOven.Checked;
            _ultraNumericLimitTemperature.Enabled = _ultraCheckUseOven.Checked;
            _ultraEditWait.Enabled = _ultraCheckUseOven.Checked;
            _ultraLabelOvenTemperature.Enabled = _ultraCheckUseOven.Checked;
            _ultraLabelLimitTemperature.Enabled = _ultraCheckUseOven.Checked;
            _ultraLabelOvenTemperatureUnit.Enabled = _ultraCheckUseOven.Checked;
            _ultraLabelTeperatureLimit.Enabled = _ultraCheckUseOven.Checked;
            _ultraLabelWait.Enabled = _ultraCheckUseOven.Checked;
            _advancedUI.Enabled = _ultraCheckUseOven.Checked;
            ValidateMethodSettings();
        }

        /// <summary>
        /// Numeric_ValueChangedはすべてDirtyEvent呼び出し
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            UserControlUI_DirtyEvent();
        }


        /// <summary>
        /// Oven使用のCheckEditor
        /// </summary>
        private void _ultraCheckUseOven_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            if (_isReadOnly)
            {
                // In read-only mode the requested state is replaced with the current one, so
                // clicking the box does not change it.
                e.NewCheckState = _ultraCheckUseOven.CheckState;
            }
        }

        /// <summary>
        /// 指定範囲のチェック
        /// 各項目が変更されたらチェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Numeric_Leave(object sender, EventArgs e)
        {
            // Leaving the temperature editor redraws the expected trace only when the value is in
            // range. The limit editor is only validated, because the trace uses the temperature
            // alone.
            if (sender == _ultraNumericOvenTemperature)
            {
                if (this.ValidateOvenTemperature())
                {
                    this.OnUpdateOvenTemperatureExpectedTraceData();
                }
            }
            else if (sender == _ultraNumericLimitTemperature)
            {
                this.ValidateLimit();
            }
        }
        #endregion

        private void OnUpdateOvenTemperatureExpectedTraceData()
        {
            #region 予測トレースの更新

            // Nothing is computed when no one listens for trace updates.
            if (this._rcUpdateExpectedTraceEventHandler == null)
            {
                return;
            }
            //タイムプログラムのエラーチェック
            if (!_timeProgramUI.ValidateData(false))
            {
                // An invalid time program ends the update, and the trace shown before stays as it
                // was.
                return;
            }
            double TemperatureProgram = 0;
            try
            {
                // A null or non-int Value throws when unboxed to int, and that case ends
                // the update.
                TemperatureProgram = (int)(this._ultraNumericOvenTemperature.Value);
            }
            catch (InvalidCastException)
            {
                return;
            }
            catch (NullReferenceException)
            {
                return;
            }

            TimeProramUIData tp = null;
            // When the time program control returns no data, no trace is sent.
            _timeProgramUI.GetData(out tp, false);
            if (tp == null)
            {
                return;
            }

            double[] x = null;
            double[] y = null;
            // Only trace number 1 is updated. It is read from list index j - 1 = 0 and reported to
            // the handler as number 1.
            int j = 1;

            if (this._traceInfoList == null)
            {
                return;
            }
            try
            {
                // With an empty list, index 0 throws ArgumentOutOfRangeException, which is caught
                // below and ends the update. An entry that is not an oven temperature trace also
                // ends it.
                ExpectedTraceInfoHelper traceInfo = this._traceInfoList[j - 1] as ExpectedTraceInfoHelper;
                if (traceInfo == null || traceInfo.TraceType != DataFactory.EnumExpectedTraceType.OvenTemperature)
                {
                    // 該当するトレースではない
                    return;
                }
                TraceDataCreator.ExpectedTraceParameter p = new TraceDataCreator.ExpectedTraceParameter();
                p.Temperature = TemperatureProgram;
                p.TimeProgram = tp.TimeProgram;

                // Builds the x and y arrays from the configuration, the set temperature and the
                // time program.
                TraceDataCreator.CreateExpectedTraceData(_configData, p, traceInfo, out x, out y);

            }
            catch (IndexOutOfRangeException)
            {
                return;
            }
            catch (ArgumentOutOfRangeException)
            {
                return;
            }
            try
            {
                // A handler exception is logged as a warning and not passed on, so a failing trace
                // consumer does not break editing.
                this._rcUpdateExpectedTraceEventHandler(j, x, y);
            }
            catch (System.Exception ex)
            {
                DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, ex.Message);
            }
            #endregion
        }
        #endregion

        #region セクション1　advanced
        /// <summary>
        /// One handler serves both the left and right position boxes, and sender tells which valve
        /// was clicked. In read-only mode no popup opens.
        /// </summary>
        private void _ultraTextValvePositonL_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (_isReadOnly)
            {
                return;
            }

            IValvePopupControlContainer popupControl = null;
            bool isValveLeft = false;
            // -1 is what the popup receives when the box text is not a number.
            int position = -1;
            EnumOvenValveType vType = EnumOvenValveType.None;

            if (sender == _ultraTextValvePositonL)
            {
                if (_configData.ValveL_Installed && _configData.ValveL_Config != null)
                {
                    vType = _configData.ValveL_Config.Model;
                    isValveLeft = true;

                    if (!Int32.TryParse(_ultraTextValvePositonL.Text, out position))
                    {
                        position = -1;
                    }
                }
            }
            else if (sender == _ultraTextValvePositonR)
            {
                if (_configData.ValveR_Installed && _configData.ValveR_Config != null)
                {
                    vType = _configData.ValveR_Config.Model;
                    isValveLeft = false;
                    if (!Int32.TryParse(_ultraTextValvePositonR.Text, out position))
                    {
                        position = -1;
                    }
                }
            }

            // A valve that is not installed, or has no configuration, leaves vType as None and
            // opens nothing.
            if (vType == EnumOvenValveType.None)
            {
                return;
            }

            // FCV12AH and FCV32AH both use the FCV12 popup, and FCV14AH uses the FCV14 popup. Any
            // other type leaves popupControl null and the method returns.
            switch (vType)
            {
                case EnumOvenValveType.FCV12AH:
                    popupControl = new FCV12_ValveSettingPopUpUI();
                    break;
                case EnumOvenValveType.FCV14AH:
                    popupControl = new FCV14_ValveSettingPopUpUI();
                    break;
                case EnumOvenValveType.FCV32AH:
                    popupControl = new FCV12_ValveSettingPopUpUI();
                    break;
                case EnumOvenValveType.None:
                    break;
            }
            if (popupControl == null)
            {
                return;
            }
            // The side is stored on the popup so the Closed handler knows which text box gets the
            // result.
            popupControl.IsValveL = isValveLeft;
            popupControl.UpdateUI(position);

            // A new popup instance is created on every click and replaces the container's previous
            // control.
            _ultraPopupControlContainer.PopupControl = (Control)popupControl;
            _ultraPopupControlContainer.Show();
        }

        private void _ultraPopupControlContainer_Closed(object sender, EventArgs e)
        {
            // If the container does not hold a valve popup, nothing is written back.
            IValvePopupControlContainer p = _ultraPopupControlContainer.PopupControl as IValvePopupControlContainer;
            if (p == null)
                return;
            // The position returned by the popup is written back as a plain integer, the form that
            // GetDataGeneralPanel parses.
            int position = p.GetData();
            if (p.IsValveL)
            {
                _ultraTextValvePositonL.Text = String.Format("{0}", position);
            }
            else
            {
                _ultraTextValvePositonR.Text = String.Format("{0}", position);
            }

            // The popup is disposed once its value has been read. The next button click creates a
            // new one.
            _ultraPopupControlContainer.PopupControl.Dispose();

            // The control is marked dirty even when the same position is chosen again.
            UserControlUI_DirtyEvent();
        }
        private void _ultraPopupControlContainer_Opened(object sender, EventArgs e)
        {
            UltraPopupControlContainer container = sender as UltraPopupControlContainer;
            if (container != null)
            {
                // Moves the keyboard focus into the popup when it opens, unless the popup already
                // contains the focus.
                if (!container.PopupControl.ContainsFocus)
                {
                    container.PopupControl.Focus();
                }
            }
        }

        private void ChangeWaitSetting(object sender, AdvancedUI.WaitOvenEventArgs e)
        {
            // Keeps the read-only wait summary in the general section in step with the wait option
            // in the advanced panel.
            SetReadyCheckText(e.WaitOven);
        }

        /// <summary>
        /// レディチェック設定の表示
        /// </summary>
        /// <param name="waitOven"></param>
        private void SetReadyCheckText(bool waitOven)
        {
            // The summary shows one of two resource strings, chosen by the wait flag.
            if (waitOven)
            {
                _ultraEditWait.Text = Properties.Resources.Oven_ReadyCheckOn;
            }
            else
            {
                _ultraEditWait.Text = Properties.Resources.Oven_ReadyCheckOff;
            }
        }

        #endregion

        #region Section3 TimeProgram

        /// <summary>
        /// TimeProgramの変更反映
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _timeProgramUI_UpdateTimeProgram(Control sender, UpdateTimeProgramEventArgs e)
        {
            // Any time program change redraws the expected trace.
            // OnUpdateOvenTemperatureExpectedTraceData revalidates the time program before it
            // builds the trace.
            OnUpdateOvenTemperatureExpectedTraceData();
        }
        #endregion

        #region Sectionの折りたたみ
        /// <summary>
        /// 最下部の折りたたみ時にウインドウの位置修正
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraExpandableAdvanced_ExpandedStateChanged(object sender, EventArgs e)
        {
            // Only expansion is handled. The group height becomes the advanced panel height plus
            // EXPANDABLE_HEADER_HEIGHT, so a panel 120 high gives 120 + EXPANDABLE_HEADER_HEIGHT.
            // Collapsing is left to the control.
            Infragistics.Win.Misc.UltraExpandableGroupBox group = sender as Infragistics.Win.Misc.UltraExpandableGroupBox;
            if (group != null)
            {
                if (group.Expanded)
                {
                    if (sender == _ultraExpandableAdvanced)
                    {
                        _ultraExpandableAdvanced.Height = _advancedUI.Height + EXPANDABLE_HEADER_HEIGHT;
                    }
                }
            }
        }
        #endregion

        #region リソース設定
        /// <summary>
        /// リソース「流量」更新
        /// 予測トレースの更新なし
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private IUCResourceResult _resources_SetResourcePropertyEvent(object sender, MethodUIResources.MethodUIResourcesEventArgs e)
        {
            // Returns OK for every key, including keys UpdateThisResource ignores.
            this.UpdateThisResource(e.Value);
            return new ResourceResult(EResourceResult.OK, String.Empty);
        }

        private void UpdateThisResource(IUCKeyValue keyValue)
        {
            string id = keyValue.ID;
            // Only the flow key with a double value is stored. Any other ID, or a flow value of
            // another type, is ignored.
            if (id == MethodUIResources.ID_FLOW)
            {
                if (keyValue is IUCKeyValueDouble)
                {
                    _resourceProcedure.KeyValueFlow.Value = ((IUCKeyValueDouble)keyValue).Value;
                }
            }
        }
        #endregion

        #region 　ハードコピー関係
        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            // The English text is always written to the driver log at Fatal level. Both texts go
            // to LogEntry subscribers, if there are any.
            DriverLogger.LogMessage(DriverLogger.LogLevel.Fatal, enMessage);
            if (_rcLogEntryEventHandler != null)
            {
                _rcLogEntryEventHandler(localizedMessage, enMessage);
            }
        }
        #endregion

        #endregion

        #region 部品設定
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal of the component container, which owns the error provider
            // and the popup container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelvalveR;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelValve;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelValveL;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxOthers;
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton2 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton1 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethodUI));
            this._advancedUI = new Calvetix.BELRARO.CBM20A.Oven.AdvancedUI();
            this._ultraLabelOvenTemperature = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelOvenTemperatureUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelTeperatureLimit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelLimitTemperature = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelColumnOven = new Infragistics.Win.Misc.UltraPanel();
            this._ultraNumericLimitTemperature = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericOvenTemperature = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraCheckUseOven = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraPanelvalve = new Infragistics.Win.Misc.UltraPanel();
            this._ultraTextValvePositonR = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValvePositonL = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValveR = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraTextValveL = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._ultraLabelWait = new Infragistics.Win.Misc.UltraLabel();
            this._ultraExpandableAdvanced = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraPopupControlContainer = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
            this._ultraEditWait = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            _ultraLabelvalveR = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelValve = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelValveL = new Infragistics.Win.Misc.UltraLabel();
            _ultraExpandableGroupBoxOthers = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            this._ultraPanelAdvanced.ClientArea.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            _ultraExpandableGroupBoxOthers.SuspendLayout();
            this._ultraPanelColumnOven.ClientArea.SuspendLayout();
            this._ultraPanelColumnOven.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericLimitTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericOvenTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseOven)).BeginInit();
            this._ultraPanelvalve.ClientArea.SuspendLayout();
            this._ultraPanelvalve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAdvanced)).BeginInit();
            this._ultraExpandableAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraEditWait)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPictureDeviceIcon
            // 
            this._ultraPictureDeviceIcon.Image = global::Calvetix.BELRARO.CBM20A.Oven.Properties.Resources.icon_oven;
            // 
            // _ultraPanelMain
            // 
            // 
            // _ultraPanelMain.ClientArea
            // 
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraEditWait);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraLabelWait);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraPanelvalve);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraPanelColumnOven);
            resources.ApplyResources(this._ultraPanelMain, "_ultraPanelMain");
            // 
            // _ultraPanelAdvanced
            // 
            // 
            // _ultraPanelAdvanced.ClientArea
            // 
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableAdvanced);
            resources.ApplyResources(this._ultraPanelAdvanced, "_ultraPanelAdvanced");
            // 
            // _ultraExpandableTimeProgramUI
            // 
            this._ultraExpandableTimeProgramUI.Expanded = false;
            resources.ApplyResources(this._ultraExpandableTimeProgramUI, "_ultraExpandableTimeProgramUI");
            // 
            // _timeProgramUI
            // 
            this._timeProgramUI.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._timeProgramUI.UpdateTimeProgram += new UpdateTimeProgramEventHandler(this._timeProgramUI_UpdateTimeProgram);
            // 
            // _ultraLabelvalveR
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelvalveR.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelvalveR, "_ultraLabelvalveR");
            _ultraLabelvalveR.Name = "_ultraLabelvalveR";
            // 
            // _ultraLabelValve
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            _ultraLabelValve.Appearance = appearance5;
            resources.ApplyResources(_ultraLabelValve, "_ultraLabelValve");
            _ultraLabelValve.Name = "_ultraLabelValve";
            // 
            // _ultraLabelValveL
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelValveL.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelValveL, "_ultraLabelValveL");
            _ultraLabelValveL.Name = "_ultraLabelValveL";
            // 
            // _ultraExpandableGroupBoxOthers
            // 
            resources.ApplyResources(_ultraExpandableGroupBoxOthers, "_ultraExpandableGroupBoxOthers");
            _ultraExpandableGroupBoxOthers.Controls.Add(this._advancedUI);
            _ultraExpandableGroupBoxOthers.Name = "_ultraExpandableGroupBoxOthers";
            // 
            // _advancedUI
            // 
            resources.ApplyResources(this._advancedUI, "_advancedUI");
            this._advancedUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._advancedUI.IsDirty = false;
            this._advancedUI.Model = Calvetix.BELRARO.CBM20A.CommonData.EnumOvenType.CTO30A;
            this._advancedUI.Name = "_advancedUI";
            this._advancedUI.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._advancedUI.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.AddErrorEvent);
            this._advancedUI.ChangeWaitSetting += new Calvetix.BELRARO.CBM20A.Oven.AdvancedUI.ChangeWaitSettingEventHandler(this.ChangeWaitSetting);
            // 
            // _ultraLabelOvenTemperature
            // 
            appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance13, "appearance13");
            this._ultraLabelOvenTemperature.Appearance = appearance13;
            resources.ApplyResources(this._ultraLabelOvenTemperature, "_ultraLabelOvenTemperature");
            this._ultraLabelOvenTemperature.Name = "_ultraLabelOvenTemperature";
            // 
            // _ultraLabelOvenTemperatureUnit
            // 
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance10, "appearance10");
            this._ultraLabelOvenTemperatureUnit.Appearance = appearance10;
            resources.ApplyResources(this._ultraLabelOvenTemperatureUnit, "_ultraLabelOvenTemperatureUnit");
            this._ultraLabelOvenTemperatureUnit.Name = "_ultraLabelOvenTemperatureUnit";
            // 
            // _ultraLabelTeperatureLimit
            // 
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraLabelTeperatureLimit.Appearance = appearance7;
            resources.ApplyResources(this._ultraLabelTeperatureLimit, "_ultraLabelTeperatureLimit");
            this._ultraLabelTeperatureLimit.Name = "_ultraLabelTeperatureLimit";
            // 
            // _ultraLabelLimitTemperature
            // 
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance9, "appearance9");
            this._ultraLabelLimitTemperature.Appearance = appearance9;
            resources.ApplyResources(this._ultraLabelLimitTemperature, "_ultraLabelLimitTemperature");
            this._ultraLabelLimitTemperature.Name = "_ultraLabelLimitTemperature";
            // 
            // _ultraPanelColumnOven
            // 
            appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelColumnOven.Appearance = appearance12;
            this._ultraPanelColumnOven.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelColumnOven.BorderStyle = Infragistics.Win.UIElementBorderStyle.SolidAlphaBlend;
            // 
            // _ultraPanelColumnOven.ClientArea
            // 
            this._ultraPanelColumnOven.ClientArea.Controls.Add(this._ultraLabelTeperatureLimit);
            this._ultraPanelColumnOven.ClientArea.Controls.Add(this._ultraNumericLimitTemperature);
            this._ultraPanelColumnOven.ClientArea.Controls.Add(this._ultraLabelLimitTemperature);
            this._ultraPanelColumnOven.ClientArea.Controls.Add(this._ultraLabelOvenTemperatureUnit);
            this._ultraPanelColumnOven.ClientArea.Controls.Add(this._ultraNumericOvenTemperature);
            this._ultraPanelColumnOven.ClientArea.Controls.Add(this._ultraCheckUseOven);
            this._ultraPanelColumnOven.ClientArea.Controls.Add(this._ultraLabelOvenTemperature);
            this._ultraPanelColumnOven.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelColumnOven, "_ultraPanelColumnOven");
            this._ultraPanelColumnOven.Name = "_ultraPanelColumnOven";
            // 
            // _ultraNumericLimitTemperature
            // 
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraNumericLimitTemperature.Appearance = appearance8;
            this._ultraNumericLimitTemperature.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericLimitTemperature, "_ultraNumericLimitTemperature");
            this._ultraNumericLimitTemperature.MaskInput = "nnn";
            this._ultraNumericLimitTemperature.MaxLength = 15;
            this._ultraNumericLimitTemperature.MaxValue = null;
            this._ultraNumericLimitTemperature.MinValue = null;
            this._ultraNumericLimitTemperature.Name = "_ultraNumericLimitTemperature";
            this._ultraNumericLimitTemperature.PromptChar = ' ';
            this._ultraNumericLimitTemperature.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericLimitTemperature.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericLimitTemperature.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericOvenTemperature
            // 
            resources.ApplyResources(appearance11, "appearance11");
            this._ultraNumericOvenTemperature.Appearance = appearance11;
            this._ultraNumericOvenTemperature.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericOvenTemperature, "_ultraNumericOvenTemperature");
            this._ultraNumericOvenTemperature.MaskInput = "nnn";
            this._ultraNumericOvenTemperature.MaxLength = 15;
            this._ultraNumericOvenTemperature.MaxValue = null;
            this._ultraNumericOvenTemperature.MinValue = null;
            this._ultraNumericOvenTemperature.Name = "_ultraNumericOvenTemperature";
            this._ultraNumericOvenTemperature.PromptChar = ' ';
            this._ultraNumericOvenTemperature.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericOvenTemperature.ValueChanged += new System.EventHandler(this.Numeric_ValueChanged);
            this._ultraNumericOvenTemperature.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraCheckUseOven
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckUseOven.Appearance = appearance2;
            this._ultraCheckUseOven.Checked = true;
            this._ultraCheckUseOven.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this._ultraCheckUseOven, "_ultraCheckUseOven");
            this._ultraCheckUseOven.Name = "_ultraCheckUseOven";
            this._ultraCheckUseOven.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckUseOven_ValidateCheckState);
            this._ultraCheckUseOven.CheckedChanged += new System.EventHandler(this._ultraCheckUseOven_CheckedChanged);
            // 
            // _ultraPanelvalve
            // 
            appearance14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraPanelvalve.Appearance = appearance14;
            this._ultraPanelvalve.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ultraPanelvalve.BorderStyle = Infragistics.Win.UIElementBorderStyle.SolidAlphaBlend;
            // 
            // _ultraPanelvalve.ClientArea
            // 
            this._ultraPanelvalve.ClientArea.Controls.Add(this._ultraTextValvePositonR);
            this._ultraPanelvalve.ClientArea.Controls.Add(this._ultraTextValvePositonL);
            this._ultraPanelvalve.ClientArea.Controls.Add(this._ultraTextValveR);
            this._ultraPanelvalve.ClientArea.Controls.Add(this._ultraTextValveL);
            this._ultraPanelvalve.ClientArea.Controls.Add(_ultraLabelValveL);
            this._ultraPanelvalve.ClientArea.Controls.Add(_ultraLabelvalveR);
            this._ultraPanelvalve.ClientArea.Controls.Add(_ultraLabelValve);
            this._ultraPanelvalve.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelvalve, "_ultraPanelvalve");
            this._ultraPanelvalve.Name = "_ultraPanelvalve";
            // 
            // _ultraTextValvePositonR
            // 
            this._ultraTextValvePositonR.ButtonsRight.Add(dropDownEditorButton2);
            resources.ApplyResources(this._ultraTextValvePositonR, "_ultraTextValvePositonR");
            this._ultraTextValvePositonR.Name = "_ultraTextValvePositonR";
            this._ultraTextValvePositonR.ReadOnly = true;
            this._ultraTextValvePositonR.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this._ultraTextValvePositonL_EditorButtonClick);
            // 
            // _ultraTextValvePositonL
            // 
            this._ultraTextValvePositonL.ButtonsRight.Add(dropDownEditorButton1);
            resources.ApplyResources(this._ultraTextValvePositonL, "_ultraTextValvePositonL");
            this._ultraTextValvePositonL.Name = "_ultraTextValvePositonL";
            this._ultraTextValvePositonL.ReadOnly = true;
            this._ultraTextValvePositonL.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this._ultraTextValvePositonL_EditorButtonClick);
            // 
            // _ultraTextValveR
            // 
            resources.ApplyResources(this._ultraTextValveR, "_ultraTextValveR");
            this._ultraTextValveR.Name = "_ultraTextValveR";
            this._ultraTextValveR.ReadOnly = true;
            this._ultraTextValveR.TabStop = false;
            // 
            // _ultraTextValveL
            // 
            resources.ApplyResources(this._ultraTextValveL, "_ultraTextValveL");
            this._ultraTextValveL.Name = "_ultraTextValveL";
            this._ultraTextValveL.ReadOnly = true;
            this._ultraTextValveL.TabStop = false;
            // 
            // _ultraLabelWait
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelWait.Appearance = appearance1;
            resources.ApplyResources(this._ultraLabelWait, "_ultraLabelWait");
            this._ultraLabelWait.Name = "_ultraLabelWait";
            // 
            // _ultraExpandableAdvanced
            // 
            this._ultraExpandableAdvanced.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedRectangle;
            // 
            // _ultraExpandableAdvanced.ClientArea
            // 
            this._ultraExpandableAdvanced.Controls.Add(_ultraExpandableGroupBoxOthers);
            resources.ApplyResources(this._ultraExpandableAdvanced, "_ultraExpandableAdvanced");
            this._ultraExpandableAdvanced.Expanded = false;
            this._ultraExpandableAdvanced.ExpandedSize = new System.Drawing.Size(338, 150);
            this._ultraExpandableAdvanced.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Expand;
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance6.BackColor2 = System.Drawing.Color.Silver;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._ultraExpandableAdvanced.HeaderAppearance = appearance6;
            this._ultraExpandableAdvanced.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ultraExpandableAdvanced.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            appearance15.Image = global::Calvetix.BELRARO.CBM20A.Oven.Properties.Resources.icon_expand_right;
            this._ultraExpandableAdvanced.HeaderCollapsedAppearance = appearance15;
            appearance16.Image = global::Calvetix.BELRARO.CBM20A.Oven.Properties.Resources.icon_expand_down;
            this._ultraExpandableAdvanced.HeaderExpandedAppearance = appearance16;
            this._ultraExpandableAdvanced.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.Right;
            this._ultraExpandableAdvanced.Name = "_ultraExpandableAdvanced";
            this._ultraExpandableAdvanced.ExpandedStateChanged += new System.EventHandler(this._ultraExpandableAdvanced_ExpandedStateChanged);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraPopupControlContainer
            // 
            this._ultraPopupControlContainer.Opened += new System.EventHandler(this._ultraPopupControlContainer_Opened);
            this._ultraPopupControlContainer.Closed += new System.EventHandler(this._ultraPopupControlContainer_Closed);
            // 
            // _ultraEditWait
            // 
            resources.ApplyResources(this._ultraEditWait, "_ultraEditWait");
            this._ultraEditWait.Name = "_ultraEditWait";
            this._ultraEditWait.ReadOnly = true;
            // 
            // MethodUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderIcon = global::Calvetix.BELRARO.CBM20A.Oven.Properties.Resources.icon_oven;
            this.Name = "MethodUI";
            this.VisibleErrorBar = true;
            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ClientArea.PerformLayout();
            this._ultraPanelMain.ResumeLayout(false);
            this._ultraPanelAdvanced.ClientArea.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            _ultraExpandableGroupBoxOthers.ResumeLayout(false);
            _ultraExpandableGroupBoxOthers.PerformLayout();
            this._ultraPanelColumnOven.ClientArea.ResumeLayout(false);
            this._ultraPanelColumnOven.ClientArea.PerformLayout();
            this._ultraPanelColumnOven.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericLimitTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericOvenTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckUseOven)).EndInit();
            this._ultraPanelvalve.ClientArea.ResumeLayout(false);
            this._ultraPanelvalve.ClientArea.PerformLayout();
            this._ultraPanelvalve.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValvePositonL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraTextValveL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAdvanced)).EndInit();
            this._ultraExpandableAdvanced.ResumeLayout(false);
            this._ultraExpandableAdvanced.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraEditWait)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private Infragistics.Win.Misc.UltraPanel _ultraPanelColumnOven;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckUseOven;
        /// <summary>
        /// Both numeric editors are CalvetixNumericEditor, so SetErrorProvider shows their errors
        /// in ErrorText and not with the ErrorProvider icon.
        /// </summary>
        private CalvetixNumericEditor _ultraNumericOvenTemperature;
        private CalvetixNumericEditor _ultraNumericLimitTemperature;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelvalve;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveR;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _ultraTextValveL;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableAdvanced;
        /// <summary>
        /// The advanced panel raises dirty, error and wait-setting events that are wired to
        /// handlers of this form in InitializeComponent.
        /// </summary>
        private AdvancedUI _advancedUI;
        private ErrorProvider _errorProvider;
        /// <summary>
        /// Holds one valve popup at a time. It is replaced on each button click and disposed when
        /// it closes.
        /// </summary>
        private UltraPopupControlContainer _ultraPopupControlContainer;
        /// <summary>
        /// Read-only position boxes. Their values change only through the drop-down button and
        /// popup, or through UpdateGeneralPanel.
        /// </summary>
        private UltraTextEditor _ultraTextValvePositonL;
        private UltraTextEditor _ultraTextValvePositonR;
        /// <summary>
        /// Read-only summary of the wait option, set by SetReadyCheckText.
        /// </summary>
        private UltraTextEditor _ultraEditWait;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelWait;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelLimitTemperature;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelOvenTemperature;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTeperatureLimit;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelOvenTemperatureUnit;

        #endregion
    }
}

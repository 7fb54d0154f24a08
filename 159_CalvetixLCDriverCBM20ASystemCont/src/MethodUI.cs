/*
 * Runs a WinForms method-settings screen for a system controller. It turns a configuration XML and
 * a method XML into editor state for stop time, auto purge, external output and a time program,
 * and it serializes the edited values back. SetConfigSettings normally runs first.
 * SetMethodSettings can also reach it through the configuration embedded in a method, and a
 * default method is loaded when none exists yet. Child panels receive data through UpdateUI and
 * return it through GetData, while their dirty and error events feed this control's DirtyEvent and
 * error bar. Resource properties written by other modules arrive through _resources, are applied
 * here, and are forwarded to registered pump and oven resources.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Calvetix.UniversalControl.InterfaceAccess;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.Logger;
using Calvetix.LCDriver.CBM20A.CommonUI;
using System.Drawing;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;
using CalvetixNumericEditor = Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor;

namespace Calvetix.LCDriver.CBM20A.SystemController
{
    /// <summary>
    /// メソッド設定画面
    /// </summary>
    public class MethodUI : MethodBaseUI, IUCUIMethodBase, IUCUIMethodModifyState, IUCInterfaceAccessConsumer, IUCInterfaceAccessProvider, IUCResourcesProvider
    {
        /// <summary>
        /// Passed to the time program panel as its FormErrorBaseIndex in the constructor, whereas
        /// the auto purge panel keeps the designer value 0.
        /// </summary>
        private static readonly int TIME_PROGRAM_ERROR_BASE_INDEX = 1000;

        #region メンバ

        /// <summary>
        /// Null until a configuration XML parses. SetMethodSettings throws a fatal exception while
        /// it is still null, and GetMethodSettings serializes it into the method XML.
        /// </summary>
        private ConfigData _configData;         //コンフィグ情報
        /// <summary>
        /// Null until a method XML parses, and set back to null by a failed parse.
        /// SetConfigSettings loads a default method only while it is null, and GetMethodSettings
        /// creates an empty one if it is still null.
        /// </summary>
        private MethodData _data;               //メソッドデータ
        /// <summary>
        /// Set by SetReadOnlyMode. Here it is read only by the auto purge checkbox's check-state
        /// validation.
        /// </summary>
        private bool _isReadOnly;               //リードオンリー
        /// <summary>
        /// Latched to the method's stop time the first time UpdateTimeProgramPanel runs with it
        /// still at 0.0. Later loads leave it alone unless it is still zero.
        /// </summary>
        private double _lcStopTime;

        //表示用メンバ
        private double _stopTime;

        /// <summary>
        /// Cache refreshed by CheckUpdateExpectedTraceHander on every read of
        /// HasUpdateExpectedTraceHandler.
        /// </summary>
        private bool _hasUpdateExpectedTraceHandler;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodUI()
            : this("CalvetixLC")
        {
        }
        /// <summary>
        /// Holds the key-value state this screen reads and updates: module type, port and name,
        /// flow, pump A mode, wavelength modes, time program commands and the time program line
        /// count.
        /// </summary>
        private MethodUIResourceProcedure _resourceProcedure = new MethodUIResourceProcedure();

        /// <summary>
        /// Object returned by GetResourceInterface for the resource-properties identifier. Writes
        /// made to it by other modules raise SetResourcePropertyEvent.
        /// </summary>
        private MethodUIResources _resources = new MethodUIResources();
        /// <summary>
        /// Resources of other modules added by SetInterfaceAccessProvider. Only entries whose
        /// module type is pump or oven receive forwarded property changes.
        /// </summary>
        private List<IUCResources> _resourceList = new List<IUCResources>();
        /// <summary>
        /// InitializeComponent must run before the following lines because they configure the
        /// expandable group boxes it creates. The parameterless constructor forwards a fixed system
        /// type.
        /// </summary>
        public MethodUI(string systemType)
        {
            this._systemType = systemType;
            InitializeComponent();
            _helpID = UIHelpProcedure.EnumHelpID.UC_Method_SystemController_SystemController;
            this._ultraExpandableExternalOutput.CreationFilter = new CreatingTextUIElement();
            this._ultraExpandableAutoPurge.CreationFilter = new CreatingTextUIElement();

            // Property writes arriving through _resources are first applied to this screen and
            // then forwarded to the registered pump and oven resources.
            this._resources.SetResourcePropertyEvent += new MethodUIResources.SetResourcePropertyEventHandler(_resources_SetResourcePropertyEvent);
            this._resourceProcedure.SetMethodUIResource(_resources);

            // The time program panel gets its procedure, the controller module for its commands,
            // and the error index offset before any configuration is applied.
            this._timeProgramUI.Procedure = new TimeProgramUIProcedure();
            this._timeProgramUI.CommandModule = Calvetix.LCDriver.CommonData.TimeProgramConstant.EnumModule.Controller;
            this._timeProgramUI.FormErrorBaseIndex = TIME_PROGRAM_ERROR_BASE_INDEX;
        }

        /// <summary>
        /// コンフィグ情報設定関数
        /// </summary>
        /// <param name="xmlConfigSettings"></param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            object configData = null;
            // A parse failure only logs and leaves _configData as it was, so null until a valid
            // configuration is set. SetMethodSettings relies on that null to detect a missing
            // configuration.
            bool parsed = XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out configData);
            // Besides a parse failure, this also rejects XML that deserializes into something
            // other than a ConfigData.
            if (!parsed || configData as ConfigData == null) {
                NotifyLogEntry("error configuration XML", "error configuration XML");
                return;
            }
            this._configData = configData as ConfigData;

            #region ヘッダテキスト
            // GetModelName returns _configData.ModelName, so the header reflects the
            // configuration's model name only.
            this.HeaderText = this.GetModelName(this._configData.Model);
            this.HeaderSubText = string.Empty;
            #endregion

            this._timeProgramUI.IsFastLC = this._configData.FastLC;
            
            UpdateResourceProperty();

            // Builds the command list from the configuration. The resulting
            // KeyValueTimeProgramCommand.Entries decide right below whether the time program
            // section is shown.
            _resourceProcedure.CreateCommandList(_configData);

            // Null or zero-length entries hide the time program. Otherwise the commands are
            // registered under the module type, port and name held in _resourceProcedure.
            if (_resourceProcedure.KeyValueTimeProgramCommand.Entries == null ||
                _resourceProcedure.KeyValueTimeProgramCommand.Entries.Length == 0)
            {
                base.IsVisibleTimeProgram = false;
            }
            else
            {
                base.IsVisibleTimeProgram = true;
                _timeProgramUI.AddTimeProgramCommandCollection(_resourceProcedure.KeyValueModuleType.Value,
                                              _resourceProcedure.KeyValueModulePortNo.Value,
                                              _resourceProcedure.KeyValueModuleName.Value, _resources);

            }

            this._externalOutputUI.Model = this._configData.Model;

            // The auto purge panel receives the pump mode and the installed pumps, oven, RID and
            // direct injection before SetConfigSettings passes it the four pump models.
            this._autoPurgeUI.SystemPumpMode = _configData.PumpOperationMode;
            this._autoPurgeUI.IsInstalledPumpA = this._configData.InstalledDevice.PumpA_Installed;
            this._autoPurgeUI.IsInstalledPumpB = this._configData.InstalledDevice.PumpB_Installed;
            this._autoPurgeUI.IsInstalledPumpC = this._configData.InstalledDevice.PumpC_Installed;
            this._autoPurgeUI.IsInstalledPumpD = this._configData.InstalledDevice.PumpD_Installed;
            this._autoPurgeUI.IsDirectInjection = this._configData.Attribute_AutosamplerIsDirectInjection;
            this._autoPurgeUI.IsInstalledOven = this._configData.Attribute_ContainOven;
            // RID counts as installed when either RID A or RID B is.
            this._autoPurgeUI.IsInstalledRID = this._configData.InstalledDevice.RidA_Installed ||
                this._configData.InstalledDevice.RidB_Installed;
            this._autoPurgeUI.SetConfigSettings(this._configData.InstalledDevice.PumpA_Model, 
                this._configData.InstalledDevice.PumpB_Model,
                this._configData.InstalledDevice.PumpC_Model,
                this._configData.InstalledDevice.PumpD_Model);

            //P/Lを持つか
            this._ultraPanelStopTime.Visible = !this._configData.Attribute_ContainPump;

            // The optional setting can only hide the stop time panel. It never shows the panel
            // when the configuration contains a pump.
            if (!OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                this._ultraPanelStopTime.Visible = false;
            }

            // With no sampler and no RID, both the expander and the checkbox panel are hidden.
            // Otherwise the expander is shown only with a pump or an oven. Example: sampler
            // installed, no pump, no oven → the expander is hidden and _ultraPanelAutoPurge keeps
            // its current visibility.
            if (!this._configData.InstalledDevice.Sampler_Installed && !this._configData.InstalledDevice.RidA_Installed && !this._configData.InstalledDevice.RidB_Installed)
            {
                this._ultraExpandableAutoPurge.Visible = false;
                this._ultraPanelAutoPurge.Visible = false;
            }
            else
            {
                if (!this._configData.Attribute_ContainPump &&
                    !this._autoPurgeUI.IsInstalledOven)
                {
                    this._ultraExpandableAutoPurge.Visible = false;
                }
                else
                {
                    this._ultraExpandableAutoPurge.Visible = true;
                    this._ultraPanelAutoPurge.Visible = true;
                }
            }

            // On the first configuration with no method loaded, a default method XML is derived
            // from this configuration and loaded. Any failure is rethrown as an ArgumentException
            // that wraps the cause.
            if (this._data == null)
            {
                try
                {
                    string defaultXMLMethodParameterByConfigForSC;
                    SetDefaultMethodSetting(new ProcessIF(), xmlConfigSettings, out defaultXMLMethodParameterByConfigForSC);
                    // _configData is already set at this point, so SetMethodSettings does not call
                    // SetConfigSettings again.
                    this.SetMethodSettings(defaultXMLMethodParameterByConfigForSC); 
                }
                catch(Exception ex)
                {
                    throw ExceptionHelper.CreateArgumentException("error configuration XML", ex, true);
                }
            }
        }

        /// <summary>
        /// メソッド設定ロード関数
        /// </summary>
        /// <param name="xmlMethodSettings"></param>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            object methodData = null;
            bool parsed = XmlUtil.TryParse(xmlMethodSettings, MethodData.Serializer, out methodData);
            // _data is replaced even on failure. A bad method XML therefore leaves _data null, and
            // the next SetConfigSettings loads defaults again.
            this._data = methodData as MethodData;
            if (!parsed || this._data == null) {
                NotifyLogEntry(InvalidMethodLogMessageLocalized, InvalidMethodLogMessageEn);
                return;
            }

            // Without a prior configuration, the configuration embedded in the method XML is
            // applied. A missing or empty one is logged and treated as fatal.
            if (this._configData == null)
            {
                if (string.IsNullOrEmpty(this._data.ConfigurationXml))
                {
                    NotifyLogEntry("Configuration is not setting in method settings xml.", "Configuration is not setting in method settings xml.");
                    throw ExceptionHelper.CreateUCFatalException("Configuration is not setting in method settings xml.", true);
                }
                try
                {
                    // _data is already non-null here, so SetConfigSettings skips its
                    // default-method load.
                    SetConfigSettings(this._data.ConfigurationXml);
                }
                catch (UCFatalException)
                {
                    // A fatal exception from configuration setup is swallowed and reported through
                    // the generic fatal error below.
                    this._configData = null;
                }
            }

            if (_configData == null)
            {
                NotifyLogEntry("Configuration is not setting", "Configuration is not setting");
                throw ExceptionHelper.CreateUCFatalException("Configuration is not setting", true);
            }

            // Dirty notifications are suppressed while the controls are filled from code. The
            // finally block clears both flags, so a freshly loaded method reports not dirty even
            // if UpdateUI throws.
            _fireDirtyEventCanceled = true;
            try
            {
                this.UpdateUI();
            }
            finally
            {
                _isDirtyFlag = false;
                _fireDirtyEventCanceled = false;
            }
        }

        /// <summary>
        /// メソッド設定取得関数
        /// </summary>
        /// <param name="xmlMethodSettings"></param>
        public void GetMethodSettings(out string xmlMethodSettings)
        {
            // Lets settings be read before any method has been loaded.
            if (this._data == null)
            {
                this._data = new MethodData();
            }

            //検証処理
            if(!ValidateMethodSettings())
            {
                // On a validation failure nothing from the controls is copied into _data, and no
                // XML is produced.
                throw ExceptionHelper.CreateDataException("ValidateMethodSettings is failed", true);
            }

            // Copies the control values into _data. Its return value is always true and is not
            // checked.
            this.GetMethodData();

            #region   状態変更
            // Clears the dirty state without raising DirtyEvent.
            this._isDirtyFlag = false;
            #endregion


            // Embeds the current configuration so that SetMethodSettings can restore it later when
            // no configuration has been set.
            this._data.ConfigurationXml = XmlUtil.GetSerializedString(ConfigData.Serializer, this._configData);

            xmlMethodSettings = XmlUtil.GetSerializedString(MethodData.Serializer, this._data);
        }

        /// <summary>
        /// メソッド設定検証関数
        /// </summary>
        /// <returns></returns>
        public bool ValidateMethodSettings()
        {
            // Each of the four validators runs even after an earlier one fails, so every section
            // shows its own errors. The finally block always re-enables dirty notifications.
            _fireDirtyEventCanceled = true;
            bool ret = true;
            try
            {
                if (!this.ValidateData())
                {
                    ret = false;
                }

                if (!this._externalOutputUI.ValidateData())
                {
                    ret = false;
                }

                if (!_autoPurgeUI.ValidateData())
                {
                    ret = false;
                }

                if (!_timeProgramUI.ValidateData(true))
                {
                    ret = false;
                }
            }
            finally
            {
                _fireDirtyEventCanceled = false;
            }

            return ret;
        }

        /// <summary>
        /// ヘルプ表示関数
        /// </summary>
        public void ShowHelp()
        {
            ShowHelpDialog();
        }

        /// <summary>
        /// クラス間タブ移動メソッド
        /// </summary>
        /// <param name="deviceType"></param>
        /// <param name="data"></param>
        public void ActivateTab(int deviceType, int data)
        {
        }

        #region デリゲート＆イベント
        /// <summary>
        /// ドライバ要求リクエストイベント
        /// </summary>
        public event Calvetix.UniversalControl.Types.DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// エラー情報送信関数
        /// </summary>
        public event Calvetix.UniversalControl.Types.LogEntryEventHandler LogEntry;

        /// <summary>
        /// エキスパクテッドトレース更新イベントハンドラ
        /// </summary>
        public event Calvetix.UniversalControl.Types.UpdateExpectedTraceEventHandler UpdateExpectedTrace;

        /// <summary>
        /// Each read re-checks the event for subscribers instead of trusting an earlier value.
        /// </summary>
        private bool HasUpdateExpectedTraceHandler
        {
            get
            {
                this.CheckUpdateExpectedTraceHander();
                return this._hasUpdateExpectedTraceHandler;
            }
        }

        private void CheckUpdateExpectedTraceHander()
        {
            this._hasUpdateExpectedTraceHandler = false;
            if (this.UpdateExpectedTrace != null)
            {
                this._hasUpdateExpectedTraceHandler = true;
            }
        }

        /// <summary>
        /// エキスパクテッドトレース更新通知
        /// </summary>
        /// <param name="nTraceNumber"></param>
        /// <param name="dTime"></param>
        /// <param name="dData"></param>
        private void FireUpdateExpectedTrace(int nTraceNumber, double[] dTime, double[] dData)
        {
            // Exceptions thrown by subscribers are logged as warnings and not passed to the
            // caller.
            if (this.UpdateExpectedTrace != null)
            {
                try
                {
                    this.UpdateExpectedTrace(nTraceNumber, dTime, dData);
                }
                catch (Exception e)
                {
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, e.Message);
                }
            }


            try
            {
            }
            catch (Exception e)
            {
                DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, e.Message);
            }
        }

        /// <summary>
        /// API版ドライバ要求リクエストイベント
        /// </summary>
        /// <param name="identifiers">要求URIのリスト</param>
        /// <param name="driverRequestList">戻り値用配列.serviceURIには、identifiersの項目を示すindexを返す。</param>
        private void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
        {
            // With no subscriber, driverRequestList is returned unchanged.
            if (this.DriverRequest == null)
            {
                return;
            }

            this.DriverRequest(identifiers, ref driverRequestList);
        }

        /// <summary>
        /// エラー情報送信通知
        /// </summary>
        /// <param name="strLogMessage">ログメッセージ</param>
        /// <param name="strENErrorMessage">英語エラーメッセージ</param>
        private void FireLogEntry(string strLogMessage, string strENErrorMessage)
        {
            // With no subscriber, the message is dropped. NotifyLogEntry still writes it to the
            // driver log.
            if (this.LogEntry == null)
            {
                return;
            }

            this.LogEntry(strLogMessage, strENErrorMessage);
        }
        #endregion

        #region IUCUIMethodModifyState メンバ
        /// <summary>
        /// ユーザ操作により状態が変更されていたらtrueを返す
        /// </summary>
        public bool IsDirty()
        {
            // Set by FireDirtyEvent, and cleared by SetMethodSettings and GetMethodSettings.
            return this._isDirtyFlag;
        }

        /// <summary>
        /// 読み取り専用状態を設定する
        /// </summary>
        /// <param name="readOnly">基本動作はUIに値を設定するのみで行われない</param>
        public void SetReadOnlyMode(bool readOnly)
        {
            // Stores the flag for the auto purge checkbox and passes the mode to the three child
            // panels.
            this._isReadOnly = readOnly;
            _timeProgramUI.SetReadOnlyMode(readOnly);
            _autoPurgeUI.SetReadOnlyMode(readOnly);
            _externalOutputUI.SetReadOnlyMode(readOnly);
        }
        /// <summary>
        /// 状態変更
        /// </summary>
        public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent;

        /// <summary>
        /// Returns early while loading or validation suppresses notifications, so changes made by
        /// code neither mark the method dirty nor notify listeners.
        /// </summary>
        private void FireDirtyEvent()
        {
            if (_fireDirtyEventCanceled)
            {
                return;
            }

            #region 状態変更
            this._isDirtyFlag = true;
            #endregion
            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }
        #endregion

        /// <summary>
        /// インターフェイスアクセスプロバイダー設定
        /// </summary>
        /// <param name="interfaceAccess"></param>
        public void SetInterfaceAccessProvider(IUCInterfaceAccessProvider interfaceAccess)
        {
            // A provider is accepted only if it supplies the resource-properties interface and
            // that interface returns a module type. Such a resource is appended to _resourceList
            // without a duplicate check.
            if (interfaceAccess == null)
            {
                return;
            }

            IUCResourcesProvider resourceProvider = interfaceAccess as IUCResourcesProvider;
            if (resourceProvider == null)
            {
                return;
            }


            IUCResources resource;
            resourceProvider.GetResourceInterface(Calvetix.LCDriver.CommonData.ResourcePropertyConst.ID_RESOURCE_PROPERTIES, out resource);
            if (resource == null)
            {
                return;
            }

            IUCKeyValue value;
            IUCResourceResult ret = resource.GetResourceProperty(Calvetix.LCDriver.CommonData.ResourcePropertyConst.ID_MODULE_TYPE, out value);
            if (ret.ResourceResult != EResourceResult.OK)
            {
                return;
            }

            _resourceList.Add(resource);

            string str = string.Empty;
            IUCKeyValueInt intVal = value as IUCKeyValueInt;
            IUCKeyValueString strVal = value as IUCKeyValueString;
            if (intVal != null)
            {
                str = intVal.Value.ToString();
            }

            ret = resource.GetResourceProperty(Calvetix.LCDriver.CommonData.ResourcePropertyConst.ID_MODULE_PORT, out value);
            if (ret.ResourceResult == EResourceResult.OK)
            {
                intVal = value as IUCKeyValueInt;
                if (intVal != null)
                {
                    str = intVal.Value.ToString();
                }
            }

            ret = resource.GetResourceProperty(Calvetix.LCDriver.CommonData.ResourcePropertyConst.ID_MODEL_NAME, out value);
            if (ret.ResourceResult == EResourceResult.OK)
            {
                strVal = value as IUCKeyValueString;
                if (strVal != null)
                {
                    str = strVal.Value;
                }
            }

            #region タイムプログラムコマンド
            // Repeats the time program visibility decision from SetConfigSettings using
            // _resourceProcedure's current command list, and registers the commands with the panel
            // again.
            if (_resourceProcedure.KeyValueTimeProgramCommand.Entries == null ||
                _resourceProcedure.KeyValueTimeProgramCommand.Entries.Length == 0)
            {
                base.IsVisibleTimeProgram = false;
            }
            else
            {
                base.IsVisibleTimeProgram = true;
                _timeProgramUI.AddTimeProgramCommandCollection(_resourceProcedure.KeyValueModuleType.Value,
                                              _resourceProcedure.KeyValueModulePortNo.Value,
                                              _resourceProcedure.KeyValueModuleName.Value, _resources);

            }
            #endregion
        }

        /// <summary>
        /// リソースインターフェイス取得
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="resources"></param>
        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            // Only the resource-properties identifier is served. Any other identifier yields null.
            if (identifier == ResourcePropertyConst.ID_RESOURCE_PROPERTIES)
            {
                resources = this._resources;
                return;
            }

            resources = null;
        }
        #region UI表示方法
        /// <summary>
        /// GUIを設定する
        /// </summary>
        private void UpdateUI()
        {
            // With a pump in the configuration, the fallback stop time is 0.01. Otherwise it is
            // the stored value. The editor itself always shows the stored value, and GetMethodData
            // uses _stopTime only when the editor value cannot be read.
            if (!this._configData.Attribute_ContainPump)
            {
                this._stopTime = this._data.StopTime;
            }
            else
            {
                this._stopTime = 0.01;
            }
            this._ultraNumericStopTime.Value = this._data.StopTime;
            
            this._ultraCheckExecuteAutoPurge.Checked = this._data.ExecuteAutoPurge;

            UpdateTimeProgramPanel();
            UpdateExternalOutputPanel();
            UpdateAutoPurgePanel();

            // Runs validation after loading so the error markers match the loaded method. The
            // result is ignored here.
            ValidateMethodSettings();
        }

        /// <summary>
        /// タイムプログラムパネル更新関数
        /// </summary>
        private void UpdateTimeProgramPanel()
        {
            TimeProgramUI.TimeProramUIData uiData = new TimeProgramUI.TimeProramUIData();
            uiData.TimeProgram = _data.TimeProgram;

            this._timeProgramUI.UpdateUI(uiData);
            // Publishes the number of time program lines to the resource key value after the panel
            // has been filled.
            this._resourceProcedure.KeyValueTimeProgramLine.Value = uiData.TimeProgram.Count;

            // Example: a stored stop time of 5.0 sets _lcStopTime to 5.0 on the first load. A
            // later load with 10.0 leaves it at 5.0.
            if (this._lcStopTime.Equals(0.0))
            {
                this._lcStopTime = this._data.StopTime;
            }
        }

        /// <summary>
        /// External出力パネル更新関数
        /// </summary>
        private void UpdateExternalOutputPanel()
        {
            ExternalOutputUI.AdvancedData  data = new ExternalOutputUI.AdvancedData();
            data.Power = this._data.Power;
            data.Event = this._data.Event;

            this._externalOutputUI.UpdateUI(data);
        }

        /// <summary>
        /// 自動パージパネル更新関数
        /// </summary>
        private void UpdateAutoPurgePanel()
        {
            AutoPurgeSettingsUI.AutoPurgeData data = new AutoPurgeSettingsUI.AutoPurgeData();
            data.WaitTime = this._data.WarmUpWaitTime;
            data.Flow = this._data.WarmUpFlow;
            data.FlowB = this._data.WarmUpFlowB;
            data.FlowC = this._data.WarmUpFlowC;
            data.FlowD = this._data.WarmUpFlowD;
            data.OvenTurnOnAfterPurge = this._data.OvenTurnOnAfterPurge;
            data.ReccoveryPumpState = this._data.ReccoveryPumpState;

            this._autoPurgeUI.UpdateUI(data);
        }
        /// <summary>
        /// メソッドデータ取得処理
        /// </summary>
        /// <returns></returns>
        private bool GetMethodData()
        {
            try
            {
                // If the editor value cannot be unboxed to double, for example when it is empty,
                // the exception is caught and _stopTime is stored instead.
                _data.StopTime = (double)_ultraNumericStopTime.Value;
            }
            catch(Exception)
            {
                _data.StopTime = this._stopTime;
            }
            this._data.ExecuteAutoPurge = this._ultraCheckExecuteAutoPurge.Checked;
            
            GetDataTimeProgramPanel();

            GetDataExternalOutputPanel();

            GetDataAutoPurgePanel();

            return true;
        }
        /// <summary>
        /// タイムプログラムパネルデータ取得関数
        /// </summary>
        /// <returns></returns>
        private void GetDataTimeProgramPanel()
        {
            TimeProgramUI.TimeProramUIData uiData = null;
            this._timeProgramUI.GetData(out uiData, true);
            this._data.TimeProgram = uiData.TimeProgram;
        }
        /// <summary>
        /// External出力パネルデータ取得関数
        /// </summary>
        /// <returns></returns>
        private void GetDataExternalOutputPanel()
        {
            ExternalOutputUI.AdvancedData data = null;
            this._externalOutputUI.GetData(out data);
            this._data.Power = data.Power;
            this._data.Event = data.Event;
        }

        /// <summary>
        /// 自動パージパネルデータ取得関数
        /// </summary>
        /// <returns></returns>
        private void GetDataAutoPurgePanel()
        {
            AutoPurgeSettingsUI.AutoPurgeData data = null;
            this._autoPurgeUI.GetData(out data);
            this._data.WarmUpWaitTime = data.WaitTime;
            this._data.WarmUpFlow = data.Flow;
            this._data.WarmUpFlowB = data.FlowB;
            this._data.WarmUpFlowC = data.FlowC;
            this._data.WarmUpFlowD = data.FlowD;
            this._data.OvenTurnOnAfterPurge = data.OvenTurnOnAfterPurge;
            this._data.ReccoveryPumpState = data.ReccoveryPumpState;

            // Pushes the values just read back into the auto purge panel.
            this._autoPurgeUI.UpdateUI(data);
        }
        #endregion

        #region 内部メソッド

        /// <summary>
        /// LC名取得関数
        /// </summary>
        /// <param name="modelType">機種情報</param>
        /// <returns></returns>
        private string GetModelName(EnumSysconType modelType)
        {
            // The result depends only on the configuration. modelType does not change it.
            return this._configData.ModelName;
        }
        #endregion

        #region データの妥当性をチェック
        /// <summary>
        /// データの妥当性をチェック
        /// </summary>
        /// <returns></returns>
        public bool ValidateData()
        {
            bool ret = true;

            if (!this.ValidateStopTime())
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// ストップタイム妥当性チェック
        /// </summary>
        /// <returns></returns>
        private bool ValidateStopTime()
        {
            // Clears the previous error first, so a value that now passes leaves no stale marker.
            // This clearing also raises an error-bar event with an empty message.
            this.SetErrorProvider(this._ultraNumericStopTime, string.Empty);
            bool ret = true;
            // Example: a value below MIN_TIMEPROGRAM_TIME or above MAX_TIMEPROGRAM_TIME fails
            // ValidateNumeric and returns false.
            double min = MethodData.MIN_TIMEPROGRAM_TIME;

            if (!this.ValidateNumeric(this._ultraNumericStopTime, min, MethodData.MAX_TIMEPROGRAM_TIME)) 
            {
                ret = false;
            }

            return ret;
        }
        #endregion

        #region エラー情報設定
        /// <summary>
        /// NumericエディタのMaskを調整する
        /// </summary>
        /// <param name="ultraNumericEditor"></param>
        /// <param name="changeDigitValue"></param>
        private void SetNumericEditorInputMask(CalvetixNumericEditor ultraNumericEditor, double changeDigitValue)
        {
        }

        /// <summary>
        /// CalvetixNumericEditor shows the message in its own ErrorText, while other controls use
        /// the ErrorProvider. In both cases an error event is raised, including for empty messages.
        /// </summary>
        protected override void SetErrorProvider(Control sender, string message)
        {
            if (sender is CalvetixNumericEditor)
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                this._errorProvider.SetError(sender, message);
            }
            AddErrorInformationEventArgs e = new AddErrorInformationEventArgs(this);
            // The control's TabIndex identifies the error source in the event arguments.
            e.SenderID = sender.TabIndex;
            e.Message = message;
            AddErrorEvent(sender, e);
        }
        #endregion

        #region イベント
        /// <summary>
        /// An expanded group is resized to its child panel's height plus the header height.
        /// Collapsing does not change the height here.
        /// </summary>
        private void ExpandableAdvancedArea_ExpandedStateChanged(object sender, EventArgs e)
        {
            UltraExpandableGroupBox uegb = sender as UltraExpandableGroupBox;
            if (uegb != null && uegb.Expanded)
            {
                if (sender == this._ultraExpandableAutoPurge)
                {
                    this._ultraExpandableAutoPurge.Height = this._autoPurgeUI.Height + EXPANDABLE_HEADER_HEIGHT;
                }
                else if (sender == this._ultraExpandableExternalOutput)
                {
                    this._ultraExpandableExternalOutput.Height = this._externalOutputUI.Height + EXPANDABLE_HEADER_HEIGHT;
                }
            }
        }
        /// <summary>
        /// エラー情報追加イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            // Errors from the auto purge and external output panels are tagged with their group
            // header text before being added. Errors from elsewhere are added untagged.
            if (e.Parent == this._autoPurgeUI)
            {
                e.AddSectionName(this._ultraExpandableAutoPurge.Text);
            }
            else if (e.Parent == this._externalOutputUI)
            {
                e.AddSectionName(this._ultraExpandableExternalOutput.Text);
            }

            this.AddErrorMessage(sender, e);
        }
        /// <summary>
        /// 状態変更発生
        /// </summary>
        private void UserControlUI_DirtyEvent()
        {
            this.FireDirtyEvent();
        }

        /// <summary>
        /// Enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraNumericStopTime_Enter(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Leave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraNumericStopTime_Leave(object sender, EventArgs e)
        {
            // The stop time is cached only when it passes validation, which also keeps the cast
            // below from running on an invalid value.
            if (this.ValidateStopTime())
            {
                double value = (double)_ultraNumericStopTime.Value;
                this._stopTime = value;
            }
        }

        /// <summary>
        /// InitializeComponent also wires this handler to the auto purge checkbox's
        /// CheckedValueChanged, so both controls mark the method dirty through one path.
        /// </summary>
        private void _ultraNumericStopTime_ValueChanged(object sender, EventArgs e)
        {
            this.UserControlUI_DirtyEvent();
        }

        /// <summary>
        /// 自動パージ実行チェック状態検証
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraCheckExecuteAutoPurge_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            // In read-only mode the proposed state is replaced with the current one, so clicking
            // the box has no effect.
            UltraCheckEditor ultraCheckEditor = sender as UltraCheckEditor;
            if (ultraCheckEditor != null && this._isReadOnly)
            {
                e.NewCheckState = ultraCheckEditor.CheckState;
            }
        }
        #endregion
        void UpdateResourceProperty()
        {
        }

        /// <summary>
        /// Applies the property locally first and stops if that fails. It then forwards the
        /// property to each registered pump or oven resource and stops at an UnknownID result. The
        /// returned value is the last result obtained. Example: with resources [pump, UV detector],
        /// the pump receives the value, the detector is skipped after its type lookup, and that
        /// lookup's result is returned.
        /// </summary>
        private IUCResourceResult _resources_SetResourcePropertyEvent(object sender, MethodUIResources.MethodUIResourcesEventArgs e)
        {
            IUCResourceResult ret = UpdateThisResource(e.Value);
            if (ret.ResourceResult != EResourceResult.OK)
            {
                return ret;
            }

            foreach (IUCResources resource in _resourceList)
            {
                IUCKeyValue keyVal;
                ret = resource.GetResourceProperty(ResourcePropertyConst.ID_MODULE_TYPE, out keyVal);
                if (ret.ResourceResult != EResourceResult.OK)
                {
                    continue;
                }

                IUCKeyValueInt value = keyVal as IUCKeyValueInt;
                if (value == null)
                {
                    continue;
                }

                if (value.Value != ResourcePropertyConst.MODULE_TYPE_PUMP &&
                    value.Value != ResourcePropertyConst.MODULE_TYPE_OVEN)
                {
                    continue;
                }

                ret = resource.SetResourceProperty(e.Value);
                if (ret.ResourceResult == EResourceResult.UnknownID)
                {
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Handles flow as a double, four wavelength-mode IDs as ints, and pump A mode as an int.
        /// Any other ID, or a value of the wrong type, changes nothing and still returns OK.
        /// </summary>
        IUCResourceResult UpdateThisResource(IUCKeyValue keyValue)
        {
            Calvetix.LCDriver.CommonData.ResourceResult ret = new Calvetix.LCDriver.CommonData.ResourceResult(EResourceResult.OK, string.Empty);

            string id = keyValue.ID;
            if (id == ResourcePropertyConst.ID_FLOW)
            {
                if (keyValue is IUCKeyValueDouble)
                {
                    _resourceProcedure.KeyValueFlow.Value = ((IUCKeyValueDouble)keyValue).Value;
                    return ret;
                }
            }

            if (id == ResourcePropertyConst.ID_FLD_A_WAVELENGTH_MODE ||
                id == ResourcePropertyConst.ID_FLD_B_WAVELENGTH_MODE ||
                id == ResourcePropertyConst.ID_UVD_A_WAVELENGTH_MODE ||
                id == ResourcePropertyConst.ID_UVD_B_WAVELENGTH_MODE)
            {
                if (keyValue is IUCKeyValueInt)
                {
                    // _resourceProcedure maps the ID to its module, and the time program panel is
                    // told that module's new wavelength mode.
                    Calvetix.LCDriver.CommonData.TimeProgramConstant.EnumModule eModule = _resourceProcedure.UpdateWavelengthMode(id, keyValue as IUCKeyValueInt);
                    this._timeProgramUI.UpdateWavelengthMode(eModule, ((IUCKeyValueInt)keyValue).Value);
                    return ret;
                }
            }

            if (id == ResourcePropertyConst.ID_PUMP_A_PUMPMODE)
            {
                if (keyValue is IUCKeyValueInt)
                {
                    int pumpMode = ((IUCKeyValueInt)keyValue).Value;
                    // An int outside EnumPumpMode is ignored, and the method still reports OK.
                    if (Enum.IsDefined(typeof(EnumPumpMode), pumpMode))
                    {
                        _resourceProcedure.PumpA_PumpMode.Value = pumpMode;
                    }
                }
            }


            return ret;
        }

        /// <summary>
        /// Writes the English text to the driver log at Fatal level, then raises LogEntry with both
        /// texts.
        /// </summary>
        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            Calvetix.LCDriver.Logger.DriverLogger.LogMessage(Calvetix.LCDriver.Logger.DriverLogger.LogLevel.Fatal, enMessage);
            this.FireLogEntry(localizedMessage, enMessage);
        }

        #region "Component Designer generated code"
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private UltraExpandableGroupBox _ultraExpandableAutoPurge;
        private UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxAutoPurge;
        private UltraCheckEditor _ultraCheckExecuteAutoPurge;
        private UltraExpandableGroupBox _ultraExpandableExternalOutput;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private ErrorProvider _errorProvider;
        private System.ComponentModel.IContainer components;
        #region デザイナで作ったコントロール
        private AutoPurgeSettingsUI _autoPurgeUI;
        private TableLayoutPanel _tableLayoutPanelGeneral;
        private UltraPanel _ultraPanelAutoPurge;
        private UltraPanel _ultraPanelStopTime;
        private UltraLabel _ultraLabelTimeUnit;
        private UltraLabel _ultraLabelStopTime;
        private CalvetixNumericEditor _ultraNumericStopTime;
        private UltraGroupBox _ultraGroupBoxExternalOutput;
        private ExternalOutputUI _externalOutputUI;
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container owns the ErrorProvider created in InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
 
		/// <summary>
		/// Builds the layout and wires the child panels' dirty and error events to this control's
		/// handlers. The stop time editor uses mask nnnn.nn with no min or max, so its range is
		/// enforced only by ValidateStopTime.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethodUI));
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this._ultraExpandableAutoPurge = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableGroupBoxAutoPurge = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._autoPurgeUI = new Calvetix.LCDriver.CBM20A.SystemController.AutoPurgeSettingsUI();
            this._ultraCheckExecuteAutoPurge = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraExpandableExternalOutput = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._tableLayoutPanelGeneral = new System.Windows.Forms.TableLayoutPanel();
            this._ultraGroupBoxExternalOutput = new Infragistics.Win.Misc.UltraGroupBox();
            this._externalOutputUI = new Calvetix.LCDriver.CBM20A.SystemController.ExternalOutputUI();
            this._ultraPanelStopTime = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelStopTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericStopTime = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraPanelAutoPurge = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            this._ultraPanelAdvanced.ClientArea.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAutoPurge)).BeginInit();
            this._ultraExpandableAutoPurge.SuspendLayout();
            this._ultraExpandableGroupBoxAutoPurge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckExecuteAutoPurge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableExternalOutput)).BeginInit();
            this._ultraExpandableExternalOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this._tableLayoutPanelGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxExternalOutput)).BeginInit();
            this._ultraGroupBoxExternalOutput.SuspendLayout();
            this._ultraPanelStopTime.ClientArea.SuspendLayout();
            this._ultraPanelStopTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericStopTime)).BeginInit();
            this._ultraPanelAutoPurge.ClientArea.SuspendLayout();
            this._ultraPanelAutoPurge.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPictureDeviceIcon
            // 
            this._ultraPictureDeviceIcon.Image = global::Calvetix.LCDriver.CBM20A.SystemController.Properties.Resources.icon_CBM;
            // 
            // _ultraPanelMain.ClientArea
            // 
            this._ultraPanelMain.ClientArea.Controls.Add(this._tableLayoutPanelGeneral);
            resources.ApplyResources(this._ultraPanelMain, "_ultraPanelMain");
            // 
            // _ultraPanelAdvanced.ClientArea
            // 
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableAutoPurge);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableExternalOutput);
            resources.ApplyResources(this._ultraPanelAdvanced, "_ultraPanelAdvanced");
            // 
            // _ultraExpandableTimeProgramUI
            // 
            this._ultraExpandableTimeProgramUI.Expanded = false;
            resources.ApplyResources(this._ultraExpandableTimeProgramUI, "_ultraExpandableTimeProgramUI");
            // 
            // _timeProgramUI
            // 
            this._timeProgramUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            // 
            // _ultraExpandableAutoPurge
            // 
            this._ultraExpandableAutoPurge.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this._ultraExpandableAutoPurge.Controls.Add(this._ultraExpandableGroupBoxAutoPurge);
            resources.ApplyResources(this._ultraExpandableAutoPurge, "_ultraExpandableAutoPurge");
            this._ultraExpandableAutoPurge.Expanded = false;
            this._ultraExpandableAutoPurge.ExpandedSize = new System.Drawing.Size(378, 18);
            this._ultraExpandableAutoPurge.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this._ultraExpandableAutoPurge.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableAutoPurge.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableAutoPurge.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.RightTopCorner;
            this._ultraExpandableAutoPurge.Name = "_ultraExpandableAutoPurge";
            this._ultraExpandableAutoPurge.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // _ultraExpandableGroupBoxAutoPurge
            // 
            resources.ApplyResources(this._ultraExpandableGroupBoxAutoPurge, "_ultraExpandableGroupBoxAutoPurge");
            this._ultraExpandableGroupBoxAutoPurge.Controls.Add(this._autoPurgeUI);
            this._ultraExpandableGroupBoxAutoPurge.Name = "_ultraExpandableGroupBoxAutoPurge";
            // 
            // _autoPurgeUI
            // 
            resources.ApplyResources(this._autoPurgeUI, "_autoPurgeUI");
            this._autoPurgeUI.FormErrorBaseIndex = 0;
            this._autoPurgeUI.IsDirectInjection = true;
            this._autoPurgeUI.IsDirty = false;
            this._autoPurgeUI.IsInstalledOven = true;
            this._autoPurgeUI.IsInstalledPumpA = true;
            this._autoPurgeUI.IsInstalledPumpB = false;
            this._autoPurgeUI.IsInstalledPumpC = false;
            this._autoPurgeUI.IsInstalledPumpD = false;
            this._autoPurgeUI.IsInstalledRID = true;
            this._autoPurgeUI.Name = "_autoPurgeUI";
            this._autoPurgeUI.SystemPumpMode = Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode.LPGE;
            this._autoPurgeUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._autoPurgeUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _ultraCheckExecuteAutoPurge
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckExecuteAutoPurge.Appearance = appearance2;
            this._ultraCheckExecuteAutoPurge.Checked = true;
            this._ultraCheckExecuteAutoPurge.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this._ultraCheckExecuteAutoPurge, "_ultraCheckExecuteAutoPurge");
            this._ultraCheckExecuteAutoPurge.Name = "_ultraCheckExecuteAutoPurge";
            this._ultraCheckExecuteAutoPurge.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckExecuteAutoPurge_ValidateCheckState);
            this._ultraCheckExecuteAutoPurge.CheckedValueChanged += new System.EventHandler(this._ultraNumericStopTime_ValueChanged);
            // 
            // _ultraExpandableExternalOutput
            // 
            this._ultraExpandableExternalOutput.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this._ultraExpandableExternalOutput.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            resources.ApplyResources(this._ultraExpandableExternalOutput, "_ultraExpandableExternalOutput");
            this._ultraExpandableExternalOutput.Expanded = false;
            this._ultraExpandableExternalOutput.ExpandedSize = new System.Drawing.Size(378, 160);
            this._ultraExpandableExternalOutput.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this._ultraExpandableExternalOutput.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableExternalOutput.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableExternalOutput.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.RightTopCorner;
            this._ultraExpandableExternalOutput.Name = "_ultraExpandableExternalOutput";
            this._ultraExpandableExternalOutput.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _tableLayoutPanelGeneral
            // 
            resources.ApplyResources(this._tableLayoutPanelGeneral, "_tableLayoutPanelGeneral");
            this._tableLayoutPanelGeneral.Controls.Add(this._ultraGroupBoxExternalOutput, 0, 3);
            this._tableLayoutPanelGeneral.Controls.Add(this._ultraPanelStopTime, 0, 0);
            this._tableLayoutPanelGeneral.Controls.Add(this._ultraPanelAutoPurge, 0, 1);
            this._tableLayoutPanelGeneral.Name = "_tableLayoutPanelGeneral";
            // 
            // _ultraGroupBoxExternalOutput
            // 
            appearance23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraGroupBoxExternalOutput.Appearance = appearance23;
            this._ultraGroupBoxExternalOutput.Controls.Add(this._externalOutputUI);
            this._ultraGroupBoxExternalOutput.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.RightTopCorner;
            resources.ApplyResources(this._ultraGroupBoxExternalOutput, "_ultraGroupBoxExternalOutput");
            this._ultraGroupBoxExternalOutput.Name = "_ultraGroupBoxExternalOutput";
            // 
            // _externalOutputUI
            // 
            resources.ApplyResources(this._externalOutputUI, "_externalOutputUI");
            this._externalOutputUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._externalOutputUI.IsDirty = false;
            this._externalOutputUI.Model = Calvetix.LCDriver.CommonData.EnumSysconType.CBM20A;
            this._externalOutputUI.Name = "_externalOutputUI";
            this._externalOutputUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._externalOutputUI.AddErrorEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _ultraPanelStopTime
            // 
            this._ultraPanelStopTime.ClientArea.Controls.Add(this._ultraLabelTimeUnit);
            this._ultraPanelStopTime.ClientArea.Controls.Add(this._ultraLabelStopTime);
            this._ultraPanelStopTime.ClientArea.Controls.Add(this._ultraNumericStopTime);
            resources.ApplyResources(this._ultraPanelStopTime, "_ultraPanelStopTime");
            this._ultraPanelStopTime.Name = "_ultraPanelStopTime";
            // 
            // _ultraLabelTimeUnit
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance2");
            this._ultraLabelTimeUnit.Appearance = appearance1;
            resources.ApplyResources(this._ultraLabelTimeUnit, "_ultraLabelTimeUnit");
            this._ultraLabelTimeUnit.Name = "_ultraLabelTimeUnit";
            // 
            // _ultraLabelStopTime
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraLabelStopTime.Appearance = appearance3;
            resources.ApplyResources(this._ultraLabelStopTime, "_ultraLabelStopTime");
            this._ultraLabelStopTime.Name = "_ultraLabelStopTime";
            // 
            // _ultraNumericStopTime
            // 
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraNumericStopTime.Appearance = appearance4;
            this._ultraNumericStopTime.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericStopTime, "_ultraNumericStopTime");
            this._ultraNumericStopTime.MaskInput = "nnnn.nn";
            this._ultraNumericStopTime.MaxLength = 15;
            this._ultraNumericStopTime.MaxValue = null;
            this._ultraNumericStopTime.MinValue = null;
            this._ultraNumericStopTime.Name = "_ultraNumericStopTime";
            this._ultraNumericStopTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericStopTime.PromptChar = ' ';
            this._ultraNumericStopTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericStopTime.ValueChanged += new System.EventHandler(this._ultraNumericStopTime_ValueChanged);
            this._ultraNumericStopTime.Enter += new System.EventHandler(this._ultraNumericStopTime_Enter);
            this._ultraNumericStopTime.Leave += new System.EventHandler(this._ultraNumericStopTime_Leave);
            // 
            // _ultraPanelAutoPurge
            // 
            this._ultraPanelAutoPurge.ClientArea.Controls.Add(this._ultraCheckExecuteAutoPurge);
            resources.ApplyResources(this._ultraPanelAutoPurge, "_ultraPanelAutoPurge");
            this._ultraPanelAutoPurge.Name = "_ultraPanelAutoPurge";
            // 
            // MethodUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.HeaderIcon = global::Calvetix.LCDriver.CBM20A.SystemController.Properties.Resources.icon_CBM;
            this.Name = "MethodUI";
            this.VisibleErrorBar = true;
            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ClientArea.PerformLayout();
            this._ultraPanelMain.ResumeLayout(false);
            this._ultraPanelAdvanced.ClientArea.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAutoPurge)).EndInit();
            this._ultraExpandableAutoPurge.ResumeLayout(false);
            this._ultraExpandableAutoPurge.PerformLayout();
            this._ultraExpandableGroupBoxAutoPurge.ResumeLayout(false);
            this._ultraExpandableGroupBoxAutoPurge.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckExecuteAutoPurge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableExternalOutput)).EndInit();
            this._ultraExpandableExternalOutput.ResumeLayout(false);
            this._ultraExpandableExternalOutput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this._tableLayoutPanelGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxExternalOutput)).EndInit();
            this._ultraGroupBoxExternalOutput.ResumeLayout(false);
            this._ultraGroupBoxExternalOutput.PerformLayout();
            this._ultraPanelStopTime.ClientArea.ResumeLayout(false);
            this._ultraPanelStopTime.ClientArea.PerformLayout();
            this._ultraPanelStopTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericStopTime)).EndInit();
            this._ultraPanelAutoPurge.ClientArea.ResumeLayout(false);
            this._ultraPanelAutoPurge.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
    }
}

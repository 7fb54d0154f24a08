/*
 * Edits a system controller's method in a WinForms panel: stop time, the auto-purge flag, the time
 * program, external output and auto-purge warm-up settings. SetConfigSettings parses configuration
 * XML, sets the header, decides which areas are visible, and builds the time program command list;
 * if no method data is loaded yet, it creates default method settings and applies them.
 * SetMethodSettings parses method XML and falls back to the configuration embedded in it when none
 * is set, then pushes the values into the controls through UpdateUI. GetMethodSettings validates
 * the inputs, reads the controls back into the same MethodData, embeds the current configuration
 * and serializes the result. The dirty state combines this panel's own flag with the flags of its
 * three sub-panels. Resource property writes are applied here first and then forwarded to
 * registered pump or oven resources.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using Calvetix.UniversalControl;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.InterfaceAccess;
using Calvetix.UniversalControl.DataInterfaces;

using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;

namespace Calvetix.BELRARO.CBM20A.SystemController
{
    /// <summary>
    ///コントロールUIクラス
    /// </summary>
    ///<seealso cref="MethodBaseUI"/>
    public class MethodUI : MethodBaseUI,
        IUCUIMethodModifyState,
        IUCUIMethodBase,
        IUCUIMethodBaseEvents,
        IUCUIMethodModifyStateEvents,
        IUCIFBase,
        IUCInterfaceAccessConsumer,
        IUCInterfaceAccessProvider,
        IUCResourcesProvider
    {
        #region Const

        /// <summary>
        /// タイムプログラムのエラーIndexベース値
        /// </summary>
        private static readonly int TIME_PROGRAM_ERROR_BASE_INDEX = 1000;

        #endregion

        #region member variable

        #region public member variable

        /// <summary>
        /// Configuration設定
        /// </summary>
        private ConfigData _configData = null;

        /// <summary>
        /// コントロール設定
        /// </summary>
        private MethodData _data = null;

        /// <summary>
        /// Readonlyモード
        /// </summary>
        private bool _isReadOnly = false;

        /// <summary>
        /// 変更フラグ
        /// true:dirtyあり false:dirtyなし
        /// </summary>
        private bool _isDirty = false;

        /// <summary>
        /// リソースデータ</summary>
        private MethodUIResourceProcedure _resourceProcedure = new MethodUIResourceProcedure();

        /// <summary>
        /// リソースオブジェクト</summary>
        private MethodUIResources _resources = new MethodUIResources();

        #endregion // public member variable
        #region private member variable

        /// <summary>
        /// リソース格納用リスト
        /// </summary>
        private List<IUCResources> _resourceList = new List<IUCResources>();

        /// <summary>
        /// LCメソッド用ストップタイム
        /// </summary>
        private double _lcStopTime = 0;

        /// <summary>
        /// FastLCメソッド用ストップタイム
        /// </summary>
        private double _stopTime = 0;

        #endregion // private member variable

        #region designer member variable

        /// <summary>
        /// Container for designer components; Dispose releases it only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ExternalOutputUI _externalOutputUI;
        private UltraExpandableGroupBox _ultraExpandableAutoPurge;
        private UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxAutoPurge;
        private AutoPurgeSettingsUI _autoPurgeUI;
        private UltraCheckEditor _ultraCheckExecuteAutoPurge;
        private UltraExpandableGroupBox _ultraExpandableExternalOutput;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        /// <summary>
        /// Shows errors for controls other than CalvetixNumericEditor, which carry their own
        /// ErrorText (see SetErrorProvider).
        /// </summary>
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanelGeneral;
        private UltraPanel _ultraPanelAutoPurge;
        private UltraPanel _ultraPanelExternalOutput;
        private UltraPanel _ultraPanelStopTime;
        private UltraLabel _ultraLabelTimeUnit;
        private UltraLabel _ultraLabelStopTime;
        /// <summary>
        /// Stop time editor; its value is read back in GetMethodData, with _stopTime as the
        /// fallback when the value cannot be cast to double.
        /// </summary>
        private CalvetixNumericEditor _ultraNumericStopTime;
        private UltraLabel _ultraLabelExternalOutput;

        #endregion // designer member variable

        #endregion // member variable

        /// <summary>
        ///コントロールUIクラスのデフォルトコンストラクタ
        /// </summary>
        public MethodUI()
        {
            // Must run first, because the lines below set properties on controls it creates.
            InitializeComponent();

            // ヘルプメニュー用IDの設定
            _helpID = UIHelpProcedure.EnumHelpID.RC_Method_SystemController_SystemController;

            // 外部出力の展開エリアをターミナル文字で展開するよう設定
            _ultraExpandableExternalOutput.CreationFilter = new CreatingTextUIElement();
            // オートパージの展開エリアをターミナル文字で展開するよう設定
            _ultraExpandableAutoPurge.CreationFilter = new CreatingTextUIElement();

            // Routes writes to _resources properties into _resources_SetResourcePropertyEvent.
            // That handler updates local state and forwards the write to the registered pump or
            // oven resources.
            _resources.SetResourcePropertyEvent += new MethodUIResources.SetResourcePropertyEventHandler(_resources_SetResourcePropertyEvent);
            // Links the resource object to the procedure whose key values (module type, port,
            // name, time program commands, flow, pump mode) are read and written later.
            _resourceProcedure.SetMethodUIResource(_resources);

            // タイムプログラムパネルの初期化
            _timeProgramUI.Procedure = new TimeProgramUIProcedure();
            _timeProgramUI.CommandModule = TimeProgramConstant.EnumModule.Controller;
            // Time program errors are indexed from 1000, while InitializeComponent gives the
            // auto-purge panel a base index of 0.
            _timeProgramUI.FormErrorBaseIndex = TIME_PROGRAM_ERROR_BASE_INDEX;
        }

        #region implements IUCUIMethodModifyState

        /// <summary>
        /// Configuration設定設定メソッド
        /// </summary>
        /// <param name="xmlConfigSettings">configurationのXML文字列</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // コンフィグ内容をセットする
            object configData = null;
            // On malformed XML TryParse reports false, and a result of another type fails the
            // ConfigData cast below; both cases take the logging branch.
            bool isOK = XmlUtil.TryParse((string)xmlConfigSettings, ConfigData.Serializer, out configData);
            // The field is set only after the check, so a failed parse keeps the configuration
            // set earlier.
            if (!isOK || configData as ConfigData == null)
            {
                // Logs at Warn level and raises LogEntry through NotifyLogEntry; the method then
                // returns without throwing.
                NotifyLogEntry(Properties.Resources.InvalidConfigurationSettingsLocalized,
                               Properties.Resources.InvalidConfigurationSettingsEn);

                return;
            }
            _configData = configData as ConfigData;

            // GetModelName yields an empty string for models other than CBM20A and CBM20Alite, so
            // the header then shows no model name.
            base.HeaderText = this.GetModelName(_configData.Model);
            base.HeaderSubText = string.Empty;

            // FastLCの場合はLCタイムプログラムを表示しない
            _timeProgramUI.IsFastLC = _configData.FastLC;

            //リソースプロパティの設定
            this.UpdateResourceProperty();

            // リソースの更新
            _resourceProcedure.CreateCommandList(_configData);

            // タイムプログラムコマンド数が0の場合は表示しない
            if (_resourceProcedure.KeyValueTimeProgramCommand.Entries == null
                || _resourceProcedure.KeyValueTimeProgramCommand.Entries.Length == 0)
            {
                // タイムプログラム非表示
                this.IsVisibleTimeProgram = false;
            }
            else
            {
                // タイムプログラム表示
                this.IsVisibleTimeProgram = true;
                // Runs only when the command list built just above has entries. It uses the module
                // type, port and name held in the procedure's key values.
                _timeProgramUI.AddTimeProgramCommandCollection(
                    _resourceProcedure.KeyValueModuleType.Value
                    , _resourceProcedure.KeyValueModulePortNo.Value
                    , _resourceProcedure.KeyValueModuleName.Value
                    , _resources);
            }

            // 追加情報 外部出力
            _externalOutputUI.Model = _configData.Model;

            // These flags must be assigned before the visibility check below, which reads
            // IsInstalledOven back from the panel.
            _autoPurgeUI.SystemPumpMode = _configData.PumpOperationMode;
            _autoPurgeUI.IsInstalledPumpA = _configData.InstalledDevice.PumpA_Installed;
            _autoPurgeUI.IsInstalledPumpB = _configData.InstalledDevice.PumpB_Installed;
            _autoPurgeUI.IsInstalledPumpC = _configData.InstalledDevice.PumpC_Installed;
            _autoPurgeUI.IsInstalledPumpD = _configData.InstalledDevice.PumpD_Installed;
            _autoPurgeUI.IsDirectInjection = _configData.Attribute_AutosamplerIsDirectInjection;
            _autoPurgeUI.IsInstalledOven = _configData.Attribute_ContainOven;
            // Passes the model of each of the four pumps; the installed flags set just above go in
            // as separate properties.
            _autoPurgeUI.SetConfigSettings(_configData.InstalledDevice.PumpA_Model,
                                           _configData.InstalledDevice.PumpB_Model,
                                           _configData.InstalledDevice.PumpC_Model,
                                           _configData.InstalledDevice.PumpD_Model);

            // Pumpが接続されている時はStopTimeを表示しない
            _ultraPanelStopTime.Visible = !_configData.Attribute_ContainPump;

            // Autosamplerない場合は、オートバージエリアを表示しない
            if (!_configData.InstalledDevice.Sampler_Installed)
            {
                // Without an autosampler both the expandable auto-purge area and the execute check
                // box panel are hidden.
                _ultraExpandableAutoPurge.Visible = false;
                _ultraPanelAutoPurge.Visible = false;
            }
            else if (!_configData.Attribute_ContainPump && !_autoPurgeUI.IsInstalledOven)
            { // PumpもOvenも接続されていない
                // Example: sampler installed, no pump and no oven gives this branch, so both areas
                // are hidden; sampler plus pump, or sampler plus oven, reaches the else branch and
                // shows them.
                _ultraExpandableAutoPurge.Visible = false;
                _ultraPanelAutoPurge.Visible = false;
            }
            else
            {
                _ultraExpandableAutoPurge.Visible = true;
                _ultraPanelAutoPurge.Visible = true;
            }

            // Defaults are generated only when no method data exists. SetMethodSettings does not
            // call back into this method here, because _configData has already been set above.
            if (_data == null)
            {
                try
                {
                    // 読み込むデータがなければデフォルト値を挿入する
                    string defaultMethodSettings = "";
                    // Builds default method XML from the same configuration XML; ProcessIF is
                    // created only for this call.
                    MethodBaseUI.SetDefaultMethodSetting(new ProcessIF(), xmlConfigSettings, out defaultMethodSettings);
                    SetMethodSettings(defaultMethodSettings);
                }
                catch (System.Exception ex)
                {
                    // Any failure while creating or applying the defaults is rethrown as an
                    // argument exception that wraps the original.
                    throw ExceptionHelper.CreateArgumentException(Properties.Resources.InvalidConfigurationSettingsEn, ex, true);
                }
            }

        }

        /// <summary>
        /// コントロールUIMethodパラメータ設定メソッド
        /// </summary>
        /// <param name="xmlMethodSettings">コントロールUIのMethodパラメータを含むXMLデータ</param>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            // Methodパラメータを格納する
            object methodData = null;
            bool isOK = XmlUtil.TryParse((string)xmlMethodSettings, MethodData.Serializer, out methodData);
            // Unlike the configuration field, _data is assigned before the check, so a result that
            // is not MethodData leaves _data null. A later SetConfigSettings then generates
            // defaults.
            _data = methodData as MethodData;
            if (!isOK || _data == null)
            {
                // Logs and returns without throwing; the controls keep their current values.
                NotifyLogEntry(InvalidMethodLogMessageLocalized,
                               InvalidMethodLogMessageEn);
                return;
            }


            // Configuration設定チェック
            if (_configData == null)
            {
                // Configuration設定を設定してもらう
                if (string.IsNullOrEmpty(_data.ConfigurationXml))
                {
                    NotifyLogEntry("Configuration is not setting in method settings xml.",
                                   "Configuration is not setting in method settings xml.");
                    // RapidControlによるExceptionをキャッチして、ConfigurationXmlをもう一度取り直す挙動仕様によりSetMethodSettingsの
                    // _configData == nullの時のExceptionをキャッチ（今回定義するExceptionではなく、RCFatalExceptionになることが多い）した場合、
                    // 以降の処理を全く実行しなくなり、システムはフリーズ状態になる。
                    // 本来そのキャッチのフローとしては見えないはずで、システムフリーズにするようなことはしないようにするためにRCFatalExceptionを投げる。
                    throw ExceptionHelper.CreateRCFatalException("Configuration is not setting in method settings xml.", true);
                }

                // config情報が有効かどうか確認する
                try
                {
                    // Uses the embedded configuration. Because _data is already non-null,
                    // SetConfigSettings skips its default-generation step and does not call this
                    // method again.
                    this.SetConfigSettings(_data.ConfigurationXml);
                }
                catch (Calvetix.UniversalControl.Types.UCFatalException)
                {
                    // A fatal exception from the embedded configuration clears the field, so the
                    // check below stops the load.
                    _configData = null;
                }
            }

            // _configDataがnullな場合は、Configuration設定が不明なので
            // メソッド設定を行わせない
            if (_configData == null)
            {
                // Also reached when the embedded configuration failed to parse, because
                // SetConfigSettings returns early without setting the field.
                NotifyLogEntry("Configuration is not setting",
                               "Configuration is not setting");
                throw ExceptionHelper.CreateRCFatalException("Configuration is not setting", true);
            }


            // 画面更新
            UpdateUI();
            // UpdateUI pushes values into the editors, which can raise ValueChanged and mark the
            // panel dirty; clearing the flag afterwards leaves a freshly loaded method clean.
            _isDirty = false;
        }

        /// <summary>
        /// コントロールUIMethodパラメータ取得メソッド
        /// </summary>
        /// <param name="xmlMethodSettings">コントロールUIのMethodパラメータを含むXMLデータ</param>
        public void GetMethodSettings(out string xmlMethodSettings)
        {
            // Supplies an empty object so GetMethodData has something to fill when no settings
            // were ever loaded.
            if (_data == null)
            {
                _data = new MethodData();
            }

            // Validation runs before anything is read back; on failure nothing is copied into
            // _data and a data exception is thrown.
            if (!ValidateMethodSettings())
            {
                throw ExceptionHelper.CreateDataException("ValidateMethodSettings is failed", true);
            }

            GetMethodData();

            // Embeds the current configuration so that SetMethodSettings can restore it later when
            // no configuration has been set.
            _data.ConfigurationXml = XmlUtil.GetSerializedString(typeof(ConfigData), _configData);

            // Methodパラメータを文字列化して取得する
            xmlMethodSettings = XmlUtil.GetSerializedString(typeof(MethodData), _data);
        }

        /// <summary>
        /// メソッドパラメータ入力チェック
        /// </summary>
        /// <returns>入力チェック</returns> 
        public Boolean ValidateMethodSettings()
        {
            // Every check is called even after an earlier one fails, so the error display of each
            // area is refreshed at once rather than stopping at the first error.
            Boolean result = true;

            if (!this.ValidateData())
            {
                result = false;
            }

            if (!_externalOutputUI.ValidateData())
            {
                result = false;
            }

            if (!_autoPurgeUI.ValidateData())
            {
                result = false;
            }

            if (!_timeProgramUI.ValidateData(true))
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// ヘルプダイアログを表示する
        /// </summary>
        public void ShowHelp()
        {
            // Uses the help ID set in the constructor.
            base.ShowHelpDialog();
        }

        #endregion

        #region IUIMethodModifyState

        /// <summary>
        /// UIがDeviceTypeに対応するタブを保有していたら、dataに対応したパネルを表示する。
        /// </summary>
        /// <param name="deviceType">System Controllerではこのパラメータは無効です</param>
        /// <param name="data">System Controllerではこのパラメータは無効です</param>
        public void ActivateTab(int deviceType, int data)
        {
            // System Controller has no tabs to switch, so both arguments are ignored.
            return;
        }
        #endregion

        #region Implements IUCUIMethodBase

        /// <summary>
        /// ドライバリクエストイベント
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// ログ用イベント
        /// </summary>
        public event LogEntryEventHandler LogEntry;

        /// <summary>
        /// エキスパートトレースの取得
        /// </summary>
        public event UpdateExpectedTraceEventHandler UpdateExpectedTrace;

        /// <summary>
        /// エキスパートトレースイベント発行メソッド
        /// </summary>
        /// <param name="traceNumber">トレース番号</param>
        /// <param name="time">タイムデータ</param>
        /// <param name="data">信号データ</param>
        private void FireUpdateExpectedTrace(int traceNumber, double[] time, double[] data)
        {
            // Exceptions thrown by a handler are logged at Debug level and swallowed, so the
            // caller carries on.
            if (this.UpdateExpectedTrace != null)
            {
                try
                {
                    this.UpdateExpectedTrace(traceNumber, time, data);
                }
                catch (Exception ex)
                {
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Debug, ex.Message);
                }
            }
        }

        /// <summary>
        /// ドライバリクエストイベント発行メソッド
        /// </summary>
        /// <param name="identifiers">識別名リスト</param>
        /// <param name="driverRequestList">ドライバリクエストデータリスト</param>
        private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
        {
            // Does nothing when no handler is attached.
            if (this.DriverRequest != null)
            {
                this.DriverRequest(identifiers, ref driverRequestList);
            }
        }
        #endregion

        #region IUIMethodModifyState

        /// <summary>
        ///変更フラグを返却
        /// </summary>
        /// <returns>true:変更あり false:変更なし</returns>
        public bool IsDirty()
        {
            // Example: own flag false, time program false, auto-purge true gives true; every
            // source has to be clean for the result to be false.
            bool isDirty = _isDirty;
            isDirty = isDirty || _timeProgramUI.IsDirty;
            isDirty = isDirty || _autoPurgeUI.IsDirty;
            isDirty = isDirty || _externalOutputUI.IsDirty;
            return isDirty;
        }

        /// <summary>
        /// Readonlyモード設定メソッド
        /// </summary>
        /// <param name="readOnly">設定値 true:readonlyモード</param>
        public void SetReadOnlyMode(bool readOnly)
        {
            // The stored flag is read by the ValidateCheckState handler to refuse toggling the
            // auto-purge check box; the three sub-panels receive the same mode.
            _isReadOnly = readOnly;
            _timeProgramUI.SetReadOnlyMode(readOnly);
            _autoPurgeUI.SetReadOnlyMode(readOnly);
            _externalOutputUI.SetReadOnlyMode(readOnly);
        }

        /// <summary>
        /// 行内変更イベント
        /// タイムプログラム変更時に発生
        /// </summary>
        public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent;

        #endregion

        #region IUCUIMethodBaseEvents

        /// <summary>
        /// アクセスインターフェースの設定	
        /// </summary>
        /// <param name="interfaceAccess">アクセスインターフェース</param>
        public void SetInterfaceAccessProvider(IUCInterfaceAccessProvider interfaceAccess)
        {
            // A null or non-resource provider is ignored silently and nothing is registered.
            if (interfaceAccess == null)
            {
                return;
            }

            // リソースプロバイダインターの取得
            IUCResourcesProvider provider = interfaceAccess as IUCResourcesProvider;
            if (provider == null)
            {
                // リソースプロバイダインターフェースをサポートしない場合は
                // リソースの取得ができないので処理を終了する。
                return;
            }

            // プロバイダーからリソースプロパティの情報を取得する
            IUCResources resources;
            // Requests the same resource set ID that GetResourceInterface on this class answers
            // with its own _resources.
            provider.GetResourceInterface(
                MethodUIResources.ID_RESOURCE_PROPERTIES, out resources);

            // 処理を終了する。
            if (resources == null)
            {
                return;
            }

            IUCKeyValue resultKeyValue;
            IUCResourceResult result;

            // モジュールタイプ
            result = resources.GetResourceProperty(
                MethodUIResources.ID_MODULE_TYPE, out resultKeyValue);
            // A resource set whose module type cannot be read is not registered, and the time
            // program block below is skipped.
            if (result.ResourceResult != EResourceResult.OK)
            {
                return;
            }
            // Registered sets later receive forwarded property writes in
            // _resources_SetResourcePropertyEvent, but only when their module type is pump or
            // oven.
            _resourceList.Add(resources);

            // モジュールポート
            result = resources.GetResourceProperty(
                MethodUIResources.ID_MODULE_PORT, out resultKeyValue);

            // モジュールネーム
            result = resources.GetResourceProperty(
                MethodUIResources.ID_MODEL_NAME, out resultKeyValue);

            // タイムプログラムコマンド数が0の場合は表示しない
            if (_resourceProcedure.KeyValueTimeProgramCommand.Entries == null
                || _resourceProcedure.KeyValueTimeProgramCommand.Entries.Length == 0)
            {
                // タイムプログラム非表示
                this.IsVisibleTimeProgram = false;
            }
            else
            {
                // タイムプログラム表示
                this.IsVisibleTimeProgram = true;
                // Same block as in SetConfigSettings; it reads this panel's procedure key values,
                // not the provider's resources.
                _timeProgramUI.AddTimeProgramCommandCollection(
                    _resourceProcedure.KeyValueModuleType.Value
                    , _resourceProcedure.KeyValueModulePortNo.Value
                    , _resourceProcedure.KeyValueModuleName.Value
                    , _resources);
            }
        }

        /// <summary>
        /// リソースインターフェースの取得	
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="resources"></param>
        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            // Any identifier other than ID_RESOURCE_PROPERTIES yields null.
            if (identifier == MethodUIResources.ID_RESOURCE_PROPERTIES)
            {
                resources = this._resources;
            }
            else
            {
                resources = null;
            }
        }

        #endregion

        #region Private Method

        /// <summary>
        /// メソッドパラメータ入力チェック
        /// </summary>
        /// <returns>入力チェック</returns>
        public Boolean ValidateData()
        {
            // Only the stop time is checked here; the sub-panels are checked in
            // ValidateMethodSettings.
            Boolean result = true;

            // ストップタイムチェック
            if (!this.ValidateStopTime())
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 画面描画メソッド
        /// </summary>
        private void UpdateUI()
        {
            // _stopTime is the fallback GetMethodData uses when the editor value cannot be read.
            // It is the loaded stop time without a pump, and a fixed 0.01 with a pump, where the
            // stop time panel is hidden.
            if (!_configData.Attribute_ContainPump)
            {
                _stopTime = _data.StopTime;
            }
            else
            {
                _stopTime = 0.01;
            }

            // ストップタイム
            _ultraNumericStopTime.Value = _data.StopTime;

            // 実行フラグ
            _ultraCheckExecuteAutoPurge.Checked = _data.ExecuteAutoPurge;

            // タイムプログラム
            UpdateTimeProgramPanel();

            // 外部出力
            UpdateExternalOutputPanel();

            // オートパージ
            UpdateAutoPurgePanel();

            // 入力内容を検証してエラー表示を更新する
            ValidateMethodSettings();

            _isDirty = false;
        }

        /// <summary>
        /// タイムプログラムパネルの画面描画メソッド
        /// </summary>
        private void UpdateTimeProgramPanel()
        {
            // Wraps the loaded time program for the panel; the same list is then counted for the
            // resource key value.
            TimeProgramUI.TimeProramUIData timeProgramUIData = new TimeProgramUI.TimeProramUIData();
            timeProgramUIData.TimeProgram = _data.TimeProgram;

            _timeProgramUI.UpdateUI(timeProgramUIData);

            // TimeProgramLines
            _resourceProcedure.KeyValueTimeProgramLine.Value = timeProgramUIData.TimeProgram.Count;

            // _lcStopTime is captured only while it is still 0.0. Example: a first load with 10.0
            // stores 10.0, and a second load with 5.0 keeps 10.0; a first load with 0.0 leaves it
            // for the next load to set.
            if (_lcStopTime.Equals(0.0))
            {
                _lcStopTime = _data.StopTime;
            }
        }

        /// <summary>
        /// 外部出力パネルの設定データ描画メソッド
        /// </summary>
        private void UpdateExternalOutputPanel()
        {
            // Only Power and Event make up the external output data, both in this direction and in
            // GetDataExternalOutputPanel.
            ExternalOutputUI.AdvancedData advancedData = new ExternalOutputUI.AdvancedData();
            advancedData.Power = _data.Power;
            advancedData.Event = _data.Event;
            _externalOutputUI.UpdateUI(advancedData);
        }

        /// <summary>
        /// オートパージパネルの設定データ描画メソッド
        /// </summary>
        private void UpdateAutoPurgePanel()
        {
            // Maps the warm-up fields of the method data to the panel's names, such as
            // WarmUpWaitTime to WaitTime and WarmUpFlow to Flow.
            AutoPurgeSettingsUI.AutoPurgeData autoPurgeData = new AutoPurgeSettingsUI.AutoPurgeData();
            autoPurgeData.WaitTime = _data.WarmUpWaitTime;
            autoPurgeData.Flow = _data.WarmUpFlow;
            autoPurgeData.FlowB = _data.WarmUpFlowB;
            autoPurgeData.FlowC = _data.WarmUpFlowC;
            autoPurgeData.FlowD = _data.WarmUpFlowD;
            autoPurgeData.OvenTurnOnAfterPurge = _data.OvenTurnOnAfterPurge;
            autoPurgeData.ReccoveryPumpState = _data.ReccoveryPumpState;
            _autoPurgeUI.UpdateUI(autoPurgeData);
        }

        /// <summary>
        /// メソッドパラメータ取得(画面→メソッドパラメータ)
        /// </summary>
        /// <returns>true:完了 false:入力エラー</returns>
        private bool GetMethodData()
        {
            // Unboxing the editor value throws when it is empty or not a boxed double; the catch
            // then substitutes _stopTime.
            try
            {
                // ストップタイム
                _data.StopTime = (double)_ultraNumericStopTime.Value;
            }
            catch (Exception)
            {
                // 取得できない場合は保持しているストップタイムを使用する
                _data.StopTime = _stopTime;
            }

            // 実行フラグ
            _data.ExecuteAutoPurge = _ultraCheckExecuteAutoPurge.Checked;

            // タイムプログラム
            this.GetDataTimeProgramPanel();

            // 外部出力
            this.GetDataExternalOutputPanel();

            // オートパージ
            this.GetDataAutoPurgePanel();

            // Returns true on every path; GetMethodSettings does not use the result.
            return true;
        }

        /// <summary>
        /// タイムプログラムパネルのメソッドパラメータ取得メソッド(画面→メソッドパラメータ)
        /// </summary>
        private void GetDataTimeProgramPanel()
        {
            TimeProgramUI.TimeProramUIData timeProgramUIData = null;
            // The second argument is true, as in the ValidateData(true) call on the same panel.
            _timeProgramUI.GetData(out timeProgramUIData, true);

            // When the panel returns no data, the previously held time program is kept.
            if (timeProgramUIData != null)
            {
                _data.TimeProgram = timeProgramUIData.TimeProgram;
            }
        }

        /// <summary>
        /// 外部出力パネルのメソッドパラメータ取得メソッド(画面→メソッドパラメータ)
        /// </summary>
        private void GetDataExternalOutputPanel()
        {
            ExternalOutputUI.AdvancedData advancedData = null;
            // Reads Power and Event back into the method data.
            _externalOutputUI.GetData(out advancedData);
            _data.Power = advancedData.Power;
            _data.Event = advancedData.Event;
        }

        /// <summary>
        /// オートパージパネルのメソッドパラメータ取得メソッド(画面→メソッドパラメータ)
        /// </summary>
        private void GetDataAutoPurgePanel()
        {
            AutoPurgeSettingsUI.AutoPurgeData autoPurgeData = null;
            // Copies each warm-up value back under the method data's names, the reverse of
            // UpdateAutoPurgePanel.
            _autoPurgeUI.GetData(out autoPurgeData);
            _data.WarmUpWaitTime = autoPurgeData.WaitTime;
            _data.WarmUpFlow = autoPurgeData.Flow;
            _data.WarmUpFlowB = autoPurgeData.FlowB;
            _data.WarmUpFlowC = autoPurgeData.FlowC;
            _data.WarmUpFlowD = autoPurgeData.FlowD;
            _data.OvenTurnOnAfterPurge = autoPurgeData.OvenTurnOnAfterPurge;
            _data.ReccoveryPumpState = autoPurgeData.ReccoveryPumpState;
            // After copying, the same data object is pushed back into the panel.
            _autoPurgeUI.UpdateUI(autoPurgeData);
        }

        /// <summary>
        /// Model名称文字列取得メソッド
        /// </summary>
        /// <param name="modelType">Model種類</param>
        /// <returns>Model名称文字列</returns>
        private string GetModelName(EnumSysconType modelType)
        {
            string modelName = string.Empty;

            // Any other model type falls to default and leaves the empty string.
            switch (modelType)
            {
                case EnumSysconType.CBM20A:
                    modelName = Properties.Resources.ModelType_CBM_20A;
                    break;
                case EnumSysconType.CBM20Alite:
                    modelName = Properties.Resources.ModelType_CBM_20Alite;
                    break;
                default:
                    break;
            }

            return modelName;
        }

        /// <summary>
        /// 入力チェック(StopTime)
        /// </summary>
        /// <returns>入力チェック</returns>
        private bool ValidateStopTime()
        {
            // Clears the old error first, so a value that is now valid loses its marker.
            this.SetErrorProvider(_ultraNumericStopTime, string.Empty);

            bool ret = true;

            double minVal = MethodData.MIN_TIMEPROGRAM_TIME;
            // Checks the editor against MIN_TIMEPROGRAM_TIME to MAX_TIMEPROGRAM_TIME, the same
            // range used for time program times.
            if (!this.ValidateNumeric(_ultraNumericStopTime, minVal, MethodData.MAX_TIMEPROGRAM_TIME))
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// UltraNumericEditorのInputMaskに文字フォーマットを設定する
        /// </summary>
        /// <param name="ultraNumericEditor">設定対象のUltraNumericEditor</param>
        /// <param name="changeDigitValue">UltraNumericEditorの値が回転数字の時の値</param> 
        private void SetNumericEditorInputMask(CalvetixNumericEditor ultraNumericEditor, double changeDigitValue)
        {
        }

        /// <summary>
        /// コントロールのエラープロバイダーに設定を行う
        /// </summary>
        /// <param name="sender">コントロールオブジェクト</param>
        /// <param name="message">メッセージ</param>
        protected override void SetErrorProvider(Control sender, string message)
        {
            // エラープロバイダーにエラー情報をセットする
            // CalvetixNumericEditorの場合はエディタのErrorTextに設定する
            if (sender as CalvetixNumericEditor is CalvetixNumericEditor)
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                // An empty message clears the ErrorProvider icon for that control.
                _errorProvider.SetError(sender, message);
            }

            // The control's TabIndex serves as the sender ID. The event goes through the same
            // AddErrorEvent path that the sub-panels' errors use.
            AddErrorInformationEventArgs addErrorInformationEventArgs = new AddErrorInformationEventArgs(this);
            addErrorInformationEventArgs.SenderID = sender.TabIndex;
            addErrorInformationEventArgs.Message = message;
            this.AddErrorEvent(sender, addErrorInformationEventArgs);
        }

        /// <summary>
        /// ExpandableAdvancedAreaの展開/格納を切り替えたときに発生するイベント
        /// </summary>
        /// <param name="sender">発生元オブジェクト(ExpandableAdvancedArea)</param>
        /// <param name="e">パラメータ</param>
        private void ExpandableAdvancedArea_ExpandedStateChanged(object sender, EventArgs e)
        {
            // Height is adjusted only on expanding: the child panel's height plus
            // EXPANDABLE_HEADER_HEIGHT. Example: a 150-pixel panel gives 150 +
            // EXPANDABLE_HEADER_HEIGHT. Collapsing is left to the group box.
            UltraExpandableGroupBox ultraExpandable = sender as UltraExpandableGroupBox;
            if (ultraExpandable != null)
            {
                if (ultraExpandable.Expanded)
                {
                    if (sender == _ultraExpandableAutoPurge)
                    { // オートパージエリア
                        _ultraExpandableAutoPurge.Height = _autoPurgeUI.Height
                                                           + MethodBaseUI.EXPANDABLE_HEADER_HEIGHT;
                    }
                    else if (sender == _ultraExpandableExternalOutput)
                    { // 外部出力エリア
                        _ultraExpandableExternalOutput.Height = _externalOutputUI.Height
                                                                + MethodBaseUI.EXPANDABLE_HEADER_HEIGHT;
                    }
                }
            }
        }

        /// <summary>
        /// エラープロパイダーに情報を設定するときのイベント
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">パラメータ</param>
        /// <remarks>
        /// 子フォームで扱うエラー情報に、エリア名称をセクション情報として付与する。
        /// </remarks>
        private void AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            // Errors from a sub-panel get that area's header text as their section name; any other
            // error passes through without one.
            if (e.Parent == _autoPurgeUI)
            { // オートパージ
                // オートパージ名称をセット
                e.AddSectionName(_ultraExpandableAutoPurge.Text);
            }
            else if (e.Parent == _externalOutputUI)
            { // 外部出力
                // 外部出力 Advanced名称をセット
                e.AddSectionName(_ultraExpandableExternalOutput.Text);
            }

            this.AddErrorMessage(sender, e);
        }

        /// <summary>
        /// パネルの値が変化したときに発生するイベント
        /// </summary>
        private void UserControlUI_DirtyEvent()
        {
            // Every child change ends here, including the auto-purge check box, whose
            // CheckedValueChanged is wired to the stop time ValueChanged handler.
            _isDirty = true;
            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }

        /// <summary>
        /// ストップタイムにフォーカスが入ったときのイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void _ultraNumericStopTime_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// ストップタイムのValidateを行う
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void _ultraNumericStopTime_Leave(object sender, EventArgs e)
        {
            // _stopTime changes only for a valid entry, so the GetMethodData fallback holds the
            // last valid stop time.
            bool isValid = this.ValidateStopTime();
            if (isValid)
            {
                Double value = (double)_ultraNumericStopTime.Value;
                _stopTime = value;
            }
        }

        /// <summary>
        /// タイマー値が変化したときに発生するイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void _ultraNumericStopTime_ValueChanged(object sender, EventArgs e)
        {
            // Any change to the stop time editor or the auto-purge check box marks the panel
            // dirty.
            UserControlUI_DirtyEvent();
        }

        /// <summary>
        /// 実行フラグの変更を拒否する
        /// </summary>
        /// <param name="sender">発生元オブジェクト</param>
        /// <param name="e">イベント</param>
        private void _ultraCheckExecuteAutoPurge_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            UltraCheckEditor checkEditor = sender as UltraCheckEditor;
            if (checkEditor != null)
            {
                // READONLYの場合
                if (_isReadOnly)
                {
                    // In read-only mode the new state is reset to the current one, so the click
                    // has no effect.
                    e.NewCheckState = checkEditor.CheckState;
                }
            }
        }

        #endregion

        #region リソース関連メソッド

        /// <summary>
        /// UIとしてのリソース更新
        /// </summary>
        private void UpdateResourceProperty()
        {
        }

        /// <summary>
        /// リソースプロパティの値設定イベントアクセスメソッド
        /// </summary>
        /// <param name="sender">発生元リソースクラスオブジェクト</param>
        /// <param name="e">リソースプロパティ引数クラス</param>
        /// <returns>
        ///  1) EResourceResult.OK		        ：自身のハンドリングがエラーなしに完了した場合
        /// 	2) EResourceResult.PropertyIsReadOnly	：プロパティがReadOnlyの場合
        /// 	3) EResourceResult.UnknownID	：プロパティがない場合
        /// 	4) EResourceResult.UnknownResult		：原因不明のエラーの場合
        /// </returns>
        private IUCResourceResult _resources_SetResourcePropertyEvent(object sender, MethodUIResources.MethodUIResourcesEventArgs e)
        {
            // The write is applied here first; a non-OK local result is returned without
            // forwarding.
            IUCResourceResult result = UpdateThisResource(e.Value);

            if (result.ResourceResult != EResourceResult.OK)
            {
                return result;
            }

            // result is overwritten by each lookup and each set, so the value returned comes from
            // the last call made, not from all of them combined.
            foreach (IUCResources Resources in _resourceList)
            {
                IUCKeyValue resultKeyValue;
                result = Resources.GetResourceProperty(MethodUIResources.ID_MODULE_TYPE, out resultKeyValue);
                if (result.ResourceResult == EResourceResult.OK)
                {
                    IUCKeyValueInt moduleType = resultKeyValue as IUCKeyValueInt;
                    if (moduleType != null
                        && (moduleType.Value == MethodUIResources.MODULE_TYPE_PUMP
                            || moduleType.Value == MethodUIResources.MODULE_TYPE_OVEN))
                    {
                        // リソースのアップデート
                        result = Resources.SetResourceProperty(e.Value);

                        // Forwarding stops at the first resource set that does not know the
                        // property ID.
                        if (result.ResourceResult == EResourceResult.UnknownID)
                        { // リソースがない
                            break;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// このオブジェクトに渡されたリソースを更新する
        /// </summary>
        /// <param name="keyValue">値</param>
        /// <returns>設定結果</returns>
        private IUCResourceResult UpdateThisResource(IUCKeyValue keyValue)
        {
            // Unknown IDs and values of the wrong key-value type are ignored, yet still answered
            // with OK.
            IUCResourceResult TheResult = new ResourceResult(EResourceResult.OK, string.Empty);

            string ID = keyValue.ID;

            if (ID == MethodUIResources.ID_FLOW)
            {
                if (keyValue is IUCKeyValueDouble)
                {
                    // Stores the flow in the procedure's key value; nothing else is updated for
                    // this ID.
                    _resourceProcedure.KeyValueFlow.Value = ((IUCKeyValueDouble)keyValue).Value;
                }
            }
            else if (ID == MethodUIResources.ID_FLD_A_WAVELENGTH_MODE
                || ID == MethodUIResources.ID_FLD_B_WAVELENGTH_MODE
                || ID == MethodUIResources.ID_UVD_A_WAVELENGTH_MODE
                || ID == MethodUIResources.ID_UVD_B_WAVELENGTH_MODE)
            {
                if (keyValue is IUCKeyValueInt)
                {
                    // The procedure maps the detector wavelength ID to a time program module, and
                    // the time program panel is updated for that module.
                    TimeProgramConstant.EnumModule module = _resourceProcedure.UpdateWavelengthMode(ID, keyValue as IUCKeyValueInt);

                    _timeProgramUI.UpdateWavelengthMode(module, ((IUCKeyValueInt)keyValue).Value);
                }
            }
            else if (ID == MethodUIResources.ID_PUMP_A_PUMPMODE)
            {
                if (keyValue is IUCKeyValueInt)
                {
                    int pumpMode = ((IUCKeyValueInt)keyValue).Value;
                    // Only integers defined in PumpMode are accepted; any other value is dropped
                    // and the stored mode is kept.
                    if (Enum.IsDefined(typeof(PumpMode), pumpMode))
                    {
                        _resourceProcedure.PumpA_PumpMode.Value = pumpMode;
                    }
                }
            }

            return TheResult;
        }
        #endregion

        /// <summary>
        ///  ログ出力
        /// </summary>
        /// <param name="localizedMessage">ローカライズされたメッセージ</param>
        /// <param name="enMessage">英語のメッセージ</param>
        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            // The English text is always written to the driver log, even when no LogEntry handler
            // is attached.
            DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, enMessage);

            if (this.LogEntry == null)
            {
                return;
            }
            this.LogEntry(localizedMessage, enMessage);
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes its own resources after this class's components.
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethodUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this._ultraExpandableAutoPurge = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableGroupBoxAutoPurge = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._ultraCheckExecuteAutoPurge = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraExpandableExternalOutput = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._tableLayoutPanelGeneral = new System.Windows.Forms.TableLayoutPanel();
            this._ultraPanelExternalOutput = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelExternalOutput = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelStopTime = new Infragistics.Win.Misc.UltraPanel();
            this._ultraLabelTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelStopTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericStopTime = new Calvetix.BELRARO.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraPanelAutoPurge = new Infragistics.Win.Misc.UltraPanel();
            this._autoPurgeUI = new AutoPurgeSettingsUI();
            this._externalOutputUI = new ExternalOutputUI();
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
            this._ultraPanelExternalOutput.ClientArea.SuspendLayout();
            this._ultraPanelExternalOutput.SuspendLayout();
            this._ultraPanelStopTime.ClientArea.SuspendLayout();
            this._ultraPanelStopTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericStopTime)).BeginInit();
            this._ultraPanelAutoPurge.ClientArea.SuspendLayout();
            this._ultraPanelAutoPurge.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPictureDeviceIcon
            // 
            this._ultraPictureDeviceIcon.Image = Properties.Resources.icon_CBM;
            // 
            // _ultraPanelMain
            // 
            this._ultraPanelMain.ClientArea.Controls.Add(this._tableLayoutPanelGeneral);
            resources.ApplyResources(this._ultraPanelMain, "_ultraPanelMain");
            // 
            // _ultraPanelAdvanced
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
            this._timeProgramUI.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            // 
            // _ultraExpandableAutoPurge
            // 
            this._ultraExpandableAutoPurge.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableAutoPurge.Controls.Add(this._ultraExpandableGroupBoxAutoPurge);
            resources.ApplyResources(this._ultraExpandableAutoPurge, "_ultraExpandableAutoPurge");
            this._ultraExpandableAutoPurge.Expanded = false;
            this._ultraExpandableAutoPurge.ExpandedSize = new System.Drawing.Size(338, 18);
            this._ultraExpandableAutoPurge.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.None;
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance6.BackColor2 = System.Drawing.Color.Silver;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._ultraExpandableAutoPurge.HeaderAppearance = appearance6;
            this._ultraExpandableAutoPurge.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableAutoPurge.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            appearance7.Image = Properties.Resources.icon_expand_right;
            this._ultraExpandableAutoPurge.HeaderCollapsedAppearance = appearance7;
            appearance8.Image = Properties.Resources.icon_expand_down;
            this._ultraExpandableAutoPurge.HeaderExpandedAppearance = appearance8;
            this._ultraExpandableAutoPurge.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraExpandableAutoPurge.Name = "_ultraExpandableAutoPurge";
            this._ultraExpandableAutoPurge.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // _ultraExpandableGroupBoxAutoPurge
            // 
            resources.ApplyResources(this._ultraExpandableGroupBoxAutoPurge, "_ultraExpandableGroupBoxAutoPurge");
            this._ultraExpandableGroupBoxAutoPurge.Controls.Add(this._autoPurgeUI);
            this._ultraExpandableGroupBoxAutoPurge.Name = "_ultraExpandableGroupBoxAutoPurge";
            // 
            // _ultraCheckExecuteAutoPurge
            // 
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckExecuteAutoPurge.Appearance = appearance9;
            this._ultraCheckExecuteAutoPurge.Checked = true;
            this._ultraCheckExecuteAutoPurge.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this._ultraCheckExecuteAutoPurge, "_ultraCheckExecuteAutoPurge");
            this._ultraCheckExecuteAutoPurge.Name = "_ultraCheckExecuteAutoPurge";
            this._ultraCheckExecuteAutoPurge.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckExecuteAutoPurge_ValidateCheckState);
            this._ultraCheckExecuteAutoPurge.CheckedValueChanged += new System.EventHandler(this._ultraNumericStopTime_ValueChanged);
            // 
            // _ultraExpandableExternalOutput
            // 
            this._ultraExpandableExternalOutput.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableExternalOutput.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            resources.ApplyResources(this._ultraExpandableExternalOutput, "_ultraExpandableExternalOutput");
            this._ultraExpandableExternalOutput.Expanded = false;
            this._ultraExpandableExternalOutput.ExpandedSize = new System.Drawing.Size(338, 160);
            this._ultraExpandableExternalOutput.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.None;
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance10.BackColor2 = System.Drawing.Color.Silver;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._ultraExpandableExternalOutput.HeaderAppearance = appearance10;
            this._ultraExpandableExternalOutput.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableExternalOutput.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            appearance11.Image = Properties.Resources.icon_expand_right;
            this._ultraExpandableExternalOutput.HeaderCollapsedAppearance = appearance11;
            appearance12.Image = Properties.Resources.icon_expand_down;
            this._ultraExpandableExternalOutput.HeaderExpandedAppearance = appearance12;
            this._ultraExpandableExternalOutput.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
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
            this._tableLayoutPanelGeneral.Controls.Add(this._ultraPanelExternalOutput, 0, 2);
            this._tableLayoutPanelGeneral.Controls.Add(this._ultraPanelStopTime, 0, 0);
            this._tableLayoutPanelGeneral.Controls.Add(this._ultraPanelAutoPurge, 0, 1);
            this._tableLayoutPanelGeneral.Name = "_tableLayoutPanelGeneral";
            // 
            // _ultraPanelExternalOutput
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraPanelExternalOutput.Appearance = appearance1;
            this._ultraPanelExternalOutput.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
            // 
            // _ultraPanelExternalOutput.ClientArea
            // 
            this._ultraPanelExternalOutput.ClientArea.Controls.Add(this._externalOutputUI);
            this._ultraPanelExternalOutput.ClientArea.Controls.Add(this._ultraLabelExternalOutput);
            this._ultraPanelExternalOutput.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this._ultraPanelExternalOutput, "_ultraPanelExternalOutput");
            this._ultraPanelExternalOutput.Name = "_ultraPanelExternalOutput";
            // 
            // _ultraLabelExternalOutput
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraLabelExternalOutput.Appearance = appearance2;
            resources.ApplyResources(this._ultraLabelExternalOutput, "_ultraLabelExternalOutput");
            this._ultraLabelExternalOutput.Name = "_ultraLabelExternalOutput";
            // 
            // _ultraPanelStopTime.ClientArea
            // 
            this._ultraPanelStopTime.ClientArea.Controls.Add(this._ultraLabelTimeUnit);
            this._ultraPanelStopTime.ClientArea.Controls.Add(this._ultraLabelStopTime);
            this._ultraPanelStopTime.ClientArea.Controls.Add(this._ultraNumericStopTime);
            resources.ApplyResources(this._ultraPanelStopTime, "_ultraPanelStopTime");
            this._ultraPanelStopTime.Name = "_ultraPanelStopTime";
            // 
            // _ultraLabelTimeUnit
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraLabelTimeUnit.Appearance = appearance3;
            resources.ApplyResources(this._ultraLabelTimeUnit, "_ultraLabelTimeUnit");
            this._ultraLabelTimeUnit.Name = "_ultraLabelTimeUnit";
            // 
            // _ultraLabelStopTime
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraLabelStopTime.Appearance = appearance4;
            resources.ApplyResources(this._ultraLabelStopTime, "_ultraLabelStopTime");
            this._ultraLabelStopTime.Name = "_ultraLabelStopTime";
            // 
            // _ultraNumericStopTime
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraNumericStopTime.Appearance = appearance5;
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
            // _ultraPanelAutoPurge.ClientArea
            // 
            this._ultraPanelAutoPurge.ClientArea.Controls.Add(this._ultraCheckExecuteAutoPurge);
            resources.ApplyResources(this._ultraPanelAutoPurge, "_ultraPanelAutoPurge");
            this._ultraPanelAutoPurge.Name = "_ultraPanelAutoPurge";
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
            this._autoPurgeUI.Name = "_autoPurgeUI";
            this._autoPurgeUI.SystemPumpMode = PumpMode.LPGE;
            this._autoPurgeUI.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._autoPurgeUI.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _externalOutputUI
            // 
            resources.ApplyResources(this._externalOutputUI, "_externalOutputUI");
            this._externalOutputUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._externalOutputUI.IsDirty = false;
            this._externalOutputUI.Model = EnumSysconType.CBM20A;
            this._externalOutputUI.Name = "_externalOutputUI";
            this._externalOutputUI.DirtyEvent += new Calvetix.BELRARO.CBM20A.CommonUI.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._externalOutputUI.AddErrorEvent += new Calvetix.BELRARO.CBM20A.CommonUI.AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // MethodUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderIcon = Properties.Resources.icon_CBM;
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
            this._ultraPanelExternalOutput.ClientArea.ResumeLayout(false);
            this._ultraPanelExternalOutput.ClientArea.PerformLayout();
            this._ultraPanelExternalOutput.ResumeLayout(false);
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

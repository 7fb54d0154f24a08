/*
 * Edits the method settings of a UV detector module in a Windows Forms control. It spreads one
 * MethodData object over general, advanced, recycle valve, recorder and time program sub-panels
 * and serializes it as XML together with the configuration. The host calls SetConfigSettings
 * first; if it does not, SetMethodSettings loads the configuration embedded in the method XML.
 * Loading fills the panels through UpdateUI with dirty notifications suppressed. Saving validates
 * every panel and copies the controls back through GetMethodData. Edits in the sub-panels raise
 * DirtyEvent, and wavelength or time program changes rebuild expected trace data for each entry of
 * _traceInfoList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.InterfaceAccess;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CBM20A.CommonUI.Resources;
using Calvetix.LCDriver.CBM20A.UVD.Properties;
using Calvetix.LCDriver.CBM20A.UVD.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using static Calvetix.LCDriver.LCBaseUI.TimeProgramUI;
using Calvetix.LCDriver.Logger;
using CalvetixNumericEditor = Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// UvdUI
    /// </summary>
    public class MethodUI : MethodBaseUI,
        IUCUIMethodBase,
        IUCUIMethodBaseEvents,
        IUCIFBase,
        IUCUIMethodModifyState,
        IUCUIMethodModifyStateEvents,
        IUCInterfaceAccessConsumer,
        IUCInterfaceAccessProvider,
        IUCResourcesProvider
    {
        #region 定数
        /// <summary>TimeProgramに対するエラー番号の増分値</summary>
        private static readonly int TIME_PROGRAM_ERROR_BASE_INDEX = 1000;

        /// <summary>終了時間の【同時間数】ラジオボタンインデックス</summary>
        internal static readonly int SAME_AS_LC_STOP_TIME = 0;

        /// <summary>終了時間の【終了時間】ラジオボタンインデックス</summary>
        internal static readonly int END_TIME = 1;
        #endregion

        #region プライベート メンバ
        /// <summary>コンフィグ データ</summary>
        private ConfigData _configData = null;

        /// <summary>メソッド データ</summary>
        private MethodData _data = null;

        /// <summary>リードオンリー確認フラグ</summary>
        private bool _isReadOnly;

        /// <summary>QualitativeTraceInfoリスト</summary>
        private List<IUCExpectedTraceInfo> _traceInfoList = null;

        /// <summary>ResourcePropertyConstID_RESOURCE_PROPERTIESデータ処理用</summary>
        private IUCResources _systemControllerResources = null;

        /// <summary>UpdateExpectedTraceイベントハンドラーの有無</summary>
        private bool _hasUpdateExpectedTraceHandler = false;
        #endregion

        /// <summary>
        /// UvdUI
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public MethodUI() : this("CalvetixLC") { }

        /// <summary>
        /// The constructor links _resourceProcedure to _resources. The procedure builds the command
        /// list and the module key values from the configuration. _resources is the object that
        /// GetResourceInterface hands out and that the time program command collection receives.
        /// </summary>
        private MethodUIResourceProcedure _resourceProcedure = new MethodUIResourceProcedure();
        private MethodUIResources _resources = new MethodUIResources();

        /// <summary>
        /// UvdUI
        /// </summary>
        public MethodUI(string systemType)
        {
            // Base member. The parameterless constructor passes a fixed system type string here.
            _systemType = systemType;

            // Must run before the following lines, which all read designer-created controls and
            // would otherwise find them null.
            InitializeComponent();

            _helpID = UIHelpProcedure.EnumHelpID.UC_Method_Detector_UVDetector;

            // Changed IUIElementCreationFilter
            _ultraExpandableAdvanced.CreationFilter = new MethodBaseUI.CreatingTextUIElement();
            _ultraExpandableRecorderSettings.CreationFilter = new MethodBaseUI.CreatingTextUIElement();
            _ultraExpandableRecycleValve.CreationFilter = new MethodBaseUI.CreatingTextUIElement();

            _advancedUI.OptionMode = false;

            // The mode callback is assigned, so it replaces any earlier delegate. The setting
            // callback is an event subscription that only triggers an expected trace rebuild.
            _generalSettingsUI.UpdateWavelenthMode = new GeneralSettingsUI.UpdateWavelengthModeDelegate(UpdateWavelengthMode);
            _generalSettingsUI.UpdateWavelenthSetting += new GeneralSettingsUI.UpdateWavelengthSettingDelegate(UpdateWavelenthSetting);

            // Links the shared _resources object to the procedure. Later calls on the procedure
            // and GetResourceInterface then work on the same instance.
            _resourceProcedure.SetMethodUIResource(_resources);
            // The time program starts as module UVD_A. SetConfigSettings later sets the module
            // from the configured port, and UpdateWavelengthMode does the same when the mode
            // changes.
            _timeProgramUI.Procedure = new TimeProgramUIProcedure();
            _timeProgramUI.CommandModule = TimeProgramConstant.EnumModule.UVD_A;
            // Error numbers raised by the time program are based at TIME_PROGRAM_ERROR_BASE_INDEX,
            // which is 1000.
            _timeProgramUI.FormErrorBaseIndex = TIME_PROGRAM_ERROR_BASE_INDEX;

            // Gives the recorder panel a reference to the advanced panel.
            _recorderSettingsUI.RefAdvancedUI = _advancedUI;

            // オプション設定によるAcquisition周りの表示切替
            var optSettings = OptionalSettings.Settings.DetectorAcqEndTimeEnabled;
            // With the end-time option off, the grouped acquisition controls are hidden. A
            // standalone check box with the same caption replaces them, and the general settings
            // panel moves to 5 pixels below it.
            if (optSettings == false)
            {
                _ultraGroupBoxAcquisition.Visible = optSettings;
                _ultraCheckNoEndTimeAcqOn.Visible = !optSettings;
                _ultraCheckNoEndTimeAcqOn.Text = _ultraCheckDataAcquisition.Text;
                _generalSettingsUI.Top = _ultraCheckNoEndTimeAcqOn.Top + _ultraCheckNoEndTimeAcqOn.Height + 5;
            }

            // オプション設定によるメソッドストップタイムの表示
            var methodStopEnabled = OptionalSettings.Settings.MethodStopTimeEnabled;
            // The same layout is applied when the method stop time option is off. Either option
            // being off therefore shows the standalone check box instead of the group.
            if (methodStopEnabled == false)
            {
                _ultraGroupBoxAcquisition.Visible = false;
                _ultraCheckNoEndTimeAcqOn.Visible = true;
                _ultraCheckNoEndTimeAcqOn.Text = _ultraCheckDataAcquisition.Text;
                _generalSettingsUI.Top = _ultraCheckNoEndTimeAcqOn.Top + _ultraCheckNoEndTimeAcqOn.Height + 5;
            }
        }

        /// <summary>
        /// ・デュアルモード、シングルモードの変更時に呼ばれます
        /// (シングルにすると２ｃｈ用のドロップダウンは非表示、デュアルにすると表示)
        /// ・デュアル変更時にTimeProgramのItems変更、WL変更時のExpectTrace更新処理
        /// </summary>
        private void UpdateWavelengthMode(bool dualMode)
        {
            // デュアルModeに対応にしたRecordSettingかどうか
            _recorderSettingsUI.SetDualWavelength(dualMode);

            // 2つのWavelength用に動的に更新します
            _resourceProcedure.UpdateWavelengthMode(dualMode,_systemControllerResources);
            // Rebuilds the time program commands from the module key values after the resource
            // procedure was updated for the new mode. The switch below reads
            // _configData.ModulePort, so this callback expects SetConfigSettings to have succeeded
            // first.
            _timeProgramUI.AddTimeProgramCommandCollection(
                _resourceProcedure.KeyValueModuleType.Value,
                _resourceProcedure.KeyValueModulePortNo.Value,
                _resourceProcedure.KeyValueModuleName.Value,
                _resources);

            // TimeProgramUI更新
            var timeProgramCommandModule = default(TimeProgramConstant.EnumModule);
            // There is no default case. A port outside A and B leaves the module at the
            // enum's default value.
            switch (_configData.ModulePort)
            {
                case EnumModulePort.A:
                    timeProgramCommandModule = TimeProgramConstant.EnumModule.UVD_A;
                    break;

                case EnumModulePort.B:
                    timeProgramCommandModule = TimeProgramConstant.EnumModule.UVD_B;
                    break;
            }

            // Dual mode gives two channels and single mode one. For example, dualMode true on port
            // B calls UpdateWavelengthMode(UVD_B, 2).
            var numChannel = dualMode == true ? 2 : 1;
            _timeProgramUI.UpdateWavelengthMode(timeProgramCommandModule, numChannel);
        }

        #region MethodBase メンバ

        /// <summary>
        /// ドライバー構成設定の保存から呼ばれます
        /// </summary>
        /// <param name="xmlConfigSettings">コンフィグURIストリング</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // TryParse deserializes with the ConfigData serializer. A false result or an object of
            // another type both lead to the log-only branch below.
            object configDataObj = null;
            bool result = XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out configDataObj);

            var configData = configDataObj as ConfigData;

            if ((result == false) || (configData == null))
            {
                // An invalid configuration is only logged. The previous UI state and _configData
                // stay.
                NotifyLogEntry("error configuration XML", "error configuration XML");
                return;
            }

            // Stored before any other step, because the command list, the trace list and the
            // default method below all read _configData.
            _configData = configData;

            // The header shows the model name, and the sub text shows the label from GetTabLabel.
            HeaderText = _configData.ModelName;
            HeaderSubText = _configData.GetTabLabel();

            // モデルによるUI切替処理
            _generalSettingsUI.Model = _configData.Model;

            // リサイクルバルブUIの切り替え
            _ultraExpandableRecycleValve.Visible = _configData.UseRecycleValve;

            // Must run before the entry check and before AddTimeProgramCommandCollection, which
            // read the command list and key values this call prepares.
            _resourceProcedure.CreateCommandList(_configData);
            // Starts as UVD_A, so a port value outside the two cases still selects module UVD_A.
            var timeProgramCommandModule = TimeProgramConstant.EnumModule.UVD_A;
            switch (_configData.ModulePort)
            {
                case EnumModulePort.A:
                    timeProgramCommandModule = TimeProgramConstant.EnumModule.UVD_A;
                    break;

                case EnumModulePort.B:
                    timeProgramCommandModule = TimeProgramConstant.EnumModule.UVD_B;
                    break;
            }

            // Only reached when the configuration parsed. The time program module therefore
            // follows the configured port from here on.
            _timeProgramUI.CommandModule = timeProgramCommandModule;

            // A null or empty command list hides the time program section. Otherwise the section
            // is shown and filled with the module's commands.
            if ((_resourceProcedure.KeyValueTimeProgramCommand.Entries == null) ||
                (_resourceProcedure.KeyValueTimeProgramCommand.Entries.Length == 0))
            {
                IsVisibleTimeProgram = false;
            }
            else
            {
                IsVisibleTimeProgram = true;

                _timeProgramUI.AddTimeProgramCommandCollection(
                    _resourceProcedure.KeyValueModuleType.Value,
                    _resourceProcedure.KeyValueModulePortNo.Value,
                    _resourceProcedure.KeyValueModuleName.Value,
                    _resources);
            }

            // ExpectTraceのリスト作成
            var configTraceInfo = new ConfigTraceInfo();
            // NotifyConfigChange is called after Config is set and before NumExpectedTraces is
            // read, so the count reflects this configuration.
            configTraceInfo.Config = _configData;
            configTraceInfo.NotifyConfigChange();

            // The list is rebuilt from scratch on every successful call, so traces from an earlier
            // configuration do not remain.
            var numTraces = configTraceInfo.NumExpectedTraces;
            _traceInfoList = new List<IUCExpectedTraceInfo>();
            for (int inx = 0; inx < numTraces; inx++)
            {
                // Trace numbers asked of the config are 1-based; inx 0 requests trace 1, so three
                // traces request 1, 2 and 3. A trace that throws ArgumentException is left out, so
                // the list can hold fewer entries than NumExpectedTraces.
                try
                {
                    _traceInfoList.Add(configTraceInfo.GetExpectedTraceInfo(inx + 1));
                }
                catch (ArgumentException)
                {
                }
            }

            // Runs only while no method has been loaded. A default method XML is built from this
            // configuration and loaded. Because _configData is already set, SetMethodSettings does
            // not call back into this method. Any failure is rethrown as an ArgumentException.
            if (_data == null)
            {
                try
                {
                    string _settingXML = string.Empty;
                    MethodBaseUI.SetDefaultMethodSetting(new ProcessIF(), xmlConfigSettings, out _settingXML);

                    SetMethodSettings(_settingXML);
                }
                catch (Exception exSet)
                {
                    throw ExceptionHelper.CreateArgumentException("error configuration XML", exSet, true);
                }
            }
        }

        /// <summary>
        /// メソッド設定のコントロール間でパブリック データを設定します。
        /// ロード中は、ダーティーEventは発生する必要はありません。
        /// </summary>
        /// <param name="xmlMethodSettings">メソッド パラメータURIストリング</param>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            // Deserializes with the MethodData serializer. _data is replaced before the check
            // below, so after a failed parse it holds null or whatever TryParse returned.
            object metodDataObj = null;
            bool result = XmlUtil.TryParse(xmlMethodSettings, MethodData.Serializer, out metodDataObj);

            _data = metodDataObj as MethodData;

            if ((result == false) || (_data == null))
            {
                NotifyLogEntry(InvalidMethodLogMessageLocalized, InvalidMethodLogMessageEn);
                return;
            }

            // Only when no configuration has been set yet. The configuration embedded in the
            // method XML is used instead, and its absence is logged and then thrown as a fatal
            // error.
            if (_configData == null)
            {
                if (string.IsNullOrEmpty(_data.ConfigurationXml))
                {
                    NotifyLogEntry(
                        "Configuration is not setting in method settings xml.",
                        "Configuration is not setting in method settings xml.");

                    throw ExceptionHelper.CreateUCFatalException(
                        "Configuration is not setting in method settings xml.", true);
                }

                // _data is already set at this point, so the nested SetConfigSettings skips its
                // default-method branch.
                try
                {
                    // SetMethodSettingを呼ぶ前に、SetConfigSettingを呼ばないといけないという
                    // 伏線がある。
                    // Configが未設定状態でSetMethodSettingを呼ぶと、後続に設定したModuleの
                    // ExpectedTraceInfoが更新されなくなるため、Moduleの検索が失敗したらここで
                    // 目的を達成。
                    SetConfigSettings(_data.ConfigurationXml);
                }
                catch (UCFatalException)
                {
                    // A fatal error during configuration setup clears _configData, so the check
                    // below reports it.
                    _configData = null;
                }
            }

            // Catches both failure paths: an embedded configuration that did not parse
            // (SetConfigSettings only logs and returns), and one whose setup threw.
            if (_configData == null)
            {
                NotifyLogEntry("Configuration is not setting", "Configuration is not setting");

                throw ExceptionHelper.CreateUCFatalException("Configuration is not setting", true);
            }

            // Filling the controls raises their change events. With this flag set, FireDirtyEvent
            // ignores them. The finally block clears the dirty flag and re-enables events even if
            // UpdateUI throws.
            _fireDirtyEventCanceled = true;

            try
            {
                UpdateUI();
            }
            finally
            {
                _isDirtyFlag = false;
                _fireDirtyEventCanceled = false;
            }
        }

        /// <summary>
        /// メソッド設定のコントロール間でパブリック データを取得します。
        /// </summary>
        /// <param name="xmlMethodSettings">メソッド パラメータURIストリング</param>
        public void GetMethodSettings(out string xmlMethodSettings)
        {
            // Creates an empty MethodData when nothing was loaded, so GetMethodData has an object
            // to write into.
            if (_data == null)
            {
                _data = new MethodData();
            }

            // A failed validation throws a DataException and nothing is serialized. GetMethodData
            // validates once more before copying.
            if (!ValidateMethodSettings())
            {
                throw ExceptionHelper.CreateDataException("ValidateMethodSettings is failed", true);
            }

            GetMethodData();

            _isDirtyFlag = false;

            // Embeds the current configuration in the method. SetMethodSettings can then restore a
            // method without a prior SetConfigSettings call.
            _data.ConfigurationXml = XmlUtil.GetSerializedString(ConfigData.Serializer, _configData);
            xmlMethodSettings = XmlUtil.GetSerializedString(MethodData.Serializer, _data);
        }

        /// <summary>
        /// データの妥当性を確認します。
        /// </summary>
        /// <returns>確認にパスした場合 true</returns>
        public bool ValidateMethodSettings()
        {
            // Every check runs even after an earlier one fails, so each panel marks its own
            // errors. The result is false if any check failed.
            bool result = true;
            // Validation may change control state. Dirty events are suppressed until the finally
            // block.
            _fireDirtyEventCanceled = true;
            try
            {
                if (!ValidateData())
                {
                    result = false;
                }

                if (!_generalSettingsUI.ValidateData())
                {
                    result = false;
                }

                if (!_advancedUI.ValidateData())
                {
                    result = false;
                }

                // The recycle valve panel is validated only when the configuration uses one. This
                // reads _configData, so a configuration must be set.
                if (_configData.UseRecycleValve && !_recycleValveUI.ValidateData())
                {
                    result = false;
                }

                if (!_recorderSettingsUI.ValidateData())
                {
                    result = false;
                }

                if (!_timeProgramUI.ValidateData(true))
                {
                    result = false;
                }
            }
            finally
            {
                _fireDirtyEventCanceled = false;
            }

            return result;
        }

        /// <summary>
        /// ユーザー インターフェイスを表示して、オンライン ヘルプを表示します。
        /// </summary>
        public void ShowHelp()
        {
            ShowHelpDialog();
        }

        /// <summary>
        /// システム制御側からアクティベートします（タブを）
        /// </summary>
        /// <param name="deviceType">デバイスタイプ</param>
        /// <param name="data">データ</param>
        public void ActivateTab(int deviceType, int data)
        {
            //何もすることがないので、空のメソッドを実装。
            //特定の条件下で選択させたいタブがなければ何もしない想定。
            //システム制御にActivateTabがあるのでシステム制御に合わせる。
        }

        #endregion

        #region IUCUIMethodBaseEvents 実装

        /// <summary>
        /// ドライバー要求の Event
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// ログエントリイベント
        /// </summary>
        public event LogEntryEventHandler LogEntry;

        /// <summary>
        /// 期待値理論クロマトデータの更新を要求します。
        /// </summary>
        public event UpdateExpectedTraceEventHandler UpdateExpectedTrace;
        #endregion

        #region 追加イベント

        /// <summary>
        /// ドライバー要求の Event
        /// </summary>
        /// <param name="identifiers">Identifier 識別子</param>
        /// <param name="driverRequestList">ドライバーリクエスト リスト</param>
        private void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
        {
            // The list is passed by ref so a handler can replace it. Without subscribers it stays
            // as given.
            if (DriverRequest != null)
            {
                DriverRequest(identifiers, ref driverRequestList);
            }
        }

        /// <summary>
        /// ログエントリイベント
        /// </summary>
        /// <param name="strLogMessage">ログメッセージ</param>
        /// <param name="strENErrorMessage">EN利用時のResourceマネージャから取得したエラーメッセージ</param>
        private void FireLogEntry(string strLogMessage, string strENErrorMessage)
        {
            if (LogEntry != null)
            {
                LogEntry(strLogMessage, strENErrorMessage);
            }
        }

        /// <summary>
        /// UpdateExpectedTraceイベントハンドラーの有無
        /// </summary>
        private bool HasUpdateExpectedTraceHandler
        {
            get
            {
                // Recomputed on every read from the current subscription of UpdateExpectedTrace,
                // so the cached field is never stale when read through this property.
                CheckUpdateExpectedTraceHander();
                return _hasUpdateExpectedTraceHandler;
            }
        }

        /// <summary>
        /// UpdateExpectedTraceイベントハンドラーの有無の確認
        /// </summary>
        private void CheckUpdateExpectedTraceHander()
        {
            _hasUpdateExpectedTraceHandler = false;

            if (UpdateExpectedTrace != null)
            {
                _hasUpdateExpectedTraceHandler = true;
            }
        }

        /// <summary>
        /// 期待値理論クロマトデータの更新を要求します。
        /// </summary>
        /// <param name="nTraceNumber">解析Trace名</param>
        /// <param name="dTime">時間</param>
        /// <param name="dData">クロマトデータ</param>
        private void FireUpdateExpectedTrace(int nTraceNumber, double[] dTime, double[] dData)
        {
            // Exceptions from a handler are logged as errors and swallowed. A failing consumer
            // therefore does not stop the per-trace loop in OnUpdateExpectedTraceData.
            if (UpdateExpectedTrace != null)
            {
                try
                {
                    UpdateExpectedTrace(nTraceNumber, dTime, dData);
                }
                catch (Exception ex)
                {
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Error, ex.Message);
                }
            }
        }

        #endregion

        /// <summary>
        /// 設定内容が変更されているかどうかを返します。
        /// </summary>
        /// <returns>変更されている場合はtrue</returns>
        public bool IsDirty()
        {
            // FireDirtyEvent sets this flag. Loading a method and GetMethodSettings clear it.
            return _isDirtyFlag;
        }

        /// <summary>
        /// このインターフェイスではコントロールではメソッド データが
        /// リードオンリー モードであるかどうかを示す値を設定します。
        /// </summary>
        /// <param name="readOnly">
        /// メソッド データがリードオンリー モードの場合は、true。
        /// それ以外の場合は false。
        /// </param>
        public void SetReadOnlyMode(bool readOnly)
        {
            // The check-state handlers below also read _isReadOnly and reject toggles while it is
            // true.
            _isReadOnly = readOnly;

            _ultraOptionDataAcquisitionTime.Enabled = !readOnly;

            // The end time editor is editable only when not read-only and the end time option is
            // chosen. For example, readOnly false with SAME_AS_LC_STOP_TIME selected leaves the
            // editor read-only.
            if (_ultraOptionDataAcquisitionTime.CheckedIndex == END_TIME)
            {
                _ultraNumericEndTime.ReadOnly = readOnly;
            }
            else
            {
                _ultraNumericEndTime.ReadOnly = true;
            }

            // The mode is forwarded to all five sub-panels, including the recycle valve panel
            // while it is hidden.
            _generalSettingsUI.SetReadOnlyMode(readOnly);
            _advancedUI.SetReadOnlyMode(readOnly);
            _recycleValveUI.SetReadOnlyMode(readOnly);
            _recorderSettingsUI.SetReadOnlyMode(readOnly);
            _timeProgramUI.SetReadOnlyMode(readOnly);
        }

        #region IUCUIMethodModifyStateEvents メンバ

        /// <summary>
        /// ユーザーインターフェイスによって状態が修正されたときに生成されます。
        /// </summary>
        public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent;

        /// <summary>
        /// ユーザーインターフェイスによって状態が修正されたときに生成されます。
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Event")]
        private void FireDirtyEvent()
        {
            // While loading or validating, neither the flag nor the event changes.
            if (_fireDirtyEventCanceled)
            {
                return;
            }

            // The flag is set before the event is raised, so handlers that call IsDirty see true.
            _isDirtyFlag = true;

            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }

        #endregion

        #region IUCInterfaceAccessConsumer メンバ

        /// <summary>
        /// インターフェイスアクセスを提供します。
        /// </summary>
        /// <param name="interfaceAccess">IUCインターフェイスアクセス プロバイダ</param>
        public void SetInterfaceAccessProvider(IUCInterfaceAccessProvider interfaceAccess)
        {
            // Each failed check returns silently, and any previously stored resources stay in
            // place.
            if (interfaceAccess == null)
            {
                return;
            }

            var resourcesProvider = interfaceAccess as IUCResourcesProvider;
            if (resourcesProvider == null)
            {
                return;
            }

            IUCResources iresources;
            resourcesProvider.GetResourceInterface(ResourcePropertyConst.ID_RESOURCE_PROPERTIES, out iresources);
            if (iresources == null)
            {
                return;
            }

            IUCKeyValue ivalue;
            // The module type value is not used. The call only checks that the resources answer
            // with OK before they are kept.
            var ret = iresources.GetResourceProperty(ResourcePropertyConst.ID_MODULE_TYPE, out ivalue);
            if (ret.ResourceResult != EResourceResult.OK)
            {
                return;
            }

            // Passed to _resourceProcedure.UpdateWavelengthMode on later mode changes. It stays
            // null if no suitable provider was supplied.
            _systemControllerResources = iresources;
        }

        #endregion

        #region IUCResourcesProvider メンバ

        /// <summary>
        /// リソースを取得するために、要請されます。
        /// </summary>
        /// <param name="identifier">
        ///	取得するリソースの識別子。
        /// </param>
        /// <param name="resources">
        ///	指定された識別子に対応するリソースを返却する。
        /// </param>
        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            // Only ID_RESOURCE_PROPERTIES is served. Any other identifier yields null.
            if (identifier == ResourcePropertyConst.ID_RESOURCE_PROPERTIES)
            {
                resources = _resources;
                return;
            }

            resources = null;
        }

        #endregion

        #region 入出力

        /// <summary>
        /// データクラスの値をコントロールに設定する
        /// </summary>
        private void UpdateUI()
        {
            // Both check boxes mirror DataAcquisition, so whichever one the constructor left
            // visible shows the loaded state.
            _ultraCheckDataAcquisition.Checked = _data.DataAcquisition;
            _ultraCheckNoEndTimeAcqOn.Checked = _data.DataAcquisition;
            _ultraNumericEndTime.Value = _data.AcquisitionStopTime;
            // A false UseAcquisitionStopTime selects index 0, and true selects index 1. Changing
            // the index can raise the option set's ValueChanged handler, whose dirty notification
            // SetMethodSettings suppresses.
            _ultraOptionDataAcquisitionTime.CheckedIndex =
                (false == _data.UseAcquisitionStopTime) ? SAME_AS_LC_STOP_TIME : END_TIME;
            // オプション設定が無効かつ同時間数の場合は初期値を代入
            var optSettings = OptionalSettings.Settings.DetectorAcqEndTimeEnabled;
            // With the end-time option off and "same as LC stop time" chosen, the editor shows
            // MethodData.INIT_END_TIME instead of the stored stop time.
            if ((optSettings == false) && (_data.UseAcquisitionStopTime == false))
            {
                _ultraNumericEndTime.Value = MethodData.INIT_END_TIME;
            }

            // Panels are filled before the validation that follows, so error marks reflect the
            // loaded values. The expected trace is requested last, from the filled panels.
            UpdateGeneralPanel();
            UpdateAdvancedPanel();
            UpdateRecycleValvePanel();
            UpdateRecoderPanel();
            UpdateTimeProgramPanel();

            // コントロールデータの整合性確認
            ValidateMethodSettings();

            OnUpdateExpectedTraceData();
        }

        /// <summary>
        /// Updates the general settings.
        /// </summary>
        private void UpdateGeneralPanel()
        {
            GeneralSettingsUI.GeneralData generalData = new GeneralSettingsUI.GeneralData();
            generalData.Lamp = _data.LampType;
            generalData.WavelengthMode = _data.WavelengthMode;
            generalData.Wavelength_1Ch = _data.Wavelength1;
            generalData.Wavelength_2Ch = _data.Wavelength2;
            generalData.SamplingRateSelectMode = _data.SamplingRateSelectMode;
            generalData.SamplingRate = _data.SamplingRate;
            generalData.Response = _data.Response;
            generalData.Polarity = _data.Polarity;
            generalData.UseTemperatureControl = _data.UseTemperatureControl;
            generalData.CellTemperature = _data.CellTemperature;

            _generalSettingsUI.UpdateUI(generalData);
        }

        /// <summary>
        /// Updates the advanced settings.
        /// </summary>
        private void UpdateAdvancedPanel()
        {
            AdvancedUI.AdvancedData advancedData = new AdvancedUI.AdvancedData();
            advancedData.AutoZero = _data.AutoZero;

            // With the auxiliary range option off, OptionData stays null and the panel receives no
            // intensity unit or auxiliary range.
            if (OptionalSettings.Settings.AuxRangeSettingsEnabled)
            {
                advancedData.OptionData = new AdvancedUI.OptionAdvancedData();
                advancedData.OptionData.IntensityUnit = _data.IntensityUnit;
                advancedData.OptionData.AuxiliaryRange = _data.AuxiliaryRange;
            }
            else
            {
                advancedData.OptionData = null;
            }
            _advancedUI.UpdateUI(advancedData);
        }

        /// <summary>
        /// Updates the recycle valve.
        /// </summary>
        private void UpdateRecycleValvePanel()
        {
            RecycleValveUI.RecycleValveData recycleValveData = new RecycleValveUI.RecycleValveData();
            recycleValveData.RecycleMode = _data.RecycleMode;
            recycleValveData.RecycleThresholdLevel = _data.RecycleThresholdLevel;
            recycleValveData.RecycleValveDelayTime = _data.RecycleValveDelayTime;
            _recycleValveUI.UpdateUI(recycleValveData);
        }

        /// <summary>
        /// Updates the recorder.
        /// </summary>
        private void UpdateRecoderPanel()
        {
            RecorderSettingsUI.RecorderSettingsData recorderSettingsData = new RecorderSettingsUI.RecorderSettingsData();
            recorderSettingsData.RecorderMode = _data.RecorderMode;
            recorderSettingsData.RecorderRatioRange = _data.RecorderRatioRange;
            recorderSettingsData.RecorderRatioThreshold = _data.RecorderRatioThreshold;
            recorderSettingsData.RecorderOutputRange = _data.RecorderOutputRange;

            // With the auxiliary range option off, the panel always gets false for integrator
            // range sync, whatever the method stores.
            if (OptionalSettings.Settings.AuxRangeSettingsEnabled)
            {
                recorderSettingsData.RecorderSyncWithIntegratorRange = _data.RecorderSyncWithIntegratorRange;
            }
            else
            {
                recorderSettingsData.RecorderSyncWithIntegratorRange = false;
            }

            _recorderSettingsUI.UpdateUI(recorderSettingsData);
        }

        /// <summary>
        /// Updates the time program.
        /// </summary>
        private void UpdateTimeProgramPanel()
        {
            TimeProgramUI.TimeProramUIData timeProgramUIData = new TimeProgramUI.TimeProramUIData();
            timeProgramUIData.TimeProgram = _data.TimeProgram;

            _timeProgramUI.UpdateUI(timeProgramUIData);
        }

        /// <summary>
        /// Validates the data.
        /// </summary>
        /// <returns></returns>
        private bool ValidateData()
        {
            // Only the end time belongs to this control itself; the sub-panels validate their own
            // controls.
            bool result = true;

            if (!this.ValidateEndTime())
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// EndTimeのValidate
        /// </summary>
        /// <returns></returns>
        private bool ValidateEndTime()
        {
            // オプション設定確認
            // オプション設定が無効であれば正常値で返却
            var optSettings = OptionalSettings.Settings.DetectorAcqEndTimeEnabled;
            // With the end-time option off, the end time is never checked and any old error mark
            // is cleared.
            if (optSettings == false)
            {
                SetErrorProvider(_ultraNumericEndTime, string.Empty);
                return true;
            }

            // "Same as LC stop time" needs no value, so the error is cleared and the check passes.
            if (_ultraOptionDataAcquisitionTime.CheckedIndex == SAME_AS_LC_STOP_TIME)
            {
                SetErrorProvider(_ultraNumericEndTime, string.Empty);
                _ultraNumericEndTime.ErrorText = string.Empty;
                return true;
            }
            bool result = true;
            // Only a checked acquisition with the end time option selected is range-checked,
            // between MethodData.MIN_END_TIME and MAX_END_TIME, by the base ValidateNumeric.
            if (_ultraCheckDataAcquisition.Checked)
            {
                if (_ultraOptionDataAcquisitionTime.CheckedIndex == END_TIME)
                {
                    if (!ValidateNumeric(
                            _ultraNumericEndTime,
                            MethodData.MIN_END_TIME,
                            MethodData.MAX_END_TIME))
                    {
                        result = false;
                    }
                }
                else
                {
                    // Index 0 has already returned above, so this is reached only when
                    // CheckedIndex is neither 0 nor 1, for example when nothing is selected.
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
        /// 構成要素からデータクラスにデータを移し変える
        /// </summary>
        private bool GetMethodData()
        {
            // A failed validation returns false before anything is copied, leaving _data as it
            // was.
            if (!ValidateMethodSettings())
            {
                return false;
            }

            // オプション設定確認
            var optSettings = OptionalSettings.Settings.DetectorAcqEndTimeEnabled;
            // The acquisition fields are read from the grouped controls only when the end time
            // and method stop time options are on. Otherwise only the on/off state is taken from
            // the standalone check box.
            if (optSettings == true && OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                // The stop time flag and value are written only while acquisition is on. When it
                // is off, the previous UseAcquisitionStopTime and AcquisitionStopTime stay in
                // _data.
                _data.DataAcquisition = _ultraCheckDataAcquisition.Checked;
                if (_data.DataAcquisition)
                {
                    _data.UseAcquisitionStopTime = _ultraOptionDataAcquisitionTime.CheckedIndex == END_TIME;

                    if (_data.UseAcquisitionStopTime)
                    {
                        try
                        {
                            // If the editor value cannot be cast to double, for example when it is
                            // empty, the exception is swallowed and the previous stop time is
                            // kept.
                            _data.AcquisitionStopTime = (double)_ultraNumericEndTime.Value;
                        }
                        catch (Exception)
                        {
                            // Do not change value.
                        }
                    }
                }
            }
            else
            {
                // In this layout only the on/off state is taken. The stop time fields in _data
                // keep their earlier values.
                _data.DataAcquisition = _ultraCheckNoEndTimeAcqOn.Checked;
            }

            // Runs after the acquisition fields in the same order as UpdateUI, and every panel
            // writes into the same _data.
            GetDataGeneralPanel();
            GetDataAdvancedPanel();
            GetDataRecycleValvePanel();
            GetDataRecorderSettingsPanel();
            GetDataTimeProgramPanel();

            return true;
        }

        /// <summary>
        /// Updates the general settings.
        /// </summary>
        private void GetDataGeneralPanel()
        {
            GeneralSettingsUI.GeneralData generalData = null;

            _generalSettingsUI.GetData(out generalData);
            _data.LampType = generalData.Lamp;
            _data.WavelengthMode = generalData.WavelengthMode;
            _data.Wavelength1 = generalData.Wavelength_1Ch;

            // Wavelength2 is left unchanged when WavelengthMode equals 1. With mode 1, only
            // Wavelength1 is written.
            if (_data.WavelengthMode != 1)
            {
                _data.Wavelength2 = generalData.Wavelength_2Ch;
            }

            _data.SamplingRateSelectMode = generalData.SamplingRateSelectMode;
            _data.SamplingRate = generalData.SamplingRate;
            _data.Response = generalData.Response;
            _data.Polarity = generalData.Polarity;
            _data.UseTemperatureControl = generalData.UseTemperatureControl;
            // The cell temperature is written only while temperature control is on. Otherwise the
            // stored value is kept.
            if (_data.UseTemperatureControl)
            {
                _data.CellTemperature = generalData.CellTemperature;
            }
        }

        /// <summary>
        /// Updates the advanced settings.
        /// </summary>
        private void GetDataAdvancedPanel()
        {
            AdvancedUI.AdvancedData advancedData = null;

            _advancedUI.GetData(out advancedData);
            _data.AutoZero = advancedData.AutoZero;
            // With the auxiliary range option off, OptionData is not read and IntensityUnit and
            // AuxiliaryRange keep their stored values.
            if (OptionalSettings.Settings.AuxRangeSettingsEnabled)
            {
                _data.IntensityUnit = advancedData.OptionData.IntensityUnit;
                _data.AuxiliaryRange = advancedData.OptionData.AuxiliaryRange;
            }
        }

        /// <summary>
        /// Updates the recycle valve.
        /// </summary>
        private void GetDataRecycleValvePanel()
        {
            // Without a recycle valve in the configuration, the mode is forced to Recycle and the
            // threshold and delay stay as stored.
            if (!_configData.UseRecycleValve)
            {
                _data.RecycleMode = MethodData.EnumRecycleMode.Recycle;
                return;
            }

            RecycleValveUI.RecycleValveData recycleValveData = null;

            _recycleValveUI.GetData(out recycleValveData);
            _data.RecycleMode = recycleValveData.RecycleMode;
            // Threshold and delay are saved only in RecycleDrain mode. In other modes the earlier
            // values remain in _data.
            if (_data.RecycleMode == MethodData.EnumRecycleMode.RecycleDrain)
            {
                _data.RecycleThresholdLevel = recycleValveData.RecycleThresholdLevel;
                _data.RecycleValveDelayTime = recycleValveData.RecycleValveDelayTime;
            }
        }

        /// <summary>
        /// Updates the recorder.
        /// </summary>
        private void GetDataRecorderSettingsPanel()
        {
            RecorderSettingsUI.RecorderSettingsData recorderSettingsData = null;

            // Every recorder field is copied, including integrator range sync, which
            // UpdateRecoderPanel sets to false when the auxiliary range option is off.
            _recorderSettingsUI.GetData(out recorderSettingsData);
            _data.RecorderMode = recorderSettingsData.RecorderMode;
            _data.RecorderRatioRange = recorderSettingsData.RecorderRatioRange;
            _data.RecorderRatioThreshold = recorderSettingsData.RecorderRatioThreshold;
            _data.RecorderSyncWithIntegratorRange = recorderSettingsData.RecorderSyncWithIntegratorRange;
            _data.RecorderOutputRange = recorderSettingsData.RecorderOutputRange;
        }

        /// <summary>
        /// Updates the time program.
        /// </summary>
        private void GetDataTimeProgramPanel()
        {
            TimeProgramUI.TimeProramUIData timeProgramUIData = null;

            _timeProgramUI.GetData(out timeProgramUIData, true);
            _data.TimeProgram = timeProgramUIData.TimeProgram;
        }
        #endregion

        #region UI編集

        /// <summary>
        /// Sets the numeric editor input mask.
        /// </summary>
        /// <param name="ultraNumericEditor">The ultra numeric editor.</param>
        /// <param name="changeDigitValue">The change digit value.</param>
        /// <param name="min">The min.</param>
        /// <param name="max">The max.</param>
        private void SetNumericEditorInputMask(CalvetixNumericEditor ultraNumericEditor, double changeDigitValue, double min, double max)
        {
        }

        /// <summary>
        /// 数値エディタの入力内容が妥当かどうかを確認します。
        /// </summary>
        /// <param name="ultraNumericEditor">数値エディタ</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <returns>入力値が妥当な場合はtrue、そうでない場合はfalse。</returns>
        protected override bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, double min, double max)
        {
            return base.ValidateNumeric(ultraNumericEditor, min, max);
        }

        /// <summary>
        /// 動作が不正なときの指示
        /// </summary>
        /// <param name="sender">イベント発生元コントロール</param>
        /// <param name="message">メッセージ内容</param>
        protected override void SetErrorProvider(Control sender, string message)
        {
            // ErrorProviderにメッセージを設定します。
            if (sender is CalvetixNumericEditor)
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                // Controls other than the numeric editor show the message through the Windows
                // Forms ErrorProvider. An empty message clears it.
                _errorProvider.SetError(sender, message);
            }

            // The error event is built with this control as its parent and the sender's TabIndex
            // as its id. It is raised for empty messages too, so the error list can drop cleared
            // entries.
            AddErrorInformationEventArgs errorEventArgs = new AddErrorInformationEventArgs(this);
            errorEventArgs.SenderID = sender.TabIndex;
            errorEventArgs.Message = message;

            // Its parent is this control, which matches none of the section branches in
            // AddErrorEvent, so no section name is added.
            AddErrorEvent(sender, errorEventArgs);
        }

        /// <summary>
        /// エラー
        /// </summary>
        /// <param name="sender">イベント発火元</param>
        /// <param name="e">イベント内容</param>
        private void AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            // Errors whose Parent is one of the three expandable panels get that group box's
            // caption added as section name. Errors from other sources pass through without one.
            if (e.Parent == _advancedUI)
            {
                e.AddSectionName(_ultraExpandableAdvanced.Text);
            }
            else if (e.Parent == _recorderSettingsUI)
            {
                e.AddSectionName(_ultraExpandableRecorderSettings.Text);
            }
            else if (e.Parent == _recycleValveUI)
            {
                e.AddSectionName(_ultraExpandableRecycleValve.Text);
            }

            // All errors, with or without a section name, go on to the base AddErrorMessage.
            AddErrorMessage(sender, e);
        }

        #endregion

        #region UIイベント

        /// <summary>
        /// ドライバー画面に、入力があったらイベント発火
        /// </summary>
        private void UserControlUI_DirtyEvent()
        {
            // Every sub-panel's DirtyEvent and the local control handlers funnel into
            // FireDirtyEvent through this method.
            FireDirtyEvent();
        }

        private void ExpandableAdvancedArea_ExpandedStateChanged(object sender, EventArgs e)
        {
            // Resize panel according to the child.
            Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox = sender as Infragistics.Win.Misc.UltraExpandableGroupBox;
            // Only expansion resizes; collapsing is left to the group box. The height is the child
            // panel's height plus the header, for example 100 plus EXPANDABLE_HEADER_HEIGHT for a
            // 100-pixel child.
            if ((ultraExpandableGroupBox != null) && ultraExpandableGroupBox.Expanded)
            {
                if (sender == _ultraExpandableAdvanced)
                {
                    // OTHERS
                    _ultraExpandableAdvanced.Height = _advancedUI.Height + MethodBaseUI.EXPANDABLE_HEADER_HEIGHT;
                }
                else if (sender == _ultraExpandableRecycleValve)
                {
                    // RECYCLE VALVE
                    _ultraExpandableRecycleValve.Height = _recycleValveUI.Height + MethodBaseUI.EXPANDABLE_HEADER_HEIGHT;
                }
                else if (sender == _ultraExpandableRecorderSettings)
                {
                    // RECORDER SETTINGS
                    _ultraExpandableRecorderSettings.Height = _recorderSettingsUI.Height + MethodBaseUI.EXPANDABLE_HEADER_HEIGHT;
                }
            }
        }

        /// <summary>
        /// The designer wires both acquisition check boxes to this handler. It marks the method
        /// dirty first, whichever option is in effect.
        /// </summary>
        private void _ultraCheckDataAcquisition_CheckedChanged(object sender, EventArgs e)
        {
            this.UserControlUI_DirtyEvent();
            // オプション設定による有効化制御
            var optSettings = OptionalSettings.Settings.DetectorAcqEndTimeEnabled;
            if (optSettings == false)
            {
                // オプション設定が無効の場合はこれ以降の処理は不要のため、returnで帰る
                return;
            }
            // The option set and the end time editor are enabled only while acquisition is
            // checked. Revalidating then sets or clears the end time error to match.
            this._ultraOptionDataAcquisitionTime.Enabled = this._ultraCheckDataAcquisition.Checked;
            this._ultraNumericEndTime.Enabled = this._ultraCheckDataAcquisition.Checked;

            ValidateEndTime();
        }

        /// <summary>
        /// A value change only marks the method dirty. The range check waits for the Leave handler.
        /// </summary>
        private void ultraNumeric_ValueChanged(object sender, EventArgs e)
        {
            this.UserControlUI_DirtyEvent();
        }

        private void _ultraCheckDataAcquisition_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            // In read only mode no change state.
            if (_isReadOnly)
            {
                // Resets the requested state to the current one, so clicks in read-only mode do
                // not toggle the box.
                e.NewCheckState = _ultraCheckDataAcquisition.CheckState;
            }
        }

        private void _ultraCheckNoEndTimeAcqOn_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            // In read only mode no change state.
            if (_isReadOnly)
            {
                e.NewCheckState = _ultraCheckNoEndTimeAcqOn.CheckState;
            }
        }

        private void _ultraOptionDataAcquisitionTime_ValueChanged(object sender, EventArgs e)
        {
            this.UserControlUI_DirtyEvent();

            // When editable, the editor is read-only for "same as LC stop time" and editable for
            // an end time. In read-only mode it stays read-only.
            if (!_isReadOnly)
            {
                _ultraNumericEndTime.ReadOnly = _ultraOptionDataAcquisitionTime.CheckedIndex == SAME_AS_LC_STOP_TIME;
            }
            else
            {
                _ultraNumericEndTime.ReadOnly = _isReadOnly;
            }

            ValidateEndTime();
        }

        /// <summary>
        /// Handles the Leave event of the _ultraNumericEndTime control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _ultraNumericEndTime_Leave(object sender, EventArgs e)
        {
            // The range is checked on leaving only when an end time is chosen. Otherwise any error
            // mark is cleared.
            if (_ultraOptionDataAcquisitionTime.CheckedIndex == END_TIME)
            {
                ValidateEndTime();
            }
            else
            {
                SetErrorProvider(_ultraNumericEndTime, string.Empty);
            }
        }

        private void _ultraNumericEndTime_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Any time program change rebuilds the expected traces from the current panels.
        /// </summary>
        private void _timeProgramUI_UpdateTimeProgram(System.Windows.Forms.Control sender, UpdateTimeProgramEventArgs e)
        {
            OnUpdateExpectedTraceData();
        }

        /// <summary>
        /// Lampタイプの変更、通信、リフレッシュが行われたとき
        /// </summary>
        /// <param name="sedner">イベント発火元</param>
        /// <param name="e">イベント内容</param>
        private void UpdateWavelenthSetting(object sedner, EventArgs e)
        {
            OnUpdateExpectedTraceData();
        }

        /// <summary>
        /// Expectedトレースデータの要求処理
        /// </summary>
        private void OnUpdateExpectedTraceData()
        {
            // Does nothing without a subscriber, so no trace data is built for nobody.
            if (HasUpdateExpectedTraceHandler == false)
            {
                return;
            }

            // Invalid general or time program input stops the rebuild. Traces published earlier
            // are then not replaced.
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

            TimeProgramUI.TimeProramUIData timeProgramUIData = null;
            _timeProgramUI.GetData(out timeProgramUIData, false);

            if ((generalData == null) || (timeProgramUIData == null))
            {
                return;
            }

            double[] time = null;
            double[] data = null;

            TraceDataCreator.ExpectedTraceParameter expectedTraceParameter = new TraceDataCreator.ExpectedTraceParameter();
            expectedTraceParameter.WavelengthMode = generalData.WavelengthMode;
            // Both channel wavelengths are always passed, together with the wavelength mode.
            expectedTraceParameter.Wavelength = new double[] { generalData.Wavelength_1Ch, generalData.Wavelength_2Ch };
            expectedTraceParameter.TimeProgram = timeProgramUIData.TimeProgram;

            // Trace numbers are 1-based positions in _traceInfoList. A list of two entries fires
            // traces 1 and 2.
            for (int intTrace = 1; intTrace <= _traceInfoList.Count; intTrace++)
            {
                // Channel0は[Ch1]
                // Channel1は[Ch2]
                // Channel2は[PDA]
                // Channel3は[Raw]

                try
                {
                    ExpectedTraceInfoHelper expectedTraceInfo = _traceInfoList[intTrace - 1] as ExpectedTraceInfoHelper;

                    // An entry that is not an ExpectedTraceInfoHelper ends the loop, so no later
                    // entry is updated either.
                    if (expectedTraceInfo == null)
                    {
                        break;
                    }

                    TraceDataCreator.CreateExpectedTraceData(
                        _configData,
                        expectedTraceParameter,
                        expectedTraceInfo,
                        out time,
                        out data);
                }
                catch (IndexOutOfRangeException)
                {
                    // An IndexOutOfRangeException from the trace creator skips only this trace,
                    // and no event is raised for it.
                    continue;
                }

                FireUpdateExpectedTrace(intTrace, time, data);
            }
        }

        /// <summary>
        /// ログイベントを発生させる。
        /// ログに出力するときのMessageIDは、エミュレータも実機モードも同じになるよう、CommonDataのIDを使用する。
        /// </summary>
        /// <param name="localizedMessage">表示用メッセージ</param>
        /// <param name="enMessage">状態確認用メッセージ</param>
        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            // The English text is logged at warning level. Subscribers receive both the localized
            // and the English text.
            DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, enMessage);

            this.FireLogEntry(localizedMessage, enMessage);
        }
        #endregion

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>必要なデザイナー変数です。</summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckDataAcquisition;
        private GeneralSettingsUI _generalSettingsUI;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableAdvanced;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableRecycleValve;
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableRecorderSettings;
        private AdvancedUI _advancedUI;
        private RecycleValveUI _recycleValveUI;
        private RecorderSettingsUI _recorderSettingsUI;
        /// <summary>
        /// Editor for the acquisition end time. The designer creates it read-only, and
        /// SetReadOnlyMode and the option set handler switch that state.
        /// </summary>
        private CalvetixNumericEditor _ultraNumericEndTime;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionDataAcquisitionTime;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelEndTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTimeUnit;
        /// <summary>
        /// Holds the acquisition check box, the end time options and the end time editor. The
        /// constructor hides it when either the end-time option or the method stop time option is
        /// off.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxAcquisition;
        /// <summary>
        /// Standalone acquisition check box shown instead of the group. It shares the
        /// CheckedChanged handler with _ultraCheckDataAcquisition.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckNoEndTimeAcqOn;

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
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxOthers;
            Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
            Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
            Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethodUI));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this._advancedUI = new AdvancedUI();
            this._recorderSettingsUI = new RecorderSettingsUI();
            this._recycleValveUI = new RecycleValveUI();
            this._ultraLabelEndTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericEndTime = new CalvetixNumericEditor();
            this._ultraLabelTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            this._ultraCheckDataAcquisition = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraOptionDataAcquisitionTime = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._ultraExpandableRecycleValve = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableRecorderSettings = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableAdvanced = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._generalSettingsUI = new GeneralSettingsUI();
            this._ultraGroupBoxAcquisition = new Infragistics.Win.Misc.UltraGroupBox();
            this._ultraCheckNoEndTimeAcqOn = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            _ultraExpandableGroupBoxOthers = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            this._ultraPanelAdvanced.ClientArea.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            _ultraExpandableGroupBoxOthers.SuspendLayout();
            ultraExpandableGroupBoxPanel1.SuspendLayout();
            ultraExpandableGroupBoxPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckDataAcquisition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionDataAcquisitionTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableRecycleValve)).BeginInit();
            this._ultraExpandableRecycleValve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableRecorderSettings)).BeginInit();
            this._ultraExpandableRecorderSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAdvanced)).BeginInit();
            this._ultraExpandableAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxAcquisition)).BeginInit();
            this._ultraGroupBoxAcquisition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckNoEndTimeAcqOn)).BeginInit();
            this.SuspendLayout();
            //
            // _ultraPictureDeviceIcon
            //
            this._ultraPictureDeviceIcon.Image = Properties.Resources.icon_detector;
            //
            // _ultraPanelMain
            //
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraGroupBoxAcquisition);
            this._ultraPanelMain.ClientArea.Controls.Add(this._generalSettingsUI);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraCheckNoEndTimeAcqOn);
            resources.ApplyResources(this._ultraPanelMain, "_ultraPanelMain");
            //
            // _ultraPanelAdvanced
            //
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableRecycleValve);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableRecorderSettings);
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
            this._timeProgramUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._timeProgramUI.UpdateTimeProgram += new Calvetix.LCDriver.LCBaseUI.TimeProgramUI.UpdateTimeProgramEventHandler(this._timeProgramUI_UpdateTimeProgram);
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
            this._advancedUI.IsDirty = false;
            this._advancedUI.Name = "_advancedUI";
            this._advancedUI.OptionMode = false;
            this._advancedUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._advancedUI.AddErrorEvent += new AddErrorInformationEventHandler(this.AddErrorEvent);
            //
            // ultraExpandableGroupBoxPanel1
            //
            resources.ApplyResources(ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            ultraExpandableGroupBoxPanel1.Controls.Add(this._recorderSettingsUI);
            ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            //
            // _recorderSettingsUI
            //
            resources.ApplyResources(this._recorderSettingsUI, "_recorderSettingsUI");
            this._recorderSettingsUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._recorderSettingsUI.IsDirty = false;
            this._recorderSettingsUI.Name = "_recorderSettingsUI";
            this._recorderSettingsUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._recorderSettingsUI.AddErrorEvent += new AddErrorInformationEventHandler(this.AddErrorEvent);
            //
            // ultraExpandableGroupBoxPanel2
            //
            resources.ApplyResources(ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            ultraExpandableGroupBoxPanel2.Controls.Add(this._recycleValveUI);
            ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            //
            // _recycleValveUI
            //
            resources.ApplyResources(this._recycleValveUI, "_recycleValveUI");
            this._recycleValveUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._recycleValveUI.IsDirty = false;
            this._recycleValveUI.Name = "_recycleValveUI";
            this._recycleValveUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._recycleValveUI.AddErrorEvent += new AddErrorInformationEventHandler(this.AddErrorEvent);
            //
            // ultraExpandableGroupBoxPanel3
            //
            resources.ApplyResources(ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            //
            // _ultraLabelEndTime
            //
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraLabelEndTime.Appearance = appearance3;
            resources.ApplyResources(this._ultraLabelEndTime, "_ultraLabelEndTime");
            this._ultraLabelEndTime.Name = "_ultraLabelEndTime";
            //
            // _ultraNumericEndTime
            //
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraNumericEndTime.Appearance = appearance5;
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
            // _ultraLabelTimeUnit
            //
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraLabelTimeUnit.Appearance = appearance2;
            resources.ApplyResources(this._ultraLabelTimeUnit, "_ultraLabelTimeUnit");
            this._ultraLabelTimeUnit.Name = "_ultraLabelTimeUnit";
            //
            // _ultraCheckDataAcquisition
            //
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckDataAcquisition.Appearance = appearance1;
            this._ultraCheckDataAcquisition.Checked = true;
            this._ultraCheckDataAcquisition.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this._ultraCheckDataAcquisition, "_ultraCheckDataAcquisition");
            this._ultraCheckDataAcquisition.Name = "_ultraCheckDataAcquisition";
            this._ultraCheckDataAcquisition.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckDataAcquisition_ValidateCheckState);
            this._ultraCheckDataAcquisition.CheckedChanged += new System.EventHandler(this._ultraCheckDataAcquisition_CheckedChanged);
            //
            // _ultraOptionDataAcquisitionTime
            //
            appearance4.BackColorDisabled = System.Drawing.Color.FromArgb(235, 235, 235);
            this._ultraOptionDataAcquisitionTime.Appearance = appearance4;
            this._ultraOptionDataAcquisitionTime.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraOptionDataAcquisitionTime.CheckedIndex = 0;
            this._ultraOptionDataAcquisitionTime.ItemOrigin = new System.Drawing.Point(3, 0);
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = "0";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = Resources.NamedValues.Zero_1;
            this._ultraOptionDataAcquisitionTime.Items.AddRange(new Infragistics.Win.ValueListItem[] {
                valueListItem1,
                valueListItem2});
            this._ultraOptionDataAcquisitionTime.ItemSpacingVertical = 6;
            resources.ApplyResources(this._ultraOptionDataAcquisitionTime, "_ultraOptionDataAcquisitionTime");
            this._ultraOptionDataAcquisitionTime.Name = "_ultraOptionDataAcquisitionTime";
            this._ultraOptionDataAcquisitionTime.TextIndentation = 5;
            this._ultraOptionDataAcquisitionTime.ValueChanged += new System.EventHandler(this._ultraOptionDataAcquisitionTime_ValueChanged);
            //
            // _ultraExpandableRecycleValve
            //
            this._ultraExpandableRecycleValve.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableRecycleValve.Controls.Add(ultraExpandableGroupBoxPanel2);
            resources.ApplyResources(this._ultraExpandableRecycleValve, "_ultraExpandableRecycleValve");
            this._ultraExpandableRecycleValve.Expanded = false;
            this._ultraExpandableRecycleValve.ExpandedSize = new System.Drawing.Size(418, 108);
            this._ultraExpandableRecycleValve.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this._ultraExpandableRecycleValve.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableRecycleValve.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableRecycleValve.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraExpandableRecycleValve.Name = "_ultraExpandableRecycleValve";
            this._ultraExpandableRecycleValve.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            //
            // _ultraExpandableRecorderSettings
            //
            this._ultraExpandableRecorderSettings.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableRecorderSettings.Controls.Add(ultraExpandableGroupBoxPanel1);
            resources.ApplyResources(this._ultraExpandableRecorderSettings, "_ultraExpandableRecorderSettings");
            this._ultraExpandableRecorderSettings.Expanded = false;
            this._ultraExpandableRecorderSettings.ExpandedSize = new System.Drawing.Size(418, 197);
            this._ultraExpandableRecorderSettings.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this._ultraExpandableRecorderSettings.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableRecorderSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableRecorderSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraExpandableRecorderSettings.Name = "_ultraExpandableRecorderSettings";
            this._ultraExpandableRecorderSettings.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            //
            // _ultraExpandableAdvanced
            //
            this._ultraExpandableAdvanced.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableAdvanced.Controls.Add(_ultraExpandableGroupBoxOthers);
            resources.ApplyResources(this._ultraExpandableAdvanced, "_ultraExpandableAdvanced");
            this._ultraExpandableAdvanced.Expanded = false;
            this._ultraExpandableAdvanced.ExpandedSize = new System.Drawing.Size(418, 126);
            this._ultraExpandableAdvanced.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this._ultraExpandableAdvanced.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableAdvanced.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableAdvanced.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraExpandableAdvanced.Name = "_ultraExpandableAdvanced";
            this._ultraExpandableAdvanced.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            //
            // _errorProvider
            //
            this._errorProvider.ContainerControl = this;
            //
            // _generalSettingsUI
            //
            this._generalSettingsUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._generalSettingsUI.IsDirty = false;
            resources.ApplyResources(this._generalSettingsUI, "_generalSettingsUI");
            this._generalSettingsUI.Model = EnumUvdType.SPD20A;
            this._generalSettingsUI.Name = "_generalSettingsUI";
            this._generalSettingsUI.samplingHz = 0;
            this._generalSettingsUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._generalSettingsUI.AddErrorEvent += new AddErrorInformationEventHandler(this.AddErrorEvent);
            //
            // _ultraGroupBoxAcquisition
            //
            appearance6.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this._ultraGroupBoxAcquisition.Appearance = appearance6;
            this._ultraGroupBoxAcquisition.Controls.Add(this._ultraLabelTimeUnit);
            this._ultraGroupBoxAcquisition.Controls.Add(this._ultraLabelEndTime);
            this._ultraGroupBoxAcquisition.Controls.Add(this._ultraCheckDataAcquisition);
            this._ultraGroupBoxAcquisition.Controls.Add(this._ultraNumericEndTime);
            this._ultraGroupBoxAcquisition.Controls.Add(this._ultraOptionDataAcquisitionTime);
            this._ultraGroupBoxAcquisition.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            resources.ApplyResources(this._ultraGroupBoxAcquisition, "_ultraGroupBoxAcquisition");
            this._ultraGroupBoxAcquisition.Name = "_ultraGroupBoxAcquisition";
            //
            // _ultraCheckNoEndTimeAcqOn
            //
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckNoEndTimeAcqOn.Appearance = appearance7;
            this._ultraCheckNoEndTimeAcqOn.Checked = true;
            this._ultraCheckNoEndTimeAcqOn.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this._ultraCheckNoEndTimeAcqOn, "_ultraCheckNoEndTimeAcqOn");
            this._ultraCheckNoEndTimeAcqOn.Name = "_ultraCheckNoEndTimeAcqOn";
            this._ultraCheckNoEndTimeAcqOn.ValidateCheckState += new Infragistics.Win.CheckEditor.ValidateCheckStateHandler(this._ultraCheckNoEndTimeAcqOn_ValidateCheckState);
            this._ultraCheckNoEndTimeAcqOn.CheckedChanged += new System.EventHandler(this._ultraCheckDataAcquisition_CheckedChanged);
            //
            // MethodUI
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.HeaderIcon = Properties.Resources.icon_detector;
            this.Name = "MethodUI";
            this.VisibleErrorBar = true;
            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ResumeLayout(false);
            this._ultraPanelAdvanced.ClientArea.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            _ultraExpandableGroupBoxOthers.ResumeLayout(false);
            _ultraExpandableGroupBoxOthers.PerformLayout();
            ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ultraExpandableGroupBoxPanel1.PerformLayout();
            ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            ultraExpandableGroupBoxPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckDataAcquisition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionDataAcquisitionTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableRecycleValve)).EndInit();
            this._ultraExpandableRecycleValve.ResumeLayout(false);
            this._ultraExpandableRecycleValve.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableRecorderSettings)).EndInit();
            this._ultraExpandableRecorderSettings.ResumeLayout(false);
            this._ultraExpandableRecorderSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAdvanced)).EndInit();
            this._ultraExpandableAdvanced.ResumeLayout(false);
            this._ultraExpandableAdvanced.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxAcquisition)).EndInit();
            this._ultraGroupBoxAcquisition.ResumeLayout(false);
            this._ultraGroupBoxAcquisition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckNoEndTimeAcqOn)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

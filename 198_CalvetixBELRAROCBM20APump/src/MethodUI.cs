using FlowProgramData = Calvetix.LCDriver.CommonData.FlowProgramData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.Reflection;

using Calvetix.UniversalControl;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.InterfaceAccess;

using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.Pump.Properties;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// Implements the method-editing, dirty-state, resource and interface-access contracts on top
    /// of MethodBaseUI. Shared state: _data and _configData must both be set before any panel
    /// refresh or read; _advancedTimeProgram holds the gradient rows including a time-zero row for
    /// the initial concentrations; _isDirty stays true once set until UpdateUI clears it;
    /// _isInitialShow is false while UpdateUI fills controls; _isChangeModeHasError marks a mode
    /// switch being reverted; _useConfigInMethod is true while a configuration taken from method
    /// XML is applied.
    /// </summary>
    public class MethodUI : MethodBaseUI, IUCUIMethodModifyState, IUCUIMethodBase, IUCUIMethodBaseEvents, IUCUIMethodModifyStateEvents, IUCIFBase, IUCInterfaceAccessConsumer, IUCInterfaceAccessProvider, IUCResourcesProvider
    {
        #region static constants

        /// <summary>タイムプログラムエラーインデックス Base</summary>
        private static readonly int TIME_PROGRAM_ERROR_BASE_INDEX = 1000;

        /// <summary>Pump A mode</summary>
        private static readonly int PUMP_A = 0;

        /// <summary>Pump B mode</summary>
        private static readonly int PUMP_B = 1;

        /// <summary>Pump C mode</summary>
        private static readonly int PUMP_C = 2;

        /// <summary>Simple mode</summary>
        private static readonly int GRADIENT_MODE_SIMPLE = 1;

        /// <summary>Advanced mode</summary>
        private static readonly int GRADIENT_MODE_ADVANCED = 0;

        /// <summary>パネル間のマージン</summary>
        private static readonly int MARGIN_BETWEEN_PANELS = 5;

        /// <summary>グラフパネルの下部マージン</summary>
        private static readonly int GRAPH_PANEL_MARGIN_BUTTOM = 4;

        /// <summary>最大濃度(%)</summary>
        private static readonly double MAX_PERCENTAGE = 100.0d;

        #endregion static constants

        #region private fields

        /// <summary>Stopタイムの取得</summary>
        private double _stopTime = MethodData.MAX_LC_STOP_TIME;

        /// <summary>入力値の変更フラグ</summary>
        private bool _isDirty = false;

        /// <summary>
        /// パラメータ設定画面のデータ格納用
        /// </summary>
        private MethodData _data;

        /// <summary>
        /// パラメータ設定画面で使用しているコンフィグ情報
        /// </summary>
        private ConfigData _configData;

        /// <summary>
        /// Time Program で管理する高度な送液設定
        /// </summary>
        private List<FlowProgramData> _advancedTimeProgram = new List<FlowProgramData>();

        /// <summary>圧力単位</summary>
        private EnumPressureUnitType _pressureUnit;

        /// <summary>Minimum (Pa)</summary>
        private double _min_maximumPressure = 0;

        /// <summary>Minimum (Pa)</summary>
        private double _min_minimumPressure = 0;

        /// <summary>Maximum (Pa)</summary>
        private double _max_pressure = 0;

        /// <summary>期待波形取得用情報</summary>
        private List<IUCExpectedTraceInfo> _traceInfoList = null;

        /// <summary>デバイスリソース</summary>
        private IUCResources _systemControllerResources = null;

        /// <summary>デバイスリソースプロシージャ</summary>
        private MethodUIResourceProcedure _resourceProcedure = new MethodUIResourceProcedure();

        /// <summary>デバイスリソースデータ</summary>
        private MethodUIResources _resources = new MethodUIResources();

        /// <summary>シンプルグラジエント設定画面</summary>
        private SimpleGradientSettingsUI _simpleGradientSettingsUI = new SimpleGradientSettingsUI();

        /// <summary>アドバンストグラジエント設定画面</summary>
        private AdvancedGradientSettingsUI _advancedGradientSettingsUI = new AdvancedGradientSettingsUI();

        /// <summary>
        /// OnInitialShow 通知済み。初回の表示フォーム（"初期化完了")
        /// フォームの初回表示処理中に発生するイベントを排除するために使用する
        /// </summary>
        private bool _isInitialShow = false;

        /// <summary>
        /// ドロップダウンボックスの変更に失敗したか(true：失敗した、false：成功した)
        /// </summary>
        private bool _isChangeModeHasError = false;

        /// <summary>メソッドに保存しているコンフィグを使用)</summary>
        private bool _useConfigInMethod = false;

        #endregion private fields

        #region constructors

        /// <summary>Initializes a new instance of the MethodUI class.</summary>
        public MethodUI()
        {
            // The designer controls must exist before any of the wiring below touches them.
            InitializeComponent();

            // Row A is never edited: its concentration is the remainder after B, C and D, as
            // UpdateInitFlowConc and ValidateInitFlow compute it.
            _pumpAInitFlowSettingUI.IsReadOnly = true;

            _helpID = UIHelpProcedure.EnumHelpID.RC_Method_Pump;

            _ultraExpandableFlowProgarm.CreationFilter = new CreatingTextUIElement();
            _ultraExpandableSolenoidValve.CreationFilter = new CreatingTextUIElement();
            _ultraExpandableCompressibirity.CreationFilter = new CreatingTextUIElement();
            _ultraExpandableAutoPurge.CreationFilter = new CreatingTextUIElement();

            // Both gradient editors are hosted in the same panel and only one is shown at a time;
            // _ultraOptionSetGradientMode_ValueChanged swaps them and carries the rows across.
            _simpleGradientSettingsUI.Hide();
            _advancedGradientSettingsUI.Hide();
            _ultraPanelGradientSetting.ClientArea.Controls.Add(_simpleGradientSettingsUI);
            _ultraPanelGradientSetting.ClientArea.Controls.Add(_advancedGradientSettingsUI);

            //Defaultをアドバンストにしておく
            _advancedGradientSettingsUI.Dock = DockStyle.Fill;
            _advancedGradientSettingsUI.Show();
            _simpleGradientSettingsUI.Hide();

            // Advanced is index 0 and simple index 1, matching the two designer items whose data
            // values are 0 and 1.
            _ultraOptionSetGradientMode.CheckedIndex = GRADIENT_MODE_ADVANCED;

            // Both editors receive the same graph instance, so switching modes does not replace
            // the graph.
            _advancedGradientSettingsUI.GraphUI = this._gradientGraphUI;
            _simpleGradientSettingsUI.GraphUI = this._gradientGraphUI;

            // Advanced-editor edits go through a handler that also revalidates the rows and
            // refreshes expected traces; simple-editor edits only raise DirtyEvent, and its traces
            // are refreshed through UpdateSimpleGdadientSetting instead.
            _advancedGradientSettingsUI.DirtyEvent += new CommonUI.DirtyEventHandler(_advancedGradientSettingsUI_DirtyEvent);
            _simpleGradientSettingsUI.DirtyEvent += new CommonUI.DirtyEventHandler(this.UserControlUI_DirtyEvent);

            _simpleGradientSettingsUI.UpdateSimpleGdadientSetting += new SimpleGradientSettingsUI.UpdateSimpleGradientSettingEventHandler(_simpleGradientSettingsUI_UpdateSimpleGdadientSetting);

            // SimpleGradientUIのタイムプログラム時間変更のイベント発行
            _simpleGradientSettingsUI.ChangeTotalTime += new SimpleGradientSettingsUI.ChangeTotalTimeEventHandler(this._simpleGradientSettingsUI_ChangeTotalTime);

            // Errors from either editor pass through AddErrorEvent, which prefixes the
            // flow-program section title before adding the message.
            _simpleGradientSettingsUI.AddErrorEvent += new AddErrorInformationEventHandler(this.AddErrorEvent);
            _advancedGradientSettingsUI.AddErrorEvent += new AddErrorInformationEventHandler(this.AddErrorEvent);

            //シンプルグラジエント設定画面初期流量
            _simpleGradientSettingsUI.UpdatedInitFlow += new EventHandler<PumpInitFlowSettingUI.ChangeInitFlowEventArgs>(this.UpdatedInitFlow);

            // デバイスリソースで使用する場合はリソースプロパティ変更イベントを登録しておく
            _resources.SetResourcePropertyEvent += _resources_SetResourcePropertyEvent;
            // The resource procedure and GetResourceInterface share this one MethodUIResources
            // instance.
            _resourceProcedure.SetMethodUIResource(_resources);

            //タイムプログラムのユーザーコントロール呼出し
            _advancedGradientSettingsUI.GetTimeProgramLine += GetTimeProgramLine;
            // Through these callbacks the advanced editor pulls the time-program row count, pushes
            // its flow-program row count, and asks this class to validate LC stop time against its
            // rows.
            _advancedGradientSettingsUI.UpdateFlowProgramLine += UpdateFlowProgramLine;
            _advancedGradientSettingsUI.ValidateLCStopTime += ValidateLCStopTime;

            // Runs the layout handler once so the general-parameter panel is placed under the
            // graph box before any expansion change happens.
            ExpandableGraph_ExpandedStateChanged(_ultraExpandableGraph, new EventArgs());

            this._timeProgramUI.Procedure = new TimeProgramUIProcedure();
            this._timeProgramUI.CommandModule = TimeProgramConstant.EnumModule.Pumps;
            // Time-program errors are numbered from 1000, apart from the 20 to 50 used by the
            // initial-flow rows and the 4000 used by auto purge in InitializeComponent.
            this._timeProgramUI.FormErrorBaseIndex = TIME_PROGRAM_ERROR_BASE_INDEX;
        }

        #endregion constructors

        #region events

        /// <summary>ドライバ要求イベント</summary>
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>ログ出力イベント</summary>
        public event LogEntryEventHandler LogEntry;

        /// <summary>期待波形更新イベント</summary>
        public event UpdateExpectedTraceEventHandler UpdateExpectedTrace;

        /// <summary>ダーティイベント</summary>
        public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent;

        #endregion events

        #region public メソッド

        #region IUCUIMethodInterfacesMethodBase

        /// <summary>
        /// モジュールを SystemController に接続した際に SystemController から呼ばれる。
        /// SystemController のセッションが始まる時に１度だけ呼ばれる。
        /// インレット番号との対応を図る
        /// </summary>
        /// <param name="xmlConfigSettings">configurationsettings of Module</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // Parses the configuration, then updates the header, flow mask, gradient-mode
            // availability, initial-flow rows, time-program commands, auto purge and
            // expected-trace list, and finally loads a default method when none exists yet or
            // refreshes the current one.
            object parsedObj = null;
            bool isSucess = XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out parsedObj);

            // On bad configuration XML the error is logged and the panel is left unchanged.
            // _configData is set only after the check, so it keeps the configuration set earlier.
            if (!isSucess || parsedObj as ConfigData == null)
            {
                this.NotifyLogEntry(
                    "error configuration XML",
                    "error configuration XML");
                return;
            }
            this._configData = parsedObj as ConfigData;

            // GetModelName indexes ModuleConfigDataList by pump, so the list needs one entry for
            // each pump the operation mode uses.
            this.HeaderText = GetModelName();
            this.UpdateHeaderSubText();
            this.ErrorMessage = string.Empty;

            // Example: a flow decimal point of 3 gives the mask nn.nnn, so 1.25 shows as 1.250;
            // any other value gives nn.nnnn, showing 1.2500.
            int flowDecimalPoint = MethodData.GetFlowDecimalPoint(this._configData);
            if (flowDecimalPoint == 3)
            {
                this._ultraNumericEditorFlow.MaskInput = "nn.nnn";
            }
            else
            {
                this._ultraNumericEditorFlow.MaskInput = "nn.nnnn";
            }

            // Operation mode and flow precision reach the advanced editor and the graph here,
            // ahead of the method load at the end of this method.
            this._advancedGradientSettingsUI.PumpOperationMode = this._configData.OperationMode;
            this._advancedGradientSettingsUI.SetFlowDecimalPoint(flowDecimalPoint);

            this._gradientGraphUI.SetPumpMode(this._configData.OperationMode);

            // Configurationがアイソクラティックならグラジエント設定を強制的にアドバンスドにする.
            if (this._configData.OperationMode == PumpMode.ISO)
            {
                // The selector is disabled so the user cannot switch to simple;
                // GetRetentionTimePanel and Numeric_Leave also treat isocratic as advanced
                // regardless of the selector.
                this._ultraOptionSetGradientMode.CheckedIndex = GRADIENT_MODE_ADVANCED;
                this._ultraOptionSetGradientMode.Enabled = false;
                _ultraExpandableGraph.Expanded = false;
                _ultraExpandableGraph.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.None;
            }

            // Config情報からイニシャルフロー情報を制御する
            this.UpdateInitFlowSettingsUI();

            // 「Time Program」 コマンド
            this._resourceProcedure.CreateCommandList(this._configData);
            // Without any time-program commands the time-program section is hidden and nothing is
            // registered; otherwise the commands are registered for this module's type, port and
            // name.
            if (_resourceProcedure.KeyValueTimeProgramCommand.Entries == null || _resourceProcedure.KeyValueTimeProgramCommand.Entries.Length == 0)
            {
                this.IsVisibleTimeProgram = false;
            }
            else
            {
                this.IsVisibleTimeProgram = true;
                this._timeProgramUI.AddTimeProgramCommandCollection(
                    this._resourceProcedure.KeyValueModuleType.Value,
                    this._resourceProcedure.KeyValueModulePortNo.Value,
                    this._resourceProcedure.KeyValueModuleName.Value,
                    this._resources);
            }

            // オートパージ設定
            if (this._configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.A)
            {
                // Auto purge is offered only when the first module sits on port A and the
                // configuration has a direct-injection autosampler; every other case disables and
                // hides it.
                if (!this._configData.Attribute_ContainAutosampler || !this._configData.Attribute_AutosamplerIsDirectInjection)
                {
                    this._autoPurgeUI.EnableSettings = false;
                    this._ultraExpandableAutoPurge.Visible = false;
                }
                else
                {
                    this._autoPurgeUI.EnableSettings = true;
                    this._ultraExpandableAutoPurge.Visible = true;
                    // Auto purge receives the system-wide pump mode, not this module's
                    // OperationMode.
                    this._autoPurgeUI.OperationMode = this._configData.SystemPumpMode;
                }
            }
            else
            {
                this._autoPurgeUI.EnableSettings = false;
                this._ultraExpandableAutoPurge.Visible = false;
            }

            #region 期待波形情報の取得

            // ConfigData から期待波形のエクスポート情報を取得
            ConfigTraceInfo traceInfo = new ConfigTraceInfo();
            // The trace count is read only after the configuration is assigned and
            // NotifyConfigChange has been called.
            traceInfo.Config = this._configData;
            traceInfo.NotifyConfigChange();
            int numExpectedTraces = traceInfo.NumExpectedTraces;
            // The trace list is rebuilt for each configuration; OnUpdateExpectedTraceData walks it
            // in order and reports the position plus one as the trace index.
            this._traceInfoList = new List<IUCExpectedTraceInfo>();

            // 期待波形情報を格納
            for (int index = 0; index < numExpectedTraces; index++)
            {
                try
                {
                    // Trace numbers are 1-based; a number rejected with ArgumentException is
                    // skipped, so the list can end up shorter than NumExpectedTraces.
                    this._traceInfoList.Add(traceInfo.GetExpectedTraceInfo(index + 1));
                }
                catch (ArgumentException) { }
            }

            #endregion 期待波形情報の取得

            // ConfigurationData が適切ならデフォルトのメソッドを再生成する
            // SetMethodSettings で GradientUI の初期化を行っているため、見た目的には先にメソッドをセットしたように見える
            // Pump は Configuration 設定前に必要なものがあるのでそうせざる得ない
            if (this._data == null)
            {
                try
                {
                    string xmlMethodSettings = "";
                    IUCProcessIFBase process = new ProcessIF();
                    // A default method XML is generated from the same configuration through the
                    // base class and loaded; because _configData is already set, SetMethodSettings
                    // goes straight to UpdateUI.
                    MethodBaseUI.SetDefaultMethodSetting(process, xmlConfigSettings, out xmlMethodSettings);

                    this.SetMethodSettings(xmlMethodSettings);
                }
                catch (Exception ex)
                {
                    // Any failure while generating or loading the default method is rethrown as an
                    // ArgumentException that carries the original exception.
                    throw ExceptionHelper.CreateArgumentException("error configuration XML", ex, true);
                }
            }
            else
            {
                // With a method already loaded only the panels are refreshed against the new
                // configuration; this is also the path taken when SetMethodSettings applies a
                // configuration embedded in the method.
                this.UpdateUI();
            }
        }

        /// <summary>
        /// メソッドの保存、ロードの際に呼ばれる。
        /// シーケンスエディターのセル編集完了時に呼ばれる場合もある。
        /// ここで有効な値へセットされたかチェックし、エラーなら IRCFatalException を throw する。
        /// </summary>
        /// <param name="xmlMethodSettings">XML format string</param>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            // Loads a method; when no configuration has been set yet, the configuration stored in
            // the method XML is applied instead, and its panel refresh completes the load.
            object parsedObj = null;
            bool isSucess = XmlUtil.TryParse(xmlMethodSettings, MethodData.Serializer, out parsedObj);

            // _data is replaced before the success check, so XML that yields no MethodData leaves
            // _data null and the next SetConfigSettings regenerates a default method.
            this._data = parsedObj as MethodData;

            if (!isSucess || this._data == null)
            {
                this.NotifyLogEntry(MethodBaseUI.InvalidMethodLogMessageLocalized, MethodBaseUI.InvalidMethodLogMessageEn);
                return;
            }

            if (_configData == null)
            {
                // UpdateUI needs a configuration, so a method carrying none cannot be shown and
                // this is thrown as fatal rather than only logged.
                if (String.IsNullOrEmpty(this._data.ConfigurationXml))
                {
                    this.NotifyLogEntry(
                        "Configuration is not setting in method settings xml.",
                        "Configuration is not setting in method settings xml.");

                    throw ExceptionHelper.CreateRCFatalException("Configuration is not setting in method settings xml.", true);
                }

                try
                {
                    // While this flag is set OnUpdateExpectedTraceData does nothing, so the
                    // UpdateUI run inside SetConfigSettings raises no expected-trace updates for
                    // the embedded configuration.
                    this._useConfigInMethod = true;
                    // メソッドからConfigDataを使用する
                    this.SetConfigSettings(this._data.ConfigurationXml);
                    this._useConfigInMethod = false;
                    // SetConfigSettings has already refreshed the panels through UpdateUI because
                    // _data is set, so nothing more is needed here.
                    return;
                }
                catch (UCFatalException)
                {
                    // A fatal error from the embedded configuration leaves no configuration, and
                    // the check below then throws.
                    this._configData = null;
                }
            }

            if (this._configData == null)
            {
                this.NotifyLogEntry(
                    "Configuration is not setting",
                    "Configuration is not setting");

                this._useConfigInMethod = false;
                throw ExceptionHelper.CreateRCFatalException("Configuration is not setting", true);
            }

            // Normal path with a configuration already set: every panel is refreshed from the
            // newly parsed method.
            this.UpdateUI();
            this._useConfigInMethod = false;
        }

        /// <summary>
        /// [[ ユーザーインターフェースの内容を保存する時に呼ばれる。 ]]
        /// </summary>
        /// <param name="xmlMethodSettings">Parameters setting strings.</param>
        public void GetMethodSettings(out string xmlMethodSettings)
        {
            // Saving is refused while any panel holds an invalid value, so a method with errors is
            // never serialized.
            if (!this.ValidateMethodSettings())
            {
                throw ExceptionHelper.CreateDataException("ValidateMethodSettings is failed", true);
            }

            if (this._data == null)
            {
                // Without a loaded method, a fresh MethodData with its own defaults receives the
                // panel values.
                this._data = new MethodData();
            }

            // Panel values overwrite the method fields first; the configuration is then embedded
            // so that SetMethodSettings can reload the method without a prior SetConfigSettings.
            GetMethodData();

            _data.ConfigurationXml = XmlUtil.GetSerializedString(typeof(ConfigData), this._configData);

            xmlMethodSettings = XmlUtil.GetSerializedString(typeof(MethodData), this._data);
        }

        /// <summary>
        /// [[ プロパティ・エクスプローラにメソッド・パラメータが表示される前に呼ばれる。 ]]
        /// 仮入力データのチェックの為に呼ばれる=>入力内容のチェック ）
        /// </summary>
        /// <returns>returns true:OK,false:NG</returns>
        public bool ValidateMethodSettings()
        {
            // Every check runs even after one fails, so each invalid control gets its error mark;
            // the result is false if any check failed.
            bool dialogResult = true;

            if (!this.ValidateNumeric(this._ultraNumericEditorFlow, MethodData.MIN_FLOW, MethodData.MAX_FLOW))
            {
                dialogResult = false;
            }

            // Stop time is checked against the latest gradient row in advanced mode and always
            // passes in simple mode.
            if (false == this.ValidateLCStopTime())
            {
                dialogResult = false;
            }

            if (!this.ValidatePressure())
            {
                dialogResult = false;
            }

            // When the initial-flow rows are valid, their B, C and D concentrations, rounded to
            // one decimal, and curves are pushed into the advanced editor before it validates, so
            // its time-zero row matches the rows. Example: 33.34 becomes 33.3.
            if (!this.ValidateInitFlow())
            {
                dialogResult = false;
            }
            else
            {
                // なぜかInitValueChanged()でNearlyZeroの判定の時、丸め込みを行っていないので、その対応
                double concB = this._pumpBInitFlowSettingUI.Conc;
                double concC = this._pumpCInitFlowSettingUI.Conc;
                double concD = this._pumpDInitFlowSettingUI.Conc;
                concB = (double)Math.Round((decimal)concB, 1);
                concC = (double)Math.Round((decimal)concC, 1);
                concD = (double)Math.Round((decimal)concD, 1);

                int CurveB = this._pumpBInitFlowSettingUI.Curve;
                int CurveC = this._pumpCInitFlowSettingUI.Curve;
                int CurveD = this._pumpDInitFlowSettingUI.Curve;
                _advancedGradientSettingsUI.UpdatedInitFlow(concB, concC, concD, CurveB, CurveC, CurveD);
            }

            // Only the editor of the selected gradient mode is validated.
            if (this._ultraOptionSetGradientMode.CheckedIndex == GRADIENT_MODE_SIMPLE)
            {
                if (!this._simpleGradientSettingsUI.ValidateData())
                {
                    dialogResult = false;
                }
            }
            else
            {
                if (!this._advancedGradientSettingsUI.ValidateData(true, true))
                {
                    dialogResult = false;
                }
            }

            if (!this._solenoidvalveUI.ValidateData() ||
                !this._compressibilitySettingsUI.ValidateData())
            {
                dialogResult = false;
            }

            if (!this._autoPurgeUI.ValidateData())
            {
                dialogResult = false;
            }

            // The time program is validated with true, the same argument GetDataTimeProgramPanel
            // passes when reading it for saving.
            if (!this._timeProgramUI.ValidateData(true))
            {
                dialogResult = false;
            }

            return dialogResult;
        }

        /// <summary>
        /// [[ ヘルプ表示要求時に呼び出される ]]
        /// </summary>
        public void ShowHelp()
        {
            this.ShowHelpDialog();
        }

        #endregion IUCUIMethodInterfacesMethodBase

        /// <summary>期待トレースの表示を行うタブが選択された時にシステムから呼ばれる。</summary>
        /// <param name="deviceType">デバイスのタイプ（0: デバイスタブ, 1: カラムタブ、2：Cmp デバイスタブ）</param>
        /// <param name="data">
        /// 追加情報のインデックス(デバイス番号）
        /// </param>
        public void ActivateTab(int deviceType, int data)
        {
        }

        #region IUCUIMethodModifyState

        /// <summary>入力値が変更されたかどうかを返す</summary>
        /// <returns>true:変更あり、false:変更なし</returns>
        public bool IsDirty()
        {
            // Child dirty states are folded into _isDirty, which stays true once set until
            // UpdateUI clears it after loading; for the gradient only the editor of the selected
            // mode is asked.
            if (this._ultraOptionSetGradientMode.CheckedIndex == GRADIENT_MODE_SIMPLE)
            {
                if (this._simpleGradientSettingsUI.IsDirty)
                {
                    this._isDirty = true;
                }
            }
            else if (this._advancedGradientSettingsUI.IsDirty)
            {
                this._isDirty = true;
            }

            if (this._solenoidvalveUI.IsDirty() || this._compressibilitySettingsUI.IsDirty())
            {
                this._isDirty = true;
            }

            if (this._timeProgramUI.IsDirty)
            {
                this._isDirty = true;
            }

            if (this._autoPurgeUI.IsDirty)
            {
                this._isDirty = true;
            }

            return this._isDirty;
        }

        /// <summary>読み取り専用モードを設定する</summary>
        /// <param name="readOnly">true:読み取り専用</param>
        public void SetReadOnlyMode(bool readOnly)
        {
            // Needs a loaded method, since the stop-time rule below reads
            // _data.UseAdvancedGradientSetting.
            this._ultraNumericEditorFlow.ReadOnly = readOnly;
            this._ultraNumericMinPressure.ReadOnly = readOnly;
            this._ultraNumericMaxPressure.ReadOnly = readOnly;
            this._ultraOptionSetGradientMode.Enabled = !readOnly;

            // Stop time stays read-only for a simple-gradient method even when editing is allowed,
            // because the simple editor sets it from its total time through
            // _simpleGradientSettingsUI_ChangeTotalTime.
            if (this._data.UseAdvancedGradientSetting)
            {
                this._ultraNumericLCStopTime.ReadOnly = readOnly;
            }
            else
            {
                this._ultraNumericLCStopTime.ReadOnly = true;
            }

            this._simpleGradientSettingsUI.SetReadOnlyMode(readOnly);
            this._advancedGradientSettingsUI.SetReadOnlyMode(readOnly);
            this._solenoidvalveUI.SetReadOnlyMode(readOnly);
            this._compressibilitySettingsUI.SetReadOnly(readOnly);
            this._timeProgramUI.SetReadOnlyMode(readOnly);
            this._autoPurgeUI.SetReadOnlyMode(readOnly);
        }

        #endregion IUCUIMethodModifyState

        #region IUCInterfaceAccessConsumer / IUCResourcesProvider

        /// <summary>SystemController のリソースインタフェースを取得する</summary>
        /// <param name="interfaceAccess">インタフェースアクセスプロバイダ</param>
        public void SetInterfaceAccessProvider(IUCInterfaceAccessProvider interfaceAccess)
        {
            // Keeps the system controller's resource interface only when the provider exposes it
            // and a probe of the module-type property succeeds; on any failure the previous value
            // stays, and SetPumpA_Mode and ChangeFlowResourceProperty do nothing while it is null.
            if (null == interfaceAccess)
            {
                return;
            }

            IUCResourcesProvider resourcesProvider = interfaceAccess as IUCResourcesProvider;
            if (null == resourcesProvider)
            {
                return;
            }

            IUCResources resources;
            resourcesProvider.GetResourceInterface(MethodUIResources.ID_RESOURCE_PROPERTIES, out resources);
            if (null == resources)
            {
                return;
            }

            IUCKeyValue keyValue;
            // The module-type lookup serves only as a probe; the value it returns is not used.
            IUCResourceResult result = resources.GetResourceProperty(MethodUIResources.ID_MODULE_TYPE, out keyValue);
            if (EResourceResult.OK != result.ResourceResult)
            {
                return;
            }

            this._systemControllerResources = resources;
        }

        /// <summary>このデバイスのリソースを返す</summary>
        /// <param name="identifier">リソース識別子</param>
        /// <param name="resources">リソース</param>
        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            // Only the resource-properties identifier is served; any other identifier yields null.
            if (identifier == MethodUIResources.ID_RESOURCE_PROPERTIES)
            {
                resources = this._resources;
                return;
            }

            resources = null;
        }

        #endregion IUCInterfaceAccessConsumer / IUCResourcesProvider

        #endregion public メソッド

        #region private メソッド

        #region 共通メソッド

        /// <summary>エラーログ出力ハンドラ</summary>
        /// <param name="localizedMessage">ローカライズメッセージ</param>
        /// <param name="enMessage">英語メッセージ</param>
        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            // The English text always goes to the driver log at error level; the localized text
            // reaches only LogEntry subscribers.
            DriverLogger.LogMessage(DriverLogger.LogLevel.Error, enMessage);

            if (null != this.LogEntry)
            {
                this.LogEntry(localizedMessage, enMessage);
            }
        }

        /// <summary>ドライバ要求イベント通知</summary>
        /// <param name="identifiers">識別子</param>
        /// <param name="driverRequestList">要求リスト</param>
        private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
        {
            // The request array is passed by reference, so a subscriber can replace it, but the
            // replacement stays in this method's parameter and is not returned to the caller.
            if (null != this.DriverRequest)
            {
                this.DriverRequest(identifiers, ref driverRequestList);
            }
        }

        #region エラー関連メソッド

        /// <summary>エラー情報の追加</summary>
        /// <param name="sender">Control</param>
        /// <param name="message">エラーメッセージ</param>
        protected override void SetErrorProvider(Control sender, string message)
        {
            // Marks the control in the error provider and also raises the section-aware error
            // event, with the control's TabIndex as sender ID. An empty message clears the
            // provider mark, which ValidateLCStopTime relies on before rechecking.
            this._errorProvider.SetError(sender, message);
            AddErrorInformationEventArgs addEvent = new AddErrorInformationEventArgs(this);
            addEvent.SenderID = sender.TabIndex;
            addEvent.Message = message;
            this.AddErrorEvent(sender, addEvent);
        }

        #endregion エラー関連メソッド

        #endregion 共通メソッド

        #region Pump固有メソッド

        #region 情報連携メソッド

        /// <summary>UIを更新する</summary>
        private void UpdateUI()
        {
            // Cleared during loading so that InitFlowControl_FireDirtyEvent, if the initial-flow
            // rows fire while being filled, raises DirtyEvent but does not push half-filled values
            // into the advanced editor.
            this._isInitialShow = false;

            // デフォルトをAdvancedにしておく ////
            this._ultraOptionSetGradientMode.CheckedIndex = GRADIENT_MODE_ADVANCED;
            ////////////////////////////////////

            SetPumpA_Mode();
            // Order matters: pump mode and FastLC go out first, _pressureUnit is set to the
            // method's unit before SyncPressureUnit so the editors are filled in that unit and
            // then converted, and _advancedTimeProgram must hold the method's rows before the
            // general and retention panels use it.
            SyncFastLC();
            _pressureUnit = this._data.PressureUnit;
            SyncPressureUnit();
            UpdateHeaderSubText();
            _advancedTimeProgram = this._data.FlowProgram;

            // The retention panel also selects the gradient mode, which runs the mode-change
            // handler and can move rows between the two editors.
            UpdateGeneralPanel();
            UpdateRetentionTimePanel();
            UpdateSolenoidValvePanel();
            UpdateCompressibilityPanel();
            UpdateAutoPurgePanel();

            UpdateTimeProgramPanel();

            // Set back before validation so later initial-flow edits feed the advanced editor;
            // validating here marks every invalid loaded value at once.
            this._isInitialShow = true;
            this.ValidateMethodSettings();

            // The loaded flow is pushed to the system controller, and dirty is cleared last so
            // changes made while filling controls do not count as user edits.
            this.ChangeFlowResourceProperty();

            this._isDirty = false;

            // Expected traces are recomputed from the loaded method, unless a configuration from
            // method XML is being applied.
            this.OnUpdateExpectedTraceData();
        }

        /// <summary>ヘッダーのテキスト表示更新</summary>
        private void UpdateHeaderSubText()
        {
            // With no module list the sub-text falls back to the mode name computed as for an
            // LC30AD pump without a valve; otherwise the configuration builds the tab label.
            if (null == this._configData.ModuleConfigDataList ||
                0 == this._configData.ModuleConfigDataList.Count)
            {
                this.HeaderSubText = GetOperationModeShowText(this._configData.OperationMode, EnumPumpType.LC30AD, EnumSolenoidValveType.None);
            }
            else
            {
                this.HeaderSubText = this._configData.GetTabLabel();
            }
        }

        /// <summary>
        /// Writes the configuration's operation mode, as its integer value, to the system
        /// controller's pump-A mode property. This happens only when the first module is on port A
        /// and the controller resources are available, and it stops silently if the property cannot
        /// be read or is not an integer key value.
        /// </summary>
        private void SetPumpA_Mode()
        {
            if (this._configData.ModuleConfigDataList.Count == 0
                || this._configData.ModuleConfigDataList[0] == null
                || this._configData.ModuleConfigDataList[0].ModulePort != EnumModulePort.A)
            {
                return;
            }

            if (null == this._systemControllerResources)
            {
                return;
            }

            IUCKeyValue keyValue = null;
            IUCResourceResult resultResourceProperty = this._systemControllerResources.GetResourceProperty(MethodUIResources.ID_PUMP_A_PUMPMODE, out keyValue);
            if (EResourceResult.OK != resultResourceProperty.ResourceResult)
            {
                return;
            }

            IUCKeyValueInt keyValueInt = keyValue as IUCKeyValueInt;

            if (keyValueInt == null)
            {
                return;
            }

            keyValueInt.Value = (int)this._configData.OperationMode;
            this._systemControllerResources.SetResourceProperty(keyValueInt);
        }

        /// <summary>
        /// Copies the configuration's FastLC flag to the advanced gradient editor and the time
        /// program and returns it; UpdateUI does not use the returned value.
        /// </summary>
        private bool SyncFastLC()
        {
            bool isFastLC = this._configData.FastLC;

            this._advancedGradientSettingsUI.FastLC = isFastLC;
            this._timeProgramUI.IsFastLC = isFastLC;

            return isFastLC;
        }

        /// <summary>圧力単位関連情報同期
        /// Methodのユーザーセット値</summary>
        private void SyncPressureUnit()
        {
            // Fills both limit editors in the method's own unit, then UpdatePressureUnit converts
            // them to the configured unit; this works only because UpdateUI has set _pressureUnit
            // to the method's unit. Example: limits of 40 and 0 stored in MPa with a configuration
            // in bar show as about 400 and 0.
            SetMinimumPressureLimit(this._data.MinimumPressureLimit, this._data.PressureUnit);
            SetMaximumPressureLimit(this._data.MaximumPressureLimit, this._data.PressureUnit);
            UpdatePressureUnit(this._configData.PressureUnitType);
        }

        /// <summary>タイムプログラムのインデックスステップ算出</summary>
        /// <returns>インデックス番号</returns>
        private int GetBaseIndex()
        {
            // Returns the first module's port enum as an integer, or 0 when there is no module
            // list.
            if (null == _configData.ModuleConfigDataList || 0 == _configData.ModuleConfigDataList.Count)
            {
                return 0;
            }

            return (int)this._configData.ModuleConfigDataList[0].ModulePort;
        }

        #region DataとUIの連系

        /// <summary>
        /// 一般設定画面の値を更新する
        /// </summary>
        private void UpdateGeneralPanel()
        {
            // Shows the stored flow and stop time and redraws the graph up to that stop time from
            // the current rows.
            this._ultraNumericEditorFlow.Value = this._data.Flow;
            this._ultraNumericLCStopTime.Value = this._data.StopTime;

            // イニシャルフローのグラフ反映
            this._gradientGraphUI.LCStopTime = _data.StopTime;
            this._gradientGraphUI.UpdateGraph(_advancedTimeProgram);
        }

        /// <summary>
        /// リテンションタイム画面を更新する
        /// </summary>
        private void UpdateRetentionTimePanel()
        {
            // Curves and editability of rows B, C and D follow the saved mode: editable with
            // curves only for advanced gradients.
            this.UpdateInitFlowSettingsMode(this._data.UseAdvancedGradientSetting);

            this.UpdateInitFlowSettingsPanel(
                this._data.PercentB,
                this._data.PercentC,
                this._data.PercentD,
                this._data.CurveB,
                this._data.CurveC,
                this._data.CurveD);

            //初期流量1stラインに追加
            FlowProgramData flowProgram = new FlowProgramData();
            // A row at time 0 carries the method's initial flow, concentrations and curves,
            // because MethodData keeps these in separate fields while GetRetentionTimePanel saves
            // only rows after time 0 into FlowProgram.
            flowProgram.Time = 0.0d;
            flowProgram.Flow = this._data.Flow;
            flowProgram.PercentB = this._data.PercentB;
            flowProgram.PercentC = this._data.PercentC;
            flowProgram.PercentD = this._data.PercentD;
            flowProgram.CurveB = this._data.CurveB;
            flowProgram.CurveC = this._data.CurveC;
            flowProgram.CurveD = this._data.CurveD;

            //流量プログラムの時間の最初が0.0でない場合は、
            if ((this._advancedTimeProgram.Exists(delegate(FlowProgramData flowProgramTemp)
            {
                // A row counts as time zero when within 0.001 of 0, so a row at 0.0005 is treated
                // as already present and no second row is inserted.
                return (Math.Abs(flowProgramTemp.Time) < 0.001d);
            })) == false)
            {
                this._advancedTimeProgram.Insert(0, flowProgram);
            }

            // The advanced editor always receives the full rows, even when simple mode will be
            // selected; the simple editor gets them from the mode-change handler.
            this._advancedGradientSettingsUI.UpdateUI(this._data.Flow, this._advancedTimeProgram);

            if (_configData.OperationMode == PumpMode.ISO)
            {
                // Isocratic stays on advanced without running the simple conversion below.
                this._ultraOptionSetGradientMode.CheckedIndex = GRADIENT_MODE_ADVANCED;
                return;
            }


            // The gradient panel is hidden while the selection is forced, so the editor swap done
            // by the mode-change handler happens out of view.
            _ultraPanelGradient.Hide();
            _ultraOptionSetGradientMode.CheckedIndex = 0; // 流量の値によっても変わるため、イベントを発行させるために、0を入れて次の行でUseAdvancedGradientSettingの結果により1を入れる.
            _ultraOptionSetGradientMode.CheckedIndex = this._data.UseAdvancedGradientSetting ? GRADIENT_MODE_ADVANCED : GRADIENT_MODE_SIMPLE;
            _ultraPanelGradient.Show();
        }

        /// <summary>
        /// 電磁弁制御設定画面を更新する
        /// </summary>
        private void UpdateSolenoidValvePanel()
        {
            // One entry per configured module; entries for pumps A, B and C are filled only when
            // that module exists, and the section is shown only when at least one of them has a
            // valve installed whose model is not None.
            SolenoidvalveUI.SolenoidValveMethod[] datum = new SolenoidvalveUI.SolenoidValveMethod[this._configData.ModuleConfigDataList.Count];

            bool pumpAHasValve = false;
            bool pumpBHasValve = false;
            bool pumpCHasValve = false;

            if (PUMP_A < this._configData.ModuleConfigDataList.Count)
            {
                datum[PUMP_A] = new SolenoidvalveUI.SolenoidValveMethod();
                datum[PUMP_A].SolenoidValveMode = this._data.SolenoidValveA;
                datum[PUMP_A].MixingB = this._data.PumpA_MixingPercentB;
                datum[PUMP_A].MixingC = this._data.PumpA_MixingPercentC;
                datum[PUMP_A].MixingD = this._data.PumpA_MixingPercentD;

                if (this._configData.ModuleConfigDataList[PUMP_A].ValveInstalled &&
                    this._configData.ModuleConfigDataList[PUMP_A].ValveConfig.Model != EnumSolenoidValveType.None)
                {
                    pumpAHasValve = true;
                }
                else
                {
                    pumpAHasValve = false;
                }
            }

            if (PUMP_B < this._configData.ModuleConfigDataList.Count)
            {
                datum[PUMP_B] = new SolenoidvalveUI.SolenoidValveMethod();
                datum[PUMP_B].SolenoidValveMode = this._data.SolenoidValveB;
                datum[PUMP_B].MixingB = this._data.PumpB_MixingPercentB;
                datum[PUMP_B].MixingC = this._data.PumpB_MixingPercentC;
                datum[PUMP_B].MixingD = this._data.PumpB_MixingPercentD;

                if (this._configData.ModuleConfigDataList[PUMP_B].ValveInstalled &&
                    this._configData.ModuleConfigDataList[PUMP_B].ValveConfig.Model != EnumSolenoidValveType.None)
                {
                    pumpBHasValve = true;
                }
                else
                {
                    pumpBHasValve = false;
                }
            }

            if (PUMP_C < this._configData.ModuleConfigDataList.Count)
            {
                datum[PUMP_C] = new SolenoidvalveUI.SolenoidValveMethod();
                datum[PUMP_C].SolenoidValveMode = this._data.SolenoidValveC;
                datum[PUMP_C].MixingB = this._data.PumpC_MixingPercentB;
                datum[PUMP_C].MixingC = this._data.PumpC_MixingPercentC;
                datum[PUMP_C].MixingD = this._data.PumpC_MixingPercentD;

                if (this._configData.ModuleConfigDataList[PUMP_C].ValveInstalled &&
                    this._configData.ModuleConfigDataList[PUMP_C].ValveConfig.Model != EnumSolenoidValveType.None)
                {
                    pumpCHasValve = true;
                }
                else
                {
                    pumpCHasValve = false;
                }
            }

            this._solenoidvalveUI.UpdateUI(this._configData, datum);

            if (!pumpAHasValve && !pumpBHasValve && !pumpCHasValve)
            {
                this._ultraExpandableSolenoidValve.Visible = false;
            }
            else
            {
                this._ultraExpandableSolenoidValve.Visible = true;
            }
        }

        /// <summary>
        /// 圧縮率補正画面を更新する
        /// </summary>
        private void UpdateCompressibilityPanel()
        {
            // 運転モード
            this._compressibilitySettingsUI.PumpOperationMode = this._configData.OperationMode;

            // 構成ポンプ
            EnumPumpType[] pumpTypeList = new EnumPumpType[3];
            // Pump A's model is read without a count check, so the configuration needs at least
            // one module; B and C keep the enum default when absent.
            pumpTypeList[PUMP_A] = this._configData.ModuleConfigDataList[PUMP_A].Model;

            if (PUMP_B < this._configData.ModuleConfigDataList.Count)
            {
                pumpTypeList[PUMP_B] = this._configData.ModuleConfigDataList[PUMP_B].Model;
            }

            if (PUMP_C < this._configData.ModuleConfigDataList.Count)
            {
                pumpTypeList[PUMP_C] = this._configData.ModuleConfigDataList[PUMP_C].Model;
            }

            // SetPumpType's result decides whether the compressibility section is shown at all,
            // applied at the end of this method.
            bool isExistsCompressibilityRequired = this._compressibilitySettingsUI.SetPumpType(pumpTypeList);
            // Mobile-phase mixing applies only when the pump has a valve installed with a valve
            // configuration that enables it; pumps beyond the module count report false.
            this._compressibilitySettingsUI.UseMobilePhaseMixing_PumpA = this.CheckMobilePhaseMixing(PUMP_A);
            this._compressibilitySettingsUI.UseMobilePhaseMixing_PumpB = this.CheckMobilePhaseMixing(PUMP_B);
            this._compressibilitySettingsUI.UseMobilePhaseMixing_PumpC = this.CheckMobilePhaseMixing(PUMP_C);

            // メソッド情報
            CompressibilitySettingsUI.CompressibilitySettingsData data = new CompressibilitySettingsUI.CompressibilitySettingsData();
            data.UseCompressibilitySetting = this._data.UseCompressibilitySetting;
            data.PumpDataList = new List<CompressibilitySettingsUI.PumpCompressibilitySettingsData>();

            // 0
            CompressibilitySettingsUI.PumpCompressibilitySettingsData pumpData = new CompressibilitySettingsUI.PumpCompressibilitySettingsData();
            // MobilePhase and SolventA are both built from the same CompressA fields;
            // GetCompressibilityPanel writes those fields back from MobilePhase when mixing is off
            // and from SolventA when it is on.
            pumpData.MobilePhase = new CompressibilitySettingsUI.LineCompressibilitySettingsData(this._data.PumpA_CompressA_Type, this._data.PumpA_CompressA_Value);
            pumpData.SolventA = new CompressibilitySettingsUI.LineCompressibilitySettingsData(this._data.PumpA_CompressA_Type, this._data.PumpA_CompressA_Value);
            pumpData.SolventB = new CompressibilitySettingsUI.LineCompressibilitySettingsData(this._data.PumpA_CompressB_Type, this._data.PumpA_CompressB_Value);
            pumpData.SolventC = new CompressibilitySettingsUI.LineCompressibilitySettingsData(this._data.PumpA_CompressC_Type, this._data.PumpA_CompressC_Value);
            pumpData.SolventD = new CompressibilitySettingsUI.LineCompressibilitySettingsData(this._data.PumpA_CompressD_Type, this._data.PumpA_CompressD_Value);
            data.PumpDataList.Add(pumpData);

            // 1
            pumpData = new CompressibilitySettingsUI.PumpCompressibilitySettingsData();
            pumpData.MobilePhase = new CompressibilitySettingsUI.LineCompressibilitySettingsData(this._data.PumpB_CompressA_Type, this._data.PumpB_CompressA_Value);
            pumpData.SolventA = new CompressibilitySettingsUI.LineCompressibilitySettingsData(this._data.PumpB_CompressA_Type, this._data.PumpB_CompressA_Value);
            pumpData.SolventB = new CompressibilitySettingsUI.LineCompressibilitySettingsData(this._data.PumpB_CompressB_Type, this._data.PumpB_CompressB_Value);
            pumpData.SolventC = new CompressibilitySettingsUI.LineCompressibilitySettingsData(this._data.PumpB_CompressC_Type, this._data.PumpB_CompressC_Value);
            pumpData.SolventD = new CompressibilitySettingsUI.LineCompressibilitySettingsData(this._data.PumpB_CompressD_Type, this._data.PumpB_CompressD_Value);
            data.PumpDataList.Add(pumpData);

            // 2
            pumpData = new CompressibilitySettingsUI.PumpCompressibilitySettingsData();
            pumpData.MobilePhase = new CompressibilitySettingsUI.LineCompressibilitySettingsData(this._data.PumpC_CompressA_Type, this._data.PumpC_CompressA_Value);
            pumpData.SolventA = new CompressibilitySettingsUI.LineCompressibilitySettingsData(this._data.PumpC_CompressA_Type, this._data.PumpC_CompressA_Value);
            pumpData.SolventB = new CompressibilitySettingsUI.LineCompressibilitySettingsData(this._data.PumpC_CompressB_Type, this._data.PumpC_CompressB_Value);
            pumpData.SolventC = new CompressibilitySettingsUI.LineCompressibilitySettingsData(this._data.PumpC_CompressC_Type, this._data.PumpC_CompressC_Value);
            pumpData.SolventD = new CompressibilitySettingsUI.LineCompressibilitySettingsData(this._data.PumpC_CompressD_Type, this._data.PumpC_CompressD_Value);
            // Entries for all three pumps are always added, even when fewer modules are
            // configured.
            data.PumpDataList.Add(pumpData);

            this._compressibilitySettingsUI.UpdateUI(data);

            _ultraExpandableCompressibirity.Visible = isExistsCompressibilityRequired;
        }

        /// <summary>MobilePhase mixing configuration have flag</summary>
        /// <param name="pumpNumber">pump number(A = 0, B = 1, C = 2)</param>
        /// <returns>true:with mobile phase mixing, false:irrelevant</returns>
        private bool CheckMobilePhaseMixing(int pumpNumber)
        {
            // Out-of-range pump numbers return false; with two modules, pump number 2 (C) returns
            // false without touching the list.
            if (this._configData.ModuleConfigDataList.Count <= pumpNumber)
            {
                return false;
            }

            bool isMobilePhaseMixing = false;

            if (this._configData.ModuleConfigDataList[pumpNumber].ValveInstalled &&
                this._configData.ModuleConfigDataList[pumpNumber].ValveConfig != null)
            {
                isMobilePhaseMixing = this._configData.ModuleConfigDataList[pumpNumber].ValveConfig.MobilePhaseMixingEnabled;
            }

            return isMobilePhaseMixing;
        }

        /// <summary>
        /// タイムプログラム画面を更新する
        /// </summary>
        private void UpdateTimeProgramPanel()
        {
            Calvetix.BELRARO.CBM20A.CommonUI.TimeProgramUI.TimeProramUIData timeProgramUIData = new Calvetix.BELRARO.CBM20A.CommonUI.TimeProgramUI.TimeProramUIData();
            timeProgramUIData.TimeProgram = _data.TimeProgram;
            _timeProgramUI.UpdateUI(timeProgramUIData);
        }

        /// <summary>
        /// オートパージ画面を更新する
        /// </summary>
        private void UpdateAutoPurgePanel()
        {
            AutoPurgeSettingsUI.AutoPurgeData data = new AutoPurgeSettingsUI.AutoPurgeData();

            // Purge lines and times are copied into the arrays the new AutoPurgeData already
            // holds; CopyTo throws if either destination is shorter than the method's array.
            this._data.PurgeLine.CopyTo(data.PurgeLine, 0);
            this._data.PurgeTime.CopyTo(data.PurgeTime, 0);
            data.InitConc = this._data.InitConcReplacement;
            data.InitConcReplacementTime = this._data.InitConcReplacementTime;

            this._autoPurgeUI.UpdateUI(data);
        }

        /// <summary>
        /// Shows one initial-flow row per solvent the operation mode uses: none for isocratic, A
        /// and B for BGE and BGEx2, A to C for TGE, and all four for LPGE and any other mode; panel
        /// heights are then recomputed to fit.
        /// </summary>
        private void UpdateInitFlowSettingsUI()
        {
            switch (this._configData.OperationMode)
            {
                case PumpMode.ISO:
                    this._pumpAInitFlowSettingUI.Visible = false;
                    this._pumpBInitFlowSettingUI.Visible = false;
                    this._pumpCInitFlowSettingUI.Visible = false;
                    this._pumpDInitFlowSettingUI.Visible = false;
                    break;
                case PumpMode.BGE:
                case PumpMode.BGEx2:
                    this._pumpAInitFlowSettingUI.Visible = true;
                    this._pumpBInitFlowSettingUI.Visible = true;
                    this._pumpCInitFlowSettingUI.Visible = false;
                    this._pumpDInitFlowSettingUI.Visible = false;
                    break;
                case PumpMode.TGE:
                    this._pumpAInitFlowSettingUI.Visible = true;
                    this._pumpBInitFlowSettingUI.Visible = true;
                    this._pumpCInitFlowSettingUI.Visible = true;
                    this._pumpDInitFlowSettingUI.Visible = false;
                    break;
                case PumpMode.LPGE:
                    this._pumpAInitFlowSettingUI.Visible = true;
                    this._pumpBInitFlowSettingUI.Visible = true;
                    this._pumpCInitFlowSettingUI.Visible = true;
                    this._pumpDInitFlowSettingUI.Visible = true;
                    break;
                default:
                    this._pumpAInitFlowSettingUI.Visible = true;
                    this._pumpBInitFlowSettingUI.Visible = true;
                    this._pumpCInitFlowSettingUI.Visible = true;
                    this._pumpDInitFlowSettingUI.Visible = true;
                    break;
            }

            // The general panel ends at the bottom of the rows, and the graph panel ends 4 pixels
            // below the general panel.
            _ultraPanelGeneralparameter.Height = _InitFlowLayoutPanel.Top + _InitFlowLayoutPanel.Height;
            _ultraPanelGraph.Height = _ultraPanelGeneralparameter.Top + _ultraPanelGeneralparameter.Height + GRAPH_PANEL_MARGIN_BUTTOM;
        }

        /// <summary>
        /// リテンションタイム画面の初期流量を更新する
        /// </summary>
        /// <param name="concB">B初期値</param>
        /// <param name="concC">C初期値</param>
        /// <param name="concD">D初期値</param>
        /// <param name="curveB">B初期曲線</param>
        /// <param name="curveC">C初期曲線</param>
        /// <param name="curveD">D初期曲線</param>
        private void UpdateInitFlowSettingsPanel(double concB, double concC, double concD, int curveB, int curveC, int curveD)
        {
            // Concentrations go through UpdateInitFlowConc, which applies the mode's rules and
            // derives A; curves are set directly on B, C and D.
            this.UpdateInitFlowConc(concB, concC, concD);
            this._pumpBInitFlowSettingUI.Curve = curveB;
            this._pumpCInitFlowSettingUI.Curve = curveC;
            this._pumpDInitFlowSettingUI.Curve = curveD;
        }

        /// <summary>
        /// リテンションタイム画面の初期流量「入力可能状態」を更新する
        /// </summary>
        /// <param name="isAdvancedMode">true：入力可能、false：入力不可</param>
        private void UpdateInitFlowSettingsMode(bool isAdvancedMode)
        {
            // Row A never shows a curve and is never editable because its value is derived; B, C
            // and D are editable and show curves only in advanced mode.
            this._pumpAInitFlowSettingUI.VisibleCurve = false;
            this._pumpBInitFlowSettingUI.VisibleCurve = isAdvancedMode;
            this._pumpCInitFlowSettingUI.VisibleCurve = isAdvancedMode;
            this._pumpDInitFlowSettingUI.VisibleCurve = isAdvancedMode;
            this._pumpAInitFlowSettingUI.IsReadOnly = true;
            this._pumpBInitFlowSettingUI.IsReadOnly = !isAdvancedMode;
            this._pumpCInitFlowSettingUI.IsReadOnly = !isAdvancedMode;
            this._pumpDInitFlowSettingUI.IsReadOnly = !isAdvancedMode;
        }

        /// <summary>
        /// リテンションタイム画面の初期流量を更新する
        /// </summary>
        /// <param name="concB">B初期値</param>
        /// <param name="concC">C初期値</param>
        /// <param name="concD">D初期値</param>
        private void UpdateInitFlowConc(double concB, double concC, double concD)
        {
            // Solvents the mode does not use are forced to 0 and A takes the remainder of 100,
            // rounded to a whole number with decimal's default to-even rounding. Example: LPGE
            // with B 20, C 15.5, D 4 gives A = 60.5, shown as 60; BGE with B 30 gives C = D = 0
            // and A = 70. Isocratic changes nothing, A included.
            switch (this._configData.OperationMode)
            {
                case PumpMode.ISO:
                    return;
                case PumpMode.BGE:
                    this._pumpBInitFlowSettingUI.Conc = concB;
                    this._pumpCInitFlowSettingUI.Conc = 0.0d;
                    this._pumpDInitFlowSettingUI.Conc = 0.0d;
                    break;
                case PumpMode.TGE:
                case PumpMode.BGEx2:
                    this._pumpBInitFlowSettingUI.Conc = concB;
                    this._pumpCInitFlowSettingUI.Conc = concC;
                    this._pumpDInitFlowSettingUI.Conc = 0.0d;
                    break;
                case PumpMode.LPGE:
                    this._pumpBInitFlowSettingUI.Conc = concB;
                    this._pumpCInitFlowSettingUI.Conc = concC;
                    this._pumpDInitFlowSettingUI.Conc = concD;
                    break;
            }

            double concA = MethodUI.MAX_PERCENTAGE - (this._pumpBInitFlowSettingUI.Conc + this._pumpCInitFlowSettingUI.Conc + this._pumpDInitFlowSettingUI.Conc);
            this._pumpAInitFlowSettingUI.Conc = (double)Math.Round((decimal)concA);
        }

        /// <summary>
        /// [[ ユーザーインターフェースの内容を取得し、引数の値を置き換える ]]
        /// </summary>
        private void GetMethodData()
        {
            // Order matters: GetGeneralPanel reads the stop-time editor into _stopTime,
            // GetRetentionTimePanel may replace it with the simple editor's total time, and the
            // final value is written after all panels; the pressure unit written last is the one
            // currently shown.
            GetGeneralPanel();
            GetRetentionTimePanel();
            GetSolenoidValveData();
            GetCompressibilityPanel();
            GetDataTimeProgramPanel();
            GetDataAutoPurgePanel();

            this._data.StopTime = this._stopTime;
            this._data.PressureUnit = this._pressureUnit;
        }

        /// <summary>
        /// 一般設定画面の値を取得する
        /// </summary>
        private void GetGeneralPanel()
        {
            try
            {
                // A cast that fails with InvalidCastException ends the read early, so fields
                // assigned before that point keep their new values and later ones keep the old.
                this._data.Flow = (double)this._ultraNumericEditorFlow.Value;
                // The limit editors are integer for kgf, bar and psi and double for MPa, so the
                // cast must follow NumericType.
                if (this._ultraNumericMaxPressure.NumericType == NumericType.Double)
                {
                    double maxPressure = (double)this._ultraNumericMaxPressure.Value;
                    double minPressure = (double)this._ultraNumericMinPressure.Value;
                    if (IsChangePressureValue(minPressure, maxPressure))
                    {
                        // 他のUIと単位が違うので、圧力に関しては再現出来ない
                        // UIの値が書き変わっているかどうか、単位変換して比較してみる
                        // 書き変わったって時のみ、対応する単位と一緒に保存する
                        this._data.MaximumPressureLimit = maxPressure;
                        this._data.MinimumPressureLimit = minPressure;
                        this._data.PressureUnit = this._pressureUnit;
                    }
                }
                else
                {
                    int maxPressure = (int)this._ultraNumericMaxPressure.Value;
                    int minPressure = (int)this._ultraNumericMinPressure.Value;
                    if (IsChangePressureValue(minPressure, maxPressure))
                    {
                        // 他のUIと単位が違うので、圧力に関しては再現出来ない
                        // UIの値が書き変わっているかどうか、単位変換して比較してみる
                        // 書き変わったって時のみ、対応する単位と一緒に保存する
                        this._data.MaximumPressureLimit = maxPressure;
                        this._data.MinimumPressureLimit = minPressure;
                        this._data.PressureUnit = this._pressureUnit;
                    }
                }

                // _stopTime is kept in step with the editor here; GetMethodData writes it again
                // after the retention panel may have changed it.
                this._stopTime = (double)this._ultraNumericLCStopTime.Value;
                this._data.StopTime = this._stopTime;

                // 流量が有効なら表示している測定値を更新する。
                if (this._ultraNumericEditorFlow.Focused)
                {
                    // Only when the flow editor has focus is the flow also pushed to the system
                    // controller during a read.
                    this.ChangeFlowResourceProperty();
                }
            }
            catch (InvalidCastException)
            {
                // 値なしは無視
            }
        }

        /// <summary>
        /// 画面の圧力値が保存済みの値から変更されたかどうか、単位を換算して判定する
        /// </summary>
        /// <param name="min">画面の圧力下限値</param>
        /// <param name="max">画面の圧力上限値</param>
        /// <returns>true:変更あり、false:変更なし</returns>
        private bool IsChangePressureValue(double min, double max)
        {
            // Converts the stored limits from their stored unit to the unit on screen and treats
            // differences under 0.05 as unchanged. Example: 40 MPa stored and 40.02 on screen
            // differ by 0.02, so the stored value and unit are kept; 41 on screen differs by 1 and
            // is saved, which keeps repeated conversions from drifting the stored value.
            double max_convert = UnitConverter.ConvertPressureUnit(_data.MaximumPressureLimit, _data.PressureUnit, _pressureUnit, true);
            double min_convert = UnitConverter.ConvertPressureUnit(_data.MinimumPressureLimit, _data.PressureUnit, _pressureUnit, true);

            // 変更したか判定
            if (Math.Abs((max - max_convert)) < 0.05d && Math.Abs((min - min_convert)) < 0.05d)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// リテンションタイム画面の値を取得する
        /// </summary>
        private void GetRetentionTimePanel()
        {
            // グラジエント設定モードの判定
            if (this._configData.OperationMode == PumpMode.ISO)
            {
                // Isocratic always saves as advanced because its selector is locked.
                this._data.UseAdvancedGradientSetting = true;
            }
            else
            {
                this._data.UseAdvancedGradientSetting = (this._ultraOptionSetGradientMode.CheckedIndex == GRADIENT_MODE_ADVANCED);
            }

            if (this._data.UseAdvancedGradientSetting)
            {
                // Rows from the advanced editor are sorted by time so that index 0 below is the
                // earliest row.
                this._advancedGradientSettingsUI.GetData(out this._advancedTimeProgram, true, true);

                // 時間順にソートする
                var getFlowProgram = from timeprogram in this._advancedTimeProgram
                                     orderby timeprogram.Time ascending
                                     select timeprogram;
                _advancedTimeProgram = getFlowProgram.ToList<FlowProgramData>();
            }
            else
            {
                double flow = (double)this._ultraNumericEditorFlow.Value;
                double stopTime = 0.0f;
                // Simple mode regenerates the rows from the flow and its own settings, and also
                // supplies the stop time.
                this._simpleGradientSettingsUI.GetData(flow, out _advancedTimeProgram, out stopTime, true);
                _stopTime = stopTime;
            }

            // Initial concentrations and curves come from the first row; with no rows the previous
            // values are kept.
            if (0 < ((this._advancedTimeProgram.Count)))
            {
                this._data.PercentB = this._advancedTimeProgram[0].PercentB;
                this._data.PercentC = this._advancedTimeProgram[0].PercentC;
                this._data.PercentD = this._advancedTimeProgram[0].PercentD;
                this._data.CurveB = this._advancedTimeProgram[0].CurveB;
                this._data.CurveC = this._advancedTimeProgram[0].CurveC;
                this._data.CurveD = this._advancedTimeProgram[0].CurveD;
            }

            // Only rows whose time is not exactly 0 are saved; the time-zero row survives as the
            // initial-value fields set just above.
            this._data.FlowProgram = new List<FlowProgramData>();
            foreach (var item in this._advancedTimeProgram)
            {
                if (!(item.Time.Equals(0)))
                {
                    this._data.FlowProgram.Add(item);
                }
            }

            // With no rows after time 0 the method is saved as not using an advanced gradient, so
            // reloading it selects simple mode unless the pump is isocratic.
            if (this._data.FlowProgram.Count == 0)
            {
                this._data.UseAdvancedGradientSetting = false;
            }
        }

        /// <summary>
        /// 電磁弁制御設定画面の値を取得する
        /// </summary>
        private void GetSolenoidValveData()
        {
            SolenoidvalveUI.SolenoidValveMethod[] data = null;
            // Reads one entry per configured module, indexed by pump as in
            // UpdateSolenoidValvePanel.
            this._solenoidvalveUI.GetData(out data);

            if (PUMP_A < this._configData.ModuleConfigDataList.Count)
            {
                // An empty mode string from the UI leaves the stored valve mode as it was; a
                // non-empty one is saved only when the module has a valve installed, otherwise the
                // stored mode is set to null. Mixing percentages are copied in every case.
                if (!String.IsNullOrEmpty(data[PUMP_A].SolenoidValveMode))
                {
                    if (this._configData.ModuleConfigDataList[0].ValveInstalled)
                    {
                        this._data.SolenoidValveA = data[PUMP_A].SolenoidValveMode;
                    }
                    else
                    {
                        this._data.SolenoidValveA = null;
                    }
                }

                this._data.PumpA_MixingPercentB = data[PUMP_A].MixingB;
                this._data.PumpA_MixingPercentC = data[PUMP_A].MixingC;
                this._data.PumpA_MixingPercentD = data[PUMP_A].MixingD;
            }

            if (PUMP_B < this._configData.ModuleConfigDataList.Count)
            {
                if (!String.IsNullOrEmpty(data[PUMP_B].SolenoidValveMode))
                {
                    if (this._configData.ModuleConfigDataList[PUMP_B].ValveInstalled)
                    {
                        this._data.SolenoidValveB = data[PUMP_B].SolenoidValveMode;
                    }
                    else
                    {
                        this._data.SolenoidValveB = null;
                    }
                }

                this._data.PumpB_MixingPercentB = data[PUMP_B].MixingB;
                this._data.PumpB_MixingPercentC = data[PUMP_B].MixingC;
                this._data.PumpB_MixingPercentD = data[PUMP_B].MixingD;
            }

            if (PUMP_C < this._configData.ModuleConfigDataList.Count)
            {
                if (!String.IsNullOrEmpty(data[PUMP_C].SolenoidValveMode))
                {
                    if (this._configData.ModuleConfigDataList[PUMP_C].ValveInstalled)
                    {
                        this._data.SolenoidValveC = data[PUMP_C].SolenoidValveMode;
                    }
                    else
                    {
                        this._data.SolenoidValveC = null;
                    }
                }

                this._data.PumpC_MixingPercentB = data[PUMP_C].MixingB;
                this._data.PumpC_MixingPercentC = data[PUMP_C].MixingC;
                this._data.PumpC_MixingPercentD = data[PUMP_C].MixingD;
            }
        }

        /// <summary>
        /// 圧縮率補正画面の値を取得する
        /// </summary>
        private void GetCompressibilityPanel()
        {
            // If the compressibility panel fails validation none of its values are written and the
            // method keeps its previous compressibility settings.
            if (!this._compressibilitySettingsUI.ValidateData())
            {
                return;
            }

            CompressibilitySettingsUI.CompressibilitySettingsData data = null;
            this._compressibilitySettingsUI.GetData(out data);

            this._data.UseCompressibilitySetting = data.UseCompressibilitySetting;

            if (PUMP_A < data.PumpDataList.Count)
            {
                // Without mobile-phase mixing only the A line is saved, taken from MobilePhase;
                // with mixing all four solvent lines are saved and the A line comes from SolventA.
                if (!this._compressibilitySettingsUI.UseMobilePhaseMixing_PumpA)
                {
                    this._data.PumpA_CompressA_Type = data.PumpDataList[PUMP_A].MobilePhase.Composition;
                    this._data.PumpA_CompressA_Value = data.PumpDataList[PUMP_A].MobilePhase.UserDefinedCompressibilityValue;
                }
                else
                {
                    this._data.PumpA_CompressA_Type = data.PumpDataList[PUMP_A].SolventA.Composition;
                    this._data.PumpA_CompressA_Value = data.PumpDataList[PUMP_A].SolventA.UserDefinedCompressibilityValue;
                    this._data.PumpA_CompressB_Type = data.PumpDataList[PUMP_A].SolventB.Composition;
                    this._data.PumpA_CompressB_Value = data.PumpDataList[PUMP_A].SolventB.UserDefinedCompressibilityValue;
                    this._data.PumpA_CompressC_Type = data.PumpDataList[PUMP_A].SolventC.Composition;
                    this._data.PumpA_CompressC_Value = data.PumpDataList[PUMP_A].SolventC.UserDefinedCompressibilityValue;
                    this._data.PumpA_CompressD_Type = data.PumpDataList[PUMP_A].SolventD.Composition;
                    this._data.PumpA_CompressD_Value = data.PumpDataList[PUMP_A].SolventD.UserDefinedCompressibilityValue;
                }
            }

            // B and C also require that the module exists, so settings for absent pumps are not
            // overwritten.
            if (PUMP_B < data.PumpDataList.Count && PUMP_B < this._configData.ModuleConfigDataList.Count)
            {
                if (!this._compressibilitySettingsUI.UseMobilePhaseMixing_PumpB)
                {
                    this._data.PumpB_CompressA_Type = data.PumpDataList[PUMP_B].MobilePhase.Composition;
                    this._data.PumpB_CompressA_Value = data.PumpDataList[PUMP_B].MobilePhase.UserDefinedCompressibilityValue;
                }
                else
                {
                    this._data.PumpB_CompressA_Type = data.PumpDataList[PUMP_B].SolventA.Composition;
                    this._data.PumpB_CompressA_Value = data.PumpDataList[PUMP_B].SolventA.UserDefinedCompressibilityValue;
                    this._data.PumpB_CompressB_Type = data.PumpDataList[PUMP_B].SolventB.Composition;
                    this._data.PumpB_CompressB_Value = data.PumpDataList[PUMP_B].SolventB.UserDefinedCompressibilityValue;
                    this._data.PumpB_CompressC_Type = data.PumpDataList[PUMP_B].SolventC.Composition;
                    this._data.PumpB_CompressC_Value = data.PumpDataList[PUMP_B].SolventC.UserDefinedCompressibilityValue;
                    this._data.PumpB_CompressD_Type = data.PumpDataList[PUMP_B].SolventD.Composition;
                    this._data.PumpB_CompressD_Value = data.PumpDataList[PUMP_B].SolventD.UserDefinedCompressibilityValue;
                }
            }

            if (PUMP_C < data.PumpDataList.Count && PUMP_C < this._configData.ModuleConfigDataList.Count)
            {
                if (!this._compressibilitySettingsUI.UseMobilePhaseMixing_PumpC)
                {
                    this._data.PumpC_CompressA_Type = data.PumpDataList[PUMP_C].MobilePhase.Composition;
                    this._data.PumpC_CompressA_Value = data.PumpDataList[PUMP_C].MobilePhase.UserDefinedCompressibilityValue;
                }
                else
                {
                    this._data.PumpC_CompressA_Type = data.PumpDataList[PUMP_C].SolventA.Composition;
                    this._data.PumpC_CompressA_Value = data.PumpDataList[PUMP_C].SolventA.UserDefinedCompressibilityValue;
                    this._data.PumpC_CompressB_Type = data.PumpDataList[PUMP_C].SolventB.Composition;
                    this._data.PumpC_CompressB_Value = data.PumpDataList[PUMP_C].SolventB.UserDefinedCompressibilityValue;
                    this._data.PumpC_CompressC_Type = data.PumpDataList[PUMP_C].SolventC.Composition;
                    this._data.PumpC_CompressC_Value = data.PumpDataList[PUMP_C].SolventC.UserDefinedCompressibilityValue;
                    this._data.PumpC_CompressD_Type = data.PumpDataList[PUMP_C].SolventD.Composition;
                    this._data.PumpC_CompressD_Value = data.PumpDataList[PUMP_C].SolventD.UserDefinedCompressibilityValue;
                }
            }
        }

        /// <summary>
        /// タイムプログラム画面の値を取得する
        /// </summary>
        private void GetDataTimeProgramPanel()
        {
            Calvetix.BELRARO.CBM20A.CommonUI.TimeProgramUI.TimeProramUIData timeProgramUIData = null;
            // Reads the time program with true, the same argument used when it is validated for
            // saving.
            this._timeProgramUI.GetData(out timeProgramUIData, true);
            _data.TimeProgram = timeProgramUIData.TimeProgram;
        }

        /// <summary>
        /// オートパージ画面の値を取得する
        /// </summary>
        private void GetDataAutoPurgePanel()
        {
            AutoPurgeSettingsUI.AutoPurgeData data = null;
            this._autoPurgeUI.GetData(out data);

            // Copies in the reverse direction into the method's existing arrays; the same length
            // rule as in UpdateAutoPurgePanel applies.
            data.PurgeLine.CopyTo(this._data.PurgeLine, 0);
            data.PurgeTime.CopyTo(this._data.PurgeTime, 0);
            this._data.InitConcReplacement = data.InitConc;
            this._data.InitConcReplacementTime = data.InitConcReplacementTime;
        }

        #endregion DataとUIの連系

        #region UIに関わる情報取得系メソッド

        /// <summary>
        /// ポンプのモードから表示名を返す
        /// </summary>
        /// <param name="operationMode">ポンプのモード</param>
        /// <param name="pumpType">pump type</param>
        /// <param name="valveType">Solenoid valve type</param>
        /// <returns>表示名</returns>
        private string GetOperationModeShowText(PumpMode operationMode, EnumPumpType pumpType, EnumSolenoidValveType valveType)
        {
            // LPGE is shown as QGE only for an LC30AD pump with an FCV15AL valve; BGEx2 and any
            // unlisted mode yield an empty string.
            string operationModeShowText = "";

            if (operationMode == PumpMode.ISO)
            {
                operationModeShowText = ComponentName.ISO;
            }
            else if (operationMode == PumpMode.BGE)
            {
                operationModeShowText = ComponentName.BGE;
            }
            else if (operationMode == PumpMode.TGE)
            {
                operationModeShowText = ComponentName.TGE;
            }
            else if (operationMode == PumpMode.LPGE)
            {
                if (pumpType == EnumPumpType.LC30AD &&
                    valveType == EnumSolenoidValveType.FCV15AL)
                {
                    operationModeShowText = ComponentName.QGE;
                }
                else
                {
                    operationModeShowText = ComponentName.LPGE;
                }
            }
            else
            {
                operationModeShowText = string.Empty;
            }

            return operationModeShowText;
        }

        /// <summary>
        /// ポンプのモードからモデル名を返す
        /// </summary>
        /// <returns>モデル名</returns>
        private string GetModelName()
        {
            // Lists the model names of the pumps the mode uses, comma-separated, such as two names
            // for BGE and BGEx2; LPGE shows only pump A, and an unlisted mode gives an empty
            // string.
            string modelName = string.Empty;

            switch (this._configData.OperationMode)
            {
                case PumpMode.ISO:
                    modelName = string.Format("{0}", this._configData.ModuleConfigDataList[PUMP_A].ModelName);
                    break;
                case PumpMode.BGE:
                    modelName = string.Format("{0}, {1}", this._configData.ModuleConfigDataList[PUMP_A].ModelName, this._configData.ModuleConfigDataList[PUMP_B].ModelName);
                    break;
                case PumpMode.TGE:
                    modelName = string.Format("{0}, {1}, {2}", this._configData.ModuleConfigDataList[PUMP_A].ModelName, this._configData.ModuleConfigDataList[PUMP_B].ModelName, this._configData.ModuleConfigDataList[PUMP_C].ModelName);
                    break;
                case PumpMode.LPGE:
                    modelName = string.Format("{0}", this._configData.ModuleConfigDataList[PUMP_A].ModelName);
                    break;
                case PumpMode.BGEx2:
                    modelName = string.Format("{0}, {1}", this._configData.ModuleConfigDataList[PUMP_A].ModelName, this._configData.ModuleConfigDataList[PUMP_B].ModelName);
                    break;
            }

            return modelName;
        }

        /// <summary>
        /// 圧力単位の表示文字列を取得する
        /// </summary>
        /// <param name="pressureUnitType">圧力単位の列挙型</param>
        /// <returns>圧力単位の表示文字列</returns>
        private string GetPressureUnitType(EnumPressureUnitType pressureUnitType)
        {
            return UnitConverter.GetPressureUnitType(pressureUnitType);
        }

        #endregion UIに関わる情報取得系メソッド

        #endregion 情報連携メソッド

        #endregion Pump固有メソッド

        #region "General Panel"

        #region GeneralPanel　固有メソッド

        /// <summary>最小圧力設定</summary>
        /// <param name="value">最小圧力</param>
        /// <param name="pressureUnit">圧力単位</param>
        private void SetMinimumPressureLimit(double value, EnumPressureUnitType pressureUnit)
        {
            this.SetNumericEditorValue(this._ultraNumericMinPressure, value, pressureUnit);
        }

        /// <summary>最大圧力設定</summary>
        /// <param name="value">最大圧力</param>
        /// <param name="pressureUnit">圧力単位</param>
        private void SetMaximumPressureLimit(double value, EnumPressureUnitType pressureUnit)
        {
            this.SetNumericEditorValue(this._ultraNumericMaxPressure, value, pressureUnit);
        }

        /// <summary>最小圧力取得</summary>
        /// <returns>最小圧力</returns>
        private double GetMinimumPressureLimit()
        {
            double value = 0;

            // Reads according to the editor's numeric type, which SetNumericEditorValue sets from
            // the pressure unit; an integer value is widened to double.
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

        /// <summary>最大圧力取得</summary>
        /// <returns>最大圧力</returns>
        private double GetMaximumPressureLimit()
        {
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

        /// <summary>数値エディタの値を設定する
        /// 圧力単位によって圧力入力状態を変更</summary>
        /// <param name="editor">設定先エディタ</param>
        /// <param name="value">設定する値</param>
        /// <param name="pressureUnit">圧力単位</param>
        private void SetNumericEditorValue(CalvetixNumericEditor editor, double value, EnumPressureUnitType pressureUnit)
        {
            this._ultraNumericMaxPressure.MaskInput = string.Empty;
            int numberValue = -1;

            // Switches the editor's numeric type and mask to suit the unit: integer with a
            // four-digit mask for kgf and five digits for bar and psi, rounded through MathRound;
            // double with one mask decimal for MPa. An unlisted unit leaves the editor's type and
            // value as they were.
            switch (pressureUnit)
            {
                case EnumPressureUnitType.Unit_kgf:
                    editor.NumericType = NumericType.Integer;
                    editor.MaskInput = "nnnn";
                    CalvetixNumericEditor.MathRound(value, out numberValue);
                    editor.Value = numberValue;
                    break;
                case EnumPressureUnitType.Unit_bar:
                    editor.NumericType = NumericType.Integer;
                    editor.MaskInput = "nnnnn";
                    CalvetixNumericEditor.MathRound(value, out numberValue);
                    editor.Value = numberValue;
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
                    CalvetixNumericEditor.MathRound(value, out numberValue);
                    editor.Value = numberValue;
                    break;
            }
        }

        /// <summary>圧力単位を更新する</summary>
        /// <param name="newType">新しい圧力単位</param>
        private void UpdatePressureUnit(EnumPressureUnitType newType)
        {
            // Does nothing before a method is loaded.
            if (this._data == null)
            {
                return;
            }

            // Current editor values are read in _pressureUnit, so that field must always name the
            // unit the editors show; they are converted and rewritten only when the unit actually
            // changes.
            double beforeMinValue = GetMinimumPressureLimit();
            double beforeMaxValue = GetMaximumPressureLimit();
            double newMinValue = beforeMinValue;
            double newMaxValue = beforeMaxValue;

            if (_pressureUnit != newType)
            {
                newMinValue = UnitConverter.ConvertPressureUnit(beforeMinValue, this._pressureUnit, newType, true);
                newMaxValue = UnitConverter.ConvertPressureUnit(beforeMaxValue, this._pressureUnit, newType, true);
                this.SetMinimumPressureLimit(newMinValue, newType);
                this.SetMaximumPressureLimit(newMaxValue, newType);
            }

            // The validation limits are reloaded for the new unit on every call, even when the
            // unit did not change.
            MethodData.GetPressureLimit(_configData, newType, out _min_maximumPressure, out _max_pressure, out _min_minimumPressure);
            _ultraLabelPressureUnitMin.Text = GetPressureUnitType(newType);
            _ultraLabelPressureUnitMax.Text = GetPressureUnitType(newType);
            // Recorded last, after conversion, so the next call converts from the unit now on
            // screen.
            this._pressureUnit = newType;
        }

        /// <summary>圧力の入力チェック</summary>
        /// <returns>判定結果</returns>
        private bool ValidatePressure()
        {
            // Three checks through ValidateNumeric: the minimum against its lower limit and the
            // maximum pressure, the maximum against its own lower limit and the maximum pressure,
            // and, only when both pass, the maximum against the entered minimum. Example: a
            // minimum of 10 with a maximum of 5 can pass both range checks yet fails the last one.
            bool isValidatePressure = true;
            bool isValidateMinimum = true;
            bool isValidateMaximum = true;

            if (this._ultraNumericMinPressure.NumericType == NumericType.Integer)
            {
                isValidateMinimum = this.ValidateNumeric(this._ultraNumericMinPressure, (int)this._min_minimumPressure, (int)this._max_pressure);
            }
            else if (this._ultraNumericMinPressure.NumericType == NumericType.Double)
            {
                isValidateMinimum = this.ValidateNumeric(this._ultraNumericMinPressure, this._min_minimumPressure, this._max_pressure);
            }
            else
            {
                // A numeric type other than integer or double fails validation.
                isValidateMinimum = false;
            }

            if (!isValidateMinimum)
            {
                isValidatePressure = false;
            }

            if (this._ultraNumericMinPressure.NumericType == NumericType.Integer)
            {
                isValidateMaximum = this.ValidateNumeric(this._ultraNumericMaxPressure, (int)this._min_maximumPressure, (int)this._max_pressure);
            }
            else if (this._ultraNumericMinPressure.NumericType == NumericType.Double)
            {
                isValidateMaximum = this.ValidateNumeric(this._ultraNumericMaxPressure, this._min_maximumPressure, this._max_pressure);
            }
            else
            {
                isValidateMaximum = false;
            }

            if (!isValidateMaximum)
            {
                isValidatePressure = false;
            }

            if (isValidatePressure)
            {
                // 圧力上限値が圧力下限値以上であることをチェックする
                double minimum = 0;
                // The entered minimum becomes the lower bound for the maximum in the third check.
                if (this._ultraNumericMinPressure.NumericType == NumericType.Double)
                {
                    minimum = (double)this._ultraNumericMinPressure.Value;
                }
                else
                {
                    minimum = (int)this._ultraNumericMinPressure.Value;
                }

                if (this._ultraNumericMinPressure.NumericType == NumericType.Integer)
                {
                    isValidateMaximum = this.ValidateNumeric(this._ultraNumericMaxPressure, (int)minimum, (int)this._max_pressure);
                }
                else if (this._ultraNumericMinPressure.NumericType == NumericType.Double)
                {
                    isValidateMaximum = this.ValidateNumeric(this._ultraNumericMaxPressure, minimum, this._max_pressure);
                }
                else
                {
                    isValidateMaximum = false;
                }

                if (!isValidateMaximum)
                {
                    isValidatePressure = false;
                }
            }

            return isValidatePressure;
        }

        /// <summary>
        /// LC Stop Time の有効桁数チェック
        /// </summary>
        private void CheckStopTimeSignificantDigits(CalvetixNumericEditor target)
        {
        }

        #endregion GeneralPanel　固有メソッド

        #endregion GeneralPanel

        #region "ExpandableComponent"

        /// <summary>
        /// エラー表示時に使用する
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A AddErrorInformationEventArgs that contains the event data.</param>
        private void AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            // Errors are labelled with the title of the section whose control raised them; both
            // gradient editors share the flow-program title, and errors from any other source,
            // such as the initial-flow rows or the graph, get no section name.
            if (e.Parent == this._solenoidvalveUI)
            {
                e.AddSectionName(this._ultraExpandableSolenoidValve.Text);
            }
            else if (e.Parent == this._compressibilitySettingsUI)
            {
                e.AddSectionName(this._ultraExpandableCompressibirity.Text);
            }
            else if (e.Parent == this._autoPurgeUI)
            {
                e.AddSectionName(this._ultraExpandableAutoPurge.Text);
            }
            else if (e.Parent == this._advancedGradientSettingsUI || e.Parent == this._simpleGradientSettingsUI)
            {
                e.AddSectionName(this._ultraExpandableFlowProgarm.Text);
            }

            this.AddErrorMessage(sender, e);
        }

        /// <summary>通常パネルの更新</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A System.EventArgs that contains the event data.</param>
        private void ExpandableGraph_ExpandedStateChanged(object sender, EventArgs e)
        {
            // Places the general panel 5 pixels under the graph box, whose height changes on
            // expand and collapse, and sizes the outer panel to end 4 pixels below it.
            _ultraPanelGeneralparameter.Top = _ultraExpandableGraph.Height + MARGIN_BETWEEN_PANELS;
            _ultraPanelGraph.Height = _ultraPanelGeneralparameter.Top + _ultraPanelGeneralparameter.Height + GRAPH_PANEL_MARGIN_BUTTOM;
        }

        #region 共通メソッド

        /// <summary>ダーティイベント通知用</summary>
        private void FireDirtyEvent()
        {
            // Raised only when someone subscribed; _isDirty is not touched here.
            if (null != this.DirtyEvent)
            {
                this.DirtyEvent();
            }
        }

        #endregion 共通メソッド

        /// <summary>
        /// Moves gradient rows between editors when the mode changes. To simple: the advanced rows
        /// are validated, read and given to the simple editor, which may reject them; on success
        /// the simple editor is shown and stop time and initial rows become read-only. To advanced:
        /// the simple editor's rows are regenerated into the advanced editor and editing is
        /// restored. On failure _isChangeModeHasError is set and the selection is put back, which
        /// re-enters this handler; the flag makes that second pass skip validation and conversion,
        /// restore the editing state and clear the flag.
        /// </summary>
        private void _ultraOptionSetGradientMode_ValueChanged(object sender, EventArgs e)
        {
            bool resultValidateData;

            if (this._ultraOptionSetGradientMode.CheckedIndex == GRADIENT_MODE_SIMPLE)
            {
                resultValidateData = true;

                // Skipped on the revert pass started by a failed switch to advanced.
                if (false == _isChangeModeHasError)
                {
                    resultValidateData = this._advancedGradientSettingsUI.ValidateData(true, true);
                }

                // LC Stop Timeのエラーチェックを行う
                if (!string.IsNullOrEmpty(this._ultraNumericLCStopTime.ErrorText))
                {
                    // 一度消してから行う
                    string errorMessage = this._ultraNumericLCStopTime.ErrorText;
                    // Resetting the mark to empty and back raises AddErrorEvent again with the
                    // stored message; an existing stop-time error always blocks the switch to
                    // simple.
                    this._ultraNumericLCStopTime.ErrorText = string.Empty;
                    this.SetErrorProvider(this._ultraNumericLCStopTime, string.Empty);
                    this.SetErrorProvider(this._ultraNumericLCStopTime, errorMessage);
                    this._ultraNumericLCStopTime.ErrorText = errorMessage;
                    resultValidateData = false;
                }

                if (resultValidateData)
                {
                    // アドバンストのステップ取得
                    this._advancedGradientSettingsUI.GetData(out this._advancedTimeProgram, false, true);
                }
                else
                {
                    _isChangeModeHasError = true;
                }

                if (false == _isChangeModeHasError)
                {
                    // LCStopのUIの値を取得し、取得できなければデフォルト値を使用する
                    double lcStopTime = MethodData.MAX_LC_STOP_TIME;

                    try
                    {
                        lcStopTime = (double)this._ultraNumericLCStopTime.Value;
                    }
                    catch (Exception)
                    {
                        // LCStopTimeはデフォルト値を入れる
                    }

                    // The simple editor's UpdateUI result decides whether the switch goes ahead;
                    // it receives the stop time, the rows just read and whether UpdateUI has
                    // finished loading.
                    resultValidateData = this._simpleGradientSettingsUI.UpdateUI(this._configData.OperationMode, lcStopTime, this._advancedTimeProgram, this._isInitialShow);
                }

                if (resultValidateData)
                {
                    if (false == _isChangeModeHasError)
                    {
                        this._simpleGradientSettingsUI.Show();
                        this._advancedGradientSettingsUI.Hide();

                        // 表示がおかしくなるので、簡易ならリフレッシュ
                        this._simpleGradientSettingsUI.RefleshForms();

                        // Simple mode keeps the graph expanded and removes its indicator so it
                        // cannot be collapsed; LC stop time follows the simple editor's total time
                        // and cannot be typed.
                        _ultraExpandableGraph.Expanded = true;
                        _ultraExpandableGraph.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.None;
                        _ultraPanelGradient.AutoScroll = false;
                        this._ultraNumericLCStopTime.ReadOnly = true;

                        // シンプルモードの時、リテンションタイムの流量は編集禁止
                        this.UpdateInitFlowSettingsMode(false);

                        FireDirtyEvent();
                    }

                    this._isChangeModeHasError = false;
                }
                else
                {
                    _isChangeModeHasError = true;
                    // Putting the selection back re-enters this handler in the advanced branch
                    // with the flag set.
                    this._ultraOptionSetGradientMode.CheckedIndex = GRADIENT_MODE_ADVANCED;
                }
            }
            else
            {
                bool isDataValidated = true;

                if (!_isChangeModeHasError)
                {
                    isDataValidated = this._simpleGradientSettingsUI.ValidateData();
                }

                if (isDataValidated)
                {
                    if (!_isChangeModeHasError)
                    {
                        // Rows are regenerated from the current flow with false as the last
                        // argument, unlike the true used when saving in GetRetentionTimePanel.
                        double flow = (double)this._ultraNumericEditorFlow.Value;
                        double stopTime = 0.0f;
                        this._simpleGradientSettingsUI.GetData(flow, out this._advancedTimeProgram, out stopTime, false);
                        this._advancedGradientSettingsUI.UpdateUI(flow, this._advancedTimeProgram);
                        this._advancedGradientSettingsUI.Show();
                        this._simpleGradientSettingsUI.Hide();
                        // The graph gets its expansion indicator back; its expanded state is left
                        // as it is.
                        _ultraExpandableGraph.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
                    }

                    _ultraPanelGradient.AutoScroll = true;
                    this._ultraNumericLCStopTime.ReadOnly = false;
                    this.UpdateInitFlowSettingsMode(true);

                    FireDirtyEvent();
                    _isChangeModeHasError = false;
                }
                else
                {
                    _isChangeModeHasError = true;
                    // Reverting to simple re-enters this handler in the simple branch with the
                    // flag set, which leaves the simple editor shown.
                    this._ultraOptionSetGradientMode.CheckedIndex = GRADIENT_MODE_SIMPLE;
                }
            }
        }

        /// <summary>
        /// Keeps the simple editor's stop time in step with the editor on every change; a value
        /// that cannot be cast to double, such as an empty editor, is ignored and no DirtyEvent is
        /// raised.
        /// </summary>
        private void _ultraNumericLCStopTime_ValueChanged(object sender, EventArgs e)
        {
            double lcStopTime = 0.0d;

            try
            {
                lcStopTime = (double)this._ultraNumericLCStopTime.Value;
            }
            catch (Exception)
            {
                return;
            }

            this._simpleGradientSettingsUI.LCStopTime = lcStopTime;
            FireDirtyEvent();
        }

        /// <summary>
        /// On expansion, sizes the solenoid-valve, compressibility or auto-purge box to its content
        /// height plus the header height; collapsing is left to the group box.
        /// </summary>
        private void ExpandableAdvancedArea_ExpandedStateChanged(object sender, EventArgs e)
        {
            Infragistics.Win.Misc.UltraExpandableGroupBox sendUi = sender as Infragistics.Win.Misc.UltraExpandableGroupBox;

            if (sendUi != null)
            {
                if (sendUi.Expanded)
                {
                    if (sender == this._ultraExpandableSolenoidValve)
                    {
                        this._ultraExpandableSolenoidValve.Height = this._solenoidvalveUI.Height + EXPANDABLE_HEADER_HEIGHT;
                    }

                    if (sender == this._ultraExpandableCompressibirity)
                    {
                        this._ultraExpandableCompressibirity.Height = this._compressibilitySettingsUI.Height + EXPANDABLE_HEADER_HEIGHT;
                    }

                    if (sender == this._ultraExpandableAutoPurge)
                    {
                        this._ultraExpandableAutoPurge.Height = this._autoPurgeUI.Height + EXPANDABLE_HEADER_HEIGHT;
                    }
                }
            }
        }

        /// <summary>
        /// The compressibility content can change size while expanded, so its box is resized again
        /// whenever that happens.
        /// </summary>
        private void _compressibilitySettingsUI_SizeChanged(object sender, EventArgs e)
        {
            if (this._ultraExpandableCompressibirity.Expanded)
            {
                this._ultraExpandableCompressibirity.Height = this._compressibilitySettingsUI.Height + EXPANDABLE_HEADER_HEIGHT;
            }
        }

        /// <summary>
        /// User Control DirtyEvent
        /// </summary>
        private void UserControlUI_DirtyEvent()
        {
            // Child edits are forwarded without setting _isDirty; IsDirty asks the children
            // directly instead.
            this.FireDirtyEvent();
        }

        /// <summary>
        /// イニシャルフローセッティングのドロップダウン変更時に発生する
        /// </summary>
        private void InitFlowControl_FireDirtyEvent()
        {
            // In simple mode the rows are read-only and their values come from the simple editor
            // through UpdatedInitFlow, so changes are ignored here.
            if (this._ultraOptionSetGradientMode.CheckedIndex == GRADIENT_MODE_SIMPLE)
            {
                return;
            }

            this.FireDirtyEvent();

            // During UpdateUI only DirtyEvent is raised; the advanced editor is not updated from
            // half-filled rows.
            if (!_isInitialShow)
            {
                return;
            }

            double concB = this._pumpBInitFlowSettingUI.Conc;
            double concC = this._pumpCInitFlowSettingUI.Conc;
            double concD = this._pumpDInitFlowSettingUI.Conc;
            // B, C and D are rounded to one decimal before the advanced editor's time-zero row is
            // updated, then ValidateInitFlow recomputes A and marks any error. Example: 12.34
            // becomes 12.3.
            concB = (double)Math.Round((decimal)concB, 1);
            concC = (double)Math.Round((decimal)concC, 1);
            concD = (double)Math.Round((decimal)concD, 1);

            int CurveB = this._pumpBInitFlowSettingUI.Curve;
            int CurveC = this._pumpCInitFlowSettingUI.Curve;
            int CurveD = this._pumpDInitFlowSettingUI.Curve;
            _advancedGradientSettingsUI.UpdatedInitFlow(concB, concC, concD, CurveB, CurveC, CurveD);
            this.ValidateInitFlow();
        }

        /// <summary>
        /// 初期流量の入力チェック
        /// </summary>
        /// <returns>valudate ok:true</returns>
        private bool ValidateInitFlow()
        {
            // Simple mode always passes, because the rows there only show what the simple editor
            // set.
            if (this._ultraOptionSetGradientMode.CheckedIndex == GRADIENT_MODE_SIMPLE)
            {
                return true;
            }

            bool result = true;
            double concB = this._pumpBInitFlowSettingUI.Conc;
            double concC = this._pumpCInitFlowSettingUI.Conc;
            double concD = this._pumpDInitFlowSettingUI.Conc;

            // B, C and D are each checked by their own row; A is then set to what remains of
            // MethodData.MAX_PERCENTAGE after the rounded B, C and D, rounded to one decimal, and
            // A's own check decides last. Example with a maximum of 100: B 60.04 and C 45 give
            // 60.0 + 45 = 105, so A becomes -5.
            if (!this._pumpBInitFlowSettingUI.ValidateData())
            {
                result = false;
            }

            if (!this._pumpCInitFlowSettingUI.ValidateData())
            {
                result = false;
            }

            if (!this._pumpDInitFlowSettingUI.ValidateData())
            {
                result = false;
            }

            concB = (double)Math.Round((decimal)concB, 1);
            concC = (double)Math.Round((decimal)concC, 1);
            concD = (double)Math.Round((decimal)concD, 1);

            double concA = MethodData.MAX_PERCENTAGE - (concB + concC + concD);
            this._pumpAInitFlowSettingUI.Conc = (double)Math.Round((decimal)concA, 1);

            if (!this._pumpAInitFlowSettingUI.ValidateData())
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// アドバンストグラジェントで発生するイベント
        /// </summary>
        private void _advancedGradientSettingsUI_DirtyEvent()
        {
            // Every advanced-editor edit raises DirtyEvent, revalidates the rows with the same
            // arguments OnUpdateExpectedTraceData uses, and recomputes the expected traces.
            this.FireDirtyEvent();
            this._advancedGradientSettingsUI.ValidateData(false, true);
            this.OnUpdateExpectedTraceData();
        }

        /// <summary>
        /// シンプルグラジエントセッティングのドロップダウン変更時に発生する
        /// </summary>
        private void _simpleGradientSettingsUI_UpdateSimpleGdadientSetting(object sender, EventArgs e)
        {
            // Simple-editor setting changes only refresh the expected traces; its DirtyEvent
            // arrives separately.
            this.OnUpdateExpectedTraceData();
        }

        /// <summary>
        /// SimpleGradientUIのタイムプログラム時間変更のイベント発行
        /// </summary>
        private void _simpleGradientSettingsUI_ChangeTotalTime(double time)
        {
            try
            {
                // The simple editor's total time becomes the LC stop time, then the leave handling
                // runs as if the user had left the editor; in simple mode that check passes and
                // the graph redraw is skipped because the editor is read-only. Exceptions are
                // swallowed.
                this._ultraNumericLCStopTime.Value = time;
                this.Numeric_Leave(this._ultraNumericLCStopTime, new EventArgs());
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 値が変更された場合のイベント
        /// </summary>
        /// <param name="sender">value</param>
        /// <param name="e">event</param>
        private void NumericEditor_ValueChanged(object sender, EventArgs e)
        {
            // Flow and pressure edits set _isDirty directly, since these editors belong to this
            // control rather than to a child panel that IsDirty could ask.
            this._isDirty = true;
            this.FireDirtyEvent();
        }

        /// <summary>
        /// コントロールからフォーカスが離れた場合のイベント
        /// </summary>
        private void Numeric_Leave(object sender, EventArgs e)
        {
            // Leaving a valid flow pushes it to the system controller, passes it to the advanced
            // editor when advanced mode is in effect (always for isocratic), and refreshes
            // expected traces; an invalid flow only leaves its error mark.
            if (sender == this._ultraNumericEditorFlow)
            {
                var validate = this.ValidateNumeric(this._ultraNumericEditorFlow, MethodData.MIN_FLOW, MethodData.MAX_FLOW);
                if (validate)
                {
                    this.ChangeFlowResourceProperty();

                    double flow = (double)this._ultraNumericEditorFlow.Value;

                    bool isAdvancedMode = true;
                    if (this._configData.OperationMode != PumpMode.ISO)
                    {
                        isAdvancedMode = (this._ultraOptionSetGradientMode.CheckedIndex == GRADIENT_MODE_ADVANCED);
                    }

                    if (isAdvancedMode)
                    {
                        this._advancedGradientSettingsUI.UpdateFlow(flow);
                    }

                    this.OnUpdateExpectedTraceData();
                }
            }
            else if (sender == this._ultraNumericLCStopTime)
            {
                // A valid stop time redraws the graph up to that time, but only while the editor
                // is editable; cast failures are ignored.
                bool ret = this.ValidateLCStopTime();

                if (ret)
                {
                    try
                    {
                        if (!this._ultraNumericLCStopTime.ReadOnly)
                        {
                            this._gradientGraphUI.LCStopTime = (double)this._ultraNumericLCStopTime.Value;
                            this._gradientGraphUI.UpdateGraph(this._advancedTimeProgram);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else if (sender == this._ultraNumericMinPressure)
            {
                // Either pressure editor revalidates both limits, since each one bounds the other.
                this.ValidatePressure();
            }
            else if (sender == this._ultraNumericMaxPressure)
            {
                this.ValidatePressure();
            }
        }

        /// <summary>
        /// LCStop の Leave
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        private void _ultraNumericLCStopTime_Leave(object sender, EventArgs e)
        {
            // Expected traces use the stop time in advanced mode, so leaving the editor refreshes
            // them after the usual leave checks.
            this.Numeric_Leave(sender, e);
            this.OnUpdateExpectedTraceData();
        }

        #region 期待波形関連メソッド

        /// <summary>
        /// ユーザーインターフェイス上の値が変更された時に呼ばれる。
        /// 期待波形を更新するためにこのイベントを呼び出し元へ発行する
        /// </summary>
        private void OnUpdateExpectedTraceData()
        {
            // Skipped with no subscriber or while a configuration from method XML is applied.
            if (null == this.UpdateExpectedTrace)
            {
                return;
            }

            if (this._useConfigInMethod)
            {
                return;
            }

            double flow = 0;
            double stopTime = 0;
            try
            {
                // An empty or uncastable flow stops the update.
                flow = (double)this._ultraNumericEditorFlow.Value;
            }
            catch (InvalidCastException)
            {
                return;
            }
            catch (NullReferenceException)
            {
                return;
            }

            // Rows and stop time come from the editor of the selected mode and replace
            // _advancedTimeProgram, which the graph and the stop-time check also use; an invalid
            // editor stops the update with the previous rows kept.
            if (this._ultraOptionSetGradientMode.CheckedIndex == GRADIENT_MODE_SIMPLE)
            {
                if (!this._simpleGradientSettingsUI.ValidateData())
                {
                    return;
                }

                this._simpleGradientSettingsUI.GetData(flow, out this._advancedTimeProgram, out stopTime, false);
            }
            else
            {
                if (!this._advancedGradientSettingsUI.ValidateData(false, true))
                {
                    return;
                }

                this._advancedGradientSettingsUI.GetData(out this._advancedTimeProgram, false, false);

                try
                {
                    stopTime = (double)this._ultraNumericLCStopTime.Value;
                }
                catch (InvalidCastException)
                {
                    return;
                }
            }

            if (null == this._advancedTimeProgram || 0 == this._advancedTimeProgram.Count)
            {
                return;
            }

            // Null rows are dropped into a copy, which is sorted by time so that its first row
            // supplies the initial concentrations and curves.
            List<FlowProgramData> advancedTimeProgram = new List<FlowProgramData>();
            foreach (FlowProgramData flowProgramData in this._advancedTimeProgram)
            {
                if (null == flowProgramData)
                {
                    continue;
                }

                advancedTimeProgram.Add(flowProgramData);
            }

            advancedTimeProgram.Sort(delegate (FlowProgramData x, FlowProgramData y)
            { return x.Time < y.Time ? -1 : 1; });

            double[] xAxisValue = null;
            double[] yAxisValue = null;

            TraceDataCreator.ExpectedTraceParameter parameter = new TraceDataCreator.ExpectedTraceParameter();
            parameter.Flow = flow;
            parameter.PercentB = advancedTimeProgram[0].PercentB;
            parameter.PercentC = advancedTimeProgram[0].PercentC;
            parameter.PercentD = advancedTimeProgram[0].PercentD;
            parameter.CurveB = advancedTimeProgram[0].CurveB;
            parameter.CurveC = advancedTimeProgram[0].CurveC;
            parameter.CurveD = advancedTimeProgram[0].CurveD;
            parameter.StopTime = stopTime;

            // As when saving, rows at exactly time 0 are left out of the flow program given to the
            // trace creator.
            parameter.FlowProgram = new List<FlowProgramData>();
            foreach (var item in advancedTimeProgram)
            {
                if (!(item.Time.Equals(0)))
                {
                    parameter.FlowProgram.Add(item);
                }
            }

            // Trace indexes start at 1 and follow the order of _traceInfoList; an entry that is
            // not an ExpectedTraceInfoHelper ends the whole update, while an
            // IndexOutOfRangeException skips only that trace.
            for (int index = 1; index <= this._traceInfoList.Count; index++)
            {
                try
                {
                    ExpectedTraceInfoHelper previewInfo = this._traceInfoList[index - 1] as ExpectedTraceInfoHelper;

                    if (previewInfo == null)
                    {
                        return;
                    }

                    // 表示する波形データ（X軸：時間、Y軸：圧力）を作成
                    TraceDataCreator.CreateExpectedTraceData(
                        this._configData,
                        parameter,
                        previewInfo,

                        out xAxisValue,
                        out yAxisValue);
                }
                catch (IndexOutOfRangeException)
                {
                    continue;
                }

                // 作成した期待波形を登録
                try
                {
                    // A failing subscriber is logged as a warning and the remaining traces are
                    // still sent.
                    this.UpdateExpectedTrace(index, xAxisValue, yAxisValue);
                }
                catch (Exception exception)
                {
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, exception.Message);
                }
            }
        }

        #endregion 期待波形関連メソッド

        /// <summary>
        /// Initial values chosen in the simple editor are shown in the read-only initial-flow rows,
        /// with the same mode rules and derived A as when loading.
        /// </summary>
        private void UpdatedInitFlow(object sender, PumpInitFlowSettingUI.ChangeInitFlowEventArgs e)
        {
            this.UpdateInitFlowSettingsPanel(e.ConcB, e.ConcC, e.ConcD, e.CurveB, e.CurveC, e.CurveD);
        }

        #region IUCResourceProvider メンバ

        /// <summary>設定変更通知</summary>
        private void UpdateResourceProperty()
        {
        }

        /// <summary>デバイスリソースの取得・設定要求による呼び出し</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A System.EventArgs that contains the event data.</param>
        /// <returns>処理結果</returns>
        private IUCResourceResult _resources_SetResourcePropertyEvent(object sender, MethodUIResources.MethodUIResourcesEventArgs e)
        {
            // Set requests on this control's resources are answered by UpdateThisResource.
            return this.UpdateThisResource(e.Value);
        }

        /// <summary>このデバイスのリソース更新</summary>
        /// <param name="keyValue">key value</param>
        /// <returns>IRCResourceResult</returns>
        private IUCResourceResult UpdateThisResource(IUCKeyValue keyValue)
        {
            // Reports OK with an empty message without looking at the key value.
            ResourceResult result = new ResourceResult(EResourceResult.OK, string.Empty);

            return result;
        }

        /// <summary>このデバイスのFlow反映</summary>
        private void ChangeFlowResourceProperty()
        {
            // Without the system controller's resources there is nowhere to write the flow.
            if (null == this._systemControllerResources)
            {
                return;
            }

            bool isPumpA = false;
            foreach (ModuleConfigData item in this._configData.ModuleConfigDataList)
            {
                // The flow is written only when some module reports the port name A; any other set
                // of modules leaves the controller's flow untouched.
                if (item.ModulePortName == "A")
                {
                    isPumpA = true;
                    break;
                }
            }

            if (!isPumpA)
            {
                // Pump Bのみのインレットの時は処理しない
                return;
            }

            double flow = (double)this._ultraNumericEditorFlow.Value;
            IUCKeyValue keyValue = null;
            this._systemControllerResources.GetResourceProperty(MethodUIResources.ID_FLOW, out keyValue);

            IUCKeyValueDouble keyValueDouble = keyValue as IUCKeyValueDouble;

            // If the flow property is missing or not a double key value nothing is written and
            // nothing is logged; a rejected write is reported to LogEntry subscribers with the
            // result string as both texts.
            if (keyValueDouble != null)
            {
                keyValueDouble.Value = flow;

                IUCResourceResult resultResourceProperty = this._systemControllerResources.SetResourceProperty(keyValueDouble);

                if (EResourceResult.OK != resultResourceProperty.ResourceResult &&
                    null != this.LogEntry)
                {
                    this.LogEntry(resultResourceProperty.ResultString, resultResourceProperty.ResultString);
                }
            }
        }

        #endregion IUCResourceProvider メンバ

        #region アドバンストグラジェントUI関連メソッド

        /// <summary>
        /// アドバンストグラジェントUIから、タイムプログラムの行数を取得する
        /// </summary>
        /// <returns>値が入っているタイムプログラムの行数</returns>
        internal int GetTimeProgramLine()
        {
            // Returns the number of time-program rows only when the time program validates; an
            // invalid time program counts as 0 rows.
            int lineCount = 0;
            if (this._timeProgramUI.ValidateData(false))
            {
                Calvetix.BELRARO.CBM20A.CommonUI.TimeProgramUI.TimeProramUIData data = null;
                this._timeProgramUI.GetData(out data, false);
                lineCount = data.TimeProgram.Count;
            }

            return lineCount;
        }

        /// <summary>
        /// アドバンストグラジェントUIから。タイムプログラムの行数を更新する
        /// </summary>
        /// <param name="flowProgramLine">カレントフローラインの値が入っているタイムプログラムの行数</param>
        internal void UpdateFlowProgramLine(int flowProgramLine)
        {
            // Called back by the advanced editor through the handler wired in the constructor.
            this._timeProgramUI.FlowProgramLine = flowProgramLine;
        }

        /// <summary>
        /// LCStopTimeのInputValidationを行う。
        /// </summary>
        /// <returns>問題無し:true、問題有り:false</returns>
        internal bool ValidateLCStopTime()
        {
            // Any previous stop-time error is cleared first, so a passing check leaves no mark.
            this.SetErrorProvider(this._ultraNumericLCStopTime, string.Empty);

            // In simple mode stop time comes from the simple editor and is not checked.
            if (this._ultraOptionSetGradientMode.CheckedIndex == GRADIENT_MODE_SIMPLE)
            {
                return true;
            }

            // 流量プログラムの最大時間を取得する
            double maxTimeInFlowData = this.GetMaxTimeInFlowProgram();

            // A row later than the absolute maximum makes every stop time invalid, so that case
            // gets its own message naming the maximum.
            if (MethodData.MAX_LC_STOP_TIME < maxTimeInFlowData)
            {
                this.SetErrorProvider(this._ultraNumericLCStopTime, string.Format(Properties.Resources.ErrorMessage_InvalidRange_Time_Over_FlowTime, MethodData.MAX_LC_STOP_TIME));
                return false;
            }

            // The lower bound is the latest row time, but never below MIN_LC_STOP_TIME. Example:
            // rows at 0, 5 and 12.5 require a stop time from 12.5 up to MAX_LC_STOP_TIME; a single
            // row at 0 falls back to MIN_LC_STOP_TIME.
            if (maxTimeInFlowData < MethodData.MIN_LC_STOP_TIME)
            {
                maxTimeInFlowData = MethodData.MIN_LC_STOP_TIME;
            }

            // 流量プログラムの最大時間を最小値として入力値をチェックする
            if (!this.ValidateNumeric(this._ultraNumericLCStopTime, maxTimeInFlowData, MethodData.MAX_LC_STOP_TIME))
            {
                return false;
            }

            return true;
        }

        /// <summary>流路プログラムで最大の値を持つ時間を取得する</summary>
        /// <returns>最大タイム取得</returns>
        private double GetMaxTimeInFlowProgram()
        {
            // Scans _advancedTimeProgram, skipping null rows; with no rows the result is 0.
            double maxTime = 0;
            double lineTime = 0;

            foreach (FlowProgramData data in this._advancedTimeProgram)
            {
                if (null != data)
                {
                    lineTime = data.Time;

                    if (maxTime < lineTime)
                    {
                        maxTime = lineTime;
                    }
                }
            }

            return maxTime;
        }

        #endregion アドバンストグラジェントUI関連メソッド

        #endregion ExpandableComponent

        #endregion private メソッド

        #region Component Designer generated code

        /// <summary>
        /// Container that owns designer components such as the error provider, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Collapsible box holding the gradient graph; its height drives the layout in
        /// ExpandableGraph_ExpandedStateChanged.
        /// </summary>
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableGraph;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxGraph;
        /// <summary>
        /// Flow editor: ValueChanged sets dirty, and Leave validates the flow and pushes it out.
        /// </summary>
        private CalvetixNumericEditor _ultraNumericEditorFlow;
        /// <summary>
        /// LC stop time editor; read-only while simple mode is selected.
        /// </summary>
        private CalvetixNumericEditor _ultraNumericLCStopTime;
        /// <summary>
        /// Pressure limit editors whose numeric type and mask follow the pressure unit through
        /// SetNumericEditorValue.
        /// </summary>
        private CalvetixNumericEditor _ultraNumericMaxPressure;
        private CalvetixNumericEditor _ultraNumericMinPressure;
        /// <summary>
        /// Panel whose height is recomputed to end below the general panel.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel _ultraPanelGraph;
        /// <summary>
        /// Panel holding the mode selector and the gradient editors; hidden while
        /// UpdateRetentionTimePanel forces the mode.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel _ultraPanelGradient;
        /// <summary>
        /// Valve section, hidden when no pump has a valve.
        /// </summary>
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableSolenoidValve;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxSolenoidValve;
        /// <summary>
        /// Compressibility section, shown only when SetPumpType reports that a pump needs it.
        /// </summary>
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableCompressibirity;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _ultraExpandableGroupCompressibirity;
        /// <summary>
        /// Gradient mode selector: index 0 is advanced, 1 is simple.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionSetGradientMode;
        /// <summary>
        /// Host panel for both gradient editors, which the constructor adds.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel _ultraPanelGradientSetting;
        /// <summary>
        /// Graph shared by both gradient editors.
        /// </summary>
        private GradientGraphUI _gradientGraphUI;
        private SolenoidvalveUI _solenoidvalveUI;
        private CompressibilitySettingsUI _compressibilitySettingsUI;
        /// <summary>
        /// Holds the error marks set by SetErrorProvider.
        /// </summary>
        private System.Windows.Forms.ErrorProvider _errorProvider;
        /// <summary>
        /// Unit labels rewritten by UpdatePressureUnit.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel _ultraLabelPressureUnitMax;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelPressureUnitMin;
        /// <summary>
        /// Panel below the graph holding the flow editor and the initial-flow rows.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel _ultraPanelGeneralparameter;
        /// <summary>
        /// Auto-purge section, visible only for port A with a direct-injection autosampler.
        /// </summary>
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableAutoPurge;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _ultraExpandableGroupBoxAutoPurge;
        private AutoPurgeSettingsUI _autoPurgeUI;
        /// <summary>
        /// Section holding the gradient panel; its title labels gradient errors in AddErrorEvent.
        /// </summary>
        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableFlowProgarm;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel _ultraExpandableFlowProgramPanel;
        /// <summary>
        /// Table with initial-flow rows A to D in rows 0 to 3 and the pressure panel in row 4; row
        /// visibility follows the operation mode.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel _InitFlowLayoutPanel;
        /// <summary>
        /// Row A, read-only and derived from B, C and D.
        /// </summary>
        private PumpInitFlowSettingUI _pumpAInitFlowSettingUI;
        private PumpInitFlowSettingUI _pumpDInitFlowSettingUI;
        private PumpInitFlowSettingUI _pumpCInitFlowSettingUI;
        private PumpInitFlowSettingUI _pumpBInitFlowSettingUI;
        /// <summary>
        /// Panel with the pressure limit editors and their labels, in the last table row.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel _ultraPanelPressure;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the error provider, before the base
            // class disposes.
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
            Infragistics.Win.Misc.UltraLabel _ultraLabelMax;
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelMin;
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelPressureUnit;
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelFlowUnit;
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelLCStopTimeUnit;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethodUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelLCStopTime;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelFlow;
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            this._ultraLabelPressureUnitMax = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelPressureUnitMin = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelGraph = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelGeneralparameter = new Infragistics.Win.Misc.UltraPanel();
            this._InitFlowLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._pumpDInitFlowSettingUI = new PumpInitFlowSettingUI();
            this._pumpCInitFlowSettingUI = new PumpInitFlowSettingUI();
            this._ultraPanelPressure = new Infragistics.Win.Misc.UltraPanel();
            this._ultraNumericMaxPressure = new CalvetixNumericEditor();
            this._ultraNumericMinPressure = new CalvetixNumericEditor();
            this._pumpBInitFlowSettingUI = new PumpInitFlowSettingUI();
            this._pumpAInitFlowSettingUI = new PumpInitFlowSettingUI();
            this._ultraNumericEditorFlow = new CalvetixNumericEditor();
            this._ultraExpandableGraph = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableGroupBoxGraph = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._gradientGraphUI = new GradientGraphUI();
            this._ultraNumericLCStopTime = new CalvetixNumericEditor();
            this._ultraPanelGradient = new Infragistics.Win.Misc.UltraPanel();
            this._ultraPanelGradientSetting = new Infragistics.Win.Misc.UltraPanel();
            this._ultraOptionSetGradientMode = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._ultraExpandableSolenoidValve = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableGroupBoxSolenoidValve = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._solenoidvalveUI = new SolenoidvalveUI();
            this._ultraExpandableCompressibirity = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableGroupCompressibirity = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._compressibilitySettingsUI = new CompressibilitySettingsUI();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this._ultraExpandableAutoPurge = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableGroupBoxAutoPurge = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._autoPurgeUI = new AutoPurgeSettingsUI();
            this._ultraExpandableFlowProgarm = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableFlowProgramPanel = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            _ultraLabelMax = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelMin = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelPressureUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelFlowUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelLCStopTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelLCStopTime = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelFlow = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            this._ultraPanelAdvanced.ClientArea.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            this._ultraPanelGraph.ClientArea.SuspendLayout();
            this._ultraPanelGraph.SuspendLayout();
            this._ultraPanelGeneralparameter.ClientArea.SuspendLayout();
            this._ultraPanelGeneralparameter.SuspendLayout();
            this._InitFlowLayoutPanel.SuspendLayout();
            this._ultraPanelPressure.ClientArea.SuspendLayout();
            this._ultraPanelPressure.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMaxPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMinPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEditorFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableGraph)).BeginInit();
            this._ultraExpandableGraph.SuspendLayout();
            this._ultraExpandableGroupBoxGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericLCStopTime)).BeginInit();
            this._ultraPanelGradient.ClientArea.SuspendLayout();
            this._ultraPanelGradient.SuspendLayout();
            this._ultraPanelGradientSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetGradientMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableSolenoidValve)).BeginInit();
            this._ultraExpandableSolenoidValve.SuspendLayout();
            this._ultraExpandableGroupBoxSolenoidValve.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableCompressibirity)).BeginInit();
            this._ultraExpandableCompressibirity.SuspendLayout();
            this._ultraExpandableGroupCompressibirity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAutoPurge)).BeginInit();
            this._ultraExpandableAutoPurge.SuspendLayout();
            this._ultraExpandableGroupBoxAutoPurge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableFlowProgarm)).BeginInit();
            this._ultraExpandableFlowProgarm.SuspendLayout();
            this._ultraExpandableFlowProgramPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _ultraPictureDeviceIcon
            // 
            this._ultraPictureDeviceIcon.Image = Properties.Resources.icon_pump;
            // 
            // _ultraPanelMain
            // 
            this._ultraPanelMain.ClientArea.Controls.Add(_ultraLabelLCStopTimeUnit);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraNumericLCStopTime);
            this._ultraPanelMain.ClientArea.Controls.Add(_ultraLabelLCStopTime);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraPanelGraph);
            resources.ApplyResources(this._ultraPanelMain, "_ultraPanelMain");
            // 
            // _ultraPanelAdvanced
            // 
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableAutoPurge);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableCompressibirity);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableSolenoidValve);
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableFlowProgarm);
            resources.ApplyResources(this._ultraPanelAdvanced, "_ultraPanelAdvanced");
            // 
            // _ultraExpandableTimeProgramUI
            // 
            this._ultraExpandableTimeProgramUI.Expanded = false;
            resources.ApplyResources(this._ultraExpandableTimeProgramUI, "_ultraExpandableTimeProgramUI");
            // 
            // _timeProgramUI
            // 
            this._timeProgramUI.DirtyEvent += new CommonUI.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            // 
            // _ultraLabelMax
            // 
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance7, "appearance7");
            _ultraLabelMax.Appearance = appearance7;
            resources.ApplyResources(_ultraLabelMax, "_ultraLabelMax");
            _ultraLabelMax.Name = "_ultraLabelMax";
            // 
            // _ultraLabelMin
            // 
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance9, "appearance9");
            _ultraLabelMin.Appearance = appearance9;
            resources.ApplyResources(_ultraLabelMin, "_ultraLabelMin");
            _ultraLabelMin.Name = "_ultraLabelMin";
            // 
            // _ultraLabelPressureUnit
            // 
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance11, "appearance11");
            _ultraLabelPressureUnit.Appearance = appearance11;
            resources.ApplyResources(_ultraLabelPressureUnit, "_ultraLabelPressureUnit");
            _ultraLabelPressureUnit.Name = "_ultraLabelPressureUnit";
            // 
            // _ultraLabelFlowUnit
            // 
            appearance14.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance14, "appearance14");
            _ultraLabelFlowUnit.Appearance = appearance14;
            resources.ApplyResources(_ultraLabelFlowUnit, "_ultraLabelFlowUnit");
            _ultraLabelFlowUnit.Name = "_ultraLabelFlowUnit";
            // 
            // _ultraLabelLCStopTimeUnit
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelLCStopTimeUnit.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelLCStopTimeUnit, "_ultraLabelLCStopTimeUnit");
            _ultraLabelLCStopTimeUnit.Name = "_ultraLabelLCStopTimeUnit";
            // 
            // _ultraLabelLCStopTime
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelLCStopTime.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelLCStopTime, "_ultraLabelLCStopTime");
            _ultraLabelLCStopTime.Name = "_ultraLabelLCStopTime";
            // 
            // _ultraLabelFlow
            // 
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance12, "appearance12");
            _ultraLabelFlow.Appearance = appearance12;
            resources.ApplyResources(_ultraLabelFlow, "_ultraLabelFlow");
            _ultraLabelFlow.Name = "_ultraLabelFlow";
            // 
            // _ultraLabelPressureUnitMax
            // 
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance8, "appearance8");
            this._ultraLabelPressureUnitMax.Appearance = appearance8;
            resources.ApplyResources(this._ultraLabelPressureUnitMax, "_ultraLabelPressureUnitMax");
            this._ultraLabelPressureUnitMax.Name = "_ultraLabelPressureUnitMax";
            // 
            // _ultraLabelPressureUnitMin
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            this._ultraLabelPressureUnitMin.Appearance = appearance5;
            resources.ApplyResources(this._ultraLabelPressureUnitMin, "_ultraLabelPressureUnitMin");
            this._ultraLabelPressureUnitMin.Name = "_ultraLabelPressureUnitMin";
            // 
            // _ultraPanelGraph
            // 
            this._ultraPanelGraph.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraPanelGraph.ClientArea.Controls.Add(this._ultraPanelGeneralparameter);
            this._ultraPanelGraph.ClientArea.Controls.Add(this._ultraExpandableGraph);
            this._ultraPanelGraph.ForeColor = System.Drawing.Color.FromArgb(250, 250, 250);
            resources.ApplyResources(this._ultraPanelGraph, "_ultraPanelGraph");
            this._ultraPanelGraph.Name = "_ultraPanelGraph";
            // 
            // _ultraPanelGeneralparameter
            // 
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(this._InitFlowLayoutPanel);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(_ultraLabelFlow);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(this._ultraNumericEditorFlow);
            this._ultraPanelGeneralparameter.ClientArea.Controls.Add(_ultraLabelFlowUnit);
            resources.ApplyResources(this._ultraPanelGeneralparameter, "_ultraPanelGeneralparameter");
            this._ultraPanelGeneralparameter.Name = "_ultraPanelGeneralparameter";
            // 
            // _InitFlowLayoutPanel
            // 
            resources.ApplyResources(this._InitFlowLayoutPanel, "_InitFlowLayoutPanel");
            this._InitFlowLayoutPanel.Controls.Add(this._pumpDInitFlowSettingUI, 0, 3);
            this._InitFlowLayoutPanel.Controls.Add(this._pumpCInitFlowSettingUI, 0, 2);
            this._InitFlowLayoutPanel.Controls.Add(this._ultraPanelPressure, 0, 4);
            this._InitFlowLayoutPanel.Controls.Add(this._pumpBInitFlowSettingUI, 0, 1);
            this._InitFlowLayoutPanel.Controls.Add(this._pumpAInitFlowSettingUI, 0, 0);
            this._InitFlowLayoutPanel.Name = "_InitFlowLayoutPanel";
            // 
            // _pumpDInitFlowSettingUI
            // 
            this._pumpDInitFlowSettingUI.Conc = 0D;
            this._pumpDInitFlowSettingUI.Curve = 0;
            this._pumpDInitFlowSettingUI.FormErrorBaseIndex = 50;
            this._pumpDInitFlowSettingUI.IsDirty = false;
            this._pumpDInitFlowSettingUI.IsReadOnly = false;
            resources.ApplyResources(this._pumpDInitFlowSettingUI, "_pumpDInitFlowSettingUI");
            this._pumpDInitFlowSettingUI.Name = "_pumpDInitFlowSettingUI";
            this._pumpDInitFlowSettingUI.PumpPort = EnumModulePort.D;
            this._pumpDInitFlowSettingUI.VisibleCurve = true;
            this._pumpDInitFlowSettingUI.DirtyEvent += new CommonUI.DirtyEventHandler(this.InitFlowControl_FireDirtyEvent);
            this._pumpDInitFlowSettingUI.AddErrorEvent += new AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _pumpCInitFlowSettingUI
            // 
            this._pumpCInitFlowSettingUI.Conc = 0D;
            this._pumpCInitFlowSettingUI.Curve = 0;
            this._pumpCInitFlowSettingUI.FormErrorBaseIndex = 40;
            this._pumpCInitFlowSettingUI.IsDirty = false;
            this._pumpCInitFlowSettingUI.IsReadOnly = false;
            resources.ApplyResources(this._pumpCInitFlowSettingUI, "_pumpCInitFlowSettingUI");
            this._pumpCInitFlowSettingUI.Name = "_pumpCInitFlowSettingUI";
            this._pumpCInitFlowSettingUI.PumpPort = EnumModulePort.C;
            this._pumpCInitFlowSettingUI.VisibleCurve = true;
            this._pumpCInitFlowSettingUI.DirtyEvent += new CommonUI.DirtyEventHandler(this.InitFlowControl_FireDirtyEvent);
            this._pumpCInitFlowSettingUI.AddErrorEvent += new AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _ultraPanelPressure
            // 
            appearance4.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this._ultraPanelPressure.Appearance = appearance4;
            this._ultraPanelPressure.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this._ultraPanelPressure.ClientArea.Controls.Add(this._ultraLabelPressureUnitMin);
            this._ultraPanelPressure.ClientArea.Controls.Add(this._ultraNumericMaxPressure);
            this._ultraPanelPressure.ClientArea.Controls.Add(_ultraLabelMax);
            this._ultraPanelPressure.ClientArea.Controls.Add(this._ultraLabelPressureUnitMax);
            this._ultraPanelPressure.ClientArea.Controls.Add(_ultraLabelMin);
            this._ultraPanelPressure.ClientArea.Controls.Add(this._ultraNumericMinPressure);
            this._ultraPanelPressure.ClientArea.Controls.Add(_ultraLabelPressureUnit);
            resources.ApplyResources(this._ultraPanelPressure, "_ultraPanelPressure");
            this._ultraPanelPressure.Name = "_ultraPanelPressure";
            // 
            // _ultraNumericMaxPressure
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraNumericMaxPressure.Appearance = appearance6;
            this._ultraNumericMaxPressure.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericMaxPressure, "_ultraNumericMaxPressure");
            this._ultraNumericMaxPressure.MaxLength = 15;
            this._ultraNumericMaxPressure.MaxValue = null;
            this._ultraNumericMaxPressure.MinValue = null;
            this._ultraNumericMaxPressure.Name = "_ultraNumericMaxPressure";
            this._ultraNumericMaxPressure.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericMaxPressure.PromptChar = ' ';
            this._ultraNumericMaxPressure.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericMaxPressure.ValueChanged += new System.EventHandler(this.NumericEditor_ValueChanged);
            this._ultraNumericMaxPressure.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericMinPressure
            // 
            resources.ApplyResources(appearance10, "appearance10");
            this._ultraNumericMinPressure.Appearance = appearance10;
            this._ultraNumericMinPressure.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericMinPressure, "_ultraNumericMinPressure");
            this._ultraNumericMinPressure.MaxLength = 15;
            this._ultraNumericMinPressure.MaxValue = null;
            this._ultraNumericMinPressure.MinValue = null;
            this._ultraNumericMinPressure.Name = "_ultraNumericMinPressure";
            this._ultraNumericMinPressure.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericMinPressure.PromptChar = ' ';
            this._ultraNumericMinPressure.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericMinPressure.ValueChanged += new System.EventHandler(this.NumericEditor_ValueChanged);
            this._ultraNumericMinPressure.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _pumpBInitFlowSettingUI
            // 
            this._pumpBInitFlowSettingUI.Conc = 0D;
            this._pumpBInitFlowSettingUI.Curve = 0;
            this._pumpBInitFlowSettingUI.FormErrorBaseIndex = 30;
            this._pumpBInitFlowSettingUI.IsDirty = false;
            this._pumpBInitFlowSettingUI.IsReadOnly = false;
            resources.ApplyResources(this._pumpBInitFlowSettingUI, "_pumpBInitFlowSettingUI");
            this._pumpBInitFlowSettingUI.Name = "_pumpBInitFlowSettingUI";
            this._pumpBInitFlowSettingUI.PumpPort = EnumModulePort.B;
            this._pumpBInitFlowSettingUI.VisibleCurve = true;
            this._pumpBInitFlowSettingUI.DirtyEvent += new CommonUI.DirtyEventHandler(this.InitFlowControl_FireDirtyEvent);
            this._pumpBInitFlowSettingUI.AddErrorEvent += new AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _pumpAInitFlowSettingUI
            // 
            this._pumpAInitFlowSettingUI.Conc = 0D;
            this._pumpAInitFlowSettingUI.Curve = 0;
            this._pumpAInitFlowSettingUI.FormErrorBaseIndex = 20;
            this._pumpAInitFlowSettingUI.IsDirty = false;
            this._pumpAInitFlowSettingUI.IsReadOnly = false;
            resources.ApplyResources(this._pumpAInitFlowSettingUI, "_pumpAInitFlowSettingUI");
            this._pumpAInitFlowSettingUI.Name = "_pumpAInitFlowSettingUI";
            this._pumpAInitFlowSettingUI.PumpPort = EnumModulePort.A;
            this._pumpAInitFlowSettingUI.VisibleCurve = false;
            this._pumpAInitFlowSettingUI.AddErrorEvent += new AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _ultraNumericEditorFlow
            // 
            resources.ApplyResources(appearance13, "appearance13");
            this._ultraNumericEditorFlow.Appearance = appearance13;
            this._ultraNumericEditorFlow.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericEditorFlow, "_ultraNumericEditorFlow");
            this._ultraNumericEditorFlow.MaskInput = "nn.nnnn";
            this._ultraNumericEditorFlow.MaxLength = 15;
            this._ultraNumericEditorFlow.MaxValue = null;
            this._ultraNumericEditorFlow.MinValue = null;
            this._ultraNumericEditorFlow.Name = "_ultraNumericEditorFlow";
            this._ultraNumericEditorFlow.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericEditorFlow.PromptChar = ' ';
            this._ultraNumericEditorFlow.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericEditorFlow.ValueChanged += new System.EventHandler(this.NumericEditor_ValueChanged);
            this._ultraNumericEditorFlow.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraExpandableGraph
            // 
            this._ultraExpandableGraph.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableGraph.Controls.Add(this._ultraExpandableGroupBoxGraph);
            this._ultraExpandableGraph.ExpandedSize = new System.Drawing.Size(369, 208);
            this._ultraExpandableGraph.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this._ultraExpandableGraph.ExpansionIndicatorCollapsed = Properties.Resources.icon_expand_down;
            this._ultraExpandableGraph.ExpansionIndicatorExpanded = Properties.Resources.icon_expand_up;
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
            // _ultraNumericLCStopTime
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraNumericLCStopTime.Appearance = appearance2;
            this._ultraNumericLCStopTime.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericLCStopTime, "_ultraNumericLCStopTime");
            this._ultraNumericLCStopTime.MaskInput = "nnnn.nn";
            this._ultraNumericLCStopTime.MaxLength = 15;
            this._ultraNumericLCStopTime.MaxValue = null;
            this._ultraNumericLCStopTime.MinValue = null;
            this._ultraNumericLCStopTime.Name = "_ultraNumericLCStopTime";
            this._ultraNumericLCStopTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericLCStopTime.PromptChar = ' ';
            this._ultraNumericLCStopTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericLCStopTime.ValueChanged += new System.EventHandler(this._ultraNumericLCStopTime_ValueChanged);
            this._ultraNumericLCStopTime.Leave += new System.EventHandler(this._ultraNumericLCStopTime_Leave);
            // 
            // _ultraPanelGradient
            // 
            this._ultraPanelGradient.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this._ultraPanelGradient.ClientArea.Controls.Add(this._ultraPanelGradientSetting);
            this._ultraPanelGradient.ClientArea.Controls.Add(this._ultraOptionSetGradientMode);
            resources.ApplyResources(this._ultraPanelGradient, "_ultraPanelGradient");
            this._ultraPanelGradient.ForeColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this._ultraPanelGradient.Name = "_ultraPanelGradient";
            // 
            // _ultraPanelGradientSetting
            // 
            resources.ApplyResources(this._ultraPanelGradientSetting, "_ultraPanelGradientSetting");
            this._ultraPanelGradientSetting.AutoScroll = true;
            this._ultraPanelGradientSetting.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraPanelGradientSetting.ForeColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this._ultraPanelGradientSetting.Name = "_ultraPanelGradientSetting";
            // 
            // _ultraOptionSetGradientMode
            // 
            appearance15.BackColorDisabled = System.Drawing.Color.WhiteSmoke;
            this._ultraOptionSetGradientMode.Appearance = appearance15;
            this._ultraOptionSetGradientMode.BackColor = System.Drawing.Color.WhiteSmoke;
            this._ultraOptionSetGradientMode.BackColorInternal = System.Drawing.Color.WhiteSmoke;
            this._ultraOptionSetGradientMode.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraOptionSetGradientMode.CheckedIndex = 0;
            this._ultraOptionSetGradientMode.ItemOrigin = new System.Drawing.Point(3, 3);
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = new decimal(new int[] { 0, 0, 0, 0 });
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = new decimal(new int[] { 1, 0, 0, 0 });
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            this._ultraOptionSetGradientMode.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            resources.ApplyResources(this._ultraOptionSetGradientMode, "_ultraOptionSetGradientMode");
            this._ultraOptionSetGradientMode.Name = "_ultraOptionSetGradientMode";
            this._ultraOptionSetGradientMode.ValueChanged += new System.EventHandler(this._ultraOptionSetGradientMode_ValueChanged);
            // 
            // _ultraExpandableSolenoidValve
            // 
            this._ultraExpandableSolenoidValve.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableSolenoidValve.Controls.Add(this._ultraExpandableGroupBoxSolenoidValve);
            resources.ApplyResources(this._ultraExpandableSolenoidValve, "_ultraExpandableSolenoidValve");
            this._ultraExpandableSolenoidValve.Expanded = false;
            this._ultraExpandableSolenoidValve.ExpandedSize = new System.Drawing.Size(269, 231);
            this._ultraExpandableSolenoidValve.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.None;
            appearance16.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance16.BackColor2 = System.Drawing.Color.Silver;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._ultraExpandableSolenoidValve.HeaderAppearance = appearance16;
            this._ultraExpandableSolenoidValve.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableSolenoidValve.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            appearance17.Image = Properties.Resources.icon_expand_right;
            this._ultraExpandableSolenoidValve.HeaderCollapsedAppearance = appearance17;
            appearance18.Image = Properties.Resources.icon_expand_down;
            this._ultraExpandableSolenoidValve.HeaderExpandedAppearance = appearance18;
            this._ultraExpandableSolenoidValve.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraExpandableSolenoidValve.Name = "_ultraExpandableSolenoidValve";
            this._ultraExpandableSolenoidValve.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // _ultraExpandableGroupBoxSolenoidValve
            // 
            resources.ApplyResources(this._ultraExpandableGroupBoxSolenoidValve, "_ultraExpandableGroupBoxSolenoidValve");
            this._ultraExpandableGroupBoxSolenoidValve.Controls.Add(this._solenoidvalveUI);
            this._ultraExpandableGroupBoxSolenoidValve.Name = "_ultraExpandableGroupBoxSolenoidValve";
            // 
            // _solenoidvalveUI
            // 
            resources.ApplyResources(this._solenoidvalveUI, "_solenoidvalveUI");
            this._solenoidvalveUI.Name = "_solenoidvalveUI";
            this._solenoidvalveUI.DirtyEvent += new CommonUI.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._solenoidvalveUI.AddErrorEvent += new AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _ultraExpandableCompressibirity
            // 
            this._ultraExpandableCompressibirity.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableCompressibirity.Controls.Add(this._ultraExpandableGroupCompressibirity);
            resources.ApplyResources(this._ultraExpandableCompressibirity, "_ultraExpandableCompressibirity");
            this._ultraExpandableCompressibirity.Expanded = false;
            this._ultraExpandableCompressibirity.ExpandedSize = new System.Drawing.Size(269, 465);
            this._ultraExpandableCompressibirity.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.None;
            appearance19.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance19.BackColor2 = System.Drawing.Color.Silver;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._ultraExpandableCompressibirity.HeaderAppearance = appearance19;
            this._ultraExpandableCompressibirity.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Raised;
            this._ultraExpandableCompressibirity.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            appearance20.Image = Properties.Resources.icon_expand_right;
            this._ultraExpandableCompressibirity.HeaderCollapsedAppearance = appearance20;
            appearance21.Image = Properties.Resources.icon_expand_down;
            this._ultraExpandableCompressibirity.HeaderExpandedAppearance = appearance21;
            this._ultraExpandableCompressibirity.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraExpandableCompressibirity.Name = "_ultraExpandableCompressibirity";
            this._ultraExpandableCompressibirity.ExpandedStateChanged += new System.EventHandler(this.ExpandableAdvancedArea_ExpandedStateChanged);
            // 
            // _ultraExpandableGroupCompressibirity
            // 
            resources.ApplyResources(this._ultraExpandableGroupCompressibirity, "_ultraExpandableGroupCompressibirity");
            this._ultraExpandableGroupCompressibirity.Controls.Add(this._compressibilitySettingsUI);
            this._ultraExpandableGroupCompressibirity.Name = "_ultraExpandableGroupCompressibirity";
            // 
            // _compressibilitySettingsUI
            // 
            resources.ApplyResources(this._compressibilitySettingsUI, "_compressibilitySettingsUI");
            this._compressibilitySettingsUI.Name = "_compressibilitySettingsUI";
            this._compressibilitySettingsUI.PumpOperationMode = PumpMode.TGE;
            this._compressibilitySettingsUI.UseMobilePhaseMixing_PumpA = false;
            this._compressibilitySettingsUI.UseMobilePhaseMixing_PumpB = false;
            this._compressibilitySettingsUI.UseMobilePhaseMixing_PumpC = false;
            this._compressibilitySettingsUI.DirtyEvent += new CommonUI.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._compressibilitySettingsUI.AddErrorEvent += new AddErrorInformationEventHandler(this.AddErrorEvent);
            this._compressibilitySettingsUI.SizeChanged += new System.EventHandler(this._compressibilitySettingsUI_SizeChanged);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraExpandableAutoPurge
            // 
            this._ultraExpandableAutoPurge.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableAutoPurge.Controls.Add(this._ultraExpandableGroupBoxAutoPurge);
            resources.ApplyResources(this._ultraExpandableAutoPurge, "_ultraExpandableAutoPurge");
            this._ultraExpandableAutoPurge.Expanded = false;
            this._ultraExpandableAutoPurge.ExpandedSize = new System.Drawing.Size(269, 222);
            this._ultraExpandableAutoPurge.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.None;
            appearance22.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance22.BackColor2 = System.Drawing.Color.Silver;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._ultraExpandableAutoPurge.HeaderAppearance = appearance22;
            this._ultraExpandableAutoPurge.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Raised;
            this._ultraExpandableAutoPurge.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            appearance23.Image = Properties.Resources.icon_expand_right;
            this._ultraExpandableAutoPurge.HeaderCollapsedAppearance = appearance23;
            appearance24.Image = Properties.Resources.icon_expand_down;
            this._ultraExpandableAutoPurge.HeaderExpandedAppearance = appearance24;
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
            // _autoPurgeUI
            // 
            resources.ApplyResources(this._autoPurgeUI, "_autoPurgeUI");
            this._autoPurgeUI.EnableSettings = false;
            this._autoPurgeUI.FormErrorBaseIndex = 4000;
            this._autoPurgeUI.IsDirty = true;
            this._autoPurgeUI.Name = "_autoPurgeUI";
            this._autoPurgeUI.OperationMode = PumpMode.ISO;
            this._autoPurgeUI.DirtyEvent += new CommonUI.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._autoPurgeUI.AddErrorEvent += new AddErrorInformationEventHandler(this.AddErrorEvent);
            // 
            // _ultraExpandableFlowProgarm
            // 
            this._ultraExpandableFlowProgarm.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this._ultraExpandableFlowProgarm.Controls.Add(this._ultraExpandableFlowProgramPanel);
            resources.ApplyResources(this._ultraExpandableFlowProgarm, "_ultraExpandableFlowProgarm");
            this._ultraExpandableFlowProgarm.Expanded = false;
            this._ultraExpandableFlowProgarm.ExpandedSize = new System.Drawing.Size(269, 231);
            this._ultraExpandableFlowProgarm.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.None;
            appearance25.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            appearance25.BackColor2 = System.Drawing.Color.Silver;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._ultraExpandableFlowProgarm.HeaderAppearance = appearance25;
            this._ultraExpandableFlowProgarm.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableFlowProgarm.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            appearance26.Image = Properties.Resources.icon_expand_right;
            this._ultraExpandableFlowProgarm.HeaderCollapsedAppearance = appearance26;
            appearance27.Image = Properties.Resources.icon_expand_down;
            this._ultraExpandableFlowProgarm.HeaderExpandedAppearance = appearance27;
            this._ultraExpandableFlowProgarm.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopInsideBorder;
            this._ultraExpandableFlowProgarm.Name = "_ultraExpandableFlowProgarm";
            // 
            // _ultraExpandableFlowProgramPanel
            // 
            resources.ApplyResources(this._ultraExpandableFlowProgramPanel, "_ultraExpandableFlowProgramPanel");
            this._ultraExpandableFlowProgramPanel.Controls.Add(this._ultraPanelGradient);
            this._ultraExpandableFlowProgramPanel.Name = "_ultraExpandableFlowProgramPanel";
            // 
            // MethodUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.HeaderIcon = Properties.Resources.icon_pump;
            this.HeaderSubText = "Ternary Gradient";
            this.HeaderText = "A:LC3-0AD  B:LC-30AD  C:LC-30AD";
            this.Name = "MethodUI";
            this.VisibleErrorBar = true;
            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ClientArea.PerformLayout();
            this._ultraPanelMain.ResumeLayout(false);
            this._ultraPanelAdvanced.ClientArea.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            this._ultraPanelGraph.ClientArea.ResumeLayout(false);
            this._ultraPanelGraph.ResumeLayout(false);
            this._ultraPanelGeneralparameter.ClientArea.ResumeLayout(false);
            this._ultraPanelGeneralparameter.ClientArea.PerformLayout();
            this._ultraPanelGeneralparameter.ResumeLayout(false);
            this._InitFlowLayoutPanel.ResumeLayout(false);
            this._ultraPanelPressure.ClientArea.ResumeLayout(false);
            this._ultraPanelPressure.ClientArea.PerformLayout();
            this._ultraPanelPressure.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMaxPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericMinPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericEditorFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableGraph)).EndInit();
            this._ultraExpandableGraph.ResumeLayout(false);
            this._ultraExpandableGroupBoxGraph.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericLCStopTime)).EndInit();
            this._ultraPanelGradient.ClientArea.ResumeLayout(false);
            this._ultraPanelGradient.ResumeLayout(false);
            this._ultraPanelGradientSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraOptionSetGradientMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableSolenoidValve)).EndInit();
            this._ultraExpandableSolenoidValve.ResumeLayout(false);
            this._ultraExpandableSolenoidValve.PerformLayout();
            this._ultraExpandableGroupBoxSolenoidValve.ResumeLayout(false);
            this._ultraExpandableGroupBoxSolenoidValve.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableCompressibirity)).EndInit();
            this._ultraExpandableCompressibirity.ResumeLayout(false);
            this._ultraExpandableCompressibirity.PerformLayout();
            this._ultraExpandableGroupCompressibirity.ResumeLayout(false);
            this._ultraExpandableGroupCompressibirity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAutoPurge)).EndInit();
            this._ultraExpandableAutoPurge.ResumeLayout(false);
            this._ultraExpandableAutoPurge.PerformLayout();
            this._ultraExpandableGroupBoxAutoPurge.ResumeLayout(false);
            this._ultraExpandableGroupBoxAutoPurge.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableFlowProgarm)).EndInit();
            this._ultraExpandableFlowProgarm.ResumeLayout(false);
            this._ultraExpandableFlowProgarm.PerformLayout();
            this._ultraExpandableFlowProgramPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code
    }
}

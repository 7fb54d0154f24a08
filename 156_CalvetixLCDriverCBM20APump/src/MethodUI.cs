/*
 * Provides the pump method-settings editor. It parses configuration XML and method XML into
 * _configData and _data, fills the designer-built panels and child editors from them, validates
 * every section, and serializes the edited values back into _data with the configuration embedded.
 * SetMethodSettings can only display data once _configData exists; if the method arrives first it
 * is just stored, and a later SetConfigSettings calls UpdateUI. _advancedTimeProgram holds the
 * flow program and is rewritten by the simple and advanced gradient editors, which convert through
 * it when the gradient mode changes. Edits raise DirtyEvent unless _fireDirtyEventCanceled is set,
 * and flow changes are pushed to the system controller's resources and recompute the expected
 * traces.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CBM20A.Pump.Properties;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;
using Calvetix.LCDriver.Logger;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.InterfaceAccess;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using CalvetixNumericEditor = Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// UC化されたPump用メソッド条件設定 UIクラスです。
    /// </summary>
    public partial class MethodUI : MethodBaseUI, IUCUIMethodBase, IUCUIMethodModifyState, IUCInterfaceAccessConsumer, IUCResourcesProvider
    {
        #region 変数
        #region メソッド設定

        /// <summary>
        /// メソッド設定を保持します。
        /// </summary>
        private MethodData _data;

        /// <summary>
        /// 構成設定を保持します。
        /// </summary>
        private ConfigData _configData;

        /// <summary>
        /// 流量の最大値を保持します。
        /// </summary>
        private double _maxFlow = MethodData.MAX_FLOW;

        /// <summary>
        /// LC ストップ時間を保持します。
        /// </summary>
        private double _stopTime = MethodData.MAX_LC_STOP_TIME;

        /// <summary>
        /// 圧力単位を保持します。
        /// </summary>
        private EnumPressureUnit _pressureUnit;

        /// <summary>
        /// 圧力の最小設定初期値を保持します。
        /// </summary>
        private double _min_maximumPressure;

        /// <summary>
        /// 圧力の最小設定初期値を保持します。
        /// </summary>
        private double _min_minimumPressure;

        /// <summary>
        /// 圧力の最大設定初期値を保持します。
        /// </summary>
        private double _max_minimumPressure;

        /// <summary>
        /// 圧力の最大設定初期値を保持します。
        /// </summary>
        private double _max_maximumPressure;

        /// <summary>
        /// 高度グラジェントシステムのタイムプログラムを保持します。
        /// </summary>
        private List<FlowProgramData> _advancedTimeProgram = new List<FlowProgramData>();
        #endregion

        #region 関数
        /// <summary>
        /// 予想クロマトグラフを保持します。
        /// </summary>
        private List<IUCExpectedTraceInfo> _traceInfoList;

        /// <summary>
        /// メソッド設定UIのリソース関連の手続きクラスを保持します。
        /// </summary>
        private MethodUIResourceProcedure _resourceProcedure = new MethodUIResourceProcedure();

        /// <summary>
        /// メソッドUIのリソースクラスを保持します。
        /// </summary>
        private MethodUIResources _resources = new MethodUIResources();

        /// <summary>
        /// 簡易グラジェント設定UIを保持します。
        /// </summary>
        private SimpleGradientSettingsUI _simpleGradientSettingsUI = new SimpleGradientSettingsUI();

        /// <summary>
        /// 高度グラジェント設定UIを保持します。
        /// </summary>
        private AdvancedGradientSettingsUI _advancedGradientSettingsUI = new AdvancedGradientSettingsUI();

        /// <summary>
        /// システムコントローラーのリソースクラスを保持します。
        /// </summary>
        private IUCResources _systemControllerResources;

        /// <summary>
        /// ユーザーインターフェースの表示開始を通知します。
        /// </summary>
        private bool _isInitialShow;

        /// <summary>
        /// Changing the gradient mode has error.
        /// </summary>
        private bool _isChangeModeHasError;
        #endregion

        #region 非UI変数
        /// <summary>
        /// 構成情報で、投入するトレース情報を強制的に変更する場合に、Expectedtraceイベントを呼びすのを制御する。
        /// </summary>
        private bool _useConfigInMethod = false;

        /// <summary>
        /// Expectedtraceイベントハンドラの有り無しを保持します。
        /// </summary>
        private bool _hasUpdateExpectedTraceHandler = false;

        #endregion

        #region 定数
        /// <summary>
        /// エラー検査の基数
        /// </summary>
        private static readonly int TIME_PROGRAM_ERROR_BASE_INDEX = 1000;

        /// <summary>
		/// PumpA の index
		/// </summary>
		private static readonly int PUMP_A = 0;

		/// <summary>
		/// PumpB の index
		/// </summary>
		private static readonly int PUMP_B = 1;

		/// <summary>
		/// PumpC の index
		/// </summary>
		private static readonly int PUMP_C = 2;

        /// <summary>
        /// シンプルグラデーション選択の Index
        /// </summary>
        private static readonly int GRADIENT_MODE_SIMPLE = 1;

        /// <summary>
        /// アドバンストグラデーション選択の Index
        /// </summary>
        private static readonly int GRADIENT_MODE_ADVANCED = 0;

        /// <summary> メソッド設定画面のパネル間のマージン </summary>
        private static readonly int MARGIN_BETWEEN_PANELS = 5;

        /// <summary> グラフパネルの下マージン </summary>
        private static readonly int GRAPH_PANEL_MARGIN_BUTTOM = 4;

        /// <summary> 濃度の最大百分率 </summary>
        private static readonly double MAX_PERCENTAGE = 100.0;
        #endregion
        #endregion

        #region 構築/破棄
        /// <summary>
        /// オブジェクトのインスタンスを生成します。
        /// </summary>
        public MethodUI()
            : this("CalvetixLC")
        {
        }

        /// <summary>
        /// オブジェクトのインスタンスを生成します。
        /// </summary>
        /// <param name="systemType">システム形態</param>
        public MethodUI(string systemType)
        {
            // オブジェクトの初期化
            _systemType = systemType;
            // InitializeComponent has to run before anything else here, because every later
            // statement touches controls it creates. Pump A's row is made read-only straight after
            // because its concentration is never typed in: UpdateInitFlowConc and ValidateInitFlow
            // always derive it as 100 minus the B, C and D values.
            this.InitializeComponent();
            this._pumpAInitFlowSettingUI.IsReadOnly = true;

            // HelpIDの設定
            _helpID = UIHelpProcedure.EnumHelpID.UC_Method_Pump;

            // Set enable for tab control
            this._ultraExpandableFlowProgarm.CreationFilter = new CreatingTextUIElement();
            // Each of the four advanced-area expandable boxes gets its own CreatingTextUIElement
            // instance as its creation filter. No instance is shared between them.
            this._ultraExpandableSolenoidValve.CreationFilter = new CreatingTextUIElement();
            this._ultraExpandableCompressibirity.CreationFilter = new CreatingTextUIElement();
            this._ultraExpandableAutoPurge.CreationFilter = new CreatingTextUIElement();

            // Both gradient editors are created hidden and added to the same client area of
            // _ultraPanelGradientSetting. From here on exactly one of them is shown at a time, and
            // _ultraOptionSetGradientMode_ValueChanged swaps which one that is.
            _simpleGradientSettingsUI.Hide();
            _advancedGradientSettingsUI.Hide();
            this._ultraPanelGradientSetting.ClientArea.Controls.Add(_simpleGradientSettingsUI);
            this._ultraPanelGradientSetting.ClientArea.Controls.Add(_advancedGradientSettingsUI);

            // The advanced editor fills the panel and starts out visible. This matches
            // CheckedIndex GRADIENT_MODE_ADVANCED, which is 0, the first option item whose data
            // value the designer sets to 0. The simple editor gets no Dock setting here.
            _advancedGradientSettingsUI.Dock = DockStyle.Fill;
            _advancedGradientSettingsUI.Show();
            _simpleGradientSettingsUI.Hide();
            _ultraOptionSetGradientMode.CheckedIndex = GRADIENT_MODE_ADVANCED;
            
            // Both editors are handed the same GradientGraphUI, so whichever one is active draws
            // into the single graph control in the expandable graph box.
            _advancedGradientSettingsUI.GraphUI = _gradientGraphUI;
            _simpleGradientSettingsUI.GraphUI = _gradientGraphUI;

            // The two editors report changes on different paths. Advanced edits go through
            // _advancedGradientSettingsUI_DirtyEvent, which also revalidates and recomputes
            // expected traces. Simple edits only mark the method dirty, and their trace refresh
            // arrives separately through UpdateSimpleGdadientSetting.
            _advancedGradientSettingsUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(_advancedGradientSettingsUI_DirtyEvent);
            _simpleGradientSettingsUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(UserControlUI_DirtyEvent);
            _simpleGradientSettingsUI.UpdateSimpleGdadientSetting += new SimpleGradientSettingsUI.UpdateSimpleGradientSettingEventHandler(_simpleGradientSettingsUI_UpdateSimpleGdadientSetting);
            _simpleGradientSettingsUI.ChangeTotalTime += new SimpleGradientSettingsUI.ChangeTotalTimeEventHandler(_simpleGradientSettingsUI_ChangeTotalTime);
            _simpleGradientSettingsUI.AddErrorEvent += new AddErrorInformationEventHandler(AddErrorEvent);
            _advancedGradientSettingsUI.AddErrorEvent += new AddErrorInformationEventHandler(AddErrorEvent);
            // When the simple editor changes its starting composition, UpdatedInitFlow copies the
            // concentrations and curves into the A to D initial-flow rows, so those rows always
            // show the simple program's first step.
            _simpleGradientSettingsUI.UpdatedInitFlow += new EventHandler<PumpInitFlowSettingUI.ChangeInitFlowEventArgs>(UpdatedInitFlow);
            _resources.SetResourcePropertyEvent += new MethodUIResources.SetResourcePropertyEventHandler(_resources_SetResourcePropertyEvent);

            // The resource object is registered with the procedure before any configuration
            // arrives. SetConfigSettings later calls CreateCommandList on the same procedure and
            // passes _resources on to the time program UI.
            _resourceProcedure.SetMethodUIResource(this._resources);

            // These three callbacks let the advanced editor ask how many time-program rows are
            // valid, push its own flow-program row count into the time program UI, and rerun the
            // LC stop time check after grid edits.
            _advancedGradientSettingsUI.GetTimeProgramLine += new AdvancedGradientSettingsUI.DelegateGetTimeProgramLine(this.GetTimeProgramLine);
            _advancedGradientSettingsUI.UpdateFlowProgramLine += new AdvancedGradientSettingsUI.DelegateUpdateFlowProgramLine(this.UpdateFlowProgramLine);
            _advancedGradientSettingsUI.ValidateLCStopTime += new AdvancedGradientSettingsUI.DelegateValidateLCStopTime(this.ValidateLCStopTime);

            // Update graph panel area
            this.ExpandableGraph_ExpandedStateChanged(_ultraExpandableGraph, new EventArgs());

            // UI化時に追加
            _timeProgramUI.Procedure = new TimeProgramUIProcedure();
            // The time program is restricted to pump commands. Its error base index of 1000
            // differs from the values the designer gives the initial-flow rows (20 to 50) and auto
            // purge (4000).
            _timeProgramUI.CommandModule = TimeProgramConstant.EnumModule.Pumps;
            _timeProgramUI.FormErrorBaseIndex = TIME_PROGRAM_ERROR_BASE_INDEX;
        }
        #endregion

        #region About configuration settings
        /// <summary>
        /// Configuration情報を設定します。
        /// </summary>
        /// <param name="xmlConfigSettings">構成設定XML</param>
        public new void SetConfigSettings(string xmlConfigSettings)
        {
            // 構成設定情報を設定
            object objData = null;
            // If parsing fails or yields something other than ConfigData, the method only logs and
            // returns. _configData keeps whatever it held before, and no display is refreshed.
            bool isParsed = XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out objData);
            ConfigData newConfigData = objData as ConfigData;
            if (!isParsed || newConfigData == null)
            {
                //invalid format or object
                this.NotifyLogEntry("error configuration XML", "error configuration XML");
                return;
            }
            // Everything below reads _configData, so it must be assigned before the header text,
            // the masks and the panels are updated.
            this._configData = newConfigData;
            // 構成設定へ反映
            this.HeaderText = this.GetModelName();
            // The header subtext is derived from the new configuration, and any error message left
            // over from an earlier configuration is cleared.
            this.UpdateHeaderSubText();
            this.ErrorMessage = string.Empty;

            // 流量小数点位置の変更
            double maxFlow = 0.0;
            // GetFlowDecimalPoint returns both the number of decimal places and the maximum flow.
            // A value of 3 gives the mask nn.nnn, which allows for example 12.345. Any other value
            // gives nn.nnnn. The same decimals and maximum are passed on to the advanced editor a
            // few lines below.
            int flowDecimal = MethodData.GetFlowDecimalPoint(this._configData, out maxFlow);
            this._maxFlow = maxFlow;
            if (flowDecimal == 3)
            {
                this._ultraNumericEditorFlow.MaskInput = "nn.nnn";
            }
            else
            {
                this._ultraNumericEditorFlow.MaskInput = "nn.nnnn";
            }

            {
                // sets the operation mode to the gradient graph UI, to change the displayed graph. TC341718
                this._advancedGradientSettingsUI.PumpOperationMode = _configData.OperationMode;
            }

            // Flow小点位の設定
            this._advancedGradientSettingsUI.SetFlowDecimalPoint(flowDecimal, maxFlow);

            // In ISO mode the gradient-mode selector is locked to advanced and disabled, and the
            // graph box is collapsed with its indicator moved to the far side. Other modes leave
            // the selector as it is here; UpdateRetentionTimePanel sets its value later.
            this._gradientGraphUI.SetPumpMode(this._configData.OperationMode);
            if (this._configData.OperationMode == EnumPumpMode.ISO)
            {
                this._ultraOptionSetGradientMode.CheckedIndex = GRADIENT_MODE_ADVANCED;
                this._ultraOptionSetGradientMode.Enabled = false;
                this._ultraExpandableGraph.Expanded = false;
                this._ultraExpandableGraph.ExpansionIndicator = GroupBoxExpansionIndicator.Far;
            }
            // Shows the initial-flow rows that the operation mode needs, then resizes the
            // general-parameter and graph panels to the visible layout.
            UpdateInitFlowSettingsUI();
            this._resourceProcedure.CreateCommandList(this._configData);

            // The time program section is shown only when the command list built from this
            // configuration has at least one entry. Only then are the module's commands registered
            // with the time program UI.
            if (this._resourceProcedure.KeyValueTimeProgramCommand.Entries == null ||
               this._resourceProcedure.KeyValueTimeProgramCommand.Entries.Length == 0)
            {
                base.IsVisibleTimeProgram = false;
            }
            else
            {
                base.IsVisibleTimeProgram = true;
                _timeProgramUI.AddTimeProgramCommandCollection(
                    this._resourceProcedure.KeyValueModuleType.Value,
                    this._resourceProcedure.KeyValueModulePortNo.Value,
                    this._resourceProcedure.KeyValueModuleName.Value,
                    this._resources);
            }

            // Auto purge is offered only when the first module sits on port A and the
            // configuration reports an autosampler that uses direct injection. In that case its
            // mode is derived from the component type by GetPumpMode. In every other case the
            // settings are disabled and the section is hidden.
            if (this._configData.ModuleConfigDataList[0].ModulePort == EnumModulePort.A)
            {
                if (!_configData.Attribute_ContainAutosampler ||
                    !_configData.Attribute_AutosamplerIsDirectInjection)
                {
                    this._autoPurgeUI.EnableSettings = false;
                    this._ultraExpandableAutoPurge.Visible = false;
                }
                else
                {
                    this._autoPurgeUI.EnableSettings = true;
                    this._ultraExpandableAutoPurge.Visible = true;
                    this._autoPurgeUI.OperationMode = GetPumpMode(this._configData.Type);
                }
            }
            else
            {
                this._autoPurgeUI.EnableSettings = false;
                this._ultraExpandableAutoPurge.Visible = false;
            }

            // determines whether the config information exceeds the maximum number of traces
            var configData = new ConfigTraceInfo();
            configData.Config = this._configData;
            configData.NotifyConfigChange();

            int TraceNumberMax = configData.NumExpectedTraces;
            this._traceInfoList = new List<IUCExpectedTraceInfo>();
            for (int nIndex = 0; nIndex < TraceNumberMax; nIndex++)
            {
                try
                {
                    this._traceInfoList.Add(configData.GetExpectedTraceInfo(nIndex + 1));
                }
                catch (ArgumentException)
                {
                }
            }

            // With no method loaded yet, a default method XML is generated from this configuration
            // and run through SetMethodSettings. Because _configData is now set, that call
            // performs a full UpdateUI. Any failure is rethrown as an argument exception about the
            // configuration. When a method is already held, it is simply redisplayed under the new
            // configuration.
            if (this._data == null)
            {
                //  +++no data case just overwritten by default
                try
                {
                    // 標準値を作成
                    string initVal = "";
                    MethodBaseUI.SetDefaultMethodSetting(new ProcessIF(), xmlConfigSettings, out initVal);
                    this.SetMethodSettings(initVal);
                }
                catch (Exception e)
                {
                    // 標準値を作成できないということは、構成設定が間違っているので。
                    throw ExceptionHelper.CreateArgumentException("error configuration XML", e);

                }
            }
            else
            {
                //  再表示
                this.UpdateUI();
            }
        }

        /// <summary>
        /// Get pump mode from pump type
        /// </summary>
        /// <param name="type">Type of pump</param>
        /// <returns>mode of pump</returns>
        private EnumPumpMode GetPumpMode(EnumComponentID type)
        {
            // Maps the component type to a pump mode. BINPUMP is treated as BGE, and any type not
            // listed falls back to ISO.
            switch (type)
            {
                case EnumComponentID.ISO:
                    return EnumPumpMode.ISO;

                case EnumComponentID.BGE:
                    return EnumPumpMode.BGE;

                case EnumComponentID.TGE:
                    return EnumPumpMode.TGE;

                case EnumComponentID.LPGE:
                    return EnumPumpMode.LPGE;

                case EnumComponentID.BINPUMP:
                    return EnumPumpMode.BGE;

                default:
                    return EnumPumpMode.ISO;
            }
        }
        #endregion

        #region .NET IUCUIMETHOD
        /// <summary>
        /// ダイアログ表示します。（ShowDialogメソッドを実行するとき自動で設定されます。）
        /// </summary>
        /// <param name="xmlMethodSettings">メソッド設定XML</param>
        public new void SetMethodSettings(string xmlMethodSettings)
        {
            // メソッド設定情報を設定
            object objdata = null;
            // _data is replaced by whatever the parse produced. When parsing fails or the object
            // is not MethodData, the method logs the localized and English invalid-method messages
            // and returns before any display code runs.
            bool isParsed = XmlUtil.TryParse(xmlMethodSettings, MethodData.Serializer, out objdata);
            _data = objdata as MethodData;
            if (!isParsed || _data == null)
            {
                //invalid format or object
                this.NotifyLogEntry(MethodBaseUI.InvalidMethodLogMessageLocalized, MethodBaseUI.InvalidMethodLogMessageEn);
                return;
            }
            // Without a configuration the method can only be stored, not shown. It must carry its
            // own ConfigurationXml or a fatal exception is thrown. Display is deferred until
            // SetConfigSettings, which calls UpdateUI because _data is then non-null.
            if (_configData == null)
            {
                if (string.IsNullOrEmpty(_data.ConfigurationXml))
                {
                    this.NotifyLogEntry("Configuration is not setting in method settings xml.", "Configuration is not setting in method settings xml.");
                    throw ExceptionHelper.CreateUCFatalException("Configuration is not setting in method settings xml.");
                }
                _useConfigInMethod = false;
                return;
            }

            // 構成設定に依存する箇所
            // メソッド設定へ反映
            _fireDirtyEventCanceled = true;

            // UpdateUI runs with dirty notifications cancelled, so loading values into the
            // controls does not report the method as changed. The finally block clears the dirty
            // flag and the flags even when UpdateUI throws.
            try
            {
                this.UpdateUI();
            }
            finally
            {
                _isDirtyFlag = false;
                _fireDirtyEventCanceled = false;
                _useConfigInMethod = false;
            }
        }

        /// <summary>
        /// メソッド設定情報を取得します。（ユーザーがOKボタンを押した時に、自動で呼ばれます。）
        /// </summary>
        /// <param name="xmlMethodSettings">メソッド設定XML</param>
        public new void GetMethodSettings(out string xmlMethodSettings)
        {
            // バリデーションチェック
            if (!this.ValidateMethodSettings())
            {
                // Invalid input aborts with a data exception, and nothing is written to _data or
                // the output string.
                throw ExceptionHelper.CreateDataException("ValidateMethodSettings is failed");
            }

            if (this._data == null)
            {
                this._data = new MethodData();
            }

            // Copies every section of the screen into _data, then clears the dirty flag, because
            // the caller now holds the saved state.
            this.GetMethodData();
            this._isDirtyFlag = false;

            // The current configuration is serialized into the method. This lets SetMethodSettings
            // accept the method later even before a configuration has been supplied.
            this._data.ConfigurationXml = XmlUtil.GetSerializedString(ConfigData.Serializer, this._configData);
            xmlMethodSettings = XmlUtil.GetSerializedString(MethodData.Serializer, this._data);
        }

        /// <summary>
        /// ユーザーがOKボタンを押したときに、UC本体から呼ばれます。（OKボタンのイベント時にバリデーション、入力不正時のメッセージ表示等は行わないでください。）
        /// </summary>
        /// <returns>入力が正しければTrue</returns>
        public bool ValidateMethodSettings()
        {
            // Dirty notifications are suppressed for the whole check. Validation can write into
            // controls, for example pump A's derived concentration or the LC stop time, and those
            // writes must not report the method as changed.
            _fireDirtyEventCanceled = true;
            bool retValue = true;

            // Every check runs even after one has failed, so all error markers appear at once. The
            // result is false if any check fails.
            try
            {
                if (!this.ValidateNumeric(this._ultraNumericEditorFlow, MethodData.MIN_FLOW, this._maxFlow))
                {
                    retValue = false;
                }

                if (!this.ValidateLCStopTime())
                {
                    retValue = false;
                }

                if (!this.ValidatePressure())
                {
                    retValue = false;
                }

                if (!this.ValidateInitFlow())
                {
                    retValue = false;
                }
                else
                {
                    // When the initial-flow rows are valid, their B, C and D concentrations are
                    // rounded to one decimal with decimal banker's rounding before being synced
                    // into the advanced editor. For example 12.25 becomes 12.2 and 12.35 becomes
                    // 12.4. This keeps the editor's first row matching the rows before its own
                    // validation runs.
                    double concB = this._pumpBInitFlowSettingUI.Conc;
                    double concC = this._pumpCInitFlowSettingUI.Conc;
                    double concD = this._pumpDInitFlowSettingUI.Conc;
                    concB = (double)Math.Round((decimal)concB, 1);
                    concC = (double)Math.Round((decimal)concC, 1);
                    concD = (double)Math.Round((decimal)concD, 1);
                    int curveB = this._pumpBInitFlowSettingUI.Curve;
                    int curveC = this._pumpCInitFlowSettingUI.Curve;
                    int curveD = this._pumpDInitFlowSettingUI.Curve;

                    // Sync for DataValidation
                    this._advancedGradientSettingsUI.UpdatedInitFlow(concB, concC, concD, curveB, curveC, curveD);
                }

                // Only the gradient editor that is currently selected is validated. The hidden one
                // may hold stale data.
                if (this._ultraOptionSetGradientMode.CheckedIndex == GRADIENT_MODE_SIMPLE)
                {
                    if (!this._simpleGradientSettingsUI.ValidateData())
                    {
                        retValue = false;
                    }
                }
                else
                {
                    if (!this._advancedGradientSettingsUI.ValidateData(true, true))
                    {
                        retValue = false;
                    }
                }

                // Because of the short-circuiting ||, compressibility validation is not run when
                // solenoid-valve validation has already failed. Either failure makes the overall
                // result false.
                if (!this._solenoidvalveUI.ValidateData() || !this._compressibilitySettingsUI.ValidateData())
                {
                    retValue = false;
                }

                if (!this._autoPurgeUI.ValidateData())
                {
                    retValue = false;
                }

                if (!_timeProgramUI.ValidateData(true))
                {
                    retValue = false;
                }
            }
            finally
            {
                _fireDirtyEventCanceled = false;
            }

            return retValue;
        }

        /// <summary>
        /// ヘルプ画面が呼ばれるときに、UC本体から呼ばれます。
        /// </summary>
        public void ShowHelp()
        {
            // Opens the help dialog for the help ID chosen in the constructor.
            base.ShowHelpDialog();
        }

        /// <summary>
        /// タブ表示が変更されたとき、UC本体から呼ばれます。
        /// </summary>
        /// <param name="deviceType">デバイスタイプ</param>
        /// <param name="data">インデックス</param>
        public void ActivateTab(int deviceType, int data)
        {
        }

        /// <summary>
        /// LOG出力処理
        /// </summary>
        /// <param name="localizedMessage">LOG出力メッセージ(localized)</param>
        /// <param name="enMessage">LOG出力メッセージ(en)</param>
        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            // The English text goes to the driver log at Info level. Both texts are then offered
            // to any LogEntry subscriber.
            DriverLogger.LogMessage(DriverLogger.LogLevel.Info, enMessage);
            this.FireLogEntry(localizedMessage, enMessage);
        }
        #endregion

        #region IUCUIMethod
        /// <summary>
        /// UC’等が装置の設定情報にアクセスしたい場合に発生します。
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// ログ表示を依頼します。
        /// </summary>
        public event LogEntryEventHandler LogEntry;

        /// <summary>
        /// 予測波形が更新を通知します。
        /// </summary>
        public event UpdateExpectedTraceEventHandler UpdateExpectedTrace;

        /// <summary>
        /// 装置設定情報を依頼します。
        /// </summary>
        /// <param name="identifiers">設定情報識別文字列の配列です</param>
        /// <param name="driverRequestList">driverRequestListは、情報設定のリストです。</param>
        private void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
        {
            // The request is forwarded only when someone has subscribed. With no subscriber the
            // ref list is returned unchanged.
            if (DriverRequest != null)
            {
                this.DriverRequest(identifiers, ref driverRequestList);
            }
        }

        /// <summary>
        /// ログ表示を依頼します。
        /// </summary>
        /// <param name="strLogMessage">ログの文字列</param>
        /// <param name="strENErrorMessage">ENERRORのログの文字列</param>
        private void FireLogEntry(string strLogMessage, string strENErrorMessage)
        {
            // Raised only when a listener is attached; otherwise the message is dropped.
            if (this.LogEntry != null)
            {
                this.LogEntry(strLogMessage, strENErrorMessage);
            }
        }

        /// <summary>
        /// 予測波形更新イベントハンドラの有無を取得します。
        /// </summary>
        private bool HasUpdateExpectedTraceHandler
        {
            get
            {
                // The handler check is repeated on every read, so subscriptions added or removed
                // after construction are reflected.
                this.CheckUpdateExpectedTraceHander();
                return this._hasUpdateExpectedTraceHandler;
            }
        }

        /// <summary>
        /// 予測波形更新イベントハンドラの有無を調べます。
        /// </summary>
        private void CheckUpdateExpectedTraceHander()
        {
            // The flag is reset first and then set only when at least one UpdateExpectedTrace
            // subscriber exists.
            this._hasUpdateExpectedTraceHandler = false;
            if (this.UpdateExpectedTrace != null)
            {
                this._hasUpdateExpectedTraceHandler = true;
            }
        }

        /// <summary>
        /// 予測波形の更新を通知します。
        /// </summary>
        /// <param name="nTraceNumber">トレース番号</param>
        /// <param name="dTime">時間の配列</param>
        /// <param name="dData">データの配列</param>
        private void FireUpdateExpectedTrace(int nTraceNumber, double[] dTime, double[] dData)
        {
            // An exception thrown by a subscriber is logged at Error level and swallowed. This
            // lets the caller's loop over traces carry on with the next trace number.
            if (this.UpdateExpectedTrace != null)
            {
                try
                {
                    this.UpdateExpectedTrace(nTraceNumber, dTime, dData);
                }
                catch (Exception ex)
                {
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Error, ex.Message);
                }
            }
        }

        /// <summary>
        /// 未保存情報が存在するかを判断します。
        /// </summary>
        /// <returns>isOk:未保存情報有り（false）、無し（true）</returns>
        public bool IsDirty()
        {
            // Returns the flag that FireDirtyEvent sets and that SetMethodSettings and
            // GetMethodSettings clear.
            return this._isDirtyFlag;
        }

        /// <summary>
        /// リードオンリーモード実装時に使用します。
        /// </summary>
        /// <param name="readOnly">False:通常モード True:リードオンリーモード</param>
        public void SetReadOnlyMode(bool readOnly)
        {
            // The numeric editors simply follow the requested mode.
            this._ultraNumericEditorFlow.ReadOnly = readOnly;
            this._ultraNumericMinPressure.ReadOnly = readOnly;
            this._ultraNumericMaxPressure.ReadOnly = readOnly;
            // The gradient-mode selector is enabled only when the screen is editable and the pump
            // is not ISO. This relies on _configData already being set.
            this._ultraOptionSetGradientMode.Enabled = (readOnly == false) && (this._configData.OperationMode != EnumPumpMode.ISO);
            // LC stop time follows read-only mode only in advanced gradient mode. In simple mode
            // it stays read-only, because the simple editor computes it and writes it through
            // _simpleGradientSettingsUI_ChangeTotalTime.
            if (_ultraOptionSetGradientMode.CheckedIndex == GRADIENT_MODE_ADVANCED)
            {
                this._ultraNumericLCStopTime.ReadOnly = readOnly;
            }
            else
            {
                this._ultraNumericLCStopTime.ReadOnly = true;
            }

            // Every child editor receives the same read-only state, including the hidden gradient
            // editor, so switching modes later keeps the state consistent.
            this._simpleGradientSettingsUI.SetReadOnlyMode(readOnly);
            this._advancedGradientSettingsUI.SetReadOnlyMode(readOnly);
            this._solenoidvalveUI.SetReadOnlyMode(readOnly);
            this._compressibilitySettingsUI.SetReadOnly(readOnly);
            this._timeProgramUI.SetReadOnlyMode(readOnly);

            this._autoPurgeUI.SetReadOnlyMode(readOnly);
        }

        /// <summary>
        /// メソッド情報が変更されていることを収容プログラムに通知します。
        /// </summary>
        public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent;

        /// <summary>
        /// メソッド情報が変更されていることを収容プログラムに通知します。
        /// </summary>
        private void FireDirtyEvent()
        {
            // Does nothing while a load or validation has cancelled notifications, which also
            // leaves the dirty flag untouched.
            if (this._fireDirtyEventCanceled)
            {
                return;
            }

            // The flag is set before subscribers are notified, so a subscriber that calls IsDirty
            // already sees true.
            this._isDirtyFlag = true;

            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }
        #endregion

        #region IUCInterfaceAccess
        /// <summary>
        /// システム制御リソースプロバイダーの、設定を行います。
        /// </summary>
        /// <param name="interfaceAccess">IUCインターフェース機能提供者</param>
        public void SetInterfaceAccessProvider(IUCInterfaceAccessProvider interfaceAccess)
        {
            // Each null or failed step returns and keeps the previous _systemControllerResources,
            // which starts as null. While it stays null, SetPumpA_Mode and
            // ChangeFlowResourceProperty do nothing.
            if (interfaceAccess == null)
            {
                return;
            }

            IUCResourcesProvider resourcesProvideInterface = interfaceAccess as IUCResourcesProvider;
            if (resourcesProvideInterface == null)
            {
                return;
            }

            IUCResources systemControllerResources;
            // Asks the provider for its resource-properties interface, the same identifier this
            // class answers in GetResourceInterface.
            resourcesProvideInterface.GetResourceInterface(ResourcePropertyConst.ID_RESOURCE_PROPERTIES, out systemControllerResources);
            if (systemControllerResources == null)
            {
                return;
            }

            // 取得させるリソースが存在するかチェック
            IUCKeyValue getResourceProperty_KeyValue;
            // The module-type property is read only as a probe. The interface is kept only when
            // this read reports OK.
            IUCResourceResult getResourceProperty = systemControllerResources.GetResourceProperty(ResourcePropertyConst.ID_MODULE_TYPE, out getResourceProperty_KeyValue);
            if (getResourceProperty.ResourceResult != EResourceResult.OK)
            {
                return;
            }

            // リソースの取得に成功したためインターフェースを保存
            this._systemControllerResources = systemControllerResources;
        }

        /// <summary>
        /// 回答できるリソースプロパティを取得します。
        /// </summary>
        /// <param name="identifier">リソースインターフェースの識別子です。</param>
        /// <param name="resources">リソースインターフェース参照します。</param>
        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            // Only the resource-properties identifier is answered, with this screen's own
            // MethodUIResources. Every other identifier yields null.
            if (identifier == ResourcePropertyConst.ID_RESOURCE_PROPERTIES)
            {
                resources = this._resources;
                return;
            }

            resources = null;
        }
        #endregion

        /// <summary>
        /// 画面表示を更新します。
        /// </summary>
        private void UpdateUI()
        {
            // _isInitialShow stays false while values load. This stops
            // InitFlowControl_FireDirtyEvent from pushing half-loaded concentrations into the
            // advanced editor.
            this._isInitialShow = false;

            // Gradient mode change
            this._ultraOptionSetGradientMode.CheckedIndex = GRADIENT_MODE_ADVANCED;

            // Before any panel is filled, the configured operation mode is pushed to the system
            // controller as pump A's mode.
            SetPumpA_Mode();

            // Syncronize fast gradient configuration
            SyncFastLC();
            // _pressureUnit takes the unit the method was saved in. SyncPressureUnit then compares
            // it with the configured unit, and converts the limits only if the two differ.
            this._pressureUnit = this._data.PressureUnit;
            this.SyncPressureUnit();
            this.UpdateHeaderSubText();
            // This assigns a reference, not a copy. _advancedTimeProgram and _data.FlowProgram are
            // the same list until GetMethodData replaces them, so the time-zero row inserted by
            // UpdateRetentionTimePanel appears in both.
            this._advancedTimeProgram = this._data.FlowProgram;

            // The panels are filled in this order: general values first, then gradient, solenoid
            // valve, compressibility, auto purge and time program.
            this.UpdateGeneralPanel();
            this.UpdateRetentionTimePanel();
            this.UpdateSolenoidValvePanel();
            this.UpdateCompressibilityPanel();

            this.UpdateAutoPurgePanel();

            UpdateTimeProgramPanel();

            // Marked as shown before the full validation runs. Validation-triggered init-flow
            // events can then reach the advanced editor.
            this._isInitialShow = true;

            // The return value is ignored. The call is made so that error markers appear on load.
            this.ValidateMethodSettings();

            //  リソースの更新を実施
            ChangeFlowResourceProperty();
            OnUpdateExpectedTraceData();
        }

        /// <summary>
        /// ヘッダテキストを準備します。
        /// </summary>
        private void UpdateHeaderSubText()
        {
            // With no module list the subtext is built from the component type with an unknown
            // pump type and no valve. Otherwise the configuration's own tab label is used.
            if (this._configData.ModuleConfigDataList == null || this._configData.ModuleConfigDataList.Count == 0)
            {
                //Fatal error
                this.HeaderSubText = this.GetOperationModeShowText(
                    this._configData.Type,
                    EnumPumpType.Unknown,
                    EnumSolenoidValveModel.None);
            }
            else
            {
                //Abnormal secondary
                this.HeaderSubText = this._configData.GetTabLabel();
            }
        }

        /// <summary>
        /// set the supply conditions on the system controller
        /// </summary>
        private void SetPumpA_Mode()
        {
            // Four guards apply in turn: at least one module, the first module on port A, a
            // controller interface, and a readable integer pump-A-mode property. Failing any of
            // them skips the update silently.
            if (this._configData.ModuleConfigDataList.Count == 0)
                return;

            if (this._configData.ModuleConfigDataList[0] == null ||
                this._configData.ModuleConfigDataList[0].ModulePort != EnumModulePort.A)
                //PumpA Not found
                return;

            if (this._systemControllerResources == null)
                return;

            IUCKeyValue getResourceProperty_KeyValue;

            IUCResourceResult getResource = this._systemControllerResources.GetResourceProperty(
                ResourcePropertyConst.ID_PUMP_A_PUMPMODE, out getResourceProperty_KeyValue);

            if (getResource.ResourceResult != EResourceResult.OK)
                //If can not get Resource
                return;

            IUCKeyValueInt keyValueInt = getResourceProperty_KeyValue as IUCKeyValueInt;
            if (keyValueInt == null)
                return;

            // The operation mode enum is written as its integer value.
            keyValueInt.Value = (int)this._configData.OperationMode;
            this._systemControllerResources.SetResourceProperty(keyValueInt);
        }


        /// <summary>
        /// If analyze situation to immediately check mode is OFF,
        /// Enable is to reflect the Advanced.
        /// </summary>
        /// <returns>Enable,Reflect at Advanced</returns>
        private bool SyncFastLC()
        {
            // The configuration's fast-LC flag is copied to both the advanced editor and the time
            // program UI, and is also returned.
            var fastLCMode = this._configData.FastLC;

            this._advancedGradientSettingsUI.FastLC = fastLCMode;
            this._timeProgramUI.IsFastLC = fastLCMode;

            return fastLCMode;
        }

        /// <summary>
        /// 圧力単位に依存する箇所を更新します。
        /// </summary>
        private void SyncPressureUnit()
        {
            // 圧力の上限値と下限値を読み込み
            SetMinimumPressureLimit(this._data.MinimumPressureLimit, this._data.PressureUnit);
            // Both limits are first shown in the unit the method was saved in. UpdatePressureUnit
            // then converts them to the configured unit and reloads the valid ranges.
            SetMaximumPressureLimit(this._data.MaximumPressureLimit, this._data.PressureUnit);

            // 圧力単位を更新
            UpdatePressureUnit(this._configData.PressureUnitType);
        }

        /// <summary>
        /// BaseIndex要素を取得します。
        /// </summary>
        /// <returns>基準になるIndex値</returns>
        private int GetBaseIndex()
        {
            // 構成設定【PUMP】_ポンプ数が"0台"（ポンプ非搭載）以外：objPumpConfig.ModuleConfigDataList の0番
            // 構成設定【PUMP】_ポンプ数が"0台"（ポンプ非搭載）：エラー画面表示要求（対象ユニット：PUMP）
            //    ※エラー画面を表示後、メソッド設定画面は開きません

            // 0番の場合には 0 を返す
            if (this._configData.ModuleConfigDataList == null ||
                this._configData.ModuleConfigDataList.Count == 0)
            {
                // An empty or missing module list yields 0. Otherwise the result is the first
                // module's port enum value cast to int.
                return 0;
            }
            else
            {
                return (int)_configData.ModuleConfigDataList[0].ModulePort;
            }
        }
        #region 一般設定関連メソッド
        /// <summary>
        /// Update the general panel.
        /// </summary>
        private void UpdateGeneralPanel()
        {
            // Flow
            this._ultraNumericEditorFlow.Value = this._data.Flow;

            // LC stop time
            this._ultraNumericLCStopTime.Value = this._data.StopTime;
            // When the stop-time option is off, the label, editor and unit are hidden and the
            // graph panel moves up to where the label was. The editor's value is still maintained
            // by ValidateLCStopTime.
            if (!Calvetix.LCDriver.CommonData.OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                _ultraLabelLCStopTime.Visible = false;
                _ultraNumericLCStopTime.Visible = false;
                _ultraLabelLCStopTimeUnit.Visible = false;
                _ultraPanelGraph.Top = _ultraLabelLCStopTime.Top;
                // This repositioning reads the configuration embedded in the method XML, not
                // _configData.
                UpdateGeneralparameterPanelPosition();
            }

            // GradientGraph
            this._gradientGraphUI.LCStopTime = this._data.StopTime;
            // The graph is drawn from the stop time and flow program as loaded, before the
            // gradient editors have been filled.
            this._gradientGraphUI.UpdateGraph(this._advancedTimeProgram);
        }
        /// <summary>
        /// GeneralParameterPanelの位置を更新します。
        /// </summary>
        private void UpdateGeneralparameterPanelPosition()
        {

            // Returns without changes when the method carries no configuration or it does not
            // parse.
            string configString = _data.ConfigurationXml;
            if (string.IsNullOrEmpty(configString))
            {
                return;
            }

            object configObject = null;
            if (!XmlUtil.TryParse(configString, ConfigData.Serializer, out configObject))
            {
                //invalid format
                return;
            }
            ConfigData config = configObject as ConfigData;
            // For an ISO configuration the general parameter panel moves to the top of the graph
            // panel, since ISO collapses the graph box.
            if (config.OperationMode == EnumPumpMode.ISO)
            {
                _ultraPanelGeneralparameter.Top = 0;
            }
        }
        #endregion

        #region グラジエント設定関連メソッド
        /// <summary>
        /// グラジエント設定を反映します。 
        /// </summary>
        private void UpdateRetentionTimePanel()
        {
            // Curve visibility and editability of the initial-flow rows follow whether the stored
            // method used the advanced gradient.
            this.UpdateInitFlowSettingsMode(_data.UseAdvancedGradientSetting);
            this.UpdateInitFlowSettingsPanel(
                this._data.PercentB,
                this._data.PercentC,
                this._data.PercentD,
                this._data.CurveB,
                this._data.CurveC,
                this._data.CurveD);

            // A time-zero row is built from the method's top-level flow, concentrations and
            // curves. It is inserted at the front only when no row lies within 0.001 of time zero.
            // For example, a program with rows at 0.0005 and 5.0 gets no extra row.
            FlowProgramData initData = new FlowProgramData();
            initData.Time = 0;
            initData.Flow = _data.Flow;
            initData.PercentB = _data.PercentB;
            initData.PercentC = _data.PercentC;
            initData.PercentD = _data.PercentD;
            initData.CurveB = _data.CurveB;
            initData.CurveC = _data.CurveC;
            initData.CurveD = _data.CurveD;
            // TS_NO.TMSL_B_19_002 add
            if (!_advancedTimeProgram.Exists(m => Math.Abs(m.Time) < 0.001))
            {
                // 無ければ、タイムプログラムに先頭行を追加する
                _advancedTimeProgram.Insert(0, initData);
            }
            // The advanced editor is always filled, even when simple mode will be shown, because
            // switching to simple converts from its data.
            _advancedGradientSettingsUI.UpdateUI(this._data.Flow, _advancedTimeProgram);
            // ISO always uses advanced mode.
            if (this._configData.OperationMode == EnumPumpMode.ISO)
            {
                this._ultraOptionSetGradientMode.CheckedIndex = GRADIENT_MODE_ADVANCED;
            }
            else
            {
                // The panel is hidden while the mode is set. Setting index 0 first means that
                // choosing simple is always a change from 0 to 1, which runs the mode-change
                // handler to convert the program.
                _ultraPanelGradient.Hide();
                this._ultraOptionSetGradientMode.CheckedIndex = 0;
                this._ultraOptionSetGradientMode.CheckedIndex = _data.UseAdvancedGradientSetting ? GRADIENT_MODE_ADVANCED : GRADIENT_MODE_SIMPLE;
                _ultraPanelGradient.Show();
            }
        }

        /// <summary>
        /// UI の状態を更新します。
        /// </summary>
        /// <param name="isAdvancedMode">Advanced mode</param>
        private void UpdateInitFlowSettingsMode(bool isAdvancedMode)
        {
            // Pump A never shows a curve and is never editable. B to D show curves and accept
            // input only in advanced mode.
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
        /// Update initial flow settings.
        /// </summary>
        /// <param name="concB">Setting value of concB.</param>
        /// <param name="concC">Setting value of concC.</param>
        /// <param name="concD">Setting value of concD.</param>
        private void UpdateInitFlowConc(double concB, double concC, double concD)
        {
            // The operation mode decides which concentrations are used. BGE uses B only, TGE uses
            // B and C, LPGE uses B, C and D, and unused rows are zeroed. ISO returns without
            // touching any row, including A.
            switch (this._configData.OperationMode)
            {
                case EnumPumpMode.ISO:
                    return;

                case EnumPumpMode.BGE:
                    this._pumpBInitFlowSettingUI.Conc = concB;
                    this._pumpCInitFlowSettingUI.Conc = 0;
                    this._pumpDInitFlowSettingUI.Conc = 0;
                    break;

                case EnumPumpMode.TGE:
                    this._pumpBInitFlowSettingUI.Conc = concB;
                    this._pumpCInitFlowSettingUI.Conc = concC;
                    this._pumpDInitFlowSettingUI.Conc = 0;
                    break;

                case EnumPumpMode.LPGE:
                    this._pumpBInitFlowSettingUI.Conc = concB;
                    this._pumpCInitFlowSettingUI.Conc = concC;
                    this._pumpDInitFlowSettingUI.Conc = concD;
                    break;
            }

            // A is what remains of 100 percent after B, C and D, rounded to one decimal. For
            // example, in TGE with B 30 and C 25.5, D becomes 0 and A becomes 44.5.
            double concA = MAX_PERCENTAGE - (this._pumpBInitFlowSettingUI.Conc + this._pumpCInitFlowSettingUI.Conc + this._pumpDInitFlowSettingUI.Conc);
            this._pumpAInitFlowSettingUI.Conc = (double)Math.Round((decimal)concA, 1);
        }
        #endregion

        #region 溶媒電磁弁関連メソッド
        /// <summary>
        /// 溶媒電磁弁を反映します。 
        /// </summary>
        private void UpdateSolenoidValvePanel()
        {

            // The array has one slot per configured module, and only indices 0 to 2 are filled. A
            // slot whose pump is absent stays null.
            SolenoidvalveUI.SolenoidValveMethod[] solenoidValveData = new SolenoidvalveUI.SolenoidValveMethod[this._configData.ModuleConfigDataList.Count];

            int ValveAFlag = 0;
            int ValveBFlag = 0;
            int ValveCFlag = 0;

            if (PUMP_A < this._configData.ModuleConfigDataList.Count)
            {
                solenoidValveData[PUMP_A] = new SolenoidvalveUI.SolenoidValveMethod();
                solenoidValveData[PUMP_A].SolenoidValveMode = this._data.SolenoidValveA;
                solenoidValveData[PUMP_A].MixingB = this._data.PumpA_MixingPercentB;
                solenoidValveData[PUMP_A].MixingC = this._data.PumpA_MixingPercentC;
                solenoidValveData[PUMP_A].MixingD = this._data.PumpA_MixingPercentD;

                // A pump counts as having a valve only when the valve is marked installed and its
                // model is not None.
                if ((_configData.ModuleConfigDataList[PUMP_A].ValveInstalled == true) &&
                    (_configData.ModuleConfigDataList[PUMP_A].ValveConfig.Model != EnumSolenoidValveModel.None))
                {
                    ValveAFlag = 1;
                }
                else
                {
                    ValveAFlag = 0;
                }
            }
            if (PUMP_B < this._configData.ModuleConfigDataList.Count)
            {
                solenoidValveData[PUMP_B] = new SolenoidvalveUI.SolenoidValveMethod();
                solenoidValveData[PUMP_B].SolenoidValveMode = this._data.SolenoidValveB;
                solenoidValveData[PUMP_B].MixingB = this._data.PumpB_MixingPercentB;
                solenoidValveData[PUMP_B].MixingC = this._data.PumpB_MixingPercentC;
                solenoidValveData[PUMP_B].MixingD = this._data.PumpB_MixingPercentD;

                if ((_configData.ModuleConfigDataList[PUMP_B].ValveInstalled == true) &&
                    (_configData.ModuleConfigDataList[PUMP_B].ValveConfig.Model != EnumSolenoidValveModel.None))
                {
                    ValveBFlag = 1;
                }
                else
                {
                    ValveBFlag = 0;
                }
            }
            if (PUMP_C < this._configData.ModuleConfigDataList.Count)
            {
                solenoidValveData[PUMP_C] = new SolenoidvalveUI.SolenoidValveMethod();
                solenoidValveData[PUMP_C].SolenoidValveMode = this._data.SolenoidValveC;
                solenoidValveData[PUMP_C].MixingB = this._data.PumpC_MixingPercentB;
                solenoidValveData[PUMP_C].MixingC = this._data.PumpC_MixingPercentC;
                solenoidValveData[PUMP_C].MixingD = this._data.PumpC_MixingPercentD;

                if ((_configData.ModuleConfigDataList[PUMP_C].ValveInstalled == true) &&
                    (_configData.ModuleConfigDataList[PUMP_C].ValveConfig.Model != EnumSolenoidValveModel.None))
                {
                    ValveCFlag = 1;
                }
                else
                {
                    ValveCFlag = 0;
                }
            }

            // The sub-UI receives the whole configuration together with the per-pump settings.
            this._solenoidvalveUI.UpdateUI(this._configData, solenoidValveData);

            // 溶媒電磁弁が未接続の場合には、溶媒電磁弁の表示をスキップ
            if ((ValveAFlag == 0) && (ValveBFlag == 0) && (ValveCFlag == 0))
            {
                 // The section is hidden when none of the three pumps has a usable valve.
                 this._ultraExpandableSolenoidValve.Visible = false;
            }
            else
            {
                this._ultraExpandableSolenoidValve.Visible = true;
            }

        }
        #endregion

        #region 圧縮率関連メソッド
        /// <summary>
        /// 圧縮率を反映します。 
        /// </summary>
        private void UpdateCompressibilityPanel()
        {
            // The mode is set before the pump types, so the sub-UI lays out for the right mode.
            this._compressibilitySettingsUI.PumpOperationMode = this._configData.OperationMode;

            // Three slots are always allocated. Pump A's model is read without a count check, and
            // missing B or C slots keep the enum default.
            EnumPumpType[] pumpTypes = new EnumPumpType[3];
            pumpTypes[PUMP_A] = this._configData.ModuleConfigDataList[PUMP_A].Model;
            if (PUMP_B < this._configData.ModuleConfigDataList.Count)
            {
                pumpTypes[PUMP_B] = this._configData.ModuleConfigDataList[PUMP_B].Model;
            }

            if (PUMP_C < this._configData.ModuleConfigDataList.Count)
            {
                pumpTypes[PUMP_C] = this._configData.ModuleConfigDataList[PUMP_C].Model;
            }

            // SetPumpType's return value decides whether the whole compressibility section is
            // shown; it is applied at the end of this method.
            bool visible = this._compressibilitySettingsUI.SetPumpType(pumpTypes);

            // A pump without a module, without an installed valve or without valve configuration
            // reports no mobile-phase mixing.
            this._compressibilitySettingsUI.UseMobilePhaseMixing_PumpA = CheckMobilePhaseMixing(PUMP_A);
            this._compressibilitySettingsUI.UseMobilePhaseMixing_PumpB = CheckMobilePhaseMixing(PUMP_B);
            this._compressibilitySettingsUI.UseMobilePhaseMixing_PumpC = CheckMobilePhaseMixing(PUMP_C);

            // Three pump entries are always built, whatever the module count. MobilePhase and
            // SolventA are both built from the CompressA type and value, so the single
            // mobile-phase setting and solvent A share one stored pair.
            CompressibilitySettingsUI.CompressibilitySettingsData compressibillityDatas = new CompressibilitySettingsUI.CompressibilitySettingsData();
            compressibillityDatas.UseCompressibilitySetting = this._data.UseCompressibilitySetting;
            compressibillityDatas.PumpDataList = new List<CompressibilitySettingsUI.PumpCompressibilitySettingsData>();
            {
                //PumpA
                CompressibilitySettingsUI.PumpCompressibilitySettingsData pumpData = new CompressibilitySettingsUI.PumpCompressibilitySettingsData();
                pumpData.MobilePhase = new CompressibilitySettingsUI.LineCompressibilitySettingsData(this._data.PumpA_CompressA_Type, this._data.PumpA_CompressA_Value);
                pumpData.SolventA = new CompressibilitySettingsUI.LineCompressibilitySettingsData(this._data.PumpA_CompressA_Type, this._data.PumpA_CompressA_Value);
                pumpData.SolventB = new CompressibilitySettingsUI.LineCompressibilitySettingsData(this._data.PumpA_CompressB_Type, this._data.PumpA_CompressB_Value);
                pumpData.SolventC = new CompressibilitySettingsUI.LineCompressibilitySettingsData(this._data.PumpA_CompressC_Type, this._data.PumpA_CompressC_Value);
                pumpData.SolventD = new CompressibilitySettingsUI.LineCompressibilitySettingsData(this._data.PumpA_CompressD_Type, this._data.PumpA_CompressD_Value);
                compressibillityDatas.PumpDataList.Add(pumpData);
            }
            {
                //PumpB
                CompressibilitySettingsUI.PumpCompressibilitySettingsData pumpData = new CompressibilitySettingsUI.PumpCompressibilitySettingsData();
                pumpData.MobilePhase = new CompressibilitySettingsUI.LineCompressibilitySettingsData(this._data.PumpB_CompressA_Type, this._data.PumpB_CompressA_Value);
                pumpData.SolventA = new CompressibilitySettingsUI.LineCompressibilitySettingsData(this._data.PumpB_CompressA_Type, this._data.PumpB_CompressA_Value);
                pumpData.SolventB = new CompressibilitySettingsUI.LineCompressibilitySettingsData(this._data.PumpB_CompressB_Type, this._data.PumpB_CompressB_Value);
                pumpData.SolventC = new CompressibilitySettingsUI.LineCompressibilitySettingsData(this._data.PumpB_CompressC_Type, this._data.PumpB_CompressC_Value);
                pumpData.SolventD = new CompressibilitySettingsUI.LineCompressibilitySettingsData(this._data.PumpB_CompressD_Type, this._data.PumpB_CompressD_Value);
                compressibillityDatas.PumpDataList.Add(pumpData);
            }
            {
                //PumpC
                CompressibilitySettingsUI.PumpCompressibilitySettingsData pumpData = new CompressibilitySettingsUI.PumpCompressibilitySettingsData();
                pumpData.MobilePhase = new CompressibilitySettingsUI.LineCompressibilitySettingsData(this._data.PumpC_CompressA_Type, this._data.PumpC_CompressA_Value);
                pumpData.SolventA = new CompressibilitySettingsUI.LineCompressibilitySettingsData(this._data.PumpC_CompressA_Type, this._data.PumpC_CompressA_Value);
                pumpData.SolventB = new CompressibilitySettingsUI.LineCompressibilitySettingsData(this._data.PumpC_CompressB_Type, this._data.PumpC_CompressB_Value);
                pumpData.SolventC = new CompressibilitySettingsUI.LineCompressibilitySettingsData(this._data.PumpC_CompressC_Type, this._data.PumpC_CompressC_Value);
                pumpData.SolventD = new CompressibilitySettingsUI.LineCompressibilitySettingsData(this._data.PumpC_CompressD_Type, this._data.PumpC_CompressD_Value);
                compressibillityDatas.PumpDataList.Add(pumpData);
            }
            // Data is loaded before visibility is applied, so a hidden panel still holds current
            // values.
            this._compressibilitySettingsUI.UpdateUI(compressibillityDatas);
            this._ultraExpandableCompressibirity.Visible = visible;
        }

        /// <summary>
        /// 移動相混合の有無を調べます。
        /// </summary>
        /// <param name="pumpNumber">調査対象ポンプ番号</param>
        /// <returns>true:有り</returns>
        private bool CheckMobilePhaseMixing(int pumpNumber)
        {
            // Pump numbers beyond the configured modules report false.
            if (this._configData.ModuleConfigDataList.Count <= pumpNumber)
            {
                return false;
            }

            bool useMobilePhaseMixing = false;
            if (this._configData.ModuleConfigDataList[pumpNumber].ValveInstalled && this._configData.ModuleConfigDataList[pumpNumber].ValveConfig != null)
            {
                useMobilePhaseMixing = this._configData.ModuleConfigDataList[pumpNumber].ValveConfig.MobilePhaseMixingEnabled;
            }
            return useMobilePhaseMixing;
        }
        #endregion

        #region タイムプログラム関連メソッド
        /// <summary>
        /// タイムプログラムを更新します。
        /// </summary>
        private void UpdateTimeProgramPanel()
        {
            // Only the stored time program is passed to the time program UI.
            TimeProgramUI.TimeProramUIData timeProgramUIData = new TimeProgramUI.TimeProramUIData();
            timeProgramUIData.TimeProgram = this._data.TimeProgram;
            _timeProgramUI.UpdateUI(timeProgramUIData);
        }
        #endregion

        #region オートパージ設定関連メソッド
        /// <summary>
        /// オートパージを更新します。
        /// </summary>
        private void UpdateAutoPurgePanel()
        {
            AutoPurgeSettingsUI.AutoPurgeData autoPurgeData = new AutoPurgeSettingsUI.AutoPurgeData();
            // CopyTo fills arrays already owned by AutoPurgeData, starting at index 0. It throws
            // ArgumentException if a destination is shorter than the stored array.
            this._data.PurgeLine.CopyTo(autoPurgeData.PurgeLine, 0);
            this._data.PurgeTime.CopyTo(autoPurgeData.PurgeTime, 0);
            autoPurgeData.InitConc = this._data.InitConcReplacement;
            autoPurgeData.InitConcReplacementTime = this._data.InitConcReplacementTime;

            this._autoPurgeUI.UpdateUI(autoPurgeData);
        }
        #endregion

        #region 初期流量設定関連

        /// <summary>
        /// Update the display of Init flow setting according to the pump mode.
        /// </summary>
        private void UpdateInitFlowSettingsUI()
        {
            // ISO hides all four rows, BGE shows A and B, TGE shows A to C, and LPGE as well as
            // any unlisted mode show all four.
            switch (this._configData.OperationMode)
            {
                case EnumPumpMode.ISO:
                    this._pumpAInitFlowSettingUI.Visible = false;
                    this._pumpBInitFlowSettingUI.Visible = false;
                    this._pumpCInitFlowSettingUI.Visible = false;
                    this._pumpDInitFlowSettingUI.Visible = false;
                    break;

                case EnumPumpMode.BGE:
                    this._pumpAInitFlowSettingUI.Visible = true;
                    this._pumpBInitFlowSettingUI.Visible = true;
                    this._pumpCInitFlowSettingUI.Visible = false;
                    this._pumpDInitFlowSettingUI.Visible = false;
                    break;

                case EnumPumpMode.TGE:
                    this._pumpAInitFlowSettingUI.Visible = true;
                    this._pumpBInitFlowSettingUI.Visible = true;
                    this._pumpCInitFlowSettingUI.Visible = true;
                    this._pumpDInitFlowSettingUI.Visible = false;
                    break;

                case EnumPumpMode.LPGE:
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

            // The general panel is stretched to the bottom of the table layout, and the graph
            // panel to the bottom of the general panel plus 4.
            this._ultraPanelGeneralparameter.Height = this._InitFlowLayoutPanel.Top + this._InitFlowLayoutPanel.Height;
            this._ultraPanelGraph.Height = this._ultraPanelGeneralparameter.Top + this._ultraPanelGeneralparameter.Height + GRAPH_PANEL_MARGIN_BUTTOM;
        }

        /// <summary>
        /// Update initial flow settings.
        /// </summary>
        /// <param name="concB">Setting value of concB.</param>
        /// <param name="concC">Setting value of concC.</param>
        /// <param name="concD">Setting value of concD.</param>
        /// <param name="curveB">Setting value of curveB.</param>
        /// <param name="curveC">Setting value of curveC.</param>
        /// <param name="curveD">Setting value of curveD.</param>
        private void UpdateInitFlowSettingsPanel(double concB, double concC, double concD, int curveB, int curveC, int curveD)
        {
            // The concentrations go through the mode rules above. The curves are then assigned
            // directly; the comment below explains why.
            this.UpdateInitFlowConc(concB, concC, concD);

            // Advancedモードの場合、表示と同時にdirtyを発生させたくないので、Setでカーブ変更処理を行わない
            this._pumpBInitFlowSettingUI.Curve = curveB;
            this._pumpCInitFlowSettingUI.Curve = curveC;
            this._pumpDInitFlowSettingUI.Curve = curveD;
        }
        #endregion

        #region 設定値取得
        /// <summary>
        /// 画面入力値の取得を行います。
        /// </summary>
        private void GetMethodData()
        {
            // The order matters. GetGeneralPanel reads the stop time from the editor, then
            // GetRetentionTimePanel may replace _stopTime with the simple editor's computed total,
            // which the lines below then store.
            this.GetGeneralPanel();
            this.GetRetentionTimePanel();
            this.GetSolenoidValveData();
            this.GetCompressibilityPanel();
            this.GetDataTimeProgramPanel();

            this.GetDataAutoPurgePanel();

            // _stopTime is written last, so in simple mode the computed time wins over the value
            // read from the editor.
            this._data.StopTime = this._stopTime;
            this._data.PressureUnit = this._pressureUnit;
        }

        /// <summary>
        /// 画面入力値からMethodConditionクラスへのストアを行います。
        /// </summary>
        private void GetGeneralPanel()
        {
            try
            {
                // A cast that throws here abandons the remaining assignments and leaves fields
                // already written in place. The exception is caught below.
                this._data.Flow = (double)this._ultraNumericEditorFlow.Value;

                // MinPressure と MaxPressure の切り分けを個別ではなく、片方で行うように修正する
                if (this._ultraNumericMaxPressure.NumericType == NumericType.Double)
                {
                    // Both limits are read using the max editor's NumericType.
                    // SetNumericEditorValue gives both editors the same type for a given unit.
                    double maxPres = (double)this._ultraNumericMaxPressure.Value;
                    double minPres = (double)this._ultraNumericMinPressure.Value;
                    this._data.MaximumPressureLimit = maxPres;
                    this._data.MinimumPressureLimit = minPres;
                    this._data.PressureUnit = this._pressureUnit;
                }
                else
                {
                    int maxPres = (int)this._ultraNumericMaxPressure.Value;
                    int minPres = (int)this._ultraNumericMinPressure.Value;
                    this._data.MaximumPressureLimit = maxPres;
                    this._data.MinimumPressureLimit = minPres;
                    this._data.PressureUnit = this._pressureUnit;
                }

                // _stopTime takes the editor value here and may be replaced again by
                // GetRetentionTimePanel.
                this._stopTime = (double)this._ultraNumericLCStopTime.Value;
                this._data.StopTime = this._stopTime;

                // フォーカスがある場合のみ、リソース更新を実施
                if (_ultraNumericEditorFlow.Focused)
                {
                    //  リソースの更新を実施
                    ChangeFlowResourceProperty();
                }
            }
            catch (InvalidCastException)
            {
                // MEMO:ユーザー入力項目をクリアすると、nullに設定されるため、ここでエラー処理が起こる
                // ここでのException処理を跳ね上げても上手く動作しないため、ここでのException処理を維持し
                // その次に、設定値を取り出す際に、正しいデータが無いことを検知すると、Exceptionが起こるので
                // そこで、エラー処理を行うようにすること（バリデーション処理を行うことでExceptionが起こなくすることも可能）
            }
        }

        /// <summary>
        /// 画面入力値からMethodConditionクラスへのストアを行います。
        /// </summary>
        private void GetRetentionTimePanel()
        {

            // ISO always stores advanced. Otherwise the flag follows the selected option.
            if (this._configData.OperationMode == EnumPumpMode.ISO)
            {
                this._data.UseAdvancedGradientSetting = true;
            }
            else
            {
                this._data.UseAdvancedGradientSetting = (this._ultraOptionSetGradientMode.CheckedIndex == GRADIENT_MODE_ADVANCED);
            }

            if (this._data.UseAdvancedGradientSetting)
            {
                // The advanced editor's rows are taken and sorted by time, so row 0 below is the
                // earliest step.
                this._advancedGradientSettingsUI.GetData(out this._advancedTimeProgram, true, true);
                var programList = this._advancedTimeProgram.OrderBy((d) => d.Time);
                this._advancedTimeProgram = programList.ToList();
            }
            else
            {
                // Simple mode generates a full flow program from the current flow and also returns
                // the program's total time, which becomes the stop time.
                double flow = (double)this._ultraNumericEditorFlow.Value;
                double stopTime = 0.0;
                this._simpleGradientSettingsUI.GetData(flow, out this._advancedTimeProgram, out stopTime, true);
                this._stopTime = stopTime;
            }

            // The first row supplies the initial concentrations and curves. An empty program
            // leaves the previous values in _data.
            if (0 < this._advancedTimeProgram.Count)
            {
                this._data.PercentB = this._advancedTimeProgram[0].PercentB;
                this._data.PercentC = this._advancedTimeProgram[0].PercentC;
                this._data.PercentD = this._advancedTimeProgram[0].PercentD;
                this._data.CurveB = this._advancedTimeProgram[0].CurveB;
                this._data.CurveC = this._advancedTimeProgram[0].CurveC;
                this._data.CurveD = this._advancedTimeProgram[0].CurveD;
            }

            // 時間0行目は除く
            this._data.FlowProgram = new List<FlowProgramData>();
            // Rows whose time is exactly 0 are dropped from the stored flow program, because their
            // values were just copied to the initial-composition fields.
            foreach (FlowProgramData data in this._advancedTimeProgram)
            {
                if (!data.Time.Equals(0d))
                {
                    this._data.FlowProgram.Add(data);
                }
            }

            // 時間0行目しか無い場合、無い状態にしておく
            if (this._data.FlowProgram.Count == 0)
            {
                // A program with only a time-zero row is stored as not advanced. On reload,
                // UpdateRetentionTimePanel then selects simple mode for non-ISO pumps.
                this._data.UseAdvancedGradientSetting = false;
            }
        }

        /// <summary>
        /// 画面入力値からMethodConditionクラスへのストアを行います。
        /// </summary>
        private void GetSolenoidValveData()
        {
            SolenoidvalveUI.SolenoidValveMethod[] solenoidValveData = null;
            // The returned array is indexed by pump, matching the array built in
            // UpdateSolenoidValvePanel.
            this._solenoidvalveUI.GetData(out solenoidValveData);
            if (PUMP_A < this._configData.ModuleConfigDataList.Count)
            {
                // A blank mode from the sub-UI leaves the stored mode unchanged. A non-blank mode
                // is kept only when that pump's valve is installed, and is cleared to null
                // otherwise. The mixing percentages below are copied in every case.
                if (!string.IsNullOrEmpty(solenoidValveData[PUMP_A].SolenoidValveMode))
                {
                    if (this._configData.ModuleConfigDataList[0].ValveInstalled)
                    {
                        this._data.SolenoidValveA = solenoidValveData[PUMP_A].SolenoidValveMode;
                    }
                    else
                    {
                        this._data.SolenoidValveA = null;
                    }
                }
                this._data.PumpA_MixingPercentB = solenoidValveData[PUMP_A].MixingB;
                this._data.PumpA_MixingPercentC = solenoidValveData[PUMP_A].MixingC;
                this._data.PumpA_MixingPercentD = solenoidValveData[PUMP_A].MixingD;
            }
            if (PUMP_B < this._configData.ModuleConfigDataList.Count)
            {
                if (!string.IsNullOrEmpty(solenoidValveData[PUMP_B].SolenoidValveMode))
                {
                    if (this._configData.ModuleConfigDataList[PUMP_B].ValveInstalled)
                    {
                        this._data.SolenoidValveB = solenoidValveData[PUMP_B].SolenoidValveMode;
                    }
                    else
                    {
                        this._data.SolenoidValveB = null;
                    }
                }
                this._data.PumpB_MixingPercentB = solenoidValveData[PUMP_B].MixingB;
                this._data.PumpB_MixingPercentC = solenoidValveData[PUMP_B].MixingC;
                this._data.PumpB_MixingPercentD = solenoidValveData[PUMP_B].MixingD;
            }
            if (PUMP_C < this._configData.ModuleConfigDataList.Count)
            {
                if (!string.IsNullOrEmpty(solenoidValveData[PUMP_C].SolenoidValveMode))
                {
                    if (this._configData.ModuleConfigDataList[PUMP_C].ValveInstalled)
                    {
                        this._data.SolenoidValveC = solenoidValveData[PUMP_C].SolenoidValveMode;
                    }
                    else
                    {
                        this._data.SolenoidValveC = null;
                    }
                }
                this._data.PumpC_MixingPercentB = solenoidValveData[PUMP_C].MixingB;
                this._data.PumpC_MixingPercentC = solenoidValveData[PUMP_C].MixingC;
                this._data.PumpC_MixingPercentD = solenoidValveData[PUMP_C].MixingD;
            }

        }

        /// <summary>
        /// 画面入力値からMethodConditionクラスへのストアを行います。
        /// </summary>
        private void GetCompressibilityPanel()
        {
            // Invalid compressibility input leaves every compressibility field in _data as it was.
            if (!this._compressibilitySettingsUI.ValidateData())
            {
                return;
            }

            CompressibilitySettingsUI.CompressibilitySettingsData compressData = null;
            this._compressibilitySettingsUI.GetData(out compressData);
            this._data.UseCompressibilitySetting = compressData.UseCompressibilitySetting;

            // Without mixing, only the A pair is written, taken from the MobilePhase entry. With
            // mixing, all four solvent pairs are written. Pump A is guarded only by the list
            // length, while B and C also require a configured module.
            if (PUMP_A < compressData.PumpDataList.Count)
            {
                // PumpA
                if (!this._compressibilitySettingsUI.UseMobilePhaseMixing_PumpA)
                {
                    this._data.PumpA_CompressA_Type = compressData.PumpDataList[PUMP_A].MobilePhase.Composition;
                    this._data.PumpA_CompressA_Value = compressData.PumpDataList[PUMP_A].MobilePhase.UserDefinedCompressibilityValue;
                }
                else
                {
                    this._data.PumpA_CompressA_Type = compressData.PumpDataList[PUMP_A].SolventA.Composition;
                    this._data.PumpA_CompressA_Value = compressData.PumpDataList[PUMP_A].SolventA.UserDefinedCompressibilityValue;
                    this._data.PumpA_CompressB_Type = compressData.PumpDataList[PUMP_A].SolventB.Composition;
                    this._data.PumpA_CompressB_Value = compressData.PumpDataList[PUMP_A].SolventB.UserDefinedCompressibilityValue;
                    this._data.PumpA_CompressC_Type = compressData.PumpDataList[PUMP_A].SolventC.Composition;
                    this._data.PumpA_CompressC_Value = compressData.PumpDataList[PUMP_A].SolventC.UserDefinedCompressibilityValue;
                    this._data.PumpA_CompressD_Type = compressData.PumpDataList[PUMP_A].SolventD.Composition;
                    this._data.PumpA_CompressD_Value = compressData.PumpDataList[PUMP_A].SolventD.UserDefinedCompressibilityValue;
                }
            }

            if ((PUMP_B < compressData.PumpDataList.Count) && (PUMP_B < this._configData.ModuleConfigDataList.Count))
            {
                // PumpB
                if (!this._compressibilitySettingsUI.UseMobilePhaseMixing_PumpB)
                {
                    this._data.PumpB_CompressA_Type = compressData.PumpDataList[PUMP_B].MobilePhase.Composition;
                    this._data.PumpB_CompressA_Value = compressData.PumpDataList[PUMP_B].MobilePhase.UserDefinedCompressibilityValue;
                }
                else
                {
                    this._data.PumpB_CompressA_Type = compressData.PumpDataList[PUMP_B].SolventA.Composition;
                    this._data.PumpB_CompressA_Value = compressData.PumpDataList[PUMP_B].SolventA.UserDefinedCompressibilityValue;
                    this._data.PumpB_CompressB_Type = compressData.PumpDataList[PUMP_B].SolventB.Composition;
                    this._data.PumpB_CompressB_Value = compressData.PumpDataList[PUMP_B].SolventB.UserDefinedCompressibilityValue;
                    this._data.PumpB_CompressC_Type = compressData.PumpDataList[PUMP_B].SolventC.Composition;
                    this._data.PumpB_CompressC_Value = compressData.PumpDataList[PUMP_B].SolventC.UserDefinedCompressibilityValue;
                    this._data.PumpB_CompressD_Type = compressData.PumpDataList[PUMP_B].SolventD.Composition;
                    this._data.PumpB_CompressD_Value = compressData.PumpDataList[PUMP_B].SolventD.UserDefinedCompressibilityValue;
                }
            }

            if ((PUMP_C < compressData.PumpDataList.Count) && (PUMP_C < this._configData.ModuleConfigDataList.Count))
            {
                // PumpC
                if (!this._compressibilitySettingsUI.UseMobilePhaseMixing_PumpC)
                {
                    this._data.PumpC_CompressA_Type = compressData.PumpDataList[PUMP_C].MobilePhase.Composition;
                    this._data.PumpC_CompressA_Value = compressData.PumpDataList[PUMP_C].MobilePhase.UserDefinedCompressibilityValue;
                }
                else
                {
                    this._data.PumpC_CompressA_Type = compressData.PumpDataList[PUMP_C].SolventA.Composition;
                    this._data.PumpC_CompressA_Value = compressData.PumpDataList[PUMP_C].SolventA.UserDefinedCompressibilityValue;
                    this._data.PumpC_CompressB_Type = compressData.PumpDataList[PUMP_C].SolventB.Composition;
                    this._data.PumpC_CompressB_Value = compressData.PumpDataList[PUMP_C].SolventB.UserDefinedCompressibilityValue;
                    this._data.PumpC_CompressC_Type = compressData.PumpDataList[PUMP_C].SolventC.Composition;
                    this._data.PumpC_CompressC_Value = compressData.PumpDataList[PUMP_C].SolventC.UserDefinedCompressibilityValue;
                    this._data.PumpC_CompressD_Type = compressData.PumpDataList[PUMP_C].SolventD.Composition;
                    this._data.PumpC_CompressD_Value = compressData.PumpDataList[PUMP_C].SolventD.UserDefinedCompressibilityValue;
                }
            }
        }

        /// <summary>
        /// 画面入力値からMethodConditionクラスへのストアを行います。
        /// </summary>
        private void GetDataTimeProgramPanel()
        {
            TimeProgramUI.TimeProramUIData timeProgramData = null;
            // The time program is taken with validation enabled and replaces the stored one.
            _timeProgramUI.GetData(out timeProgramData, true);
            _data.TimeProgram = timeProgramData.TimeProgram;
        }

        /// <summary>
        /// オートパージの設定値をメソッド設定に反映します。
        /// </summary>
        private void GetDataAutoPurgePanel()
        {
            AutoPurgeSettingsUI.AutoPurgeData autoPurgeData;
            // The arrays are copied element by element into the arrays _data already owns,
            // starting at index 0.
            this._autoPurgeUI.GetData(out autoPurgeData);
            autoPurgeData.PurgeLine.CopyTo(this._data.PurgeLine, 0);
            autoPurgeData.PurgeTime.CopyTo(this._data.PurgeTime, 0);
            this._data.InitConcReplacement = autoPurgeData.InitConc;
            this._data.InitConcReplacementTime = autoPurgeData.InitConcReplacementTime;
        }
        #endregion

        #region Others
        /// <summary>
        /// モデル表示名を取得します。
        /// </summary>
        /// <param name="operationMode">動作モード</param>
        /// <param name="pumpType">ポンプタイプ</param>
        /// <param name="valveType">バルブタイプ</param>
        /// <returns>"モデル名(分析モード) 特A溶媒混合:4"</returns>
        private string GetOperationModeShowText(EnumComponentID operationMode, EnumPumpType pumpType, EnumSolenoidValveModel valveType)
        {
            // Delegates to the shared configuration UI formatter.
            return ConfigUI.GetOperationModeShowText(operationMode, pumpType, valveType);
        }

        /// <summary>
        /// モデル情報（分析モードなど）を取得します。
        /// </summary>
        /// <returns>"モデル名(分析モード) (特A溶媒混合:4) SLPc :2/3"</returns>
        private string GetModelName()
        {
            string ret = string.Empty;

            // Each of the four known modes yields the first module's model name. Any other mode
            // yields an empty string.
            switch (this._configData.OperationMode)
            {
                case EnumPumpMode.ISO:
                case EnumPumpMode.BGE:
                case EnumPumpMode.TGE:
                case EnumPumpMode.LPGE:
                    ret = string.Format(
                        "{0}",
                        this._configData.ModuleConfigDataList[PUMP_A].ModelName
                        );
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 圧力単位の文字列を返します。
        /// </summary>
        /// <param name="pressureUnitType">圧力単位</param>
        /// <returns>圧力単位の文字列</returns>
        private string GetPressureUnitType(EnumPressureUnit pressureUnitType)
        {
            // Delegates the unit label to the shared converter.
            return UnitConverter.GetPressureUnitType(pressureUnitType);
        }

        /// <summary>
        /// 圧力の下限値（流量）を設定します。
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="pressureUnit">圧力単位</param>
        private void SetMinimumPressureLimit(double value, EnumPressureUnit pressureUnit)
        {
            // Both limit setters route through SetNumericEditorValue, which also picks the
            // editor's numeric type and mask for the unit.
            this.SetNumericEditorValue(this._ultraNumericMinPressure, value, pressureUnit);
        }

        /// <summary>
        /// 圧力の上限値（流量）を設定します。
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="pressureUnit">圧力単位</param>
        private void SetMaximumPressureLimit(double value, EnumPressureUnit pressureUnit)
        {
            this.SetNumericEditorValue(this._ultraNumericMaxPressure, value, pressureUnit);
        }

        /// <summary>
        /// 圧力の下限値を取得します。
        /// </summary>
        /// <returns>値</returns>
        private double GetMinimumPressureLimit()
        {
            // Reads the value as an integer or a double according to the editor's current type,
            // then widens it to double.
            double ret = 0;

            if (this._ultraNumericMinPressure.NumericType == NumericType.Double)
            {
                ret = (double)this._ultraNumericMinPressure.Value;
            }
            else
            {
                ret = (int)this._ultraNumericMinPressure.Value;
            }

            return ret;
        }

        /// <summary>
        /// 圧力の上限値を取得します。
        /// </summary>
        /// <returns>値</returns>
        private double GetMaximumPressureLimit()
        {
            // Same reading rule as the minimum, applied to the maximum editor.
            double ret = 0;

            if (this._ultraNumericMaxPressure.NumericType == NumericType.Double)
            {
                ret = (double)this._ultraNumericMaxPressure.Value;
            }
            else
            {
                ret = (int)this._ultraNumericMaxPressure.Value;
            }

            return ret;
        }

        /// <summary>
        /// NumericEditorに値を設定します。
        /// </summary>
        /// <param name="editor">NumericEditor</param>
        /// <param name="value">値</param>
        /// <param name="pressureUnit">圧力単位</param>
        private void SetNumericEditorValue(CalvetixNumericEditor editor, double value, EnumPressureUnit pressureUnit)
        {
            this._ultraNumericMaxPressure.MaskInput = string.Empty;
            int temp = -1;
            // kgf, psi and bar switch the editor to integers with masks of four or five digits and
            // round the value through MathRound into an int. MPa keeps a double with mask nnn.n
            // and passes the value through MathRound with 2. A unit not listed here leaves type,
            // mask and value unchanged.
            switch (pressureUnit)
            {
                case EnumPressureUnit.Unit_kgf:
                    editor.NumericType = NumericType.Integer;
                    editor.MaskInput = "nnnn";
                    CalvetixNumericEditor.MathRound(value, out temp);
                    editor.Value = temp;
                    break;

                case EnumPressureUnit.Unit_psi:
                    editor.NumericType = NumericType.Integer;
                    editor.MaskInput = "nnnnn";
                    CalvetixNumericEditor.MathRound(value, out temp);
                    editor.Value = temp;
                    break;

                case EnumPressureUnit.Unit_MPa:
                    editor.NumericType = NumericType.Double;
                    editor.MaskInput = "nnn.n";
                    CalvetixNumericEditor.MathRound(ref value, 2);
                    editor.Value = value;
                    break;

                case EnumPressureUnit.Unit_bar:
                    editor.NumericType = NumericType.Integer;
                    editor.MaskInput = "nnnnn";
                    CalvetixNumericEditor.MathRound(value, out temp);
                    editor.Value = temp;
                    break;
            }

            return;
        }

        /// <summary>
        /// Update pressure unit. 
        /// </summary>
        /// <param name="newType">New type of pressure unit.</param>
        private void UpdatePressureUnit(EnumPressureUnit newType)
        {
            // Returns before any data is loaded, so nothing is converted while only a
            // configuration is present.
            if (this._data == null)
            {
                // If data is null, not update.
                // Because initial setting is occurred.
                return;
            }

            // USER の指定値
            double minPressure = this.GetMinimumPressureLimit();
            // The current editor values are read in the old unit before anything changes.
            double maxPressure = this.GetMaximumPressureLimit();
            double retMinPressure = minPressure;
            double retMaxPressure = maxPressure;

            // Only when the unit really changes are the new unit's limits fetched and both values
            // converted, each given the new unit's upper limit, and then written back with the new
            // unit's type and mask.
            if (this._pressureUnit != newType)
            {
                // Convert before change unit.
                MethodData.GetPressureLimit(
                    this._configData,
                    newType,
                    out this._min_maximumPressure,
                    out this._max_maximumPressure,
                    out this._min_minimumPressure,
                    out this._max_minimumPressure);

                retMinPressure = UnitConverter.ConvertPressureUnit(minPressure, this._pressureUnit, newType, true, this._max_minimumPressure);
                retMaxPressure = UnitConverter.ConvertPressureUnit(maxPressure, this._pressureUnit, newType, true, this._max_maximumPressure);                
                SetMinimumPressureLimit(retMinPressure, newType);
                SetMaximumPressureLimit(retMaxPressure, newType);
            }

            // The limits are refreshed for the new unit in every case, so ValidatePressure always
            // checks against the configured unit's ranges.
            MethodData.GetPressureLimit(
                this._configData,
                newType,
                out this._min_maximumPressure,
                out this._max_maximumPressure,
                out this._min_minimumPressure,
                out this._max_minimumPressure);

            _ultraLabelPressureUnitMin.Text = this.GetPressureUnitType(newType);
            _ultraLabelPressureUnitMax.Text = this.GetPressureUnitType(newType);

            // Stored last, so the next call compares against the unit now shown.
            this._pressureUnit = newType;
        }

        /// <summary>
        /// 圧力のバリデーションチェックを行います。
        /// </summary>
        /// <returns>真偽</returns>
        private bool ValidatePressure()
        {
            // Runs three passes: the minimum against its range, the maximum against its range, and
            // then, if both passed, the maximum against a range starting at the entered minimum.
            // For example, with min 5 and max 3 both can pass their own ranges, but the third pass
            // uses [5, limit] and rejects 3.
            bool ret = true;
            bool minimumIsCorrect = true;
            bool maximumIsCorrect = true;
            
            // 圧力limitから下限値作成(下限値入力可能範囲)
            if (this._ultraNumericMinPressure.NumericType == NumericType.Integer)
            {
                // The integer or double comparison is chosen from the minimum editor's type for
                // both editors.
                minimumIsCorrect = this.ValidateNumeric(this._ultraNumericMinPressure, (int)this._min_minimumPressure, (int)this._max_minimumPressure);
            }
            else if (this._ultraNumericMinPressure.NumericType == NumericType.Double)
            {
                minimumIsCorrect = this.ValidateNumeric(this._ultraNumericMinPressure, this._min_minimumPressure, this._max_minimumPressure);
            }
            else
            {
                minimumIsCorrect = false;
                //not implemnets other type
            }

            if (!minimumIsCorrect)
            {
                ret = false;
            }
            
            // 圧力limitから上限値作成(上限値入力可能範囲)
            if (this._ultraNumericMinPressure.NumericType == NumericType.Integer)
            {
                maximumIsCorrect = this.ValidateNumeric(this._ultraNumericMaxPressure, (int)this._min_maximumPressure, (int)this._max_maximumPressure);
            }
            else if (this._ultraNumericMinPressure.NumericType == NumericType.Double)
            {
                maximumIsCorrect = this.ValidateNumeric(this._ultraNumericMaxPressure, this._min_maximumPressure, this._max_maximumPressure);
            }
            else
            {
                maximumIsCorrect = false;
                //not implemnets other type
            }
            if (!maximumIsCorrect)
            {
                ret = false;
            }

            // 下限値を設定後
            if (ret)
            {
                // 下限値を取り出す
                double minPres = 0;
                // Reaching this point means both values passed, so the minimum can be read safely.
                if (this._ultraNumericMinPressure.NumericType == NumericType.Double)
                {
                    minPres = (double)this._ultraNumericMinPressure.Value;
                }
                else
                {
                    minPres = (int)this._ultraNumericMinPressure.Value;
                }
                
                // 下限値をもとに、上限値の有効範囲を作り直して、バリデーションチェック
                // 上限値と下限値が逆転している（上限値＜下限値）場合はここでエラーが出力される
                if (this._ultraNumericMinPressure.NumericType == NumericType.Integer)
                {
                    maximumIsCorrect = this.ValidateNumeric(this._ultraNumericMaxPressure, (int)minPres, (int)this._max_maximumPressure);
                }
                else if (this._ultraNumericMinPressure.NumericType == NumericType.Double)
                {
                    maximumIsCorrect = this.ValidateNumeric(this._ultraNumericMaxPressure, minPres, this._max_maximumPressure);
                }
                else
                {
                    maximumIsCorrect = false;
                    //not implemnets other type
                }
                if (!maximumIsCorrect)
                {
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// エラープロバイダーにエラー情報を設置します。
        /// </summary>
        /// <param name="sender">対象Control</param>
        /// <param name="message">エラーメッセージ</param>
        protected override void SetErrorProvider(Control sender, string message)
        {
            // Sets the WinForms error icon, where an empty message clears it, and then reports the
            // same message through AddErrorEvent, using the control's TabIndex as sender ID.
            this._errorProvider.SetError(sender, message);

            // sender.TabIndexを利用する場合には、必要。
            AddErrorInformationEventArgs addErrorEventArgs = new AddErrorInformationEventArgs(this);
            addErrorEventArgs.SenderID = sender.TabIndex;
            addErrorEventArgs.Message = message;
            this.AddErrorEvent(sender, addErrorEventArgs);
        }

        /// <summary>
        /// 分析時間の小数有効桁数を設定します。
        /// </summary>
        /// <param name="target">CalvetixNumericEditor</param>
        private void CheckStopTimeSignificantDigits(CalvetixNumericEditor target)
        {
        }

        /// <summary>
        /// エラーメッセージ一覧を更新します。
        /// </summary>
        /// <param name="sender">ERROR EVENT ハンドル</param>
        /// <param name="e">情報</param>
        private void AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            // エラーが発生したセクション名を付加する
            if (e.Parent == this._solenoidvalveUI)
            {
                // Errors from the advanced-area child editors get the owning section's header text
                // added. The two gradient editors both map to the flow program section, and any
                // other source passes through unchanged.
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

            // Every error, tagged or not, ends up in the base class's error list.
            base.AddErrorMessage(sender, e);

        }

        /// <summary>
        /// Graph
        /// </summary>
        /// <param name="sender">ERROR EVENT ハンドル</param>
        /// <param name="e">情報</param>
        private void ExpandableGraph_ExpandedStateChanged(object sender, EventArgs e)
        {
            // The general-parameter panel is placed 5 below the graph box's current height, and
            // the graph panel ends 4 below it. Expanding or collapsing the graph therefore moves
            // the fields beneath it.
            this._ultraPanelGeneralparameter.Top = this._ultraExpandableGraph.Height + MARGIN_BETWEEN_PANELS;
            this._ultraPanelGraph.Height = this._ultraPanelGeneralparameter.Top + this._ultraPanelGeneralparameter.Height + GRAPH_PANEL_MARGIN_BUTTOM;
        }

        /// <summary>
        /// Advanced and simple mode is switched when Gradient mode is changed
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Empty</param>
        private void _ultraOptionSetGradientMode_ValueChanged(object sender, EventArgs e)
        {
            // _isChangeModeHasError handles re-entry. When a switch is refused, resetting
            // CheckedIndex runs this handler again through ValueChanged. The flag tells that
            // second run to skip validation and conversion and only restore the previous mode's
            // read-only and init-flow state.
            if (this._ultraOptionSetGradientMode.CheckedIndex == GRADIENT_MODE_SIMPLE)
            {
                // When Advanced had only one program, 
                // Change to Simple is not permitted
                // Display error massage.
                bool isChangeable = true;

                // On a genuine switch to simple, the advanced grid must be valid first.
                if (!this._isChangeModeHasError)
                {
                    // Validate all inputs of advanced grid if reaches below expression.
                    isChangeable = this._advancedGradientSettingsUI.ValidateData(true, true);
                }

                // A pending LC stop time error also blocks the switch. The text is cleared and set
                // again so that the error provider shows it.
                if (!string.IsNullOrEmpty(this._ultraNumericLCStopTime.ErrorText))
                {
                    string errorText = this._ultraNumericLCStopTime.ErrorText;
                    this._ultraNumericLCStopTime.ErrorText = string.Empty;

                    // Avoid g-DeleteRow: bug#362286, ErrorProvider in non-visible-controls(Advanced)
                    this.SetErrorProvider(this._ultraNumericLCStopTime, string.Empty);
                    this.SetErrorProvider(this._ultraNumericLCStopTime, errorText);
                    this._ultraNumericLCStopTime.ErrorText = errorText;
                    isChangeable = false;
                }

                // A valid advanced program is read back, without sorting by time, as the source
                // for the simple editor.
                if (isChangeable)
                {
                    // Make data of start time
                    this._advancedGradientSettingsUI.GetData(out this._advancedTimeProgram, false, true);
                }
                else
                {
                    this._isChangeModeHasError = true;
                }

                if (!this._isChangeModeHasError)
                {
                    // When the stop time editor holds no usable value, the maximum LC stop time is
                    // used instead.
                    double stopTime = MethodData.MAX_LC_STOP_TIME;
                    try
                    {
                        stopTime = (double)this._ultraNumericLCStopTime.Value;
                    }
                    catch (Exception)
                    {
                    }

                    // Validation and Update Simple UI (Flow program and LC Stop time etc)
                    isChangeable = this._simpleGradientSettingsUI.UpdateUI(this._configData.OperationMode, stopTime, this._advancedTimeProgram, this._isInitialShow);
                }

                if (isChangeable)
                {
                    // On success the simple editor is shown and refreshed, the graph is expanded,
                    // the stop time becomes read-only, and the initial-flow rows lose their curves
                    // and become read-only before dirty is raised.
                    if (!this._isChangeModeHasError)
                    {
                        // When CheckdIndex changed panel is switching
                        this._simpleGradientSettingsUI.Show();
                        this._advancedGradientSettingsUI.Hide();
                        this._simpleGradientSettingsUI.RefleshForms();
                        this._ultraExpandableGraph.Expanded = true;
                        this._ultraExpandableGraph.ExpansionIndicator = GroupBoxExpansionIndicator.Far;
                        this._ultraPanelGradient.AutoScroll = false;
                        this._ultraNumericLCStopTime.ReadOnly = true;
                        this.UpdateInitFlowSettingsMode(false);
                        this.FireDirtyEvent();
                    }

                    // Cancel the error processing of mode
                    this._isChangeModeHasError = false;
                }
                else
                {
                    // The switch is refused and the selection goes back to advanced, which
                    // re-enters this handler with the flag set.
                    this._isChangeModeHasError = true;
                    this._ultraOptionSetGradientMode.CheckedIndex = GRADIENT_MODE_ADVANCED;
                }
            }
            else
            {
                // When Advanced had only one program, 
                // Change to Simple is not permitted
                // Display error massage.
                bool isChangeable = true;

                // On a genuine switch to advanced, the simple settings must be valid first.
                if (!this._isChangeModeHasError)
                {
                    isChangeable = this._simpleGradientSettingsUI.ValidateData();
                }

                if (isChangeable)
                {
                    if (!this._isChangeModeHasError)
                    {
                        // Generate data to display advanced UI
                        double flowRate = (double)this._ultraNumericEditorFlow.Value;
                        double stopTime = 0.0;
                        // The simple settings are expanded into a full flow program for the
                        // advanced editor. The stop time it returns is not used on this path.
                        this._simpleGradientSettingsUI.GetData(flowRate, out this._advancedTimeProgram, out stopTime, false);

                        // Validation and Update Advanced UI (Flow program and LC Stop time etc)
                        this._advancedGradientSettingsUI.UpdateUI(flowRate, this._advancedTimeProgram);

                        // When CheckdIndex changed panel is switching
                        this._advancedGradientSettingsUI.Show();
                        this._simpleGradientSettingsUI.Hide();
                        // The indicator returns to the near side used by advanced mode.
                        this._ultraExpandableGraph.ExpansionIndicator = GroupBoxExpansionIndicator.Near;
                    }

                    // These steps also run on the re-entry after a refused simple switch,
                    // restoring advanced-mode editing without converting anything.
                    this._ultraPanelGradient.AutoScroll = true;
                    this._ultraNumericLCStopTime.ReadOnly = false;
                    this.UpdateInitFlowSettingsMode(true);
                    this.FireDirtyEvent();

                    // Cancel the error processing of mode
                    this._isChangeModeHasError = false;
                }
                else
                {
                    this._isChangeModeHasError = true;
                    // The switch is refused and the selection goes back to simple, which re-enters
                    // this handler with the flag set.
                    this._ultraOptionSetGradientMode.CheckedIndex = GRADIENT_MODE_SIMPLE;
                }
            }
        }
        /// <summary>
        /// LC STOP TIME change is reflected in the Simple parameters
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Empty</param>
        private void _ultraNumericLCStopTime_ValueChanged(object sender, EventArgs e)
        {
            // Disassemble ultraNumericLCStopTime to value
            double stopTime = 0.0;
            // A value that cannot be cast, such as an empty editor, returns without syncing the
            // simple editor and without marking the method dirty.
            try
            {
                stopTime = (double)this._ultraNumericLCStopTime.Value;
            }
            catch (Exception)
            {
                return;    
            }

            // Synchronize with the simple parameters to change
            this._simpleGradientSettingsUI.LCStopTime = stopTime;
            // Change dirty
            this.FireDirtyEvent();
        }

        /// <summary>
        /// [イベント]拡張パネルの展開状態が変更されたら発行されます。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント変数</param>
        private void ExpandableAdvancedArea_ExpandedStateChanged(object sender, EventArgs e)
        {
            // Only expansion is handled. The box height becomes its child editor's height plus the
            // header height, so the whole child fits; collapsing is left to the control.
            UltraExpandableGroupBox temp = sender as UltraExpandableGroupBox;
            if (temp != null)
            {
                // 展開動作の場合
                if (temp.Expanded)
                {
                    if (sender == this._ultraExpandableSolenoidValve)
                    {
                        // 溶媒電磁弁
                        this._ultraExpandableSolenoidValve.Height = this._solenoidvalveUI.Height + EXPANDABLE_HEADER_HEIGHT;
                    }
                    else if (sender == this._ultraExpandableCompressibirity)
                    {
                        // 圧縮率
                        this._ultraExpandableCompressibirity.Height = this._compressibilitySettingsUI.Height + EXPANDABLE_HEADER_HEIGHT;
                    }
                    else if (sender == this._ultraExpandableAutoPurge)
                    {
                        // AutoPurge
                        this._ultraExpandableAutoPurge.Height = this._autoPurgeUI.Height + EXPANDABLE_HEADER_HEIGHT;
                    }
                }
            }
        }

        /// <summary>
        /// [イベント]圧縮率設定UIのサイズが変更されたら発行されます。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント変数</param>
        private void _compressibilitySettingsUI_SizeChanged(object sender, EventArgs e)
        {
            // When the compressibility editor changes size while its box is open, the box is
            // resized to follow.
            if (this._ultraExpandableCompressibirity.Expanded)
            {
                this._ultraExpandableCompressibirity.Height = this._compressibilitySettingsUI.Height + EXPANDABLE_HEADER_HEIGHT;
            }
        }

        /// <summary>
        /// UI Dirtyを実行する
        /// </summary>
        private void UserControlUI_DirtyEvent()
        {
            // Child-editor changes all funnel into the single dirty path, so load-time
            // cancellation applies to them.
            this.FireDirtyEvent();
        }

        /// <summary>
        /// [イベント]初期流量設定UIがDirtyイベントが発生したら発行されます。
        /// </summary>
        private void InitFlowControl_FireDirtyEvent()
        {
            // Simpleモードは初期溶媒カーブ設定を行わないいため、処理を行わない
            if (this._ultraOptionSetGradientMode.CheckedIndex == GRADIENT_MODE_SIMPLE)
            {
                // In simple mode the initial-flow rows only mirror the simple editor, so their
                // events are ignored.
                return;
            }

            // Dirty is raised before the load check, but FireDirtyEvent itself ignores it while a
            // load has cancelled notifications.
            this.FireDirtyEvent();            

            // 初期化の全体処理中に発行をスルーさせる
            // ※初期化が終わっていない状態で、下のイベントを行うと、エラー処理が行われる可能性がある
            if (!this._isInitialShow)
            {
                // Until UpdateUI has filled everything, the values are not pushed into the
                // advanced editor.
                return;
            }

            double concB = this._pumpBInitFlowSettingUI.Conc;
            double concC = this._pumpCInitFlowSettingUI.Conc;
            double concD = this._pumpDInitFlowSettingUI.Conc;
            concB = (double)Math.Round((decimal)concB, 1);
            concC = (double)Math.Round((decimal)concC, 1);
            concD = (double)Math.Round((decimal)concD, 1);
            int curveB = this._pumpBInitFlowSettingUI.Curve;
            int curveC = this._pumpCInitFlowSettingUI.Curve;
            int curveD = this._pumpDInitFlowSettingUI.Curve;

            // The rounded concentrations and the curves become the advanced program's starting
            // composition, and the rows are then revalidated.
            this._advancedGradientSettingsUI.UpdatedInitFlow(concB, concC, concD, curveB, curveC, curveD);

            // Add Validation for advanced settings
            this.ValidateInitFlow();
       }

        /// <summary>
        /// 初期流量設定のバリデーションを行います。
        /// </summary>
        /// <returns>出力結果</returns>
        private bool ValidateInitFlow()
        {
            // Simple mode has nothing to validate here.
            if (this._ultraOptionSetGradientMode.CheckedIndex == GRADIENT_MODE_SIMPLE)
            {
                return true;
            }

            bool ret = true;

            // The concentrations are read before validation, and all three rows are validated even
            // after one fails.
            double concB = this._pumpBInitFlowSettingUI.Conc;
            double concC = this._pumpCInitFlowSettingUI.Conc;
            double concD = this._pumpDInitFlowSettingUI.Conc;

            // BpumpConc
            if (!this._pumpBInitFlowSettingUI.ValidateData())
            {
                ret = false;
            }

            // CpumpConc
            if (!this._pumpCInitFlowSettingUI.ValidateData())
            {
                ret = false;
            }

            // DpumpConc
            if (!this._pumpDInitFlowSettingUI.ValidateData())
            {
                ret = false;
            }

            // 小数点設定も考慮し再計算
            concB = (double)Math.Round((decimal)concB, 1);
            concC = (double)Math.Round((decimal)concC, 1);
            concD = (double)Math.Round((decimal)concD, 1);

            // A is recomputed from the rounded values. For example, B 20.04 and C 30.06 round to
            // 20.0 and 30.1; with D at 0, A becomes 49.9 and is then validated like the others.
            double concA = (MethodData.MAX_PERCENTAGE - (concB + concC + concD));
            this._pumpAInitFlowSettingUI.Conc = (double)Math.Round((decimal)concA, 1);

            // ApumpConc
            if (!this._pumpAInitFlowSettingUI.ValidateData())
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// [イベント]高度グラジェント設定UIがDirtyイベントが発生したら発行されます。
        /// </summary>
        private void _advancedGradientSettingsUI_DirtyEvent()
        {
            // Advanced edits mark the method dirty, revalidate the grid and refresh the expected
            // traces.
            this.FireDirtyEvent();

            this._advancedGradientSettingsUI.ValidateData(false, true);

            // フローチェンジが行われた際には、Dirtを発行し、予測波形も行う。
            this.OnUpdateExpectedTraceData();
        }

        /// <summary>
        /// [イベント]簡易グラジェント設定UIがDirtyイベントが発生したら発行されます。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void _simpleGradientSettingsUI_UpdateSimpleGdadientSetting(object sender, EventArgs e)
        {
            // フローチェンジが行われた際には、Dirtを発行し、予測波形も行う。
            this.OnUpdateExpectedTraceData();
        }

        /// <summary>
        /// [イベント]簡易グラジェント設定UIで分析時間が変更されたら発行されます。
        /// </summary>
        /// <param name="time">時間</param>
        private void _simpleGradientSettingsUI_ChangeTotalTime(double time)
        {
            try
            {
                // Writing the value raises the editor's ValueChanged, which syncs the simple
                // editor and raises dirty. The leave logic is then run as if focus had left. Any
                // exception is swallowed.
                this._ultraNumericLCStopTime.Value = time;
                this.Numeric_Leave(this._ultraNumericLCStopTime, new EventArgs());
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// [イベント]数値エディタの値が変わったら発行されます。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント変数</param>
        private void NumericEditor_ValueChanged(object sender, EventArgs e)
        {
            // Any change to flow, minimum pressure or maximum pressure marks the method dirty.
            this.FireDirtyEvent();
        }

        /// <summary>
        /// [イベント]数値エディタでフォーカスを失ったら発行されます。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント変数</param>
        private void Numeric_Leave(object sender, EventArgs e)
        {
            // 流量に連動した数値設定
            if (sender == this._ultraNumericEditorFlow)
            {
                // A valid flow is pushed to the controller. It is forwarded to the advanced editor
                // for ISO or advanced mode, and expected traces are recomputed. An invalid flow
                // changes nothing further.
                if (this.ValidateNumeric(this._ultraNumericEditorFlow, MethodData.MIN_FLOW, this._maxFlow))
                {
                    //  リソースの更新を実施
                    ChangeFlowResourceProperty();

                    var flow = (double)this._ultraNumericEditorFlow.Value;
                    bool UpdateUIAdvanced = true;
                    if (this._configData.OperationMode != EnumPumpMode.ISO)
                    {
                        UpdateUIAdvanced = (this._ultraOptionSetGradientMode.CheckedIndex == GRADIENT_MODE_ADVANCED);
                    }

                    if (UpdateUIAdvanced)
                    {
                        this._advancedGradientSettingsUI.UpdateFlow(flow);
                    }

                    this.OnUpdateExpectedTraceData();
                }
            }
            else if (sender == this._ultraNumericLCStopTime)
            {
                // 分析時間と連動したグラジェント時間の有効桁数の決定
                if (this.ValidateLCStopTime())
                {
                    try
                    {
                        // The graph follows the stop time only when it is editable, which means
                        // advanced mode. In simple mode the simple editor owns the graph.
                        if (!this._ultraNumericLCStopTime.ReadOnly)
                        {
                            this._gradientGraphUI.LCStopTime = (double)this._ultraNumericLCStopTime.Value;
                            this._gradientGraphUI.UpdateGraph(this._advancedTimeProgram);
                        }
                    }
                    catch (Exception) { }
                }
            }
            else if (sender == this._ultraNumericMinPressure)
            {
                // 圧力連動バリデーションチェック
                ValidatePressure();
            }
            else if (sender == this._ultraNumericMaxPressure)
            {
                // 圧力連動バリデーションチェック
                ValidatePressure();
            }
        }

        /// <summary>
        /// [イベント]分析時間で数値エディタでフォーカスを失ったら発行されます。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント変数</param>
        private void _ultraNumericLCStopTime_Leave(object sender, EventArgs e)
        {
            // The stop time's own leave handler adds a trace refresh after the shared leave logic.
            this.Numeric_Leave(sender, e);

            //  予測波形の更新通知
            this.OnUpdateExpectedTraceData();
        }

        /// <summary>
        /// [処理]分析開始に合わせてExpectedTraceを行います。
        /// </summary>
        private void OnUpdateExpectedTraceData()
        {
            //  予測波形用情報の取得
            if (!this.HasUpdateExpectedTraceHandler)
            {
                // Traces are computed only when someone listens and no configuration override is
                // active.
                return;
            }

            if (this._useConfigInMethod)
            {
                return;
            }

            // 流量取得
            double flowRate = 0.0;
            double stopTime = 0.0;
            try
            {
                // A flow editor without a usable value cancels the update silently.
                flowRate = (double)this._ultraNumericEditorFlow.Value;
            }
            catch (InvalidCastException)
            {
                return;
            }
            catch (NullReferenceException)
            {
                //  初期化においてエラーが発生しました。
                //  エラー→ 「ULTRANUMERICEDITOR_FLOW」は未初期化状態です。「ULTRANUMERICEDITOR_FLOW（OBJECT NULL）」をセットすることはできません。
                return;
            }

            // In simple mode the program comes from the simple editor after it validates. stopTime
            // then comes from its GetData instead of the stop-time editor.
            if (this._ultraOptionSetGradientMode.CheckedIndex == GRADIENT_MODE_SIMPLE)
            {
                // Simple で検査を行う
                if (!this._simpleGradientSettingsUI.ValidateData())
                {
                    return;
                }

                // 分析時間はUIオブジェクトから取得しません
                this._simpleGradientSettingsUI.GetData(flowRate, out this._advancedTimeProgram, out stopTime, false);
            }
            else
            {
                // Advanced で検査を行う
                if (!this._advancedGradientSettingsUI.ValidateData(false, true))
                {
                    return;
                }
                // In advanced mode the grid is read back without validation or sorting, and the
                // stop time comes from the editor.
                this._advancedGradientSettingsUI.GetData(out this._advancedTimeProgram, false, false);

                try
                {
                    // LCストップタイムを取得
                    stopTime = (double)this._ultraNumericLCStopTime.Value;
                }
                catch (InvalidCastException)
                {
                    return;
                }
            }

            //  解析が不能な場合は更新処理を行わない
            if (this._advancedTimeProgram == null || this._advancedTimeProgram.Count == 0)
            {
                // An empty program produces no traces.
                return;
            }

            // プログラムラインの編成
            List<FlowProgramData> flowprogramList = new List<FlowProgramData>();
            // Null rows are dropped, then the rest are sorted ascending by time, because the first
            // entry must be the starting composition.
            foreach (FlowProgramData fpd in this._advancedTimeProgram)
            {
                if (fpd != null)
                {
                    flowprogramList.Add(fpd);
                }
            }

            // 時間順に並べ替え
            flowprogramList.Sort((x, y) => 
            { 
                return ((x.Time < y.Time) ? (-1) : (1)); 
            });

            double[] dtime = null;
            double[] data = null;

            // The earliest row gives the initial concentrations and curves. Rows at any time other
            // than exactly 0 form the program passed to the trace creator.
            TraceDataCreator.ExpectedTraceParameter msmData = new TraceDataCreator.ExpectedTraceParameter();
            msmData.Flow = flowRate;
            msmData.PercentB = flowprogramList[0].PercentB;
            msmData.PercentC = flowprogramList[0].PercentC;
            msmData.PercentD = flowprogramList[0].PercentD;
            msmData.CurveB = flowprogramList[0].CurveB;
            msmData.CurveC = flowprogramList[0].CurveC;
            msmData.CurveD = flowprogramList[0].CurveD;
            msmData.StopTime = stopTime;

            // 時間0行目は除く
            msmData.FlowProgram = new List<FlowProgramData>();
            foreach (FlowProgramData data0 in flowprogramList)
            {
                if (!data0.Time.Equals(0d))
                {
                    msmData.FlowProgram.Add(data0);
                }
            }

            // Trace numbers are 1-based to match _traceInfoList order. The loop stops at the first
            // entry that is not an ExpectedTraceInfoHelper. A trace whose creation throws
            // IndexOutOfRangeException is skipped and no update is sent for it.
            for (int traceNoIndex = 1; traceNoIndex <= this._traceInfoList.Count; ++traceNoIndex)
            {
                try
                {
                    ExpectedTraceInfoHelper expectedTrace = this._traceInfoList[traceNoIndex - 1] as ExpectedTraceInfoHelper;
                    if (expectedTrace == null)
                    {
                        break;
                    }

                    TraceDataCreator.CreateExpectedTraceData(this._configData, msmData, expectedTrace, out dtime, out data);
                }
                catch (IndexOutOfRangeException)
                {
                    //予測波形がなくなった場合には、ここまでで処理終了のため、スルーさせる
                    continue;
                }

                //  情報更新の通知
                this.FireUpdateExpectedTrace(traceNoIndex, dtime, data);
            }
        }

        /// <summary>
        /// [イベント]グラジェント設定情報が更新されたら発行されます。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント発行変数</param>
        private void UpdatedInitFlow(object sender, PumpInitFlowSettingUI.ChangeInitFlowEventArgs e)
        {
            // The simple editor's new starting composition is shown in the initial-flow rows
            // through the same mode rules as on load.
            this.UpdateInitFlowSettingsPanel(e.ConcB, e.ConcC, e.ConcD, e.CurveB, e.CurveC, e.CurveD);
        }
        #endregion

        #region リソース通知関連
        /// <summary>
        /// リソースの更新を行います。 
        /// </summary>
        private void UpdateResourceProperty()
        {
        }

        /// <summary>
        /// [イベント]MethodUIResourcesのリソース更新要因を通知します。 
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">MethodUIResourcesEventArgs</param>
        /// <returns>IUCResourceResult,リソースの取得を要求した結果</returns>
        private IUCResourceResult _resources_SetResourcePropertyEvent(object sender, MethodUIResources.MethodUIResourcesEventArgs e)
        {
            // Every resource write request is routed to UpdateThisResource.
            return UpdateThisResource(e.Value);
        }

        /// <summary>
        /// リソースの更新を指示した場を更新します。 
        /// </summary>
        /// <param name="keyValue">UpdateThisResource</param>
        /// <returns>リソースの取得を要求した結果（常に正常を返します）</returns>
        private IUCResourceResult UpdateThisResource(IUCKeyValue keyValue)
        {
            // No property is changed, and the result is always OK with an empty message.
            return new ResourceResult(EResourceResult.OK, string.Empty);
        }

        /// <summary>
        /// 流速のリソースの更新を行います。 
        /// </summary>
        private void ChangeFlowResourceProperty()
        {
            //  リソースの更新を実施

            // systemControllerに対してリソース送信を行う
            if (_systemControllerResources == null)
            {
                //  リソースの更新を実施できません
                return;
            }

            //  PUMP_Aが設定されていなければ、これ以上の処理はしない
            bool bSettingPumpA = false;
            // The flow is sent only when some module reports port name "A" and a controller
            // interface is held.
            foreach (ModuleConfigData modData in _configData.ModuleConfigDataList)
            {
                if (modData.ModulePortName == "A")
                {
                    bSettingPumpA = true;
                    break;
                }
            }
            
            if (!bSettingPumpA)
            {
                return;
            }
            // The flow editor value is cast directly, so an empty editor throws here.
            double flow = (double)this._ultraNumericEditorFlow.Value;

            IUCKeyValue resultKeyValueDouble;
            // The get result itself is not checked. The write happens only when the returned value
            // is a double key-value, and a failed write is reported through LogEntry with the
            // controller's message.
            IUCResourceResult getFlow = this._systemControllerResources.GetResourceProperty(ResourcePropertyConst.ID_FLOW, out resultKeyValueDouble);

            IUCKeyValueDouble keyValueDouble = resultKeyValueDouble as IUCKeyValueDouble;
            if (keyValueDouble != null)
            {
                keyValueDouble.Value = flow;
                IUCResourceResult setFlow = this._systemControllerResources.SetResourceProperty(keyValueDouble);

                if (setFlow.ResourceResult != EResourceResult.OK)
                {
                    if (this.LogEntry != null)
                    {
                        this.LogEntry(setFlow.ResultString, setFlow.ResultString);
                    }
                }
            }
        }
        #endregion

        #region Edit time event function

        /// <summary>
        /// タイムプログラムの行数を取得します。
        /// </summary>
        /// <returns>取得行数</returns>
        internal int GetTimeProgramLine()
        {
            // Returns 0 when the time program does not validate. Otherwise it returns the number
            // of rows without running the full validation.
            int rowsNumber = 0;
            if (this._timeProgramUI.ValidateData(false))
            {
                TimeProgramUI.TimeProramUIData timeProgramUIData;
                this._timeProgramUI.GetData(out timeProgramUIData, false);
                rowsNumber = timeProgramUIData.TimeProgram.Count;
            }
            return rowsNumber;
        }

        /// <summary>
        /// フロープログラムの行数をタイムプログラムに設定します。
        /// </summary>
        /// <param name="flowProgramLine">設定行数</param>
        internal void UpdateFlowProgramLine(int flowProgramLine)
        {
            // The advanced editor reports its row count through this callback so the time program
            // UI can take it into account.
            this._timeProgramUI.FlowProgramLine = flowProgramLine;
        }
        #endregion

        #region 分析時間チェック関連
        /// <summary>
        /// 分析時間チェック
        /// </summary>
        /// <returns>正常：true、異常：false</returns>
        internal bool ValidateLCStopTime()
        {
            // エラープロバイダの表示を一度消す
            this.SetErrorProvider(this._ultraNumericLCStopTime, String.Empty);

            // When the stop-time option is off, the hidden editor is set to the largest program
            // time and always counts as valid.
            if (!Calvetix.LCDriver.CommonData.OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                _ultraNumericLCStopTime.Value = GetMaxTimeInFlowProgram();
                return true;
            }

            // Simple mode computes the stop time itself, so nothing is checked.
            if (_ultraOptionSetGradientMode.CheckedIndex == GRADIENT_MODE_SIMPLE)
            {
                return true;
            }

            // The latest program row must not exceed the maximum LC stop time.
            double maxTime = GetMaxTimeInFlowProgram();
            if (MethodData.MAX_LC_STOP_TIME < maxTime)
            {
                // プログラムライン最大時間が最大分析時間を超えていた場合
                this.SetErrorProvider(this._ultraNumericLCStopTime, string.Format(Properties.Resources.ErrorMessage_InvalidRange_Time_Over_FlowTime, MethodData.MAX_LC_STOP_TIME));
                return false;
            }
            // A program that ends earlier than the minimum LC stop time uses the minimum as its
            // lower bound.
            if (maxTime < MethodData.MIN_LC_STOP_TIME)
            {
                // プログラムライン最大時間が最小分析時間より小さい場合は最小値を使う
                maxTime = MethodData.MIN_LC_STOP_TIME;
            }

            // The editor must lie between the latest program time and the maximum. For example,
            // with a last row at 12.5, a stop time of 10 fails and 15 passes.
            if (!this.ValidateNumeric(this._ultraNumericLCStopTime, maxTime, MethodData.MAX_LC_STOP_TIME))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// フロープログラム中の最大時間を取得します。
        /// </summary>
        /// <returns>最大時間</returns>
        private double GetMaxTimeInFlowProgram()
        {
            double maxTime = 0.0;
            double time = 0.0;

            // This replaces _advancedTimeProgram with the grid's current rows as a side effect, so
            // later readers see the grid's state. Null rows are skipped, and an empty program
            // yields 0.
            this._advancedGradientSettingsUI.GetCurrentFlowProgram(out this._advancedTimeProgram);
            foreach (FlowProgramData data in this._advancedTimeProgram)
            {
                if (data == null)
                {
                    continue;
                }

                time = data.Time;
                if (maxTime < time)
                {
                    maxTime = time;
                }
            }
            return maxTime;
        }
        #endregion

    }
}

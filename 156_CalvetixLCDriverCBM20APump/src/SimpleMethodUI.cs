/*
 * Hosts the pump method editor: flow, LC stop time, minimum and maximum pressure, and an embedded
 * simple-gradient editor with a preview graph. A host first passes configuration XML, then method
 * XML, and later reads the method back as XML. SetConfigSettings deserializes the configuration,
 * sets the header and hides the gradient panel in isocratic mode. SetMethodSettings deserializes
 * the method and calls UpdateUI, which fills the editors and converts pressures into the
 * configured unit. GetMethodSettings validates every editor, copies their values back into _data
 * through GetMethodData, embeds the configuration and serializes. Editor events mark the view
 * dirty, validate on leave and push a changed flow to the system controller's resources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CBM20A.Pump.Properties;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;
using Calvetix.LCDriver.Logger;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.InterfaceAccess;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Infragistics.Win.Misc;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// CBM-20A:Pump(isocratic and gradient mode)メソッド設定画面
    /// </summary>
    public partial class SimpleMethodUI : MethodBaseUI, IUCUIMethodBase, IUCUIMethodModifyState, IUCInterfaceAccessConsumer, IUCResourcesProvider
    {
        #region "Field"
        #region "Const"

        /// <summary>
        /// Indexes into ConfigData.ModuleConfigDataList used by GetModelName; TGE mode reads all
        /// three, so that list needs at least three entries in that mode.
        /// </summary>
        private static readonly int PUMP_A = 0;
        private static readonly int PUMP_B = 1;
        private static readonly int PUMP_C = 2;

        /// <summary>
        /// Pixel spacing used only by ExpandableGraph_ExpandedStateChanged when it restacks the
        /// graph and gradient panels.
        /// </summary>
        private static readonly int MARGIN_BETWEEN_PANELS = 5;
        private static readonly int GRAPH_PANEL_MARGIN_BUTTOM = 4;
        #endregion

        #region "Private"
        /// <summary>
        /// Created empty by GetMethodSettings when no method was loaded; otherwise it is the
        /// instance deserialized in SetMethodSettings, which GetMethodData then overwrites field by
        /// field.
        /// </summary>
        private MethodData _data;//このUIの表示を元に作成するMethodData
        private ConfigData _configData;//MethodDataからシリアライズしたxmlデータを格納する
        /// <summary>
        /// Unit the pressure editors currently display. UpdatePressureUnit treats it as the source
        /// unit of a conversion and only updates it once the conversion is done.
        /// </summary>
        private EnumPressureUnit _pressureUnit;
        /// <summary>
        /// Pressure bounds filled by MethodData.GetPressureLimit inside UpdatePressureUnit for the
        /// current unit and read by ValidatePressure; until the first unit update they stay 0.
        /// </summary>
        private double _min_maximumPressure;
        private double _min_minimumPressure;
        private double _max_minimumPressure;
        private double _max_maximumPressure;

        /// <summary>
        /// Starts at the largest allowed stop time and is replaced by the editor value each time
        /// GetGeneralPanel runs.
        /// </summary>
        private double _stopTime = MethodData.MAX_LC_STOP_TIME;
        /// <summary>
        /// Set only by NumericEditor_ValueChanged (flow and both pressures) and cleared at the end
        /// of UpdateUI; the gradient child keeps its own flag, which IsDirty also checks.
        /// </summary>
        private bool _isDirty;

        /// <summary>
        /// Working copy of the time program. After UpdateUI it is the same list object as
        /// _data.FlowProgram, so inserting the start row also changes _data.FlowProgram;
        /// GetRetentionTimePanel later replaces it with the child's output.
        /// </summary>
        private List<FlowProgramData> _advancedTimeProgram = new List<FlowProgramData>();

        private MethodUIResourceProcedure _resourceProcedure = new MethodUIResourceProcedure();
        private MethodUIResources _resources = new MethodUIResources();
        private IUCResources _systemControllerResources;

        /// <summary>
        /// Child editor placed into _ultraPanelGradientSetting by the constructor; it draws into
        /// _gradientGraphUI and reports total-time changes back to this view.
        /// </summary>
        private SimpleGradientSettingsUI _simpleGradientSettingsUI = new SimpleGradientSettingsUI();
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SimpleMethodUI()
        {
            // Controls must exist before the child editor can be added to the gradient settings
            // panel and wired to the graph.
            this.InitializeComponent();
            this._helpID = UIHelpProcedure.EnumHelpID.UC_Method_Wizard_Pump;

            // The child stays hidden while it is reparented and wired, and is shown again once its
            // handlers and the resource hook are in place.
            this._simpleGradientSettingsUI.Hide();
            this._ultraPanelGradientSetting.ClientArea.Controls.Add(this._simpleGradientSettingsUI);
            this._simpleGradientSettingsUI.GraphUI = _gradientGraphUI;

            // Dirty, total-time and error notifications from the child are forwarded into this
            // view's own dirty event, stop-time editor and error list.
            this._simpleGradientSettingsUI.DirtyEvent += new Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler(this.UserControlUI_DirtyEvent);
            this._simpleGradientSettingsUI.ChangeTotalTime += new SimpleGradientSettingsUI.ChangeTotalTimeEventHandler(_simpleGradientSettingsUI_ChangeTotalTime);
            this._simpleGradientSettingsUI.AddErrorEvent += new AddErrorInformationEventHandler(this.AddErrorEvent);

            // Resource writes made through GetResourceInterface end up in UpdateThisResource
            // through this handler.
            this._resources.SetResourcePropertyEvent += new MethodUIResources.SetResourcePropertyEventHandler(this._resources_SetResourcePropertyEvent);
            this._resourceProcedure.SetMethodUIResource(this._resources);

            this._simpleGradientSettingsUI.Show();
            this._simpleGradientSettingsUI.IsSimpleMethodUI = true;

            // The unchecked checkbox means advanced gradient; the mode and the editable stop time
            // are set here as well, matching what _ultraCheckGradient_CheckedChanged does for an
            // unchecked box.
            _ultraCheckGradient.Checked = false;
            this._simpleGradientSettingsUI.SetSimpleMethodSettingsMode(SimpleGradientSettingsUI.EnumSimpleMethodSettingMode.GradientOff);
            this._ultraNumericLCStopTime.ReadOnly = false;
        }

        #endregion
        #endregion

        #region "IUCUIMethodBase 実装"

        #region プロパティ／コンストラクタ

        #region プロパティ

        /// <summary>
        /// Configuration Setting を取得（Setter：系統を生成できるタイミングで通知)
        /// </summary>
        /// <param name="xmlConfigSettings">ConfigData構造体をシリアライズしたものを文字列型で格納する</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            //XML データを Configuration Data 構造に反映する
            MemoryStream stream = new MemoryStream(Encoding.Unicode.GetBytes(xmlConfigSettings));
            // The XML text is encoded as UTF-16 bytes before deserializing. XmlSerializer reports
            // malformed or mismatched XML as InvalidOperationException, which is logged and
            // rethrown below as an argument exception.
            XmlSerializer serializer = ConfigData.Serializer;
            try
            {
                this._configData = (ConfigData)serializer.Deserialize(stream);
            }
            catch (InvalidOperationException xe)
            {
                this.NotifyLogEntry("error configuration XML", "error configuration XML");

                throw ExceptionHelper.CreateArgumentException("error configuration XML", xe, true);
            }

            //デバイス生成か完了する直前に発火する処理
            //ヘッダーの表示
            this.HeaderText = GetModelName();
            // The subtext falls back to a mode name when the configuration lists no modules;
            // otherwise the configuration provides its own tab label.
            this.UpdateHeaderSubText();

            //エラーメッセージのリセット
            this.ErrorMessage = string.Empty;

            // The graph learns the pump mode before any method data is drawn. In isocratic mode
            // the gradient panel is hidden, and ValidateMethodSettings and UpdateUI also skip
            // gradient work for ISO.
            _gradientGraphUI.SetPumpMode(_configData.OperationMode);

            if (_configData.OperationMode == EnumPumpMode.ISO)
            {
                this._ultraPanelGradient.Visible = false;
            }

            // The graph always starts collapsed whenever a configuration arrives, with the expand
            // indicator shown on the near side.
            this._ultraExpandableGraph.Expanded = false;
            this._ultraExpandableGraph.ExpansionIndicator = GroupBoxExpansionIndicator.Near;

            // Create Command List
            this._resourceProcedure.CreateCommandList(_configData);
        }

        /// <summary>
        /// 画面表示と設定内容からMethodを作成する(System Controller用)
        /// </summary>
        /// <param name="xmlMethodSettings">MethodData 構造体をシリアライズしたものを文字列型で格納する</param>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            //XML データを Method Data 構造に反映する
            MemoryStream stream = new MemoryStream(Encoding.Unicode.GetBytes(xmlMethodSettings));
            // Same UTF-16 decoding as SetConfigSettings; a failure is logged with the base class's
            // invalid-method messages and rethrown as an argument exception.
            XmlSerializer serializer = MethodData.Serializer;
            try
            {
                _data = (MethodData)serializer.Deserialize(stream);
            }
            catch (InvalidOperationException xe)
            {
                this.NotifyLogEntry(MethodBaseUI.InvalidMethodLogMessageLocalized, MethodBaseUI.InvalidMethodLogMessageEn);

                throw ExceptionHelper.CreateArgumentException(MethodBaseUI.InvalidMethodLogMessageLocalized, xe, true);
            }
            // When no configuration was supplied first, the copy embedded in the method XML is
            // used. If it is empty the call fails, and a UCFatalException from the embedded copy
            // leaves _configData null, so the next check fails too.
            if (this._configData == null)
            {
                if (string.IsNullOrEmpty(this._data.ConfigurationXml))
                {
                    this.NotifyLogEntry("Configuration is not setting in method settings xml.", "Configuration is not setting in method settings xml.");
                    throw ExceptionHelper.CreateUCFatalException("Configuration is not setting in method settings xml.", true);
                }
                else
                {
                    try
                    {
                        this.SetConfigSettings(this._data.ConfigurationXml);
                    }
                    catch (UCFatalException)
                    {
                        this._configData = null;
                    }
                }
            }

            if (this._configData == null)
            {
                this.NotifyLogEntry("Configuration is not setting", "Configuration is not setting");
                throw ExceptionHelper.CreateUCFatalException("Configuration is not setting", true);
            }


            // UpdateUI needs both _data and _configData, which is why both null checks above come
            // first.
            this.UpdateUI();
        }

        /// <summary>
        ///  画面入力値からシリアライズするMethodData構造体を作成する(System Controller用)
        /// </summary>
        /// <param name="xmlMethodSettings">MethodData 構造体をシリアライズしたものを文字列型で格納する</param>
        public void GetMethodSettings(out string xmlMethodSettings)
        {
            //[In] なにもしない
            //[Out] MethodDataのシリアライズデータをout変数に格納する

            if (this._data == null)
            {
                // Lets a host read settings without ever loading a method; the new MethodData is
                // then filled entirely from the editors.
                this._data = new MethodData();
            }

            //全設定値のValidate
            if (!ValidateMethodSettings())
            {
                // Validation runs before any editor value is cast in GetMethodData. On failure
                // _data is left unchanged and the error markers set during validation remain
                // visible.
                throw ExceptionHelper.CreateDataException("ValidateMethodSettings is failed", true);
            }

            GetMethodData();

            // The configuration is serialized into the method so a later SetMethodSettings can
            // rebuild the view even without a prior SetConfigSettings call.
            this._data.ConfigurationXml = XmlUtil.GetSerializedString(ConfigData.Serializer, this._configData);

            XmlSerializer serializer = MethodData.Serializer;

            StringWriter sw = new StringWriter();
            serializer.Serialize(sw, this._data);
            xmlMethodSettings = sw.ToString();
        }

        /// <summary>
        /// ValidateMethodSettings
        /// </summary>
        /// <returns>ValidateMethodSettings</returns>
        public bool ValidateMethodSettings()
        {
            // Each check runs even after an earlier one has failed, so every invalid editor gets
            // its error marker in a single pass.
            bool method_validate = true;

            // Flow must lie within MethodData.MIN_FLOW to MethodData.MAX_FLOW, the same bounds
            // Numeric_Leave uses.
            if (!this.ValidateNumeric(this._ultraNumericEditorFlow, MethodData.MIN_FLOW, MethodData.MAX_FLOW))
            {
                method_validate = false;
            }
            if (!this.ValidateLCStopTime())
            {
                method_validate = false;
            }

            if (!this.ValidatePressure())
            {
                method_validate = false;
            }

            // Gradient rows are validated by the child only outside isocratic mode, where the
            // gradient panel is visible.
            if (_configData.OperationMode != EnumPumpMode.ISO)
            {
                if (!this._simpleGradientSettingsUI.ValidateData())
                {
                    method_validate = false;
                }
            }

            return method_validate;
        }

        #endregion

        /// <summary>
        /// IUCUIMethodBase.ShowHelp
        /// </summary>
        public void ShowHelp()
        {
            this.ShowHelpDialog();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// IUCUIMethodBase.ActivateTab
        /// </summary>
        /// <param name="deviceType">int</param>
        /// <param name="data">int</param>
        public void ActivateTab(int deviceType, int data)
        {
        }

        #endregion

        #endregion

        #region "イベント"

        /// <summary>
        /// IUCDriverRequest を受け取るためのイベント
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// Handlers receive the request array by ref, so they may replace it; the caller's copy of
        /// the array is not updated afterwards.
        /// </summary>
        private void FireDriverRequest(string[] identifiers, IUCDriverRequest[] driverRequestList)
        {
            if (this.DriverRequest != null)
            {
                this.DriverRequest(identifiers, ref driverRequestList);
            }
        }


        /// <summary>
        /// ログエントリイベント
        /// </summary>
        public event LogEntryEventHandler LogEntry;

        /// <summary>
        /// ExpectedTrace更新イベント
        /// </summary>
        public event UpdateExpectedTraceEventHandler UpdateExpectedTrace;

        /// <summary>
        /// An exception from a trace handler is logged as a warning and not passed back to the
        /// caller.
        /// </summary>
        private void FireUpdateExpectedTrace(int traceNumber, double[] time, double[] data)
        {
            if (this.UpdateExpectedTrace != null)
            {
                try
                {
                    this.UpdateExpectedTrace(traceNumber, time, data);
                }
                catch (Exception e)
                {
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, e.Message);
                }
            }
        }
        #endregion

        #region "IUCUIMethodModifyState"

        /// <summary>
        /// IUCUIMethodModifyState.IsDirty
        /// </summary>
        /// <returns>IsDirty</returns>
        public bool IsDirty()
        {
            // The child's flag is checked first, so a gradient edit counts as a change even when
            // none of this view's editors changed.
            if (this._simpleGradientSettingsUI.IsDirty)
            {
                return true;
            }

            return this._isDirty;
        }


        /// <summary>
        /// IUCUIMethodModifyState.SetReadOnlyMode
        /// </summary>
        /// <param name="readOnly">ReadOnlyモード</param>
        public void SetReadOnlyMode(bool readOnly)
        {
            this._ultraNumericEditorFlow.ReadOnly = readOnly;
            this._ultraNumericMinPressure.ReadOnly = readOnly;
            this._ultraNumericMaxPressure.ReadOnly = readOnly;

            // Stop time stays editable only under the advanced setting, the unchecked-checkbox
            // state in which _ultraCheckGradient_CheckedChanged also unlocks it; otherwise it is
            // forced read-only.
            if (_data.UseAdvancedGradientSetting)
            {
                this._ultraNumericLCStopTime.ReadOnly = readOnly;
            }
            else
            {
                this._ultraNumericLCStopTime.ReadOnly = true;
            }

            this._simpleGradientSettingsUI.SetReadOnlyMode(readOnly);
        }


        /// <summary>
        /// IUCDirtyNotifier.DirtyEvent
        /// </summary>
        public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent;

        #endregion

        #region "IUCInterfaceAccessConsumer"

        /// <summary>
        ///  IUCInterfaceAccessConsumer.SetInterfaceAccessProvider
        /// </summary>
        /// <param name="interfaceAccess">InterfaceAccess</param>
        public void SetInterfaceAccessProvider(IUCInterfaceAccessProvider interfaceAccess)
        {
            // Each failed step returns silently and leaves _systemControllerResources as it was,
            // so flow and pump-mode pushes are simply skipped.
            if (interfaceAccess == null)
            {
                return;
            }

            IUCResourcesProvider resurceProvier = interfaceAccess as IUCResourcesProvider;
            if (resurceProvier == null)
            {
                return;
            }

            //SystemControllerのResourceを保存しておく
            IUCResources res;
            resurceProvier.GetResourceInterface(ResourcePropertyConst.ID_RESOURCE_PROPERTIES, out res);
            if (res == null)
            {
                return;
            }

            IUCKeyValue keyValue;
            // The module-type lookup only confirms that the resource set answers requests; its
            // value is not kept.
            IUCResourceResult result = res.GetResourceProperty(ResourcePropertyConst.ID_MODULE_TYPE, out keyValue);
            if (result.ResourceResult != EResourceResult.OK)
            {
                return;
            }

            this._systemControllerResources = res;
        }

        #endregion

        #region "IUCResourcesProvider"

        /// <summary>
        /// IUCResourcesProvider.GetResourceInterface
        /// </summary>
        /// <param name="identifier">識別子</param>
        /// <param name="resources">リソース情報</param>
        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            // Only the resource-properties identifier is served; any other identifier yields null.
            if (identifier == ResourcePropertyConst.ID_RESOURCE_PROPERTIES)
            {
                resources = this._resources;
                return;
            }


            resources = null;
        }

        #endregion

        #region プライベートメソッドの実装

        /// <summary>
        /// UIの更新処理
        /// </summary>
        private void UpdateUI()
        {
            // The pump-A mode goes to the system controller first; _pressureUnit is then set to
            // the method's unit so that SyncPressureUnit converts from that unit into the
            // configured one.
            this.SetPumpA_Mode();
            this._pressureUnit = _data.PressureUnit;
            this.SyncPressureUnit();

            this.UpdateHeaderSubText();
            // This aliases _data.FlowProgram, so the start row inserted by
            // UpdateRetentionTimePanel also lands in _data.FlowProgram.
            this._advancedTimeProgram = this._data.FlowProgram;

            // UpdateGeneralPanel draws the graph from the program before UpdateRetentionTimePanel
            // inserts the start row.
            this.UpdateGeneralPanel();
            if (_configData.OperationMode != EnumPumpMode.ISO)
            {
                this.UpdateRetentionTimePanel();
            }

            // Validation marks errors on loaded values. Loading fires ValueChanged and sets
            // _isDirty, so the flag is cleared afterwards to report a freshly loaded method as
            // unchanged.
            this.ValidateMethodSettings();
            this._isDirty = false;
        }

        /// <summary>
        /// ヘッダーサブテキストの更新
        /// </summary>
        private void UpdateHeaderSubText()
        {
            //実機がない場合は後方互換
            if (this._configData.ModuleConfigDataList == null ||
                this._configData.ModuleConfigDataList.Count == 0)
            {
                // Without module data the text comes from the mode alone, using fixed pump and
                // valve types. With FCV230AL_4 passed here, LPGE gives ComponentName.LPGE and
                // never QGE.
                this.HeaderSubText = this.GetOperationModeShowText(
                    this._configData.OperationMode
                      , EnumPumpType.LC30AD
                      , EnumSolenoidValveModel.FCV230AL_4);
            }
            else
            {
                this.HeaderSubText = this._configData.GetTabLabel();
            }

        }

        /// <summary>
        /// SystemController Ativate 時にPumpAのOpereationModeを設定する
        /// </summary>
        private void SetPumpA_Mode()
        {
            // The write happens only when the first configured module sits on port A, resources
            // are present and the pump-mode key is an integer key; the mode is written as its enum
            // integer value.
            if (_configData.ModuleConfigDataList.Count == 0 ||
        _configData.ModuleConfigDataList[0] == null ||
        _configData.ModuleConfigDataList[0].ModulePort != EnumModulePort.A)
            {
                return;
            }

            if (this._systemControllerResources == null)
            {
                return;
            }

            IUCKeyValue modelKeyValue = null;
            IUCResourceResult modelResult = this._systemControllerResources.GetResourceProperty(ResourcePropertyConst.ID_PUMP_A_PUMPMODE, out modelKeyValue);
            if (modelResult.ResourceResult != EResourceResult.OK)
            {
                return;
            }

            IUCKeyValueInt modelKeyValueInt = modelKeyValue as IUCKeyValueInt;
            if (modelKeyValueInt == null)
            {
                return;
            }

            modelKeyValueInt.Value = (int)this._configData.OperationMode;
            this._systemControllerResources.SetResourceProperty(modelKeyValueInt);
        }

        /// <summary>
        /// 圧力の単位系のポップアップの反映
        /// </summary>
        private void SyncPressureUnit()
        {
            //圧力の単位をMethodDataからもらったデータに更新する。
            this.SetMinimumPressureLimit(_data.MinimumPressureLimit, this._data.PressureUnit);
            // Both values are first written in the method's own unit; UpdatePressureUnit then
            // reads them back and converts them into the configuration's unit. With equal units
            // only the limits and labels are refreshed.
            this.SetMaximumPressureLimit(_data.MaximumPressureLimit, this._data.PressureUnit);
            this.UpdatePressureUnit(this._configData.PressureUnitType);
        }

        /// <summary>
        /// UpdateGeneralPanel
        /// </summary>
        private void UpdateGeneralPanel()
        {
            // Stop time goes to the editor, the child and the graph, so all three start from the
            // same value.
            this._ultraNumericEditorFlow.Value = this._data.Flow;
            this._ultraNumericLCStopTime.Value = this._data.StopTime;

            this._simpleGradientSettingsUI.LCStopTime = _data.StopTime;

            this._gradientGraphUI.LCStopTime = _data.StopTime;
            this._gradientGraphUI.UpdateGraph(this._advancedTimeProgram);

        }

        /// <summary>
        /// UpdateRetentionTimePanel
        /// </summary>
        private void UpdateRetentionTimePanel()
        {
            // Rebuilds the start row at time 0 from the method's initial composition and curves,
            // which GetRetentionTimePanel stores outside FlowProgram. For example, PercentB 10 and
            // FlowProgram [t=5] become [t=0 (B 10), t=5] for the child.
            FlowProgramData flowProgramData = new FlowProgramData();
            flowProgramData.Time = 0;
            flowProgramData.Flow = _data.Flow;
            flowProgramData.PercentB = _data.PercentB;
            flowProgramData.PercentC = _data.PercentC;
            flowProgramData.PercentD = _data.PercentD;
            flowProgramData.CurveB = _data.CurveB;
            flowProgramData.CurveC = _data.CurveC;
            flowProgramData.CurveD = _data.CurveD;

            _advancedTimeProgram.Insert(0, flowProgramData);

            // The checkbox is the inverse of UseAdvancedGradientSetting, matching GetRetentionTimePanel.
            this._ultraCheckGradient.Checked = !_data.UseAdvancedGradientSetting;

            // The child is hidden while it rebuilds from the program and shown again afterwards.
            this._simpleGradientSettingsUI.Visible = false;
            this._simpleGradientSettingsUI.UpdateUI(this._configData.OperationMode
                                                   , _data.StopTime
                                                   ,_advancedTimeProgram
                                                   ,false);
            this._simpleGradientSettingsUI.Visible = true;
        }

        /// <summary>
        ///  画面入力値からMethodDataを取得する
        /// </summary>
        private void GetMethodData()
        {
            // General values must come first: GetRetentionTimePanel reads the flow editor and
            // overwrites _advancedTimeProgram.
            this.GetGeneralPanel();
            this.GetRetentionTimePanel();
        }

        /// <summary>
        ///  GetGeneralPanel
        /// </summary>
        private void GetGeneralPanel()
        {
            // Each cast matches the editor's NumericType, because a boxed int cannot be unboxed as
            // double. An empty editor would make these casts throw, which is why GetMethodSettings
            // validates before this runs.
            this._data.Flow = (double)this._ultraNumericEditorFlow.Value;

            if (_ultraNumericMaxPressure.NumericType == NumericType.Double)
            {
                this._data.MaximumPressureLimit = (double)this._ultraNumericMaxPressure.Value;
                this._data.MinimumPressureLimit = (double)this._ultraNumericMinPressure.Value;
            }
            else
            {
                this._data.MaximumPressureLimit = (int)this._ultraNumericMaxPressure.Value;
                this._data.MinimumPressureLimit = (int)this._ultraNumericMinPressure.Value;
            }
            this._data.PressureUnit = this._pressureUnit;
            this._stopTime = (double)this._ultraNumericLCStopTime.Value;
            this._data.StopTime = this._stopTime;

        }

        /// <summary>
        ///  GetRetentionTimePanel
        /// </summary>
        private void GetRetentionTimePanel()
        {
            // The checkbox works inversely: unchecked stores the advanced setting, checked stores
            // the simple one.
            if (!_ultraCheckGradient.Checked)
            {
                _data.UseAdvancedGradientSetting = true;
            }
            else
            {
                _data.UseAdvancedGradientSetting = false;
            }

            double flow = (double)this._ultraNumericEditorFlow.Value;
            double stopTime;
            // The child returns the full program, start row included, computed with the current
            // flow; the stop time it returns is not used here.
            this._simpleGradientSettingsUI.GetData(flow
                                                 , out this._advancedTimeProgram
                                                 , out stopTime
                                                 , true);

            // The first row holds the initial composition and curves, saved in the method's own
            // fields instead of FlowProgram.
            this._data.PercentB = _advancedTimeProgram[0].PercentB;
            this._data.PercentC = _advancedTimeProgram[0].PercentC;
            this._data.PercentD = _advancedTimeProgram[0].PercentD;
            this._data.CurveB = _advancedTimeProgram[0].CurveB;
            this._data.CurveC = _advancedTimeProgram[0].CurveC;
            this._data.CurveD = _advancedTimeProgram[0].CurveD;

            // When checked, every row except those at exactly time 0 is stored, since the start
            // row already lives in PercentB..CurveD. For example, [0, 2.5, 10] keeps [2.5, 10].
            // When unchecked, FlowProgram is cleared.
            if (_ultraCheckGradient.Checked)
            {
                this._data.FlowProgram = new List<FlowProgramData>();

                foreach (FlowProgramData fp in _advancedTimeProgram)
                {
                    if (!fp.Time.Equals(0d))
                    {
                        this._data.FlowProgram.Add(fp);
                    }
                }
            }
            else
            {
                this._data.FlowProgram = null;
            }
        }

        /// <summary>
        /// 機種名の取得
        /// </summary>
        /// <param name="operationMode">動作モード</param>
        /// <param name="pumpType">ポンプタイプ</param>
        /// <param name="valveType">バルブタイプ</param>
        /// <returns>機種名</returns>
        private string GetOperationModeShowText(EnumPumpMode operationMode
                                              , EnumPumpType pumpType
                                              , EnumSolenoidValveModel valveType)
        {
            // Maps the pump mode to a display name. LPGE is shown as QGE only for the LC30AD pump
            // combined with the FCV230AL_2 valve; an unknown mode yields an empty string.
            string showText = "";

            if (operationMode == EnumPumpMode.ISO)
            {
                showText = ComponentName.ISO;
            }
            else if (operationMode == EnumPumpMode.BGE)
            {
                showText = ComponentName.BGE;
            }
            else if (operationMode == EnumPumpMode.TGE)
            {
                showText = ComponentName.TGE;
            }
            else if (operationMode == EnumPumpMode.LPGE)
            {
                if (pumpType == EnumPumpType.LC30AD &&
                    valveType == EnumSolenoidValveModel.FCV230AL_2)
                {
                    showText = ComponentName.QGE;
                }
                else
                {
                    showText = ComponentName.LPGE;
                }
            }
            else
            {
                showText = string.Empty;
            }

            return showText;
        }

        /// <summary>
        /// 機種名の取得
        /// </summary>
        /// <returns>機種名</returns>
        private string GetModelName()
        {
            // Lists the model names of the pumps the mode uses, comma-separated: one for ISO and
            // LPGE, two for BGE, three for TGE. Any other mode returns an empty string.
            string modelName = string.Empty;
            if (_configData.OperationMode == EnumPumpMode.ISO)
            {
                //ISO
                modelName = string.Format("{0}"
                                        , this._configData.ModuleConfigDataList[PUMP_A].ModelName);
            }
            else if (_configData.OperationMode == EnumPumpMode.BGE)
            {
                //BGE
                modelName = string.Format("{0}, {1}"
                                        , this._configData.ModuleConfigDataList[PUMP_A].ModelName
                                        , this._configData.ModuleConfigDataList[PUMP_B].ModelName);
            }
            else if (_configData.OperationMode == EnumPumpMode.TGE)
            {
                //TGE
                modelName = string.Format("{0}, {1}, {2}"
                                        , this._configData.ModuleConfigDataList[PUMP_A].ModelName
                                        , this._configData.ModuleConfigDataList[PUMP_B].ModelName
                                        , this._configData.ModuleConfigDataList[PUMP_C].ModelName);
            }
            else if (_configData.OperationMode == EnumPumpMode.LPGE)
            {
                //LPGE
                modelName = string.Format("{0}"
                                        , this._configData.ModuleConfigDataList[PUMP_A].ModelName);
            }

            return modelName;
        }

        /// <summary>
        /// 圧力の単位系を返す
        /// </summary>
        /// <param name="pressureUnitType">圧力の単位系</param>
        /// <returns>圧力の単位系</returns>
        private string GetPressureUnitType(EnumPressureUnit pressureUnitType)
        {
            return UnitConverter.GetPressureUnitType(pressureUnitType);
        }

        /// <summary>
        /// 最小圧力の設定
        /// </summary>
        /// <param name="value">設定する圧力値</param>
        /// <param name="pressureUnit">圧力の単位系</param>
        private void SetMinimumPressureLimit(double value, EnumPressureUnit pressureUnit)
        {
            this.SetNumericEditorValue(this._ultraNumericMinPressure, value, pressureUnit);
        }

        /// <summary>
        ///  最大圧力の設定
        /// </summary>
        /// <param name="value">設定する圧力値</param>
        /// <param name="pressureUnit">圧力の単位系</param>
        private void SetMaximumPressureLimit(double value, EnumPressureUnit pressureUnit)
        {
            this.SetNumericEditorValue(this._ultraNumericMaxPressure, value, pressureUnit);
        }

        /// <summary>
        ///  最小圧力の取得
        /// </summary>
        /// <returns>最小圧力</returns>
        private double GetMinimumPressureLimit()
        {
            // The editor holds a boxed int in integer units and a boxed double in MPa, so the cast
            // follows NumericType; both cases return a double.
            double minPressure = 0;
            if (this._ultraNumericMinPressure.NumericType == NumericType.Double)
            {
                minPressure = (double)this._ultraNumericMinPressure.Value;
            }
            else
            {
                minPressure = (int)this._ultraNumericMinPressure.Value;
            }

            return minPressure;
        }

        /// <summary>
        ///  最大圧力の取得
        /// </summary>
        /// <returns>最大圧力</returns>
        private double GetMaximumPressureLimit()
        {
            double maxPressure = 0;
            if (this._ultraNumericMaxPressure.NumericType == NumericType.Double)
            {
                maxPressure = (double)this._ultraNumericMaxPressure.Value;
            }
            else
            {
                maxPressure = (int)this._ultraNumericMaxPressure.Value;
            }

            return maxPressure;
        }


        /// <summary>
        /// UCUINumericEditorへの値を設定する
        /// </summary>
        /// <param name="editor">UCUINumericEditor</param>
        /// <param name="value">値</param>
        /// <param name="pressureUnit">圧力の単位系</param>
        private void SetNumericEditorValue(CalvetixNumericEditor editor, double value, EnumPressureUnit pressureUnit)
        {
            // Format depends on the unit: kgf, psi and bar switch to integer editors rounded
            // through MathRound into an int, while MPa uses a double rounded to two decimals. An
            // unknown unit leaves type, mask and value unchanged.
            this._ultraNumericMaxPressure.MaskInput = string.Empty;
            int roundInt = -1;

            switch (pressureUnit)
            {
                case EnumPressureUnit.Unit_kgf:
                    editor.NumericType = NumericType.Integer;
                    editor.MaskInput = "nnnn";
                    CalvetixNumericEditor.MathRound(value, out roundInt);
                    editor.Value = roundInt;
                    break;
                case EnumPressureUnit.Unit_psi:
                    editor.NumericType = NumericType.Integer;
                    editor.MaskInput = "nnnnn";
                    CalvetixNumericEditor.MathRound(value, out roundInt);
                    editor.Value = roundInt;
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
                    CalvetixNumericEditor.MathRound(value, out roundInt);
                    editor.Value = roundInt;
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// 圧力の単位系更新
        /// </summary>
        /// <param name="newType">新圧力の単位系</param>
        private void UpdatePressureUnit(EnumPressureUnit newType)
        {
            // Nothing happens before a method exists, because the editor values read below come
            // from it.
            if (_data == null)
            {
                return;
            }

            // Current values are read in the editors' present type and unit, and converted only
            // when the unit actually changes.
            double minPressure = this.GetMinimumPressureLimit();
            double maxPressure = this.GetMaximumPressureLimit();
            double tmpMinPressure = minPressure;
            double tmpMaxPressure = maxPressure;

            if (this._pressureUnit != newType)
            {
                //リミット値の更新
                MethodData.GetPressureLimit(this._configData
                    , newType
                    , out this._min_maximumPressure
                    , out this._max_maximumPressure
                    , out this._min_minimumPressure
                    , out this._max_minimumPressure);

                //単位系換算
                tmpMinPressure = UnitConverter.ConvertPressureUnit(minPressure
                                                                       , this._pressureUnit
                                                                       , newType
                                                                       , true
                                                                       , this._max_minimumPressure);
                // Each conversion receives the new unit's upper limit for that field as its last
                // argument, which is why the limits are fetched first.
                tmpMaxPressure = UnitConverter.ConvertPressureUnit(maxPressure
                                                                       , this._pressureUnit
                                                                       , newType
                                                                       , true
                                                                       , this._max_maximumPressure);
                //圧力の設定の反映(単位系の変更)
                this.SetMinimumPressureLimit(tmpMinPressure, newType);
                // Writing through SetMaximumPressureLimit also switches each editor's numeric type
                // and mask to the new unit.
                this.SetMaximumPressureLimit(tmpMaxPressure, newType);
            }

            //系統に合わせたリミット値の更新
            MethodData.GetPressureLimit(this._configData
                , newType
                , out this._min_maximumPressure
                , out this._max_maximumPressure
                , out this._min_minimumPressure
                , out this._max_minimumPressure);

            //圧力の単位の表示更新
            this._ultraLabelPressureUnitMin.Text = this.GetPressureUnitType(newType);
            // Limits are recomputed and labels updated even when the unit is unchanged, so limits
            // also exist after the first load in a matching unit.
            this._ultraLabelPressureUnitMax.Text = this.GetPressureUnitType(newType);

            // Updated last, so that during the conversion above _pressureUnit still names the
            // source unit.
            this._pressureUnit = newType;
        }

        /// <summary>
        /// 最小圧力・最大圧力のValidate
        /// </summary>
        /// <returns>結果</returns>
        private bool ValidatePressure()
        {
            // Three checks are made: the minimum against the widest range, the maximum against its
            // own range, and, if both pass, the maximum against a lower bound equal to the current
            // minimum. For example, min 5 and max 3 pass the first two checks but fail the third.
            bool result = true;
            bool condition = true;
            if (this._ultraNumericMinPressure.NumericType == NumericType.Integer)
            {
                // Integer editors get bounds truncated to int by the cast, so a limit of 40.9 is
                // passed as 40.
                condition = this.ValidateNumeric(this._ultraNumericMinPressure,
                                               (int)this._min_minimumPressure,
                                               (int)this._max_maximumPressure);
            }
            else if (this._ultraNumericMinPressure.NumericType == NumericType.Double)
            {
                condition = this.ValidateNumeric(this._ultraNumericMinPressure,
                                              this._min_minimumPressure,
                                              this._max_maximumPressure);
            }
            else
            {
                condition = false;
            }

            if (!condition)
            {
                result = false;
            }


            // The branch for the maximum editor is chosen by the minimum editor's NumericType;
            // SetNumericEditorValue always gives both the same type.
            if (this._ultraNumericMinPressure.NumericType == NumericType.Integer)
            {
                condition = this.ValidateNumeric(this._ultraNumericMaxPressure,
                                               (int)this._min_maximumPressure,
                                               (int)this._max_maximumPressure);
            }
            else if (this._ultraNumericMinPressure.NumericType == NumericType.Double)
            {
                condition = this.ValidateNumeric(this._ultraNumericMaxPressure,
                                              this._min_maximumPressure,
                                              this._max_maximumPressure);
            }
            else
            {
                condition = false;
            }

            if (!condition)
            {
                result = false;
            }

            if (result)
            {
                // Read in the same type-dependent way as GetMinimumPressureLimit, so an integer
                // editor is not unboxed as double.
                double minValue = 0;
                if (this._ultraNumericMinPressure.NumericType == NumericType.Double)
                {
                    minValue = (double)this._ultraNumericMinPressure.Value;
                }
                else
                {
                    minValue = (int)this._ultraNumericMinPressure.Value;
                }

                if (this._ultraNumericMinPressure.NumericType == NumericType.Integer)
                {
                    condition = this.ValidateNumeric(this._ultraNumericMaxPressure,
                                                   (int)minValue,
                                                   (int)this._max_maximumPressure);
                }
                else if (this._ultraNumericMinPressure.NumericType == NumericType.Double)
                {
                    condition = this.ValidateNumeric(this._ultraNumericMaxPressure,
                                                  minValue,
                                                  this._max_maximumPressure);
                }
                else
                {
                    condition = false;
                }

                if (!condition)
                {
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// パネル単位のエラー設定
        /// </summary>
        /// <param name="sender">エラーを設定するコントロール</param>
        /// <param name="message">エラーメッセージ</param>
        protected override void SetErrorProvider(Control sender, string message)
        {
            // Marks the control and also adds the message to the shared error list, keyed by the
            // control's TabIndex. Passing an empty message clears the ErrorProvider marker.
            this._errorProvider.SetError(sender, message);
            AddErrorInformationEventArgs error = new AddErrorInformationEventArgs(this);
            error.SenderID = sender.TabIndex;

            error.Message = message;
            this.AddErrorEvent(sender, error);
        }

        /// <summary>
        /// エラーを追加するイベント
        /// </summary>
        /// <param name="sender">イベントの発行元</param>
        /// <param name="e">イベント引数</param>
        private void AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            this.AddErrorMessage(sender, e);
        }

        /// <summary>
        /// ExpandableGroupBoxGraphの展開を閉じたときにレイアウトがずれていたので修正
        /// </summary>
        /// <param name="sender">イベントの発行元</param>
        /// <param name="e">イベント引数</param>
        private void ExpandableGraph_ExpandedStateChanged(object sender, EventArgs e)
        {
            // Restacks the panels after expanding or collapsing. For example, with a
            // parameter-panel height of 100 the graph panel becomes 104 tall, the gradient panel
            // starts 5 pixels below it and fills _ultraPanelMain down to 4 pixels from its bottom,
            // and its settings panel ends 4 pixels above its own bottom.
            this._ultraPanelGeneralparameter.Top = 0;
            this._ultraPanelGraph.Height = (this._ultraPanelGeneralparameter.Top
                                           + this._ultraPanelGeneralparameter.Height
                                           + GRAPH_PANEL_MARGIN_BUTTOM);

            this._ultraPanelGradient.Top = this._ultraPanelGraph.Top + this._ultraPanelGraph.Height + MARGIN_BETWEEN_PANELS;
            this._ultraPanelGradient.Height = (this._ultraPanelMain.Height
                                            - (this._ultraPanelGradient.Top + GRAPH_PANEL_MARGIN_BUTTOM));
            this._ultraPanelGradientSetting.Height = (this._ultraPanelGradient.Height
                                                              - this._ultraPanelGradientSetting.Top
                                                              - GRAPH_PANEL_MARGIN_BUTTOM);
        }

        #region "イベント"

        /// <summary>
        /// DirtyEventのイベントの発行
        /// </summary>
        private void FireDirtyEvent()
        {
            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }

        /// <summary>
        ///  stoptimeのValidate
        /// </summary>
        /// <param name="sender">イベントの発行元</param>
        /// <param name="e">イベント引数</param>
        private void _ultraNumericLCStopTime_ValueChanged(object sender, EventArgs e)
        {
            // The cast fails while the box is empty, and in that case no dirty event is raised;
            // unlike the other editors, this handler never sets _isDirty.
            try
            {
                double stopTime = (double)this._ultraNumericLCStopTime.Value;
            }
            catch (Exception)
            {
                //数値入力ボックスの未入力
                return;
            }

            this.FireDirtyEvent();
        }

        /// <summary>
        /// DirtyEventのDirtyイベントの発行
        /// </summary>
        private void UserControlUI_DirtyEvent()
        {
            this.FireDirtyEvent();
        }

        /// <summary>
        /// ChangeTotalTimeイベントの発行
        /// </summary>
        /// <param name="time">イベントパラメータ</param>
        private void _simpleGradientSettingsUI_ChangeTotalTime(double time)
        {
            try
            {
                // Only in simple mode, where the stop-time editor is read-only, does the child's
                // total time replace the stop time, followed by the same validation a user leaving
                // the field would trigger. Errors such as an empty box are swallowed.
                if (_ultraCheckGradient.Checked)
                {
                    this._ultraNumericLCStopTime.Value = time;
                    Numeric_Leave(this._ultraNumericLCStopTime, new EventArgs());
                }
            }
            catch (Exception)
            {
                //数値入力ボックスの未入力
            }

        }

        /// <summary>
        /// CalvetixNumericEditorのValueChangedイベント
        /// </summary>
        /// <param name="sender">CalvetixNumericEditor</param>
        /// <param name="e">イベント引数</param>
        private void NumericEditor_ValueChanged(object sender, EventArgs e)
        {
            // Shared handler for flow and both pressure editors; it is also raised when UpdateUI
            // writes values, which is why UpdateUI clears the flag afterwards.
            this._isDirty = true;

            this.FireDirtyEvent();
        }

        /// <summary>
        ///  数値型Gridの入力値完了処理
        /// </summary>
        /// <param name="sender">イベントの発行元</param>
        /// <param name="e">イベント引数</param>
        private void Numeric_Leave(object sender, EventArgs e)
        {
            // Dispatches on the editor losing focus. Only a valid flow is sent to the system
            // controller; the two pressures share one validation because each bounds the other.
            if (sender == this._ultraNumericEditorFlow)
            {
                //流量
                if (this.ValidateNumeric(this._ultraNumericEditorFlow
                                       , MethodData.MIN_FLOW
                                       , MethodData.MAX_FLOW))
                {
                    this.ChangeFlowResourceProperty();
                }

                return;
            }

            if (sender == this._ultraNumericLCStopTime)
            {
                this.ValidateLCStopTime();
                return;
            }
            
            if (sender == this._ultraNumericMinPressure)
            {
                this.ValidatePressure();
                return;
            }

            if (sender == this._ultraNumericMaxPressure)
            {
                this.ValidatePressure();
                return;
            }
        }



        /// <summary>
        /// stoptimeのValidate
        /// </summary>
        /// <returns>結果</returns>
        internal bool ValidateLCStopTime()
        {
            // The marker is cleared first, so a passing value leaves no stale error behind.
            this.SetErrorProvider(this._ultraNumericLCStopTime, String.Empty);

            // In simple mode this returns the stop-time value itself, so the lower bound equals
            // the current value; otherwise it returns 0, which is raised to MIN_LC_STOP_TIME.
            // Unchecked, the range is therefore MIN_LC_STOP_TIME to MAX_LC_STOP_TIME.
            double maxValue = this.GetMaxTimeInFlowProgram();

            // A lower bound above the maximum gets its own message naming MAX_LC_STOP_TIME instead
            // of the generic range error.
            if ((MethodData.MAX_LC_STOP_TIME) < maxValue)
            {
                this.SetErrorProvider(this._ultraNumericLCStopTime,
                    String.Format(Properties.Resources.ErrorMessage_InvalidRange_Time_Over_FlowTime,
                                  MethodData.MAX_LC_STOP_TIME));
                return false;
            }

            if (maxValue < (MethodData.MIN_LC_STOP_TIME))
            {
                maxValue = MethodData.MIN_LC_STOP_TIME;
            }

            if (!this.ValidateNumeric(this._ultraNumericLCStopTime,
                                        maxValue,
                                        MethodData.MAX_LC_STOP_TIME))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// FlowProgramの最大timeを取得する
        /// </summary>
        /// <returns></returns>
        private double GetMaxTimeInFlowProgram()
        {
            // Returns 0 in advanced mode or when the box is empty, and otherwise the stop-time
            // editor's value.
            double time = 0;

            if (_ultraCheckGradient.Checked)
            {
                try
                {
                    time = (double)this._ultraNumericLCStopTime.Value;
                }
                catch (Exception)
                {
                    //数値入力ボックスの未入力
                    time = 0;
                }
            }
            return time;
        }

        /// <summary>
        /// _ultraCheckGradient_CheckedChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void _ultraCheckGradient_CheckedChanged(object sender, EventArgs e)
        {
            SimpleGradientSettingsUI.EnumSimpleMethodSettingMode mode = SimpleGradientSettingsUI.EnumSimpleMethodSettingMode.GradientOff;

            // Checked means simple mode: the child switches to GradientOn and stop time is locked,
            // since the child's total time then drives it through
            // _simpleGradientSettingsUI_ChangeTotalTime.
            if (_ultraCheckGradient.Checked)
            {
                mode = SimpleGradientSettingsUI.EnumSimpleMethodSettingMode.GradientOn;

                this._ultraNumericLCStopTime.ReadOnly = true;
            }
            else
            {
                this._ultraNumericLCStopTime.ReadOnly = false;
            }

            this._simpleGradientSettingsUI.SetSimpleMethodSettingsMode(mode);
        }

        #endregion

        #region "resource property"

        /// <summary>
        /// UpdateThisResourceイベントの発火元処理
        /// </summary>
        /// <param name="sender">MethodUIResources</param>
        /// <param name="e">MethodUIResourcesEventArgs</param>
        /// <returns>IUCResourceResult</returns>
        private IUCResourceResult _resources_SetResourcePropertyEvent(object sender, MethodUIResources.MethodUIResourcesEventArgs e)
        {
            // Every resource write made through _resources goes to UpdateThisResource.
            return this.UpdateThisResource(e.Value);
        }

        /// <summary>
        /// このメソッドで更新されたリソースプロパティの監視
        /// </summary>
        /// <param name="keyValue">IUCKeyValue</param>
        /// <returns>結果</returns>
        private IUCResourceResult UpdateThisResource(IUCKeyValue keyValue)
        {
            // Accepts any key value and reports OK with an empty message, without changing this
            // view.
            IUCResourceResult result = new ResourceResult(EResourceResult.OK, string.Empty);

            return result;
        }

        #endregion

        /// <summary>
        /// Writes the flow editor's value into the system controller's flow property, and only when
        /// resources were supplied and a configured module reports port name "A".
        /// </summary>
        private void ChangeFlowResourceProperty()
        {
            if (this._systemControllerResources == null)
            {
                return;
            }

            bool isCreatedPumpA = false;

            foreach (ModuleConfigData mcd in this._configData.ModuleConfigDataList)
            {
                if (mcd.ModulePortName == "A")
                {
                    isCreatedPumpA = true;
                    break;
                }
            }

            if (isCreatedPumpA == false)
            {
                //操作モード(ISO/GE)変更時にすでにFlow値を保持している状態でChange resourceを実施するとFlow値が1/10された上にもう一度検出してしまうバグの対応
                return;
            }

            // The caller runs this only after the flow passed validation, so the editor holds a
            // double here.
            double flow = (double)this._ultraNumericEditorFlow.Value;

            IUCKeyValue modelKeyValue = null;
            IUCResourceResult modelResult = this._systemControllerResources.GetResourceProperty(
                    ResourcePropertyConst.ID_FLOW, out modelKeyValue);

            // If the flow key is missing or not a double key, nothing is written and nothing is
            // logged; a rejected write is logged through NotifyLogEntry.
            IUCKeyValueDouble modelKeyValueDouble = modelKeyValue as IUCKeyValueDouble;
            if (modelKeyValueDouble != null)
            {
                modelKeyValueDouble.Value = flow;
                IUCResourceResult result_flow = this._systemControllerResources.SetResourceProperty(modelKeyValueDouble);
                if (result_flow.ResourceResult != EResourceResult.OK)
                {
                    this.NotifyLogEntry(result_flow.ResultString, result_flow.ResultString);
                }
            }
        }

        /// <summary>
        ///  ログエントリイベント発行
        /// </summary>
        /// <param name="localizedMessage">イベント引数</param>
        /// <param name="enMessage">イベント引数</param>
        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            // The English text always goes to the driver log at error level, even when no LogEntry
            // handler is attached.
            DriverLogger.LogMessage(DriverLogger.LogLevel.Error, enMessage);

            if (this.LogEntry == null)
            {
                return;
            }

            this.LogEntry(localizedMessage, enMessage);
        }

        #endregion
    }
}

/*
 * Hosts the oven method editor: it turns configuration and method XML into control values and
 * turns the controls back into method XML. SetConfigSettings must normally run first, because it
 * stores the ConfigData that every update, read and validation step uses. SetMethodSettings parses
 * MethodData and fills the General, Advanced and Time Program panels through UpdateUI.
 * GetMethodSettings validates the controls, copies them back into the same MethodData, embeds the
 * configuration XML, and serializes the result. The _fireDirtyEventCanceled and _isDirtyFlag
 * fields are shared by the load, validate and event paths, so that values the code sets itself are
 * not reported as user edits.
 */
namespace Calvetix.LCDriver.CBM20A.Oven
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Infragistics.Win.Misc;
    using Calvetix.LCDriver.CBM20A.CommonUI;
    using Calvetix.LCDriver.CommonData;
    using Calvetix.LCDriver.DataHelper;
    using static Calvetix.LCDriver.DataHelper.DataFactory;
    using Calvetix.LCDriver.LCBaseUI;
    using Calvetix.LCDriver.Logger;
    using Calvetix.UniversalControl;
    using Calvetix.UniversalControl.DataInterfaces;
    using Calvetix.UniversalControl.InterfaceAccess;
    using Calvetix.UniversalControl.Types;
    using Calvetix.UniversalControl.ResourceInterfaces;
    using Calvetix.UniversalControl.KeyValueInterfaces;
    using Calvetix.UniversalControl.UI.MethodInterfaces;
    using Calvetix.LCDriver.LCBaseUI.CommonEvent;

    /// <summary>
    /// Oven操作画面クラスです。
    /// </summary>
    public partial class MethodUI : MethodBaseUI, IUCUIMethodBase, IUCUIMethodBaseEvents, IUCIFBase, IUCUIMethodModifyState, IUCUIMethodModifyStateEvents, IUCInterfaceAccessConsumer, IUCInterfaceAccessProvider, IUCResourcesProvider
    {
        /// <summary>
        /// Time Program のエラーコードのベース値です。
        /// </summary>
        private static readonly int TIME_PROGRAM_ERROR_BASE_INDEX = 200;

        /// <summary>
        /// 構成データです。
        /// </summary>
        private ConfigData _configData;

        /// <summary>
        /// メソッドデータです。
        /// </summary>
        private MethodData _data;

        /// <summary>
        /// リードオンリー状態かどうかです。
        /// </summary>
        private bool _isReadOnly;

        /// <summary>
        /// 期待クロマトグラムのトレース情報一覧です。
        /// </summary>
        private System.Collections.Generic.List<IUCExpectedTraceInfo> _traceInfoList;

        /// <summary>
        /// システムコントローラのリソースです。
        /// </summary>
        private IUCResources _systemControllerResources;

        /// <summary>
        /// 期待クロマトグラム更新要求のハンドラが登録されているかどうかです。
        /// </summary>
        private bool _hasUpdateExpectedTraceHandler;

        /// <summary>
        /// リソース処理です。
        /// </summary>
        private MethodUIResourceProcedure _resourceProcedure = new MethodUIResourceProcedure();

        /// <summary>
        /// 操作画面のリソースです。
        /// </summary>
        private MethodUIResources _resources = new MethodUIResources();

        /// <summary>
        /// <see cref="MethodUI"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public MethodUI()
            : this("CalvetixLC")
        {
            // 処理無し
        }

        /// <summary>
        /// <see cref="MethodUI"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="systemType">システムタイプです。</param>
        public MethodUI(string systemType)
        {
            // Stored before anything else because SetConfigSettings reads it later. It hides parts
            // of the UI when it equals "JASPER" and passes it to the Advanced panel; the
            // parameterless constructor supplies "CalvetixLC".
            this._systemType = systemType;

            // Creates and wires every designer control, so it must run before the lines below that
            // touch _ultraExpandableAdvanced and _timeProgramUI.
            InitializeComponent();

            this._helpID = UIHelpProcedure.EnumHelpID.UC_Method_Oven;
            // A creation filter is attached to the Advanced group box, so its UI elements go
            // through CreatingTextUIElement as they are built.
            this._ultraExpandableAdvanced.CreationFilter = new CreatingTextUIElement();

            // Subscribes before the resources are handed to the procedure, so that any later
            // resource write reaches UpdateThisResource.
            this._resources.SetResourcePropertyEvent += this._resources_SetResourcePropertyEvent;
            // The procedure and this control share one MethodUIResources instance, and
            // GetResourceInterface returns that same instance to callers.
            this._resourceProcedure.SetMethodUIResource(this._resources);

            // TimeProgramUI に、派生クラス内容を与える
            this._timeProgramUI.Procedure = new TimeProgramUIProcedure();

            // TimeProgramUI に、『Oven』という情報を与える必要があるので、
            // 派生クラス側でプロパティを介して情報を与える
            this._timeProgramUI.CommandModule = TimeProgramConstant.EnumModule.OvenA;

            // エラーコードのベース値は決まっているので、派生クラスで設定する
            this._timeProgramUI.FormErrorBaseIndex = TIME_PROGRAM_ERROR_BASE_INDEX;
        }

        #region SetConfigSettings

        /// <summary>
        /// 測定開始前の「構成設定」XML情報を与えます。
        /// 通知を受けた客先は、XML情報を画面項目へ適用する処理を行います。
        /// Configuration XML情報で、画面の初期化を行います。
        /// </summary>
        /// <param name="xmlConfigSettings">構成設定のXML情報</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            object objConfig = null;
            // TryParse may succeed yet yield an object of another type; the "as" cast plus null
            // check covers both a parse failure and a wrong root type. On failure the previous
            // configuration is kept and only a log entry is raised.
            bool parseResult = XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out objConfig);
            if (false == parseResult || null == objConfig as ConfigData)
            {
                // The same English text is passed as both the localized and the English message.
                // On this path _configData keeps its previous value.
                this.NotifyLogEntry("error configuration XML", "error configuration XML");
                return;
            }
            // The configuration is replaced only after the parse and the type check both succeed.
            this._configData = objConfig as ConfigData;

            // Header text comes from the model name and the sub text from the tab label, so both
            // follow the configuration that was just loaded.
            base.HeaderText = this._configData.ModelName;
            base.HeaderSubText = this._configData.GetTabLabel();
            // The Advanced panel is told the model because the heat-compensation fields apply only
            // to CTO30A, which is the designer default.
            this._advancedUI.Model = this._configData.Model;

            // DriverタブへのConfigurationの適用終了後に、resourceProcedureにコマンドのリソース情報を保存する
            this._resourceProcedure.CreateCommandList(this._configData);

            // システムタイプを設定する
            this._advancedUI.SystemType = this._systemType;

            // JASPERの場合、「ReadyCheck」「その他」に付属する項目を除外する
            if ("JASPER" == this._systemType)
            {
                // For JASPER the Ready Check label and box are always hidden, and the whole
                // Advanced group is also hidden for the CTO30AS and CTO20A models.
                this._ultraLabelWait.Visible = false;
                this._ultraEditWait.Visible = false;
                if (EnumOvenType.CTO30AS == this._configData.Model
                    || EnumOvenType.CTO20A == this._configData.Model)
                {
                    this._ultraExpandableAdvanced.Visible = false;
                }
            }

            // TimeProgramの情報を設定する
            TimeProgramConstant.EnumModule module = TimeProgramConstant.EnumModule.OvenA;
            // Maps the module port to the time-program module. For example, port C selects OvenC;
            // any port outside A to D keeps the OvenA default set just above.
            EnumModulePort port = this._configData.ModulePort;
            switch (port)
            {
                case EnumModulePort.A:
                    module = TimeProgramConstant.EnumModule.OvenA;
                    break;
                case EnumModulePort.B:
                    module = TimeProgramConstant.EnumModule.OvenB;
                    break;
                case EnumModulePort.C:
                    module = TimeProgramConstant.EnumModule.OvenC;
                    break;
                case EnumModulePort.D:
                    module = TimeProgramConstant.EnumModule.OvenD;
                    break;
                default:
                    break;
            }

            // Replaces the OvenA value the constructor assigned, so the time program addresses the
            // configured port.
            this._timeProgramUI.CommandModule = module;

            // The Time Program panel is shown only when CreateCommandList produced at least one
            // command. A null or empty entry array hides it, and no commands are added.
            if (null == this._resourceProcedure.KeyValueTimeProgramCommand.Entries
                || 0 == this._resourceProcedure.KeyValueTimeProgramCommand.Entries.Length)
            {
                this.IsVisibleTimeProgram = false;
            }
            else
            {
                this.IsVisibleTimeProgram = true;
                // Module type, port number and name come from the resource procedure filled by
                // CreateCommandList above, so this call has to come after that one. The shared
                // _resources is passed along.
                this._timeProgramUI.AddTimeProgramCommandCollection(
                    this._resourceProcedure.KeyValueModuleType.Value,
                    this._resourceProcedure.KeyValueModulePortNo.Value,
                    this._resourceProcedure.KeyValueModuleName.Value,
                    this._resources);
            }

            // NotifyConfigChange runs before NumExpectedTraces is read, so the count reflects this
            // configuration.
            ConfigTraceInfo traceInfo = new ConfigTraceInfo();
            traceInfo.Config = this._configData;
            traceInfo.NotifyConfigChange();
            int traceCount = traceInfo.NumExpectedTraces;
            // The list is rebuilt on every call. Trace numbers are 1-based: with a count of 2,
            // traces 1 and 2 are requested. A trace that throws ArgumentException is skipped,
            // which can make the list shorter than the count and shift later traces to lower
            // indexes.
            this._traceInfoList = new System.Collections.Generic.List<IUCExpectedTraceInfo>();
            for (int n = 0; n < traceCount; n++)
            {
                try
                {
                    this._traceInfoList.Add(traceInfo.GetExpectedTraceInfo(n + 1));
                }
                catch (ArgumentException)
                {
                    // 存在しないトレースでスローされる例外をキャッチしています。
                    // ここではExceptionが返却された場合にトレースを追加しない設計にしています。
                }
            }

            // 画面に表示するデフォルト値を用意
            // MethodSettingsに保存していない設定値も含めて
            // Driver内で保持しているConfigurationから初期値を取得
            if (null == this._data)
            {
                // Runs only when no method data has been loaded yet. It builds a default method
                // XML from the configuration and loads it. SetMethodSettings sees _configData
                // already set, so it does not call back into this method. Any failure is rethrown
                // as an ArgumentException.
                try
                {
                    // Receives the generated default method XML, which is then loaded like any
                    // caller-supplied method.
                    string mode = "";
                    MethodBaseUI.SetDefaultMethodSetting(new ProcessIF(), xmlConfigSettings, out mode);
                    this.SetMethodSettings(mode);
                }
                catch (System.Exception ex)
                {
                    throw ExceptionHelper.CreateArgumentException("error configuration XML", ex, true);
                }
            }
        }

        #endregion SetConfigSettings

        #region SetMethodSettings

        /// <summary>
        /// 測定開始前の「メソッド設定」XML情報を与えます。
        /// 通知を受けた客先は、XML情報を画面項目へ適用する処理を行います。
        /// </summary>
        /// <param name="xmlMethodSettings">メソッド設定のXML情報</param>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            object objData = null;
            bool parseResult = XmlUtil.TryParse(xmlMethodSettings, MethodData.Serializer, out objData);
            // _data is overwritten before the check, so XML that does not yield a MethodData
            // leaves _data null and nothing is loaded into the controls.
            this._data = objData as MethodData;
            if (false == parseResult || null == this._data)
            {
                this.NotifyLogEntry(InvalidMethodLogMessageLocalized, InvalidMethodLogMessageEn);
                return;
            }

            // With no configuration yet, the configuration must come from the XML embedded by
            // GetMethodSettings. Without it the method cannot be shown, so a fatal exception is
            // thrown.
            if (null == this._configData)
            {
                // 構成の確認を行う
                if (string.IsNullOrEmpty(this._data.ConfigurationXml))
                {
                    string message = "Configuration is not setting in method settings xml.";
                    this.NotifyLogEntry(message, message);
                    throw ExceptionHelper.CreateUCFatalException("Configuration is not setting in method settings xml.", true);
                }

                try
                {
                    // This nested SetConfigSettings call finds _data already set, so it does not
                    // build a default method. A UCFatalException is absorbed here and handled by
                    // the null check below; other exceptions propagate.
                    this.SetConfigSettings(this._data.ConfigurationXml);
                }
                catch (UCFatalException)
                {
                    this._configData = null;
                }
            }

            // SetConfigSettings実行でConfigurationを読めないとき
            if (null == this._configData)
            {
                // Reached both when the embedded configuration failed to parse and when loading it
                // threw UCFatalException.
                string message = "Configuration is not setting";
                this.NotifyLogEntry(message, message);
                throw ExceptionHelper.CreateUCFatalException("Configuration is not setting", true);
            }

            // 通知イベント抑止
            this._fireDirtyEventCanceled = true;
            // UpdateUI sets control values, which raise ValueChanged and CheckedChanged. With
            // _fireDirtyEventCanceled set, FireDirtyEvent returns early, so loading does not
            // report a user edit.
            try
            {
                // 画面を更新
                this.UpdateUI();
            }
            finally
            {
                // 通知イベント抑止解除
                this._isDirtyFlag = false;
                // The finally block runs even if UpdateUI throws, so a load always leaves the
                // editor clean and notifications enabled again.
                this._fireDirtyEventCanceled = false;
            }
        }

        #endregion SetMethodSettings

        #region GetMethodSettings

        /// <summary>
        /// メソッド設定のXML情報を取得します。
        /// </summary>
        /// <param name="xmlMethodSettings">メソッド設定のXML情報</param>
        public void GetMethodSettings(out string xmlMethodSettings)
        {
            // Gives GetMethodData an object to write into when no method was ever loaded.
            if (null == this._data)
            {
                this._data = new MethodData();
            }

            // Validation runs on the controls before anything is copied. On failure a
            // DataException is thrown and no XML is produced.
            if (false == this.ValidateMethodSettings())
            {
                throw ExceptionHelper.CreateDataException("ValidateConfigSettings is failed", true);
            }

            // The return value is not checked; GetMethodData as shown always returns true.
            this.GetMethodData();

            // Saving counts as clean, so IsDirty returns false until the next user edit.
            this._isDirtyFlag = false;

            // ConfigDataをシリアライズし文字列にした値を用意
            this._data.ConfigurationXml = XmlUtil.GetSerializedString(ConfigData.Serializer, this._configData);

            // MethodDataをシリアライズ化する
            xmlMethodSettings = XmlUtil.GetSerializedString(MethodData.Serializer, this._data);
        }

        #endregion GetMethodSettings

        #region ValidateMethodSettings

        /// <summary>
        /// 指定したメソッド設定が正当かどうかを検証します。
        /// </summary>
        /// <returns>指定した Oven 設定が正当であれば true。</returns>
        /// <example>ValidateMethodSettings</example>
        public bool ValidateMethodSettings()
        {
            // 通知を抑止
            this._fireDirtyEventCanceled = true;

            // Closing the popup can raise its Closed handler, which writes the chosen valve
            // position into the text box and calls the dirty path. Notifications are already
            // suppressed at that point, so no dirty event fires from this close.
            if (this._ultraPopupControlContainer.IsDisplayed)
            {
                this._ultraPopupControlContainer.Close();
            }

            // Starts true and is only ever cleared. Every validator runs even after an earlier one
            // fails, so all invalid controls get their error text in one pass.
            bool validateResult = true;
            try
            {
                if (!this.ValidateDataGeneralPanel())
                {
                    validateResult = false;
                }

                if (!this._advancedUI.ValidateData())
                {
                    validateResult = false;
                }

                if (!this._timeProgramUI.ValidateData(true))
                {
                    validateResult = false;
                }
            }
            finally
            {
                // エラー後は通知許可
                this._fireDirtyEventCanceled = false;
            }

            // True only if the General panel, the Advanced panel and the time program all passed.
            return validateResult;
        }

        #endregion ValidateMethodSettings

        /// <summary>
        /// ヘルプダイアログを表示します。
        /// </summary>
        public void ShowHelp()
        {
            // Delegates to the base class; the help page follows the _helpID set in the
            // constructor.
            this.ShowHelpDialog();
        }

        /// <summary>
        /// 指定したタブを表示します。
        /// </summary>
        /// <param name="deviceType">デバイスのタイプ</param>
        /// <param name="data">第一データ</param>
        public void ActivateTab(int deviceType, int data)
        {
        }

        #region IUCUIMethodBase メンバ

        /// <summary>
        /// ドライバ情報を要求するイベントハンドラ定義
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// 収集ログにエントリを追加する時に提示するイベントハンドラ定義
        /// </summary>
        public event LogEntryEventHandler LogEntry;

        /// <summary>
        /// 期待クロマトグラム キャッシュの無効化を要求するイベントハンドラ定義
        /// </summary>
        public event UpdateExpectedTraceEventHandler UpdateExpectedTrace;

        /// <summary>
        /// ドライバリクエストを発火する
        /// </summary>
        /// <param name="identifiers">識別子の配列</param>
        /// <param name="driverRequestList">ドライバリクエストの配列</param>
        private void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
        {
            // Raising an event with no subscribers would throw, so the call is skipped when nobody
            // listens.
            if (null != this.DriverRequest)
            {
                // The array is passed by ref, so a handler can replace driverRequestList and the
                // caller sees the replacement.
                this.DriverRequest(identifiers, ref driverRequestList);
            }
        }

        /// <summary>
        /// ログエントリを発火する
        /// </summary>
        /// <param name="strLogMessage">ログ情報</param>
        /// <param name="strENErrorMessage">英語のエラーメッセージ</param>
        private void FireLogEntry(string strLogMessage, string strENErrorMessage)
        {
            // Without subscribers the message goes nowhere from here; NotifyLogEntry has already
            // written it to DriverLogger.
            if (null != this.LogEntry)
            {
                this.LogEntry(strLogMessage, strENErrorMessage);
            }
        }

        /// <summary>
        /// Each read rechecks the event, so the result follows handlers added or removed after
        /// construction.
        /// </summary>
        private bool HasUpdateExpectedTraceHandler
        {
            get
            {
                this.CheckUpdateExpectedTraceHander();
                return this._hasUpdateExpectedTraceHandler;
            }
        }

        /// <summary>
        /// Refreshes the cached flag from the current subscription state;
        /// HasUpdateExpectedTraceHandler calls it on every read.
        /// </summary>
        private void CheckUpdateExpectedTraceHander()
        {
            // true(ハンドラあり), false(ハンドラなし)
            this._hasUpdateExpectedTraceHandler = false;
            if (null != this.UpdateExpectedTrace)
            {
                this._hasUpdateExpectedTraceHandler = true;
            }
        }

        /// <summary>
        /// 期待クロマトグラム キャッシュの更新要求を発火する
        /// </summary>
        /// <param name="nTraceNumber">通知するキャッシュのトレース番号</param>
        /// <param name="dTime">期待クロマトグラムの時刻</param>
        /// <param name="dData">期待クロマトグラムのデータ</param>
        private void FireUpdateExpectedTrace(int nTraceNumber, double[] dTime, double[] dData)
        {
            // Exceptions from handlers are logged as warnings and swallowed, so a failing
            // subscriber does not break a Leave or time-program event.
            if (null != this.UpdateExpectedTrace)
            {
                try
                {
                    this.UpdateExpectedTrace(nTraceNumber, dTime, dData);
                }
                catch (System.Exception exTraceNumber)
                {
                    DriverLogger.LogMessage(DriverLogger.LogLevel.Warn, exTraceNumber.Message);
                }
            }
        }

        #endregion IUCUIMethodBase メンバ

        #region IUCUIMethodModifyState メンバ

        /// <summary>
        /// ダーティ状態を問い合わせる
        /// </summary>
        /// <returns>ダーティ状態</returns>
        public bool IsDirty()
        {
            // Set by FireDirtyEvent when notifications are allowed, and cleared by
            // SetMethodSettings and GetMethodSettings.
            return this._isDirtyFlag;
        }

        /// <summary>
        /// ユーザインターフェース要素をリードオンリー状態に移行する
        /// </summary>
        /// <param name="readOnly">リードオンリー状態にする場合は true</param>
        public void SetReadOnlyMode(bool readOnly)
        {
            // The flag is also read by the check box ValidateCheckState handler and the valve
            // button handler. The check box and valve fields get no ReadOnly setting here; those
            // two handlers keep them from changing.
            this._isReadOnly = readOnly;

            this._ultraNumericOvenTemperature.ReadOnly = readOnly;
            this._ultraNumericLimitTemperature.ReadOnly = readOnly;
            this._advancedUI.SetReadOnlyMode(readOnly);
            this._timeProgramUI.SetReadOnlyMode(readOnly);
        }

        #region IUCUIMethodModifyStateEvents メンバ

        /// <summary>
        /// MethodUIダーティイベント定義
        /// </summary>
        public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent;

        /// <summary>
        /// ダーティイベントを通知する
        /// </summary>
        private void FireDirtyEvent()
        {
            // While suppressed, the dirty flag is not set either, so programmatic changes leave
            // IsDirty unchanged.
            if (this._fireDirtyEventCanceled)
            {
                return;
            }

            this._isDirtyFlag = true;
            if (null != this.DirtyEvent)
            {
                this.DirtyEvent();
            }
        }

        #endregion IUCUIMethodModifyStateEvents メンバ

        #endregion IUCUIMethodModifyState メンバ

        #region IUCInterfaceAccessConsumer メンバ

        /// <summary>
        /// IUCInterfaceAccessProviderに対するアクセスを可能にするためには
        /// インターフェース参照を得られるようにする必要があります
        /// </summary>
        /// <param name="interfaceAccess">インターフェース参照</param>
        public void SetInterfaceAccessProvider(IUCInterfaceAccessProvider interfaceAccess)
        {
            // Each check below returns quietly. The stored resources change only when every step
            // succeeds, and a failure keeps any earlier value.
            if (null == interfaceAccess)
            {
                return;
            }

            IUCResourcesProvider resourceAccess = interfaceAccess as IUCResourcesProvider;
            if (null == resourceAccess)
            {
                // リソースにアクセスできるかどうか
                return;
            }

            // コンフィグパネルのリソースを取得
            IUCResources resources = null;
            // Asks the provider for its resource-properties set, the same ID that this class
            // answers in GetResourceInterface.
            resourceAccess.GetResourceInterface(ResourcePropertyConst.ID_RESOURCE_PROPERTIES, out resources);
            if (null == resources)
            {
                return;
            }

            // モジュールタイプが取得出来ること (※含まれているリソースの妥当性はこのタイミングでは判定しない、コマンドが用意されてから)
            IUCKeyValue moduleType;
            // Only the presence of a readable module type is checked here. The values themselves
            // are not judged at this point.
            if (EResourceResult.OK != resources.GetResourceProperty(ResourcePropertyConst.ID_MODULE_TYPE, out moduleType).ResourceResult)
            {
                return;
            }

            this._systemControllerResources = resources;
        }

        #endregion IUCInterfaceAccessConsumer メンバ

        #region IUCResourcesProvider
        /// <summary>
        /// 要求するリソース一覧を取得します。
        /// </summary>
        /// <param name="identifier">要求するリソースの識別キー</param>
        /// <param name="resources">取得するリソース一覧</param>
        /// <example>GetResourceInterface</example>
        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            // Only the resource-properties ID is answered. Any other identifier gets null.
            if (ResourcePropertyConst.ID_RESOURCE_PROPERTIES == identifier)
            {
                resources = this._resources;
                return;
            }

            resources = null;
        }
        #endregion IUCResourcesProvider

        #region UpdateUI

        /// <summary>
        /// GUIを更新します。
        /// </summary>
        private void UpdateUI()
        {
            // An open valve popup is closed first, so that its Closed handler writes its position
            // before UpdateGeneralPanel sets the text from _data.
            if (this._ultraPopupControlContainer.IsDisplayed)
            {
                this._ultraPopupControlContainer.Close();
            }

            // General
            this.UpdateGeneralPanel();

            // Others
            this.UpdateAdvancedPanel();

            // Time Program
            this.UpdateTimeProgramPanel();

            // エラーの更新
            this.ValidateMethodSettings();

            // Graph
            this.OnUpdateOvenTemperatureExpectedTraceData();
        }

        /// <summary>
        /// 「一般」パネルのGUIを更新します。
        /// </summary>
        private void UpdateGeneralPanel()
        {
            // OVEN 温度設定
            this._ultraCheckUseOven.Checked = this._data.UseTemperatureControl;

            // 「恒温槽温度」入力
            this._ultraNumericOvenTemperature.Value = (int)this._data.Temperature;

            // 「限界温度」入力
            this._ultraNumericLimitTemperature.Value = (int)this._data.MaximumTemperatureLimit;

            // Valve L
            if (this._configData.ValveL_Installed)
            {
                // For an installed valve the model name and stored position are shown, and the
                // drop-down button is enabled so the position popup can be opened.
                this._ultraTextValveL.Text = this.GetValveTypeName(this._configData.ValveL_Model);
                this._ultraTextValvePositonL.Text = string.Format("{0}", this._data.ValveL_Position);
                this._ultraTextValvePositonL.ButtonsRight[0].Enabled = true;
            }
            else
            {
                // An absent valve shows the "None" text in both fields. Its button is disabled,
                // and GetDataGeneralPanel skips the valve, so the stored position is kept.
                this._ultraTextValveL.Text = ValveType.GetValveTypeText(EnumOvenValveModel.None);
                this._ultraTextValvePositonL.Text = ValveType.GetValveTypeText(EnumOvenValveModel.None);
                this._ultraTextValvePositonL.ButtonsRight[0].Enabled = false;
            }

            // Valve R
            if (this._configData.ValveR_Installed)
            {
                this._ultraTextValveR.Text = this.GetValveTypeName(this._configData.ValveR_Model);
                this._ultraTextValvePositonR.Text = string.Format("{0}", this._data.ValveR_Position);
                this._ultraTextValvePositonR.ButtonsRight[0].Enabled = true;
            }
            else
            {
                this._ultraTextValveR.Text = ValveType.GetValveTypeText(EnumOvenValveModel.None);
                this._ultraTextValvePositonR.Text = ValveType.GetValveTypeText(EnumOvenValveModel.None);
                this._ultraTextValvePositonR.ButtonsRight[0].Enabled = false;
            }

            // 画面の調整
            if (EnumOvenType.CTO30AS == this._configData.Model)
            {
                // CTO30AS has no valve group, so the Ready Check row moves up. With a column oven
                // box at Top 100 and Height 80, the label lands at 184, 4 pixels below the box.
                this._ultraGroupBoxValve.Visible = false;
                this._ultraLabelWait.Top = this._ultraGroupBoxColumnOven.Top + this._ultraGroupBoxColumnOven.Height + 4;
            }
            else
            {
                this._ultraGroupBoxValve.Visible = true;
                // The Ready Check row sits 4 pixels below the visible valve group instead.
                this._ultraLabelWait.Top = this._ultraGroupBoxValve.Top + this._ultraGroupBoxValve.Height + 4;
            }

            // エディターボックスの上下座標をラベルに合わせる
            this._ultraEditWait.Top = this._ultraLabelWait.Top;

            //READY CHECK
            this.SetReadyCheckText(this._data.WaitOven);
        }

        /// <summary>
        /// 「その他」パネルのGUIを更新します。
        /// </summary>
        private void UpdateAdvancedPanel()
        {
            // Packs the Ready Check and heat-compensation values into the form the Advanced panel
            // expects. The panel shows them; it does not share _data.
            AdvancedUI.AdvancedData advancedData = new AdvancedUI.AdvancedData();
            advancedData.WaitOven = this._data.WaitOven;
            advancedData.HeatCompensationMode = this._data.HeatCompensationModeType;
            advancedData.HeatCompensationFlow = this._data.HeatCompensationFlow;
            this._advancedUI.UpdateUI(advancedData);
        }

        /// <summary>
        /// 「Time Program」パネルのGUIを更新します。
        /// </summary>
        private void UpdateTimeProgramPanel()
        {
            // Passes the stored time program to the panel for display.
            TimeProgramUI.TimeProramUIData TimeProgramUIData = new TimeProgramUI.TimeProramUIData();
            TimeProgramUIData.TimeProgram = this._data.TimeProgram;
            this._timeProgramUI.UpdateUI(TimeProgramUIData);
        }

        #endregion UpdateUI

        #region GetMethodData

        /// <summary>
        /// <see cref="MethodUI"/> より <see cref="MethodData"/> を取得します。
        /// </summary>
        /// <returns>操作画面からの取得に成功した場合は true、それ以外は false。</returns>
        private bool GetMethodData()
        {
            // Each panel writes its own fields into _data; the order does not affect the values.
            // The method returns true whatever the panels hold.
            this.GetDataGeneralPanel();
            this.GetDataAdvancedPanel();
            this.GetDataTimeProgramPanel();

            return true;
        }

        /// <summary>
        /// 「一般」パネルの GUIから_dataへ値を格納します。
        /// </summary>
        private void GetDataGeneralPanel()
        {
            // OVEN 温度設定
            this._data.UseTemperatureControl = this._ultraCheckUseOven.Checked;

            // With the oven on, the editor values are unboxed into _data. An empty editor throws
            // NullReferenceException during unboxing and falls back to the minimum constants.
            if (this._ultraCheckUseOven.Checked)
            {
                // 「恒温槽温度」入力
                try
                {
                    this._data.Temperature = (int)this._ultraNumericOvenTemperature.Value;
                }
                catch (NullReferenceException)
                {
                    // Fallback used only when the temperature editor holds no value.
                    this._data.Temperature = MethodData.MIN_OVEN_TEMPERATURE;
                }

                // 「限界温度」入力
                try
                {
                    this._data.MaximumTemperatureLimit = (int)this._ultraNumericLimitTemperature.Value;
                }
                catch (NullReferenceException)
                {
                    this._data.MaximumTemperatureLimit = MethodData.MIN_OVEN_TEMPERATURE_LIMIT;
                }
            }
            else
            {
                // 「恒温槽温度」入力
                this._data.Temperature = MethodData.INIT_OVEN_TEMPERATURE_LIMIT;

                // 「限界温度」入力
                if (EnumOvenType.CTO30A == this._configData.Model)
                {
                    // With the oven off, the temperature is reset to a constant and the limit to
                    // the model's maximum, CTO30A having its own maximum.
                    this._data.MaximumTemperatureLimit = MethodData.MAX_OVEN_TEMPERATURE_LIMIT_CTO30A;
                }
                else
                {
                    this._data.MaximumTemperatureLimit = MethodData.MAX_OVEN_TEMPERATURE_LIMIT;
                }
            }

            // Valve L
            if (this._configData.ValveL_Installed)
            {
                // Text that is not an integer, such as the "None" text, stores position 0. A valve
                // that is not installed leaves the stored position untouched.
                int valveL_Position = 0;
                if (!int.TryParse(this._ultraTextValvePositonL.Text, out valveL_Position))
                {
                    valveL_Position = 0;
                }

                this._data.ValveL_Position = valveL_Position;
            }

            // Valve R
            if (this._configData.ValveR_Installed)
            {
                int valveR_Position = 0;
                if (!int.TryParse(this._ultraTextValvePositonR.Text, out valveR_Position))
                {
                    valveR_Position = 0;
                }

                this._data.ValveR_Position = valveR_Position;
            }
        }

        /// <summary>
        /// 「その他」パネルのGUIから_dataへ値を格納します。
        /// </summary>
        private void GetDataAdvancedPanel()
        {
            // Ready Check is always copied back. The heat-compensation values are copied only for
            // CTO30A, so other models keep whatever the loaded method held.
            AdvancedUI.AdvancedData advancedData = null;
            this._advancedUI.GetData(out advancedData);
            this._data.WaitOven = advancedData.WaitOven;

            if (EnumOvenType.CTO30A == this._configData.Model)
            {
                this._data.HeatCompensationModeType = advancedData.HeatCompensationMode;
                this._data.HeatCompensationFlow = advancedData.HeatCompensationFlow;
            }
        }

        /// <summary>
        /// 「Time Program」パネルから_dataへ値を格納します。
        /// </summary>
        private void GetDataTimeProgramPanel()
        {
            // The time program is read with the same true flag used by ValidateMethodSettings, and
            // the panel's result replaces the stored program.
            TimeProgramUI.TimeProramUIData TimeProgramUIData = null;
            this._timeProgramUI.GetData(out TimeProgramUIData, true);
            this._data.TimeProgram = TimeProgramUIData.TimeProgram;
        }

        #endregion GetMethodData

        #region ValidateDataGeneralPanel

        /// <summary>
        /// 「一般」パネルのGUI状態を検証します。
        /// </summary>
        /// <returns>「一般」パネルのGUI状態が正当であれば true。</returns>
        private bool ValidateDataGeneralPanel()
        {
            // Both checks run even when the first fails, so both editors get their error state
            // refreshed.
            bool validateResult = true;

            if (!this.ValidateOvenTemperature())
            {
                validateResult = false;
            }

            if (!this.ValidateLimit())
            {
                validateResult = false;
            }

            return validateResult;
        }

        /// <summary>
        /// 分析温度の値が正当であるかどうかを検証します。
        /// </summary>
        /// <returns>分析温度の値が正当であれば true。</returns>
        private bool ValidateOvenTemperature()
        {
            // With the oven off, the editor is disabled. Its error is cleared with an empty
            // message, and the value counts as valid.
            if (!this._ultraCheckUseOven.Checked)
            {
                this.SetErrorProvider(this._ultraNumericOvenTemperature, string.Empty);
                return true;
            }

            bool validateResult = true;

            // 恒温槽温度設定
            if (EnumOvenType.CTO30A == this._configData.Model)
            {
                // CTO30A has its own upper bound; every other model uses MAX_OVEN_TEMPERATURE. The
                // lower bound is shared.
                validateResult = this.ValidateNumeric(
                    this._ultraNumericOvenTemperature, MethodData.MIN_OVEN_TEMPERATURE, MethodData.MAX_OVEN_TEMPERATURE_CTO30A);
            }
            else
            {
                validateResult = this.ValidateNumeric(
                    this._ultraNumericOvenTemperature, MethodData.MIN_OVEN_TEMPERATURE, MethodData.MAX_OVEN_TEMPERATURE);
            }

            return validateResult;
        }

        /// <summary>
        /// 限界温度の値が正当であるかどうかを検証します。
        /// </summary>
        /// <returns>限界温度の値が正当であれば true。</returns>
        private bool ValidateLimit()
        {
            // 限界温度設定
            if (!this._ultraCheckUseOven.Checked)
            {
                // Same rule as for the temperature: with the oven off, any error is cleared and
                // the check passes.
                this.SetErrorProvider(this._ultraNumericLimitTemperature, string.Empty);
                return true;
            }

            // 限界温度設定
            bool validateResult = true;
            if (EnumOvenType.CTO30A == this._configData.Model)
            {
                // The limit range also depends on the model, with CTO30A using its own maximum.
                validateResult = this.ValidateNumeric(
                    this._ultraNumericLimitTemperature, MethodData.MIN_OVEN_TEMPERATURE_LIMIT, MethodData.MAX_OVEN_TEMPERATURE_LIMIT_CTO30A);
            }
            else
            {
                validateResult = this.ValidateNumeric(
                    this._ultraNumericLimitTemperature, MethodData.MIN_OVEN_TEMPERATURE_LIMIT, MethodData.MAX_OVEN_TEMPERATURE_LIMIT);
            }

            return validateResult;
        }

        #endregion ValidateDataGeneralPanel

        /// <summary>
        /// コントロールにエラーを表示する GUI部品を設定します。
        /// </summary>
        /// <param name="sender">対象となるクラス</param>
        /// <param name="message">エラーメッセージ</param>
        protected override void SetErrorProvider(Control sender, string message)
        {
            // CalvetixNumericEditor shows its own error text; other controls use the shared
            // ErrorProvider. In both cases the error is also registered by tab index.
            if (!(sender is Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor))
            {
                this._errorProvider.SetError(sender, message);
            }
            else
            {
                ((Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor)sender).ErrorText = message;
            }

            // エラーの登録
            AddErrorInformationEventArgs args = new AddErrorInformationEventArgs(this);
            // The control's TabIndex identifies the entry in the error list. Empty messages are
            // passed on as well, as the oven-off paths above use.
            args.SenderID = sender.TabIndex;
            args.Message = message;
            this.AddErrorEvent(sender, args);
        }

        #region CalvetixLC 専用

        /// <summary>
        /// バルブモデルをバルブのタイプ文字列へ変換
        /// </summary>
        /// <param name="valveType">バルブモデル</param>
        private string GetValveTypeName(EnumOvenValveModel valveType)
        {
            // Thin wrapper so both valve fields share one conversion from model to display text.
            return ValveType.GetValveTypeText(valveType);
        }

        /// <summary>
        /// エラーイベントの処理です。
        /// </summary>
        /// <param name="sender">エラーイベントトリガータ</param>
        /// <param name="e">エラーイベントデータ</param>
        private void AddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            // Errors coming from the Advanced panel get the Advanced group header added as a
            // section name before the base class records them.
            if (e.Parent == this._advancedUI)
            {
                e.AddSectionName(this._ultraExpandableAdvanced.Text);
            }

            this.AddErrorMessage(sender, e);
        }

        #endregion CalvetixLC 専用

        #region Event

        #region General

        /// <summary>
        /// ユーザーコントロールUIに対するDirtyEventイベントを受け取る用のイベントハンドラー
        /// </summary>
        private void UserControlUI_DirtyEvent()
        {
            // Shared entry point for child controls, editors and the popup; it just forwards to
            // FireDirtyEvent.
            this.FireDirtyEvent();
        }

        /// <summary>
        /// 恒温槽温度のチェックボックスの値が更新された時のイベントを処理します。
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">イベント引数</param>
        private void _ultraCheckUseOven_CheckedChanged(object sender, EventArgs e)
        {
            // Marks the method dirty (unless suppressed) before enabling or disabling every
            // oven-dependent control and the Advanced panel.
            this.UserControlUI_DirtyEvent();

            // Warm-upボックスの土台となる
            this._advancedUI.SetColumnOven(this._ultraCheckUseOven.Checked);
            this._ultraNumericOvenTemperature.Enabled = this._ultraCheckUseOven.Checked;
            this._ultraNumericLimitTemperature.Enabled = this._ultraCheckUseOven.Checked;
            this._ultraEditWait.Enabled = this._ultraCheckUseOven.Checked;
            this._ultraLabelOvenTemperature.Enabled = this._ultraCheckUseOven.Checked;
            this._ultraLabelLimitTemperature.Enabled = this._ultraCheckUseOven.Checked;
            this._ultraLabelOvenTemperatureUnit.Enabled = this._ultraCheckUseOven.Checked;
            this._ultraLabelTeperatureLimit.Enabled = this._ultraCheckUseOven.Checked;
            this._ultraLabelWait.Enabled = this._ultraCheckUseOven.Checked;
            this._advancedUI.Enabled = this._ultraCheckUseOven.Checked;

            // Revalidates so that errors vanish as soon as the oven is switched off, and reappear
            // when it is switched on with bad values.
            this.ValidateMethodSettings();
        }

        /// <summary>
        /// _isReadOnly状態の場合は、恒温槽温度のCheckStateに戻す
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">イベント引数</param>
        private void _ultraCheckUseOven_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            // In read-only mode the requested state is replaced by the current one, so clicks
            // leave the box unchanged.
            if (this._isReadOnly)
            {
                e.NewCheckState = this._ultraCheckUseOven.CheckState;
            }
        }

        /// <summary>
        /// 温度設定、上限温度の任意の数値が更新された場合に通知するイベントハンドラです。
        /// </summary>
        /// <param name="sender">数値入力エリア(単数or複数判定用)</param>
        /// <param name="e">イベント引数</param>
        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            // Any edit of either temperature editor marks the method dirty; validation waits for
            // Leave.
            this.UserControlUI_DirtyEvent();
        }

        /// <summary>
        /// 温度設定、上限温度の入力エリアからフォーカスが外れた場合のイベントハンドラです。
        /// </summary>
        /// <param name="sender">数値入力エリア(単数or複数判定用)</param>
        /// <param name="e">イベント引数</param>
        private void Numeric_Leave(object sender, EventArgs e)
        {
            // 恒温槽温度の時だけ処理する
            if (sender == this._ultraNumericOvenTemperature)
            {
                // Only the oven temperature feeds the expected trace, and only a valid value
                // triggers a redraw. The limit editor is validated without one.
                if (this.ValidateOvenTemperature())
                {
                    this.OnUpdateOvenTemperatureExpectedTraceData();
                }

                return;
            }

            // 限界温度の設定では、ExpectedTraceDataを行わない
            if (sender == this._ultraNumericLimitTemperature)
            {
                this.ValidateLimit();
            }
        }

        /// <summary>
        /// 期待クロマトグラムキャッシュの更新データを作成して、更新要求イベントを発行します。
        /// </summary>
        /// <remarks>
        /// iTemperatureに不正なデータが入っている時は処理を終了しますが
        /// 戻り値での制御は行っていません。
        /// </remarks>
        private void OnUpdateOvenTemperatureExpectedTraceData()
        {
            // Skips the work when nobody listens for trace updates.
            if (!this.HasUpdateExpectedTraceHandler)
            {
                // ハンドラが無い場合は処理しない
                return;
            }

            // An invalid time program stops the update without any error output.
            if (!this._timeProgramUI.ValidateData(false))
            {
                // カラム温度の時間プログラムが不正な値ならば処理しない
                return;
            }

            // Unboxing fails with NullReferenceException when the editor is empty and with
            // InvalidCastException when the boxed value is not an int. Both cases end the update
            // quietly.
            double temp = 0;
            try
            {
                temp = (int)this._ultraNumericOvenTemperature.Value;
            }
            catch (InvalidCastException)
            {
                return;
            }
            catch (NullReferenceException)
            {
                return;
            }

            TimeProgramUI.TimeProramUIData timeProgram = null;
            this._timeProgramUI.GetData(out timeProgram, false);

            if (null == timeProgram)
            {
                // カラム温度の時間プログラムが不正ならば処理しない
                return;
            }

            double[] time = null;
            double[] data = null;
            // Only trace number 1 is built; its entry sits at index 0 of _traceInfoList.
            int n = 1;
            // The list is null before the first SetConfigSettings, and empty when no trace could
            // be read.
            if (null == this._traceInfoList || this._traceInfoList.Count < n)
            {
                return;
            }

            try
            {
                // The first trace must be an ExpectedTraceInfoHelper of the oven-temperature type;
                // otherwise nothing is sent.
                ExpectedTraceInfoHelper helper = this._traceInfoList[n - 1] as ExpectedTraceInfoHelper;
                if (null == helper || helper.TraceType != EnumExpectedTraceType.OvenTemperature)
                {
                    return;
                }

                TraceDataCreator.ExpectedTraceParameter param = new TraceDataCreator.ExpectedTraceParameter();
                param.Temperature = temp;
                param.TimeProgram = timeProgram.TimeProgram;
                // Fills time and data from the configuration, the start temperature and the time
                // program.
                TraceDataCreator.CreateExpectedTraceData(this._configData, param, helper, out time, out data);
            }
            catch (IndexOutOfRangeException)
            {
                return;
            }

            // Reached only after the arrays were built, and sent as trace number 1.
            this.FireUpdateExpectedTrace(n, time, data);
        }

        /// <summary>
        /// ポジションのボタンが押されたときに呼ばれるメソッド
        /// ポジションの表示と現在選択されているポジションを表示する
        /// </summary>
        /// <param name="sender">ウインドウ</param>
        /// <param name="e">EditorButtonEventArgsクラス</param>
        private void _ultraTextValvePositonL_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // In read-only mode the button opens nothing, so the position cannot change.
            if (this._isReadOnly)
            {
                return;
            }

            IValvePopupControlContainer valveUI = null;
            bool isValveL = false;
            // -1 is passed to the popup when the field text is not a number.
            int valvePosition = -1;
            EnumOvenValveModel valveModel = EnumOvenValveModel.None;

            // Both valve buttons share this handler, so the sender decides which valve's model and
            // position are used.
            if (sender == this._ultraTextValvePositonL)
            {
                if (this._configData.ValveL_Installed)
                {
                    valveModel = this._configData.ValveL_Model;
                    isValveL = true;
                    if (!int.TryParse(this._ultraTextValvePositonL.Text, out valvePosition))
                    {
                        valvePosition = -1;
                    }
                }
            }
            else if (sender == this._ultraTextValvePositonR)
            {
                if (this._configData.ValveR_Installed)
                {
                    valveModel = this._configData.ValveR_Model;
                    isValveL = false;
                    if (!int.TryParse(this._ultraTextValvePositonR.Text, out valvePosition))
                    {
                        valvePosition = -1;
                    }
                }
            }

            // Also reached when the clicked valve is not installed, since the model then stays
            // None.
            if (valveModel == EnumOvenValveModel.None)
            {
                return;
            }

            // バルブモデルによってポップアップ画面を振り分ける
            switch (valveModel)
            {
                // The model decides which popup is shown: FCV12AH, FCV32AH and FCV36AH use one,
                // FCV14AH and FCV34AH the other. Any other model opens nothing.
                case EnumOvenValveModel.FCV12AH:
                case EnumOvenValveModel.FCV32AH:
                case EnumOvenValveModel.FCV36AH:
                    valveUI = new FCV12_ValveSettingPopUpUI();
                    break;
                case EnumOvenValveModel.FCV14AH:
                case EnumOvenValveModel.FCV34AH:
                    valveUI = new FCV14_ValveSettingPopUpUI();
                    break;
                default:
                    return;
            }

            // IsValveL tells the Closed handler which text box receives the chosen position.
            valveUI.IsValveL = isValveL;
            valveUI.UpdateUI(valvePosition);

            // Valve選択画面の表示
            Control popup = valveUI as Control;
            // The style is applied before the popup is attached and shown.
            AppStyleProcedure.SetStyle(popup);
            this._ultraPopupControlContainer.PopupControl = popup;
            this._ultraPopupControlContainer.Show();
        }

        /// <summary>
        /// ポップアップが閉じられたときのイベントハンドラメソッド
        /// 現在選択されているポジションを取得し、コントロールへ適用する
        /// </summary>
        /// <param name="sender">UltraPopupControlContaine</param>
        /// <param name="e">EventArgs</param>
        private void _ultraPopupControlContainer_Closed(object sender, EventArgs e)
        {
            // Null when the popup is not a valve popup, in which case nothing is written back or
            // disposed.
            IValvePopupControlContainer waterDryerValveUI = this._ultraPopupControlContainer.PopupControl as IValvePopupControlContainer;
            if (null == waterDryerValveUI)
            {
                return;
            }

            // Valveのポジションを設定
            int position = waterDryerValveUI.GetData();

            // Writes the chosen position into the field of the valve the popup was opened for.
            if (waterDryerValveUI.IsValveL)
            {
                this._ultraTextValvePositonL.Text = string.Format("{0}", position);
            }
            else
            {
                this._ultraTextValvePositonR.Text = string.Format("{0}", position);
            }

            // ユーザーコントロールのDispose
            this._ultraPopupControlContainer.PopupControl.Dispose();

            // Runs after the popup is disposed. During ValidateMethodSettings or UpdateUI
            // notifications are suppressed, so a forced close there does not mark the method
            // dirty.
            this.UserControlUI_DirtyEvent();
        }

        /// <summary>
        /// ポップアップが開かれたときのイベントハンドラメソッド
        /// ポジションの選択を行う
        /// </summary>
        /// <param name="sender">UltraPopupControlContaine</param>
        /// <param name="e">EventArgs</param>
        private void _ultraPopupControlContainer_Opened(object sender, EventArgs e)
        {
            // Moves focus into the popup if it does not already hold it.
            UltraPopupControlContainer container = sender as UltraPopupControlContainer;
            if (null != container)
            {
                if (!container.PopupControl.ContainsFocus)
                {
                    container.PopupControl.Focus();
                }
            }
        }
        #endregion General

        #region Advanced

        /// <summary>
        /// Warm-up：ON/OFF切換イベントの処理を行います。
        /// </summary>
        /// <param name="sender">AdvancedUI</param>
        /// <param name="e">WaitOvenEventArgs</param>
        private void ChangeWaitSetting(object sender, AdvancedUI.WaitOvenEventArgs e)
        {
            // Keeps the read-only Ready Check box on the General panel in step with the Advanced
            // panel toggle.
            this.SetReadyCheckText(e.WaitOven);
        }

        /// <summary>
        /// WarmUp：状態を示すTextboxの文字列を設定します。
        /// </summary>
        /// <param name="waitOven">Warm-up：ON/OFF</param>
        private void SetReadyCheckText(bool waitOven)
        {
            // The text comes from the resources, so it follows the UI language.
            if (waitOven)
            {
                this._ultraEditWait.Text = Oven.Properties.Resources.Oven_ReadyCheckOn;
            }
            else
            {
                this._ultraEditWait.Text = Oven.Properties.Resources.Oven_ReadyCheckOff;
            }
        }
        #endregion Advanced

        #region Time Program

        /// <summary>
        /// TP変更のイベントを受け取ります。
        /// </summary>
        /// <param name="sender">イベントの発行者</param>
        /// <param name="e">引数</param>
        private void _timeProgramUI_UpdateTimeProgram(Control sender, TimeProgramUI.UpdateTimeProgramEventArgs e)
        {
            // Every time-program change redraws the expected oven temperature trace.
            this.OnUpdateOvenTemperatureExpectedTraceData();
        }
        #endregion Time Program

        #region Others

        /// <summary>
        /// その他のパネルを開いたときのイベント
        /// </summary>
        /// <param name="sender">イベント発生者</param>
        /// <param name="e">イベント引数</param>
        private void _ultraExpandableAdvanced_ExpandedStateChanged(object sender, EventArgs e)
        {
            // Only the expanding of this group box resizes it: the height becomes the Advanced
            // panel height plus EXPANDABLE_HEADER_HEIGHT. Collapsing is left to the group box.
            UltraExpandableGroupBox expandableGroupBox = sender as UltraExpandableGroupBox;

            // 展開時は内容に合わせて高さを調整する
            if ((null != expandableGroupBox) && expandableGroupBox.Expanded && (sender == this._ultraExpandableAdvanced))
            {
                this._ultraExpandableAdvanced.Height = this._advancedUI.Height + EXPANDABLE_HEADER_HEIGHT;
            }
        }

        #endregion Others

        #region Resource Procedure

        /// <summary>
        /// カラム温度に関連するリソースに変更があった場合に呼ばれるイベントです。
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">変更リソース</param>
        /// <returns>リソース情報</returns>
        private IUCResourceResult _resources_SetResourcePropertyEvent(object sender, MethodUIResources.MethodUIResourcesEventArgs e)
        {
            // Always reports OK; values this class does not handle are ignored, not rejected.
            this.UpdateThisResource(e.Value);
            return new ResourceResult(EResourceResult.OK, string.Empty);
        }

        /// <summary>
        /// カラム温度に関連するリソースに変更があった場合に呼ばれるメソッドです。
        /// リソース制御によりこちらが書き込まれた値ではなくて、
        /// ドライバー側から能動的に書き込まれた値はここで処理を行います。
        /// </summary>
        /// <param name="keyValue">リソース情報</param>
        private void UpdateThisResource(IUCKeyValue keyValue)
        {
            // Only a double-valued flow property is kept in the resource procedure. Other IDs or
            // value types are dropped.
            if ((ResourcePropertyConst.ID_FLOW == keyValue.ID) && (keyValue is IUCKeyValueDouble))
            {
                this._resourceProcedure.KeyValueFlow.Value = ((IUCKeyValueDouble)keyValue).Value;
            }
        }

        #endregion Resource Procedure

        #region DriverRequest

        /// <summary>
        /// ログエントリを記録する
        /// </summary>
        /// <param name="localizedMessage">エラーメッセージ(日本語)</param>
        /// <param name="enMessage">エラーメッセージ(英語)</param>
        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            // ログには英語のメッセージを記録し、両方のメッセージをクライアントへ通知する
            DriverLogger.LogMessage(DriverLogger.LogLevel.Error, enMessage);
            // The English text goes to the driver log, and both texts go to any LogEntry
            // listeners.
            this.FireLogEntry(localizedMessage, enMessage);
        }

        #endregion DriverRequest

        #endregion Event
    }
}

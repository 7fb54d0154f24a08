/*
 * Hosts the method editor for an RI detector: it turns configuration and method XML from the
 * system controller into control values, and turns the edited controls back into method XML.
 * Configuration normally arrives first through SetConfigSettings, which stores the parsed
 * ConfigData, adapts the sub-panels and time program to the model and port, and loads a default
 * method when none is set yet. SetMethodSettings parses method XML, falls back to the
 * configuration embedded in it, and pushes values out through UpdateUI while change events are
 * suppressed. GetMethodSettings validates every section, reads each panel back into the shared
 * MethodData and embeds the current configuration. Child panels report edits through one dirty
 * handler and errors through AddErrorEvent, which tags each error with its section title.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Windows;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.Logger;
using Calvetix.LCDriver.CBM20A.CommonUI;
using CalvetixNumericEditor = Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor;


namespace Calvetix.LCDriver.CBM20A.RID
{
    /// <summary>
    /// メソッド編集 UI モジュール クラス
    /// </summary>
    public class MethodUI : Calvetix.LCDriver.CBM20A.CommonUI.MethodBaseUI
        , Calvetix.UniversalControl.UI.MethodInterfaces.IUCUIMethodBase // メソッド UI(メソッドエディタ UIからの使用)
        , Calvetix.UniversalControl.UI.MethodInterfaces.IUCUIMethodModifyState // メソッド変更状態検出 UI(メソッドコレクションファイル編集 UIからの使用)
        , Calvetix.UniversalControl.InterfaceAccess.IUCInterfaceAccessConsumer
        , Calvetix.UniversalControl.InterfaceAccess.IUCInterfaceAccessProvider
        , Calvetix.UniversalControl.ResourceInterfaces.IUCResourcesProvider
    {
        #region 定数(private)
        /// <summary>
        /// 初期化エラー メッセージ定数(CommonResource クラス内のエラー用(文字列配列)の配列インデックスと対応づけられている)
        /// 列挙型の値にオフセット(この定数の値)を足して使ってください
        /// </summary>
        private static readonly int TIME_PROGRAM_ERROR_BASE_INDEX = 1000;
        #endregion

        #region メンバ変数(private)
        /// <summary>
        /// 機器構成クラス(DetectorRi の機器構成値クラス)
        /// </summary>
        private ConfigData _configData;

        /// <summary>
        /// メソッドデータクラス
        /// </summary>
        private MethodData _data;

        /// <summary>
        /// 読み取り専用フラグ
        /// </summary>
        private bool _isReadOnly;

        /// <summary>
        /// 予想ラベル情報リスト
        /// </summary>
        private List<Calvetix.UniversalControl.DataInterfaces.IUCExpectedTraceInfo> _traceInfoList;
        
        /// <summary>
        /// システムコントローラから渡されるリソースにアクセスするインターフェイス
        /// </summary>
        private Calvetix.UniversalControl.ResourceInterfaces.IUCResources _systemControllerResources;

        /// <summary>
        /// UpdateExpectedTrace イベントハンドラ登録フラグ
        /// </summary>
        private bool _hasUpdateExpectedTraceHandler;
        #endregion

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public MethodUI() : this( "CalvetixLC" )
        {
        }

        /// <summary>
        /// リソース情報のプロシージャクラスのインスタンス
        /// </summary>
        private MethodUIResourceProcedure _resourceProcedure = new MethodUIResourceProcedure();

        /// <summary>
        /// リソース情報 定数(CBM20A)
        /// </summary>
        private Calvetix.LCDriver.DataHelper.MethodUIResources _resources = new Calvetix.LCDriver.DataHelper.MethodUIResources();
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="systemType">システムタイプ</param>
        public MethodUI(string systemType)
        {
            // デバイスタイプをプロパティにセット
            _systemType = systemType;

            // Must run before everything below, because every following statement touches controls
            // that InitializeComponent creates.
            InitializeComponent();

            // ヘルプファイル用IDを設定
            _helpID = UIHelpProcedure.EnumHelpID.UC_Method_Detector_RIDetector;

            // All four expandable sections, including autopurge, get their own
            // CreatingTextUIElement instance as creation filter.
            _ultraExpandableAdvanced.CreationFilter = new CreatingTextUIElement();
            _ultraExpandableRecorderSettings.CreationFilter = new CreatingTextUIElement();
            _ultraExpandableRecycleValve.CreationFilter = new CreatingTextUIElement();
            _ultraExpandableAutopurgeSettings.CreationFilter = new CreatingTextUIElement();

            // Links the shared _resources object to the procedure before any configuration
            // arrives. GetResourceInterface later hands out this same instance, so it must not be
            // replaced after construction.
            _resourceProcedure.SetMethodUIResource(_resources);

            // タイムプログラムのプロシージャ追加
            _timeProgramUI.Procedure = new TimeProgramUIProcedure();
            // This is an initial value only; SetConfigSettings replaces it with RID_A or RID_B from
            // the configuration.
            _timeProgramUI.CommandModule = TimeProgramConstant.EnumModule.RID_A;

            // The time program UI adds its own error enum values to this offset when it looks up
            // form error messages.
            _timeProgramUI.FormErrorBaseIndex = TIME_PROGRAM_ERROR_BASE_INDEX; 

            //「アナログ出力の Range」の状態を「補助検出器の Range」に反映させるために、MethodUIからAdvancedUI、RecorderSettingsに渡しておく
            _recorderSettingsUI.RefAdvancedUI = _advancedUI;

           //　計測終了時間オプション
            if (!OptionalSettings.Settings.DetectorAcqEndTimeEnabled)
            {
                // With the end-time option off, the acquisition group box is hidden and replaced
                // by a single check box carrying the same caption. The general settings panel is
                // then moved up to sit 5 pixels below that check box; for example, Top 10 and
                // Height 20 give a new Top of 35.
                _ultraGroupBoxAcquisition.Visible = OptionalSettings.Settings.DetectorAcqEndTimeEnabled;
                _ultraCheckNoEndTimeAcqOn.Visible = !OptionalSettings.Settings.DetectorAcqEndTimeEnabled;
                _ultraCheckNoEndTimeAcqOn.Text = _ultraCheckDataAcquisition.Text;
                _generalSettingsUI.Top = _ultraCheckNoEndTimeAcqOn.Top + _ultraCheckNoEndTimeAcqOn.Height + 5;
            }
            // Same swap as above for the method-stop-time option, so the acquisition group box
            // stays visible only when both options are on. GetMethodData relies on this when it
            // chooses which check box to read.
            if (!OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                _ultraGroupBoxAcquisition.Visible = false;
                _ultraCheckNoEndTimeAcqOn.Visible = true;
                _ultraCheckNoEndTimeAcqOn.Text = _ultraCheckDataAcquisition.Text;
                _generalSettingsUI.Top = _ultraCheckNoEndTimeAcqOn.Top + _ultraCheckNoEndTimeAcqOn.Height + 5;
            }
        }

        #region メソッド（public）
        /// <summary>
        /// 機器構成情報をセットするメソッド
        /// </summary>
        /// <param name="xmlConfigSettings">機器構成の設定情報（XML形式）</param>
        /// <exception cref="Calvetix.UniversalControl.Types.UCFatalException">In case of an unexpected exception in the UI module</exception>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            // 機器構成スキーマのバージョンチェック
            // ConfigData クラスが行っているので、やる必要はない

            // 機器構成を解析して保持
            // システムコントローラーからもらった XML を object に変換
            object configObj = null;
            // A parse failure is only logged and leaves _configData as it was, so null until a
            // valid configuration is set; SetMethodSettings uses that null to detect a missing
            // configuration.
            bool isParsed = XmlUtil.TryParse(xmlConfigSettings, ConfigData.Serializer, out configObj);

            // 逆シリアライト化したデータを、ConfigData へキャストして、クラスにセット
            ConfigData configData = configObj as ConfigData;

            // A parse that succeeds but yields some other type is handled the same way as a failed
            // parse.
            if (!isParsed || configData == null)
            {
                this.NotifyLogEntry("error configuration XML", "error configuration XML");
                return;
            }
            // _configData is replaced only here, after a successful parse, so a bad configuration
            // leaves any earlier one in place.
            _configData = configData;

            // UI 情報設定
            HeaderText = _configData.ModelName;
            // The tab label comes from the configuration and is shown under the model name in the
            // header.
            HeaderSubText = _configData.GetTabLabel();

            // 機種情報を通知
            _generalSettingsUI.Model = _configData.Model;

            // The general panel needs the model and flow-selection flag before UpdateUI fills it,
            // because both are set here and not in UpdateUI.
            _generalSettingsUI.UseFlowSelectionBlock = _configData.UseFlowSelectionBlock;      
            // リサイクルバルブの表示の有無は CSV を見てもわからないので、ここで View を制御する
            _ultraExpandableRecycleValve.Visible = _configData.UseRecycleValve;

            // その他UIのModel設定
            _advancedUI.Model = _configData.Model;

            // 記録計設定UI
            _recorderSettingsUI.Model = _configData.Model;

            // Must run before the KeyValue* properties of _resourceProcedure are read below,
            // because it builds them from this configuration.
            _resourceProcedure.CreateCommandList(_configData);
            // TPモジュール選択
            TimeProgramConstant.EnumModule module = TimeProgramConstant.EnumModule.RID_A;
            // The time program module follows the configured port. Any port other than B falls
            // back to RID_A.
            switch (_configData.ModulePort)
            {
                case EnumModulePort.A:
                    module = TimeProgramConstant.EnumModule.RID_A;
                    break;
                case EnumModulePort.B:
                    module = TimeProgramConstant.EnumModule.RID_B;
                    break;
                default:  // RID アダプターは機器構成で削除したので、ここは通らないはず
                    module = TimeProgramConstant.EnumModule.RID_A;
                    break;
            }
            // Commands are added after this assignment, so the time program UI already knows its
            // module when AddTimeProgramCommandCollection runs.
            _timeProgramUI.CommandModule = module;

            // When the configuration yields no time program commands, the time program tab is
            // hidden and no command collection is added to the UI.
            if (_resourceProcedure.KeyValueTimeProgramCommand.Entries == null || _resourceProcedure.KeyValueTimeProgramCommand.Entries.Length == 0)  //動作パラメータが無い場合はタブは削除して表示しない
            {
                IsVisibleTimeProgram = false;
            }
            else
            {
                IsVisibleTimeProgram = true;

                // Passes the module type, port number and module name resolved by
                // CreateCommandList, together with the shared resources.
                _timeProgramUI.AddTimeProgramCommandCollection(
                    _resourceProcedure.KeyValueModuleType.Value,
                    _resourceProcedure.KeyValueModulePortNo.Value,
                    _resourceProcedure.KeyValueModuleName.Value,
                    _resources);
            }

            // 想定クロマト情報を取得する用のクラスを生成
            ConfigTraceInfo configTraceInfo = new ConfigTraceInfo();

            // config を渡して更新
            configTraceInfo.Config = _configData;
            // NotifyConfigChange must run before NumExpectedTraces is read, because the count is
            // taken from the ConfigTraceInfo object and not from ConfigData.
            configTraceInfo.NotifyConfigChange();

            // ConfigTraceInfo に情報が更新されているのでそれを参照する（ConfigData ではなく）
            int numExpectedTraces = configTraceInfo.NumExpectedTraces;

            // The list is rebuilt on every configuration. Trace numbers start at 1, so loop index
            // i asks for trace i + 1. A trace that throws ArgumentException is skipped; for
            // example, with 3 expected traces where trace 2 throws, the list ends up holding
            // traces 1 and 3.
            _traceInfoList = new List<Calvetix.UniversalControl.DataInterfaces.IUCExpectedTraceInfo>();
            for (int i = 0; i < numExpectedTraces; i++)
            {
                try
                {
                    _traceInfoList.Add(configTraceInfo.GetExpectedTraceInfo(i + 1));
                }
                catch (ArgumentException)
                {
                }
            }

            // メソッドデータはセットされているかチェック
            if (_data == null)
            {
                // A default method is loaded only when no method data exists. The string produced
                // by SetDefaultMethodSetting is then passed to SetMethodSettings as method XML.
                // Because _configData is already set at this point, SetMethodSettings does not
                // call back into this method.
                try
                {
                    // DetctorUI の DefaultMethodSetting　を Mode
                    string modeDescription = "";
                    SetDefaultMethodSetting((Calvetix.UniversalControl.ProcessInterfaces.IUCProcessIFBase)new ProcessIF(), xmlConfigSettings, out modeDescription);
                    SetMethodSettings(modeDescription);
                }
                catch (Exception ex)
                {
                    // Any failure while loading the default method is rethrown as an argument
                    // exception that wraps the original one.
                    throw ExceptionHelper.CreateArgumentException("error configuration XML", ex, true);
                }
            }
        }

        /// <summary>
        /// メソッド設定をセットするメソッド
        /// </summary>
        /// <param name="xmlMethodSettings">メソッド設定情報（XML形式）</param>
        /// <exception cref="Calvetix.UniversalControl.Types.UCFatalException">In case of an unexpected exception in the UI module</exception>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            // メソッドデータのスキーマバージョンチェック
            // MethodData クラスが行っているので、やる必要はない

            // システムコントローラーからもらった XML を object に変換
            object methodObj = null;
            // Because _data is overwritten by the cast below, a failed parse leaves _data null.
            // GetMethodSettings later covers that case by creating a new MethodData.
            bool isParsed = XmlUtil.TryParse(xmlMethodSettings, MethodData.Serializer, out methodObj);

            // 逆シリアライト化したデータを、MethodData へキャストして、クラスにセット
            _data = methodObj as MethodData;
            if (!isParsed || _data == null)
            {
                // 不正なメソッドデータなのでエラー
                NotifyLogEntry(InvalidMethodLogMessageLocalized, InvalidMethodLogMessageEn);
                return;
            }

            // 機器構成を取得していない場合はメソッドデータから取得する
            if (_configData == null)
            {
                // Without a prior SetConfigSettings call, the only source of configuration is the
                // XML that GetMethodSettings embedded in the method.
                if (string.IsNullOrEmpty(_data.ConfigurationXml))
                {
                    // 機器構成もメソッドデータに無いので、どうしようもない
                    this.NotifyLogEntry("Configuration is not setting in method settings xml.", "Configuration is not setting in method settings xml.");
                    throw ExceptionHelper.CreateUCFatalException("Configuration is not setting in method settings xml.", true);
                }

                // _data is already assigned at this point, so SetConfigSettings skips its
                // default-method branch and cannot recurse back into this method.
                try
                {
                    // 機器構成設定に失敗した場合は、_configData を null にして下のチェックでエラーとする
                    SetConfigSettings(_data.ConfigurationXml);

                }
                catch (Calvetix.UniversalControl.Types.UCFatalException)
                {
                    // A fatal error during configuration is turned into a null _configData, so the
                    // check below reports it as a missing configuration.
                    _configData = null;
                }
            }
            // Covers both a configuration XML that failed to parse and a fatal error from the call
            // above.
            if (_configData == null)
            {
                // 機器構成情報がないので、どうしようもない
                this.NotifyLogEntry("Configuration is not setting", "Configuration is not setting");
                throw ExceptionHelper.CreateUCFatalException("Configuration is not setting", true);
            }
            // Suppressing dirty events keeps the values pushed into the controls from being
            // reported as user edits.
            try
            {
                // UI に反映
                _fireDirtyEventCanceled = true;
                UpdateUI();
            }
            finally
            {
                // Loading a method always leaves the editor clean, even when UpdateUI throws.
                _isDirtyFlag = false;
                _fireDirtyEventCanceled = false;
            }
        }

        /// <summary>
        /// メソッド設定情報を取得するメソッド
        /// </summary>
        /// <param name="xmlMethodSettings">メソッド設定情報（XML形式）</param>
        /// <exception cref="Calvetix.UniversalControl.Types.UCFatalException">In case of an unexpected exception in the UI module</exception>
        /// <exception cref="Calvetix.UniversalControl.Types.UCDataException">When data is invalid, thrown in case of targeting data of UI</exception>
        public void GetMethodSettings(out string xmlMethodSettings)
        {
            // _data は null の場合はある
            if (_data == null)
            {
                // インスタンス操作を行う前に初期化。
                _data = new MethodData();
            }

            // バリデートチェック
            if (!ValidateMethodSettings())
            {
                // Validation comes before any data is read, so on failure _data and the dirty flag
                // are left unchanged.
                throw ExceptionHelper.CreateDataException("ValidateMethodSettings is failed", true);
            }


            // 画面からデータを取得する
            GetMethodData();

            // フラグクリア
            _isDirtyFlag = false;

            // メソッドデータに機器構成情報をセットしておく
            _data.ConfigurationXml = XmlUtil.GetSerializedString(ConfigData.Serializer, _configData);

            // 保存用の XML を作成
            xmlMethodSettings = XmlUtil.GetSerializedString(MethodData.Serializer, _data);
        }

        /// <summary>
        /// メソッド情報バリデートチェック
        /// </summary>
        /// <returns>結果</returns>
        public bool ValidateMethodSettings()
        {
            // UpdateUI() を呼ぶ時にセットすると、ガイダンス情報が得たい場合におかしくなるので、
            // UpdateUI() 以外は Dirty を上げたくない時にセット
            //
            _fireDirtyEventCanceled = true;

            // Each section is validated even after an earlier one fails, so every section marks
            // its own errors in the same pass. Requires _configData to be set, because the recycle
            // valve check reads it.
            bool isValid = true;
            try
            {
                if (!ValidateData())
                {
                    isValid = false;
                }

                if (!_generalSettingsUI.ValidateData())
                {
                    isValid = false;
                }

                if (!_advancedUI.ValidateData())
                {
                    isValid = false;
                }

                // The recycle valve section counts only when the configuration includes the valve,
                // matching its visibility in SetConfigSettings.
                if (_configData.UseRecycleValve)
                {
                    if (!_recycleValveUI.ValidateData())
                    {
                        isValid = false;
                    }
                }

                // 記録計設定
                if (!_recorderSettingsUI.ValidateData())
                {
                    isValid = false;
                }

                if (!_autopurgeSettingsUI.ValidateData())
                {
                    isValid = false;
                }

                if (!_timeProgramUI.ValidateData(true))
                {
                    isValid = false;
                }

            }
            finally
            {
                // Resetting here also ends suppression for callers that set the flag themselves,
                // such as SetMethodSettings. UpdateUI therefore calls this method as its last
                // step.
                _fireDirtyEventCanceled = false;
            }
            return isValid;
        }

        /// <summary>
        /// ヘルプ表示処理メソッド
        /// </summary>
        public void ShowHelp()
        {
            // ヘルプファイル名、ContextID は親クラスで設定してあるので、ここでは呼ぶだけ
            base.ShowHelpDialog();
        }

        /// <summary>
        /// タブ切り替えメソッド（ベンダー追加用）
        /// </summary>
        /// <param name="deviceType">機器識別コード</param>
        /// <param name="data">デバイス毎UIタブ指定(ベンダー追加情報)</param>
        public void ActivateTab(int deviceType, int data)
        {
        }
        #endregion

        #region イベント定義
        /// <summary>
        /// Driver Request イベント
        /// </summary>
        public event Calvetix.UniversalControl.Types.DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// ログエントリイベント
        /// </summary>
        public event Calvetix.UniversalControl.Types.LogEntryEventHandler LogEntry;

        /// <summary>
        /// 想定クロマト更新通知イベント
        /// </summary>
        public event Calvetix.UniversalControl.Types.UpdateExpectedTraceEventHandler UpdateExpectedTrace;
        #endregion

        #region イベント発火
        /// <summary>
        /// Driver Request イベント発火
        /// </summary>
        /// <param name="identifiers">識別子配列</param>
        /// <param name="driverRequestList">要求リスト</param>
        private void FireDriverRequest (string[] identifiers,
                                        ref Calvetix.UniversalControl.DataInterfaces.IUCDriverRequest[] driverRequestList)
        {
            // Does nothing when no handler is attached. Because the list is passed by ref, a
            // handler can replace the array the caller sees.
            if (null != DriverRequest)
            {
                DriverRequest(identifiers, ref driverRequestList);
                return;
            }
        }
        /// <summary>
        /// ログエントリイベント
        /// </summary>
        /// <param name="strLogMessage ">ログメッセージ文字列</param>
        /// <param name="strENErrorMessage">英語ログメッセージ文字列</param>
        private void FireLogEntry(string strLogMessage, string strENErrorMessage)
        {
            // Does nothing when no handler is attached. NotifyLogEntry is the normal entry point
            // and also writes to the driver log.
            if (null != LogEntry)
            {
                LogEntry(strLogMessage, strENErrorMessage);
                return;
            }
        }
        /// <summary>
        /// UpdateExpectedTrace イベントハンドラが登録されているかどうか
        /// </summary>
        private bool HasUpdateExpectedTraceHandler
        {
            // Reading this property refreshes the cached flag from the current subscription state
            // each time.
            get
            {
                CheckUpdateExpectedTraceHander();
                return _hasUpdateExpectedTraceHandler;
            }
        }

        /// <summary>
        /// Sets _hasUpdateExpectedTraceHandler to true only while at least one handler is attached.
        /// </summary>
        private void CheckUpdateExpectedTraceHander()
        {
            _hasUpdateExpectedTraceHandler = false;
            if (null != UpdateExpectedTrace)
            {
                _hasUpdateExpectedTraceHandler = true;
            }
        }

        private void FireUpdateExpectedTrace(int nTraceNumber, double[] dTime, double[] dData)
        {
            // An exception thrown by a handler is logged at Debug level and swallowed, so it does
            // not reach the caller.
            if (null != UpdateExpectedTrace)
            {
                try
                {
                    UpdateExpectedTrace(nTraceNumber, dTime, dData);
                    return;
                }
                catch (Exception ex)
                {
                    DriverLogger.LogMessage(Calvetix.LCDriver.Logger.DriverLogger.LogLevel.Debug, ex.Message);
                }
            }
        }

        #region IUCProcessIFBase

        /// <summary>
        /// メソッドの内容が変更された状態かどうかの情報を取得するメソッド
        /// </summary>
        /// <returns>変更されていれば true, それ以外は false.</returns>
        public bool IsDirty()
        {
            // Set by FireDirtyEvent. Cleared by SetMethodSettings and GetMethodSettings.
            return _isDirtyFlag;
        }

        /// <summary>
        /// 読み取り専用モードのセットメソッド
        /// </summary>
        /// <param name="readOnly">true:読み取り専用モード, false:編集可能モード</param>
        public void SetReadOnlyMode(bool readOnly)
        {
            // The flag is kept so that the check-state and option handlers can block edits later.
            _isReadOnly = readOnly;
            _ultraOptionDataAcquisitionTime.Enabled = !readOnly;
            // The end time editor becomes editable only when read-only mode is off and the
            // END_TIME option is chosen. For example, readOnly false with the option at
            // SAME_AS_LC_STOP_TIME (0) keeps the editor read-only.
            if (_ultraOptionDataAcquisitionTime.CheckedIndex == END_TIME)
            {
                _ultraNumericEndTime.ReadOnly = readOnly;
            }
            else
            {
                _ultraNumericEndTime.ReadOnly = true;
            }

            // 一般 UI
            _generalSettingsUI.SetReadOnlyMode(readOnly);


            // その他 UI
            _advancedUI.SetReadOnlyMode(readOnly);

            // リサイクルバルブ UI
            _recycleValveUI.SetReadOnlyMode(readOnly);

            // 記録計設定 UI
            _recorderSettingsUI.SetReadOnlyMode(readOnly);

            // オートパージ設定 UI
            _autopurgeSettingsUI.SetReadOnlyMode(readOnly);
            
            // タイムプログラム UI
            _timeProgramUI.SetReadOnlyMode(readOnly);
        }

        #endregion

        #region IUCProcessIFBase イベント
        /// <summary>
        /// 変更検出イベント
        /// 内容が変更された場合に発火する．
        /// </summary>
        public event Calvetix.UniversalControl.Types.DirtyEventHandler DirtyEvent;

        /// <summary>
        /// 変更検出イベント発火メソッド
        /// </summary>
        private void FireDirtyEvent()
        {
            // 変更検出イベント発火を除外するフラグがセットされている場合は、一切処理しない
            if (_fireDirtyEventCanceled)
            {
                // While suppressed, even the dirty flag stays unchanged, so value pushes from
                // UpdateUI leave the method clean.
                return;
            }

            // The flag is set before the event fires, so a handler that calls IsDirty already sees
            // true.
            _isDirtyFlag = true;
            if (null != DirtyEvent)
            {
               DirtyEvent();
               return;
            }
        }
        #endregion

        /// <summary>
        /// インターフェースアクセスのセットメソッド
        /// </summary>
        /// <param name="interfaceAccess">インターフェースアクセスをGetするためのインターフェース</param>
        public void SetInterfaceAccessProvider(Calvetix.UniversalControl.InterfaceAccess.IUCInterfaceAccessProvider interfaceAccess)
        {
            // Each failed step returns early and leaves _systemControllerResources as it was.
            if (interfaceAccess == null)
            {
                return; 
            }

            // IUCResourcesProvider の取得
            Calvetix.UniversalControl.ResourceInterfaces.IUCResourcesProvider resourcesProvider =
                interfaceAccess as Calvetix.UniversalControl.ResourceInterfaces.IUCResourcesProvider;

            if (resourcesProvider == null)
            {
                return;      
            }

            // 装置コントローラのリソース取得
            Calvetix.UniversalControl.ResourceInterfaces.IUCResources resources;
            // Looks up the controller's resource properties through the same identifier that
            // GetResourceInterface answers.
            resourcesProvider.GetResourceInterface(ResourcePropertyConst.ID_RESOURCE_PROPERTIES, out resources);

            if (resources == null)
            {
                return;     
            }

            // モジュールタイプの取得
            Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue value;
            Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult getResult
                = resources.GetResourceProperty(ResourcePropertyConst.ID_MODULE_TYPE, out value);

            // The controller resources are kept only when the module type can be read with an OK
            // result. The value itself is not stored.
            if (getResult.ResourceResult != Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.OK)
            {
                return;
            }

            // 装置コントローラから渡されるリソースへのアクセスのために使う
            _systemControllerResources = resources;
        }

        /// <summary>
        /// リソースインターフェイス取得メソッド
        /// </summary>
        /// <param name="identifier">識別子</param>
        /// <param name="resources">リソースインターフェイス</param>
        public void GetResourceInterface(string identifier, out Calvetix.UniversalControl.ResourceInterfaces.IUCResources resources)
        {
            // Only the resource-properties identifier is served, and it returns the shared
            // _resources instance. Any other identifier yields null.
            if (identifier == ResourcePropertyConst.ID_RESOURCE_PROPERTIES)
            {
                resources = _resources;
            }
            else
            {
                resources = null;
            }

        }
        #endregion

        #region privateメソッド

        /// <summary>
        ///  UI に _data の値を反映するメソッド
        /// </summary>
        private void UpdateUI()
        {
            // Both check boxes get the same value because only one of them is visible, depending
            // on the optional settings.
            _ultraCheckDataAcquisition.Checked = _data.DataAcquisition;
            _ultraCheckNoEndTimeAcqOn.Checked = _data.DataAcquisition;
            _ultraNumericEndTime.Value = _data.AcquisitionStopTime;
            // UseAcquisitionStopTime true selects END_TIME (1); false selects SAME_AS_LC_STOP_TIME
            // (0).
            _ultraOptionDataAcquisitionTime.CheckedIndex = _data.UseAcquisitionStopTime ? END_TIME : SAME_AS_LC_STOP_TIME;

            // Each panel gets a fresh data object built from _data. Validation runs last so the
            // values just loaded are checked and marked.
            UpdateGeneralPanel();

            UpdateAdvancedPanel();

            UpdateRecycleValvePanel();

            UpdateRecoderPanel();

            UpdateDetectorPurgePanel();

            UpdateTimeProgramPanel();

            // Must stay the last step, because it ends dirty-event suppression. Any update placed
            // after it would raise DirtyEvent during SetMethodSettings.
            ValidateMethodSettings();
        }

        /// <summary>
        /// Copies the general settings from _data into a GeneralData object and hands it to the
        /// general panel.
        /// </summary>
        private void UpdateGeneralPanel()
        {
            GeneralSettingsUI.GeneralData vdata = new GeneralSettingsUI.GeneralData();
            vdata.SamplingRateSelectMode = _data.SamplingRateSelectMode;
            vdata.SamplingRate = _data.SamplingRate;
            vdata.Mode = _data.Mode;
            vdata.Response = _data.Response;
            vdata.Polarity = _data.Polarity;
            vdata.UseTemperatureControl = _data.UseTemperatureControl;
            vdata.CellTemperature = _data.CellTemperature;
            vdata.Sensitivity = _data.Sensitivity;

            _generalSettingsUI.UpdateUI(vdata);
        }

        /// <summary>
        /// The auxiliary-range option data is sent only when that option is enabled; otherwise
        /// OptionData is null. GetDataAdvancedPanel applies the same rule when reading back.
        /// </summary>
        private void UpdateAdvancedPanel()
        {
            AdvancedUI.AdvancedData vdata = new AdvancedUI.AdvancedData();
            vdata.AutoZero = _data.AutoZero;

            vdata.DetectorPurgeTime = _data.DetectorPurgeTime;

            // Intensity unit and auxiliary range travel together inside OptionData.
            if (OptionalSettings.Settings.AuxRangeSettingsEnabled)
            {
                vdata.OptionData = new AdvancedUI.OptionAdvancedData();
                vdata.OptionData.IntensityUnit = _data.IntensityUnit;
                vdata.OptionData.AuxiliaryRange = _data.AuxiliaryRange;
            }
            else
            {
                vdata.OptionData = null;
            }

            _advancedUI.UpdateUI(vdata);
        }

        /// <summary>
        /// Without a recycle valve, a default-constructed RecycleValveData is passed and the
        /// method's recycle values are not shown.
        /// </summary>
        private void UpdateRecycleValvePanel()
        {
            RecycleValveUI.RecycleValveData vdata = new RecycleValveUI.RecycleValveData();
            if (_configData.UseRecycleValve)
            {
                vdata.RecycleMode = _data.RecycleMode;
                vdata.RecycleThresholdLevel = _data.RecycleThresholdLevel;
                vdata.RecycleValveDelayTime = _data.RecycleValveDelayTime;
            }

            _recycleValveUI.UpdateUI(vdata);
        }

        /// <summary>
        /// Sends the recorder output range and sync flag to the recorder settings panel.
        /// </summary>
        private void UpdateRecoderPanel()
        {
            RecorderSettingsUI.RecorderSettingsData vdata = new RecorderSettingsUI.RecorderSettingsData();
            vdata.RecorderOutputRange = _data.RecorderOutputRange;

            //「アナログ出力の Range」の状態を「補助検出器の Range」に反映させるので、
            //オプション設定の「補助検出器」が Off ならfalse（同期はとれないので）
            if (OptionalSettings.Settings.AuxRangeSettingsEnabled)
            {
                // Syncing with the integrator range needs the auxiliary-range option. When that
                // option is off, the sync flag shown is forced to false whatever the method holds.
                vdata.RecorderSyncWithIntegratorRange = _data.RecorderSyncWithIntegratorRange;
            }
            else
            {
                vdata.RecorderSyncWithIntegratorRange = false;
            }

            _recorderSettingsUI.UpdateUI(vdata);
        }
        /// <summary>
        /// Only the execute-purge flag is passed to the autopurge panel.
        /// </summary>
        private void UpdateDetectorPurgePanel()
        {
            AutopurgeSettingsUI.AutopurgeSettingsData vdata = new AutopurgeSettingsUI.AutopurgeSettingsData();
            // オートパージ設定
            vdata.ExecuteDetectorPurge =  _data.ExecuteDetectorPurge;
            
            _autopurgeSettingsUI.UpdateUI(vdata);
        }

        /// <summary>
        /// Hands the method's time program to the time program panel unchanged.
        /// </summary>
        private void UpdateTimeProgramPanel()
        {
            TimeProgramUI.TimeProramUIData vdata = new TimeProgramUI.TimeProramUIData();
            vdata.TimeProgram = _data.TimeProgram;

            _timeProgramUI.UpdateUI(vdata);
        }

        /// <summary>
        ///  データバリデートチェック
        /// </summary>
        /// <returns>結果</returns>
        private bool ValidateData()
        {
            // 検証
            bool isValid = true;
            // The end time is currently the only check made on this control's own fields.
            if (!ValidateEndTime())
            {
                isValid = false;
            }
            return isValid;
        }
        /// <summary>
        ///  測定終了時間入力チェック
        /// </summary>
        /// <returns>結果</returns>
        private bool ValidateEndTime()
        {
            //Check taken into account when acq end time options is Off
            if (!OptionalSettings.Settings.DetectorAcqEndTimeEnabled)
            {
                // With the end-time option off, any earlier error mark is cleared and the field
                // always counts as valid.
                SetErrorProvider(_ultraNumericEndTime, string.Empty);
                return true;
            }

            // Method STOP TIME使用時、performValidation()検証不備
            if (_ultraOptionDataAcquisitionTime.CheckedIndex == SAME_AS_LC_STOP_TIME)
            {
                // When the LC stop time is used, the editor's value is ignored and its error text
                // is cleared directly as well.
                SetErrorProvider(_ultraNumericEndTime, string.Empty);
                _ultraNumericEndTime.ErrorText = string.Empty;
                return true;
            }

            // 計測終了時間
            bool isValid = true;
            // The range check runs only when acquisition is on and END_TIME is chosen. Every other
            // case clears the mark and returns true.
            if (_ultraCheckDataAcquisition.Checked)
            {
                if (_ultraOptionDataAcquisitionTime.CheckedIndex == END_TIME)
                {
                    // The editor has no MinValue or MaxValue of its own, so this call is where the
                    // MIN_END_TIME to MAX_END_TIME range is enforced.
                    if (!ValidateNumeric(_ultraNumericEndTime, MethodData.MIN_END_TIME, MethodData.MAX_END_TIME))
                    {
                        isValid = false;
                    }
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

            return isValid;
        }

        /// <summary>
        /// メソッドデータを画面から取得するメソッド
        /// 取得異常が発生した場合は、すでに取得した情報は保証しない
        /// </summary>
        /// <returns>結果</returns>
        private bool GetMethodData()
        {
            // チェックNG なら終える
            if (!ValidateMethodSettings())
            {
                // On failure no field of _data is changed.
                return false;
            }


            // 計測終了時間
            if (OptionalSettings.Settings.DetectorAcqEndTimeEnabled && OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                // The group box controls are read only when both options are on, which is exactly
                // when the constructor leaves that box visible.
                _data.DataAcquisition = _ultraCheckDataAcquisition.Checked;
                if (_data.DataAcquisition)
                {
                    // The option and stop time are stored only while acquisition is on; otherwise
                    // their previous values in _data stay.
                    _data.UseAcquisitionStopTime = _ultraOptionDataAcquisitionTime.CheckedIndex == END_TIME;
                    try
                    {
                        // If the editor value cannot be cast to double, the exception is swallowed
                        // and the previous stop time is kept.
                        _data.AcquisitionStopTime = (double)_ultraNumericEndTime.Value;
                    }
                    catch (Exception)
                    {
                    }
                }                
            }
            else
            {
                // When either option is off, only the on/off state comes from the alternative
                // check box, and the stop-time fields of _data are left untouched.
                _data.DataAcquisition = _ultraCheckNoEndTimeAcqOn.Checked;
            }

            // 一般設定
            GetDataGeneralPanel();

            // その他
            GetDataAdvancedPanel();

            // リサイクルバルブ
            GetDataRecycleValvePanel();

            // 記録計設定
            GetDataRecorderSettingsPanel();

            // オートパージ設定
            GetDataDetectorPurgeSettingsPanel();

            // タイムプログラム
            GetDataTimeProgramPanel();

            return true;
        }

        /// <summary>
        /// Copies the general panel's values back into _data.
        /// </summary>
        private void GetDataGeneralPanel()
        {
            GeneralSettingsUI.GeneralData vdata = null;
            _generalSettingsUI.GetData(out vdata);

            _data.Mode = vdata.Mode;

            _data.SamplingRateSelectMode = vdata.SamplingRateSelectMode;
            _data.SamplingRate = vdata.SamplingRate;
            _data.Response = vdata.Response;
            _data.Polarity = vdata.Polarity;
            _data.UseTemperatureControl = vdata.UseTemperatureControl;
            // The cell temperature is taken only while temperature control is on, so turning
            // control off keeps the last stored temperature.
            if (_data.UseTemperatureControl)
            {
                _data.CellTemperature = vdata.CellTemperature;
            }
            _data.Sensitivity = vdata.Sensitivity;

        }

        /// <summary>
        /// Copies the advanced panel's values back into _data.
        /// </summary>
        private void GetDataAdvancedPanel()
        {
            AdvancedUI.AdvancedData vdata = null;
            _advancedUI.GetData(out vdata);

            _data.AutoZero = vdata.AutoZero;

            _data.DetectorPurgeTime = vdata.DetectorPurgeTime;

            // OptionData is read only under the same option that made UpdateAdvancedPanel fill it,
            // because it is null otherwise.
            if (OptionalSettings.Settings.AuxRangeSettingsEnabled)
            {
                _data.IntensityUnit = vdata.OptionData.IntensityUnit;
                _data.AuxiliaryRange = vdata.OptionData.AuxiliaryRange;
            }
        }

        /// <summary>
        /// Copies the recycle valve panel's values back into _data when the valve is configured.
        /// </summary>
        private void GetDataRecycleValvePanel()
        {
            // リサイクルバルブを使用しない場合は、リサイクルモードを固定値にする
            if (!_configData.UseRecycleValve)
            {
                // Without the valve the mode is always stored as Recycle, and the threshold and
                // delay values are left unchanged.
                _data.RecycleMode = MethodData.EnumRecycleMode.Recycle;
                return;
            }

            RecycleValveUI.RecycleValveData vdata = null;
            _recycleValveUI.GetData(out vdata);

            _data.RecycleMode = vdata.RecycleMode;
            // Threshold level and delay time are copied only in RecycleDrain mode; other modes
            // keep the stored values.
            if (_data.RecycleMode == MethodData.EnumRecycleMode.RecycleDrain)
            {
                _data.RecycleThresholdLevel = vdata.RecycleThresholdLevel;
                _data.RecycleValveDelayTime = vdata.RecycleValveDelayTime;
            }
        }

        /// <summary>
        /// Copies both recorder settings back into _data without any conditions.
        /// </summary>
        private void GetDataRecorderSettingsPanel()
        {
            RecorderSettingsUI.RecorderSettingsData vdata = null;
            _recorderSettingsUI.GetData(out vdata);

            //記録計設定情報
            _data.RecorderSyncWithIntegratorRange = vdata.RecorderSyncWithIntegratorRange;
            _data.RecorderOutputRange = vdata.RecorderOutputRange;

        }

        /// <summary>
        /// Copies the execute-purge flag back into _data.
        /// </summary>
        private void GetDataDetectorPurgeSettingsPanel()
        {
            AutopurgeSettingsUI.AutopurgeSettingsData vdata = null;
            _autopurgeSettingsUI.GetData(out vdata);
            
            _data.ExecuteDetectorPurge = vdata.ExecuteDetectorPurge;
        }

        /// <summary>
        /// Replaces the method's time program with the one held by the time program panel.
        /// </summary>
        private void GetDataTimeProgramPanel()
        {
            TimeProgramUI.TimeProramUIData vdata = null;
            _timeProgramUI.GetData(out vdata, true);

            _data.TimeProgram = vdata.TimeProgram;
        }

        /// <summary>
        /// 指定したエディタに数値検査をかけて検証結果に応じて赤色表示するメソッド
        /// </summary>
        /// <param name="ultraNumericEditor">検査対象のエディタ</param>
        /// <param name="min">検査最小値</param>
        /// <param name="max">検査最大値</param>
        /// <returns>結果</returns>
        protected override bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, double min, double max)
        {
            // Delegates the range check and error marking to the base class.
            return base.ValidateNumeric(ultraNumericEditor, min, max);
        }

        /// <summary>
        /// エラープロバイダにメッセージを表示するメソッド
        /// </summary>
        /// <param name="sender">送信元コントロール</param>
        /// <param name="message">メッセージ</param>
        protected override void SetErrorProvider(Control sender, string message)
        {
            // Numeric editors show errors in their own ErrorText; any other control goes through
            // the WinForms ErrorProvider, where an empty message removes the icon.
            if (sender is CalvetixNumericEditor)
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                this._errorProvider.SetError(sender, message);
            }

            // エラーテーブル情報をセットするために、イベントデータを作成して
            // 発火させるメソッドを呼ぶ
            // 変更検出対象抽出と同様に、コントロールに TabIndex を登録しておき
            // 識別する。
            LCBaseUI.CommonEvent.AddErrorInformationEventArgs e = new LCBaseUI.CommonEvent.AddErrorInformationEventArgs(this);
            // The control's TabIndex identifies which error entry to add or replace, so controls
            // that report errors need distinct TabIndex values.
            e.SenderID = sender.TabIndex;
            e.Message = message;

            // Routed through AddErrorEvent like errors from child panels; since the parent is this
            // control, no section name is added.
            AddErrorEvent(sender, e);
        }

        /// <summary>
        /// エラー情報交換メソッド
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">情報交換用引数</param>
        private void AddErrorEvent(Object sender, LCBaseUI.CommonEvent.AddErrorInformationEventArgs e)
        {
            // エラー表示上の部位を文字列配列で挿入する
            // 配列の添え字0 ： タブの名称、添え字1 ： セクションの名称

            if (e.Parent == _advancedUI)
            {
                // Errors from a child panel are prefixed with the title of the expandable section
                // that holds it. Errors from the general panel and from this control match no
                // branch and get no section name.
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
            else if (e.Parent == _autopurgeSettingsUI)
            {
                e.AddSectionName(_ultraExpandableAutopurgeSettings.Text);
            }

            // Hands the tagged error to the base class error list.
            this.AddErrorMessage(sender, e);
        }
        #endregion

        #region コントロールイベントハンドラ
        /// <summary>
        /// コントロール値変更時に呼ばれるイベント
        /// </summary>
        private void UserControlUI_DirtyEvent()
        {
            // Every child panel and local control funnels its change notification through here, so
            // suppression in FireDirtyEvent covers all of them.
            FireDirtyEvent();
        }

        /// <summary>
        /// Resizes a section on expand to fit its child panel plus the header height. Collapsing
        /// does nothing here.
        /// </summary>
        private void ExpandableAdvancedArea_ExpandedStateChanged(object sender, EventArgs e)
        {
            // 展開時に親クラスの基準領域を子のUIの基準領域になるように大きさを変更する
            UltraExpandableGroupBox expandGroup = sender as UltraExpandableGroupBox;

            // The autopurge section also raises this handler but matches no branch, so its height
            // is not changed here.
            if (null != expandGroup && expandGroup.Expanded)
            {
                if (sender == _ultraExpandableAdvanced)
                {
                    _ultraExpandableAdvanced.Height = _advancedUI.Height + EXPANDABLE_HEADER_HEIGHT;
                }
                else if (sender == _ultraExpandableRecycleValve)
                {
                    _ultraExpandableRecycleValve.Height = _recycleValveUI.Height + EXPANDABLE_HEADER_HEIGHT;
                }
                else if (sender == _ultraExpandableRecorderSettings)
                {
                    _ultraExpandableRecorderSettings.Height = _recorderSettingsUI.Height + EXPANDABLE_HEADER_HEIGHT;
                }
            }
        }

        /// <summary>
        /// 計測終了時間 チェックボックス値変更時に呼ばれるイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void _ultraCheckDataAcquisition_CheckedChanged(object sender, EventArgs e)
        {
            // Both acquisition check boxes are wired to this handler, so either one marks the
            // method dirty first.
            UserControlUI_DirtyEvent();

            // アイテム表示状態制御
            if (!OptionalSettings.Settings.DetectorAcqEndTimeEnabled)
            {
                // With the end-time option off there is no option set or end time editor to
                // enable, so only the dirty event applies.
                return;
            }

            // Turning acquisition off disables the stop-time choice and the editor; revalidating
            // then clears any range error.
            _ultraOptionDataAcquisitionTime.Enabled = _ultraCheckDataAcquisition.Checked;
            _ultraNumericEndTime.Enabled = _ultraCheckDataAcquisition.Checked;
            ValidateEndTime();
        }


        /// <summary>
        /// 値変更時に呼ばれるイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void ultraNumeric_ValueChanged(object sender, EventArgs e)
        {
            UserControlUI_DirtyEvent();
        }

        /// <summary>
        /// 計測終了時間・記録計条件設定 チェック変更時に呼ばれるイベント
        /// 読み取り専用時はチェック状態を変更させない
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void _ultraCheckDataAcquisition_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
        {
            // In read-only mode a click is undone by keeping the current state as the new state,
            // so CheckedChanged never fires.
            if (_isReadOnly)
            {
                e.NewCheckState = _ultraCheckDataAcquisition.CheckState;
            }
        }
        /// <summary>
        /// 計測終了時間(表示がない場合) チェック変更時に呼ばれるイベント
        /// 読み取り専用時はチェック状態を変更させない
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void _ultraCheckNoEndTimeAcqOn_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
        {
            // Same read-only rule for the check box used when the acquisition group box is hidden.
            if (_isReadOnly)
            {
                e.NewCheckState = _ultraCheckNoEndTimeAcqOn.CheckState;
            }
        }

        /// <summary>
        /// 測定終了時間設定オプションの値変更時に呼ばれるイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void _ultraOptionDataAcquisitionTime_ValueChanged(object sender, EventArgs e)
        {
            // Marks the method dirty whenever the stop-time choice changes.
            UserControlUI_DirtyEvent();

            if (!_isReadOnly)
            {
                // When editable, the end time can be typed only while END_TIME is chosen; in
                // read-only mode it always stays locked.
                _ultraNumericEndTime.ReadOnly = _ultraOptionDataAcquisitionTime.CheckedIndex == SAME_AS_LC_STOP_TIME;
            }
            else
            {
                _ultraNumericEndTime.ReadOnly = _isReadOnly;
            }

            // Rechecks the end time so a range error appears or disappears with the new choice.
            ValidateEndTime();
        }

        /// <summary>
        /// 計測終了時間 入力欄にフォーカスを失ったの時に呼ばれるイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void _ultraNumericEndTime_Leave(object sender, EventArgs e)
        {
            // Leaving the field checks its range only when END_TIME is chosen; otherwise any error
            // mark is removed.
            if (_ultraOptionDataAcquisitionTime.CheckedIndex == END_TIME)
            {
                ValidateEndTime();
            }
            else
            {
                SetErrorProvider(_ultraNumericEndTime, string.Empty);
            }
        }
        /// <summary>
        /// Attached to the editor's Enter event; the handler body is empty.
        /// </summary>
        private void _ultraNumericEndTime_Enter(object sender, EventArgs e)
        {
        }

        #endregion

        #region Other private methods

        /// <summary>
        /// エラー文言セットメソッド
        /// </summary>
        /// <param name="localizedMessage">ローカライズ文言</param>
        /// <param name="enMessage">英語文言</param>
        private void NotifyLogEntry(string localizedMessage, string enMessage)
        {
            // Writes only the English text to the driver log at Warn level, then passes both texts
            // to LogEntry subscribers.
            DriverLogger.LogMessage(Calvetix.LCDriver.Logger.DriverLogger.LogLevel.Warn, enMessage);
            FireLogEntry(localizedMessage, enMessage);
        }
        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which holds _errorProvider, before base cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates the sub-panels and controls, places them in the main and
        /// advanced panels, and wires every child's DirtyEvent to UserControlUI_DirtyEvent and
        /// AddErrorEvent to AddErrorEvent. It sets the initial state the other methods expect: both
        /// acquisition check boxes checked, option index 0, the end time editor read-only with no
        /// min or max, and all expandable sections collapsed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethodUI));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this._advancedUI = new 
                Calvetix.LCDriver.CBM20A.RID.AdvancedUI();
            this._recorderSettingsUI = new 
                Calvetix.LCDriver.CBM20A.RID.RecorderSettingsUI();
            this._recycleValveUI = new 
                Calvetix.LCDriver.CBM20A.RID.RecycleValveUI();
            this._autopurgeSettingsUI = new 
                Calvetix.LCDriver.CBM20A.RID.AutopurgeSettingsUI();
            this._ultraLabelEndTime = new 
                Infragistics.Win.Misc.UltraLabel();
            this._ultraNumericEndTime = new 
                Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraLabelTimeUnit = new 
                Infragistics.Win.Misc.UltraLabel();
            this._ultraCheckDataAcquisition = new 
                Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this._ultraOptionDataAcquisitionTime = new 
                Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._ultraExpandableRecycleValve = new 
                Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableRecorderSettings = new 
                Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraExpandableAdvanced = new 
                Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._errorProvider = new 
                ErrorProvider(this.components);
            this._ultraExpandableAutopurgeSettings = new 
                Infragistics.Win.Misc.UltraExpandableGroupBox();
            this._ultraGroupBoxAcquisition = new 
                Infragistics.Win.Misc.UltraGroupBox();
            this._generalSettingsUI = new 
                Calvetix.LCDriver.CBM20A.RID.GeneralSettingsUI();
            this._ultraCheckNoEndTimeAcqOn = new 
                Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            var expandableGroupBoxOthersPanel = new
                Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            var recorderSettingsUIPanel = new 
                Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            var expandableGroupBoxRecycleValvePanel = new 
                Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            var expandableGroupBoxEventProgramPanel = new
                Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            var UltraExpandableGroupBoxPanel5 = new
                Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._ultraPanelMain.ClientArea.SuspendLayout();
            this._ultraPanelMain.SuspendLayout();
            this._ultraPanelAdvanced.ClientArea.SuspendLayout();
            this._ultraPanelAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).BeginInit();
            expandableGroupBoxOthersPanel.SuspendLayout();
            recorderSettingsUIPanel.SuspendLayout();
            expandableGroupBoxRecycleValvePanel.SuspendLayout();
            UltraExpandableGroupBoxPanel5.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAutopurgeSettings)).BeginInit();
            this._ultraExpandableAutopurgeSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxAcquisition)).BeginInit();
            this._ultraGroupBoxAcquisition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckNoEndTimeAcqOn)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraPictureDeviceIcon
            // 
            this._ultraPictureDeviceIcon.Image = global::Calvetix.LCDriver.CBM20A.RID.Properties.Resources.icon_detector;
            // 
            // _ultraPanelMain.ClientArea
            // 
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraGroupBoxAcquisition);
            this._ultraPanelMain.ClientArea.Controls.Add(this._generalSettingsUI);
            this._ultraPanelMain.ClientArea.Controls.Add(this._ultraCheckNoEndTimeAcqOn);
            resources.ApplyResources(this._ultraPanelMain, "_ultraPanelMain");
            // 
            // _ultraPanelAdvanced.ClientArea
            // 
            this._ultraPanelAdvanced.ClientArea.Controls.Add(this._ultraExpandableAutopurgeSettings);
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
            this._timeProgramUI.DirtyEvent += this.UserControlUI_DirtyEvent;
            // 
            // expandableGroupBoxOthersPanel
            // 
            resources.ApplyResources(expandableGroupBoxOthersPanel, "_ultraExpandableGroupBoxOthers");
            expandableGroupBoxOthersPanel.Controls.Add(this._advancedUI);
            expandableGroupBoxOthersPanel.Name = "_ultraExpandableGroupBoxOthers";
            // 
            // _advancedUI
            // 
            resources.ApplyResources(this._advancedUI, "_advancedUI");
            this._advancedUI.Name = "_advancedUI";
            this._advancedUI.DirtyEvent += this.UserControlUI_DirtyEvent;
            this._advancedUI.AddErrorEvent += this.AddErrorEvent;
            // 
            // recorderSettingsUIPanel
            // 
            resources.ApplyResources(recorderSettingsUIPanel, "ultraExpandableGroupBoxPanel1");
            recorderSettingsUIPanel.Controls.Add(this._recorderSettingsUI);
            recorderSettingsUIPanel.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // _recorderSettingsUI
            // 
            resources.ApplyResources(this._recorderSettingsUI, "_recorderSettingsUI");
            this._recorderSettingsUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._recorderSettingsUI.IsDirty = false;
            this._recorderSettingsUI.Name = "_recorderSettingsUI";
            this._recorderSettingsUI.DirtyEvent += this.UserControlUI_DirtyEvent;
            this._recorderSettingsUI.AddErrorEvent += this.AddErrorEvent;
            // 
            // expandableGroupBoxRecycleValvePanel
            // 
            resources.ApplyResources(expandableGroupBoxRecycleValvePanel, "ultraExpandableGroupBoxPanel2");
            expandableGroupBoxRecycleValvePanel.Controls.Add(this._recycleValveUI);
            expandableGroupBoxRecycleValvePanel.Name = "ultraExpandableGroupBoxPanel2";
            // 
            // _recycleValveUI
            // 
            this._recycleValveUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._recycleValveUI.IsDirty = false;
            resources.ApplyResources(this._recycleValveUI, "_recycleValveUI");
            this._recycleValveUI.Name = "_recycleValveUI";
            this._recycleValveUI.DirtyEvent += this.UserControlUI_DirtyEvent;
            this._recycleValveUI.AddErrorEvent += this.AddErrorEvent;
            // 
            // expandableGroupBoxEventProgramPanel
            // 
            resources.ApplyResources(expandableGroupBoxEventProgramPanel, "ultraExpandableGroupBoxPanel3");
            expandableGroupBoxEventProgramPanel.Name = "ultraExpandableGroupBoxPanel3";
            // 
            // UltraExpandableGroupBoxPanel5
            // 
            resources.ApplyResources(UltraExpandableGroupBoxPanel5, "ultraExpandableGroupBoxPanel5");
            UltraExpandableGroupBoxPanel5.Controls.Add(this._autopurgeSettingsUI);
            UltraExpandableGroupBoxPanel5.Name = "ultraExpandableGroupBoxPanel5";
            // 
            // _autopurgeSettingsUI
            // 
            resources.ApplyResources(this._autopurgeSettingsUI, "_autopurgeSettingsUI");
            this._autopurgeSettingsUI.MinimumSize = new System.Drawing.Size(349, 48);
            this._autopurgeSettingsUI.Name = "_autopurgeSettingsUI";
            this._autopurgeSettingsUI.DirtyEvent += this.UserControlUI_DirtyEvent;
            this._autopurgeSettingsUI.AddErrorEvent += this.AddErrorEvent;
            // 
            // _ultraLabelEndTime
            // 
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraLabelEndTime.Appearance = appearance6;
            resources.ApplyResources(this._ultraLabelEndTime, "_ultraLabelEndTime");
            this._ultraLabelEndTime.Name = "_ultraLabelEndTime";
            // 
            // _ultraNumericEndTime
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraNumericEndTime.Appearance = appearance2;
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
            this._ultraNumericEndTime.ValueChanged += this.ultraNumeric_ValueChanged;
            this._ultraNumericEndTime.Enter += this._ultraNumericEndTime_Enter;
            this._ultraNumericEndTime.Leave += this._ultraNumericEndTime_Leave;
            // 
            // _ultraLabelTimeUnit
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraLabelTimeUnit.Appearance = appearance4;
            resources.ApplyResources(this._ultraLabelTimeUnit, "_ultraLabelTimeUnit");
            this._ultraLabelTimeUnit.Name = "_ultraLabelTimeUnit";
            // 
            // _ultraCheckDataAcquisition
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckDataAcquisition.Appearance = appearance3;
            this._ultraCheckDataAcquisition.Checked = true;
            this._ultraCheckDataAcquisition.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this._ultraCheckDataAcquisition, "_ultraCheckDataAcquisition");
            this._ultraCheckDataAcquisition.Name = "_ultraCheckDataAcquisition";
            this._ultraCheckDataAcquisition.ValidateCheckState += this._ultraCheckDataAcquisition_ValidateCheckState;
            this._ultraCheckDataAcquisition.CheckedChanged += this._ultraCheckDataAcquisition_CheckedChanged;
            // 
            // _ultraOptionDataAcquisitionTime
            // 
            appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraOptionDataAcquisitionTime.Appearance = appearance1;
            this._ultraOptionDataAcquisitionTime.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraOptionDataAcquisitionTime.CheckedIndex = 0;
            this._ultraOptionDataAcquisitionTime.ItemOrigin = new System.Drawing.Point(3, 0);
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = "0";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = global::Calvetix.LCDriver.CBM20A.RID.Resources.NamedValues.PurgeEnd_1;
            this._ultraOptionDataAcquisitionTime.Items.AddRange(new Infragistics.Win.ValueListItem[] {valueListItem1, valueListItem2});
            this._ultraOptionDataAcquisitionTime.ItemSpacingVertical = 6;
            resources.ApplyResources(this._ultraOptionDataAcquisitionTime, "_ultraOptionDataAcquisitionTime");
            this._ultraOptionDataAcquisitionTime.Name = "_ultraOptionDataAcquisitionTime";
            this._ultraOptionDataAcquisitionTime.TextIndentation = 5;
            this._ultraOptionDataAcquisitionTime.ValueChanged += this._ultraOptionDataAcquisitionTime_ValueChanged;
            // 
            // _ultraExpandableRecycleValve
            // 
            this._ultraExpandableRecycleValve.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSharp;
            this._ultraExpandableRecycleValve.Controls.Add(expandableGroupBoxRecycleValvePanel);
            resources.ApplyResources(this._ultraExpandableRecycleValve, "_ultraExpandableRecycleValve");
            this._ultraExpandableRecycleValve.Expanded = false;
            this._ultraExpandableRecycleValve.ExpandedSize = new System.Drawing.Size(418, 108);
            this._ultraExpandableRecycleValve.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this._ultraExpandableRecycleValve.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableRecycleValve.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableRecycleValve.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._ultraExpandableRecycleValve.Name = "_ultraExpandableRecycleValve";
            this._ultraExpandableRecycleValve.ExpandedStateChanged += this.ExpandableAdvancedArea_ExpandedStateChanged;
            // 
            // _ultraExpandableRecorderSettings
            // 
            this._ultraExpandableRecorderSettings.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSharp;
            this._ultraExpandableRecorderSettings.Controls.Add(recorderSettingsUIPanel);
            resources.ApplyResources(this._ultraExpandableRecorderSettings, "_ultraExpandableRecorderSettings");
            this._ultraExpandableRecorderSettings.Expanded = false;
            this._ultraExpandableRecorderSettings.ExpandedSize = new System.Drawing.Size(418, 197);
            this._ultraExpandableRecorderSettings.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this._ultraExpandableRecorderSettings.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableRecorderSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableRecorderSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._ultraExpandableRecorderSettings.Name = "_ultraExpandableRecorderSettings";
            this._ultraExpandableRecorderSettings.ExpandedStateChanged += this.ExpandableAdvancedArea_ExpandedStateChanged;
            // 
            // _ultraExpandableAdvanced
            // 
            this._ultraExpandableAdvanced.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSharp;
            this._ultraExpandableAdvanced.Controls.Add(expandableGroupBoxOthersPanel);
            resources.ApplyResources(this._ultraExpandableAdvanced, "_ultraExpandableAdvanced");
            this._ultraExpandableAdvanced.Expanded = false;
            this._ultraExpandableAdvanced.ExpandedSize = new System.Drawing.Size(418, 126);
            this._ultraExpandableAdvanced.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this._ultraExpandableAdvanced.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableAdvanced.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableAdvanced.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._ultraExpandableAdvanced.Name = "_ultraExpandableAdvanced";
            this._ultraExpandableAdvanced.ExpandedStateChanged += this.ExpandableAdvancedArea_ExpandedStateChanged;
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // _ultraExpandableAutopurgeSettings
            // 
            this._ultraExpandableAutopurgeSettings.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSharp;
            this._ultraExpandableAutopurgeSettings.Controls.Add(UltraExpandableGroupBoxPanel5);
            resources.ApplyResources(this._ultraExpandableAutopurgeSettings, "_ultraExpandableAutopurgeSettings");
            this._ultraExpandableAutopurgeSettings.Expanded = false;
            this._ultraExpandableAutopurgeSettings.ExpandedSize = new System.Drawing.Size(418, 68);
            this._ultraExpandableAutopurgeSettings.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Near;
            this._ultraExpandableAutopurgeSettings.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._ultraExpandableAutopurgeSettings.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._ultraExpandableAutopurgeSettings.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._ultraExpandableAutopurgeSettings.Name = "_ultraExpandableAutopurgeSettings";
            this._ultraExpandableAutopurgeSettings.ExpandedStateChanged += this.ExpandableAdvancedArea_ExpandedStateChanged;
            // 
            // _ultraGroupBoxAcquisition
            // 
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this._ultraGroupBoxAcquisition.Appearance = appearance5;
            this._ultraGroupBoxAcquisition.Controls.Add(this._ultraNumericEndTime);
            this._ultraGroupBoxAcquisition.Controls.Add(this._ultraCheckDataAcquisition);
            this._ultraGroupBoxAcquisition.Controls.Add(this._ultraLabelTimeUnit);
            this._ultraGroupBoxAcquisition.Controls.Add(this._ultraOptionDataAcquisitionTime);
            this._ultraGroupBoxAcquisition.Controls.Add(this._ultraLabelEndTime);
            this._ultraGroupBoxAcquisition.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            resources.ApplyResources(this._ultraGroupBoxAcquisition, "_ultraGroupBoxAcquisition");
            this._ultraGroupBoxAcquisition.Name = "_ultraGroupBoxAcquisition";
            // 
            // _generalSettingsUI
            // 
            this._generalSettingsUI.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._generalSettingsUI.IsDirty = false;
            resources.ApplyResources(this._generalSettingsUI, "_generalSettingsUI");
            this._generalSettingsUI.Model = Calvetix.LCDriver.CommonData.EnumRidType.RID20A;
            this._generalSettingsUI.Name = "_generalSettingsUI";
            this._generalSettingsUI.samplingHz = 0;
            this._generalSettingsUI.UseFlowSelectionBlock = false;
            this._generalSettingsUI.DirtyEvent += this.UserControlUI_DirtyEvent;
            this._generalSettingsUI.AddErrorEvent += this.AddErrorEvent;
            // 
            // _ultraCheckNoEndTimeAcqOn
            // 
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraCheckNoEndTimeAcqOn.Appearance = appearance7;
            this._ultraCheckNoEndTimeAcqOn.Checked = true;
            this._ultraCheckNoEndTimeAcqOn.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this._ultraCheckNoEndTimeAcqOn, "_ultraCheckNoEndTimeAcqOn");
            this._ultraCheckNoEndTimeAcqOn.Name = "_ultraCheckNoEndTimeAcqOn";
            this._ultraCheckNoEndTimeAcqOn.ValidateCheckState += this._ultraCheckNoEndTimeAcqOn_ValidateCheckState;
            this._ultraCheckNoEndTimeAcqOn.CheckedChanged += this._ultraCheckDataAcquisition_CheckedChanged;
            // 
            // MethodUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.HeaderIcon = global::Calvetix.LCDriver.CBM20A.RID.Properties.Resources.icon_detector;
            this.Name = "MethodUI";
            this.VisibleErrorBar = true;
            this._ultraPanelMain.ClientArea.ResumeLayout(false);
            this._ultraPanelMain.ResumeLayout(false);
            this._ultraPanelAdvanced.ClientArea.ResumeLayout(false);
            this._ultraPanelAdvanced.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableTimeProgramUI)).EndInit();
            expandableGroupBoxOthersPanel.ResumeLayout(false);
            expandableGroupBoxOthersPanel.PerformLayout();
            recorderSettingsUIPanel.ResumeLayout(false);
            recorderSettingsUIPanel.PerformLayout();
            expandableGroupBoxRecycleValvePanel.ResumeLayout(false);
            UltraExpandableGroupBoxPanel5.ResumeLayout(false);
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
            ((System.ComponentModel.ISupportInitialize)(this._ultraExpandableAutopurgeSettings)).EndInit();
            this._ultraExpandableAutopurgeSettings.ResumeLayout(false);
            this._ultraExpandableAutopurgeSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraGroupBoxAcquisition)).EndInit();
            this._ultraGroupBoxAcquisition.ResumeLayout(false);
            this._ultraGroupBoxAcquisition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraCheckNoEndTimeAcqOn)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Owns designer components such as _errorProvider and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Acquisition on/off check box inside the group box, used when both optional settings are
        /// on.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckDataAcquisition;

        private GeneralSettingsUI _generalSettingsUI;

        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableAdvanced;

        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableRecycleValve;

        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableRecorderSettings;

        private AdvancedUI _advancedUI;

        private RecycleValveUI _recycleValveUI;

        private RecorderSettingsUI _recorderSettingsUI;

        /// <summary>
        /// End time editor; MethodData.MIN_END_TIME to MAX_END_TIME is checked only in
        /// ValidateEndTime.
        /// </summary>
        private Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor _ultraNumericEndTime;

        private Infragistics.Win.UltraWinEditors.UltraOptionSet _ultraOptionDataAcquisitionTime;

        /// <summary>
        /// Shows errors for controls that are not CalvetixNumericEditor instances.
        /// </summary>
        private ErrorProvider _errorProvider;

        private Infragistics.Win.Misc.UltraLabel _ultraLabelEndTime;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTimeUnit;

        private Infragistics.Win.Misc.UltraExpandableGroupBox _ultraExpandableAutopurgeSettings;
        private AutopurgeSettingsUI _autopurgeSettingsUI;
        private Infragistics.Win.Misc.UltraGroupBox _ultraGroupBoxAcquisition;
        /// <summary>
        /// Stand-alone acquisition check box shown in place of the group box when either optional
        /// setting is off.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ultraCheckNoEndTimeAcqOn;


        /// <summary>
        /// Indices into the two items of _ultraOptionDataAcquisitionTime: 0 follows the LC stop
        /// time, 1 uses the entered end time.
        /// </summary>
        internal static readonly int SAME_AS_LC_STOP_TIME = 0;
        internal static readonly int END_TIME = 1;
    }
}

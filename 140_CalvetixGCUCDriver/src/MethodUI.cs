/*
 * Hosts a method-settings editor as a WinForms user control: it keeps a method data object of type
 * T, builds a view model for it through a factory, and hands that view model to a root UI control
 * docked inside it. Configuration XML arrives through SetConfigSettings and method XML through
 * SetMethodSettings. Once the other kind of data has arrived, each of these calls compares the
 * incoming data with what is held to maintain a config-changed flag, then updates the method
 * object and refreshes the view model and UI. The view model is created only by SetConfigSettings,
 * so GetMethodSettings, ValidateMethodSettings, IsDirty and SetReadOnlyMode rely on that call
 * having come first. Dirty notices reaching SetDirty are raised as DirtyEvent, and expected traces
 * are relayed as UpdateExpectedTrace.
 */
using Calvetix.GCGenericUI;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCUCDriverDomain;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.GCUCDriver
{
    /// <summary>
    /// ウインドウ表示を行う
    /// </summary>
    public class MethodUI<T>
        : UserControl, IUCUIMethodModifyState, IUIDirtyFlagReceiver, IMethodUIExpectedTraceSender
        where T : class, IMethodData
    {
        private IContainer components;

        /// <summary>
        /// 設定情報
        /// </summary>
        private T _method;

        /// <summary>
        /// データが来ているかどうか
        /// </summary>
        private bool _methodSet;

        /// <summary>
        /// データが来ているかどうか
        /// </summary>
        private bool _configSet;

        /// <summary>
        /// 設定変更フラグ
        /// </summary>
        private bool _configChangedDirty;

        /// <summary>
        /// ビューモデルファクトリ<para></para>
        /// ビューモデルタイプ依存
        /// </summary>
        private IViewModelFactory<T> _viewModelFactory;

        /// <summary>
        /// ビューモデル
        /// </summary>
        private IViewModelStruct _viewModel;

        /// <summary>
        /// ルートのUI
        /// </summary>
        private IRootDataUIMethod _ui;

        /// <summary>
        /// ロガー
        /// </summary>
        private ILogger _logger;

        /// <summary>
        /// プロセスが実行するべき処理を示すデータの生成を要求する
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// プロセスが実行した操作の情報が詳細化され、記録された場合に発生する
        /// </summary>
        public event LogEntryEventHandler LogEntry;

        /// <summary>
        /// 動作期待値のグラフ描画を行う
        /// </summary>
        public event UpdateExpectedTraceEventHandler UpdateExpectedTrace;

        /// <summary>
        /// 変更があった事を通知する。
        /// </summary>
        public event DirtyEventHandler DirtyEvent;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets a default size of 480 by 480 with font-based autoscaling, suspending layout so the
        /// property changes are applied in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MethodUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MethodUI";
            this.Size = new System.Drawing.Size(480, 480);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// ログデータ
        /// </summary>
        protected ILogger Logger
        {
            // When no logger is held, a fresh DefaultLogger is returned on each access, so a null
            // logger given to the three-argument constructor still leaves logging a target.
            get
            {
                if (_logger == null)
                {
                    return new DefaultLogger();
                }

                return _logger;
            }
        }

        /// <summary>
        /// Only the layout and a default logger are set up here; the method object, view model
        /// factory and root UI stay null.
        /// </summary>
        public MethodUI()
        {
            InitializeComponent();
            _logger = new DefaultLogger();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="initialMethod">初期化用データ</param>
        /// <param name="viewModelFactory">ビューモデルファクトリ</param>
        /// <param name="ui">UI</param>
        /// <param name="logger">ロガー</param>
        public MethodUI(T initialMethod, IViewModelFactory<T> viewModelFactory, IRootDataUIMethod ui, ILogger logger)
            : this(initialMethod, viewModelFactory,logger)
        {
            // The chained constructor has already stored the method, factory and logger, so
            // SetupUI can log through the given logger.
            _ui = ui;
            SetupUI(_ui);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="initialMethod">初期化用データ</param>
        /// <param name="viewModelFactory">ビューモデルファクトリ</param>
        /// <param name="logger">ロガー</param>
        public MethodUI(T initialMethod, IViewModelFactory<T> viewModelFactory, ILogger logger)
        {
            InitializeComponent();
            _logger = logger;
            _method = initialMethod;
            _viewModelFactory = viewModelFactory;
        }

        /// <summary>
        /// UI登録
        /// </summary>
        /// <param name="ui"> IRootDataUIMethod</param>
        public void SetUI(IRootDataUIMethod ui)
        {
            // Only the first registered UI is kept, and later calls are ignored, including after
            // the four-argument constructor. This method stores the reference only and does not
            // dock or add the control as SetupUI does.
            if (_ui != null)
            {
                return;
            }

            _ui = ui;
        }

        /// <summary>
        /// UIセットアップ
        /// </summary>
        /// <param name="ui">IRootDataUI</param>
        private void SetupUI(IRootDataUI ui)
        {
            Logger.LogFunctionEnter(ELogLevel.Trace);
            // The root UI is hosted only if it is also a UserControl; otherwise a warning is
            // logged, nothing is added, and the early return skips the exit trace.
            UserControl control = ui as UserControl;
            if (control == null)
            {
                Logger.LogMessage(ELogLevel.Warn, "Not a user control.");
                return;
            }
            // Fill docking makes the hosted control follow this control's size.
            control.Dock = DockStyle.Fill;
            Controls.Add(control);
            Logger.LogFunctionExit(ELogLevel.Trace);
        }

        /// <summary>
        /// デフォルトXMLを作る
        /// </summary>
        /// <returns>XML文字列</returns>
        private string CreateDefaultXML()
        {
            return _method.GetDefaultXmlValue();
        }

        /// <summary>
        /// UI情報からデータを作る
        /// </summary>
        /// <returns>MethodUIData, 失敗した場合はnull</returns>
        private IMethodData CreateUIData()
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Trace);
                // Builds a new method object from the current value of _method and then copies the
                // edited view model state into it, so _method itself is left as it was.
                var arg = _method.GetValue();
                var data = _method.CreateChanged(arg) as IMethodData;
                // A result that does not implement IMethodData yields null, which
                // GetMethodSettings treats as a failure.
                if (data == null)
                {
                    Logger.LogMessage(ELogLevel.Error, "Invalid type");
                    return null;
                }

                // _viewModel is created only in SetConfigSettings, so that call must have happened
                // first; any result other than Success also yields null.
                var ret = _viewModel.SetDataTo(data);
                if (ret != Calvetix.GCKeyValueMetaData.EUpdateResult.Success)
                {
                    Logger.LogMessage(ELogLevel.Error, "Failed to set viewmodel data to new data.");
                    return null;
                }

                return data;
            }
            finally
            {
                // Runs on every exit path, including both null returns and exceptions.
                Logger.LogFunctionExit(ELogLevel.Trace);
                
            }
        }

        /// <summary>
        /// タブ表示切り替え<para></para>
        /// すでにOn確定されている場合であっても情報なしで来た場合であれば有効にする
        /// </summary>
        /// <param name="deviceType">デバイスのタイプ</param>
        /// <param name="data">情報</param>
        public virtual void ActivateTab(int deviceType, int data)
        {
            // Only traces entry and exit; a derived class can override it to react to tab
            // activation.
            Logger.LogFunctionEnter(ELogLevel.Trace);
            Logger.LogFunctionExit(ELogLevel.Trace);
        }

        /// <summary>
        /// メソッド設定データ返却
        /// </summary>
        /// <param name="xmlMethodSettings">メソッドXML</param>
        public void GetMethodSettings(out string xmlMethodSettings)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Trace);

                var data = CreateUIData();

                // When the UI data cannot be built, the method object's default XML is returned
                // instead, so a failure still yields settings text rather than nothing.
                if (data == null)
                {
                    xmlMethodSettings = CreateDefaultXML();
                }
                else
                {
                    xmlMethodSettings = data.GetXmlValue();
                }
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>
        /// デバイス設定データセット
        /// </summary>
        /// <param name="xmlConfigSettings">デバイスXML</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Trace);
                // The config comparison runs only after method XML has been received at least
                // once.
                if (
                    _methodSet)
                {
                    var old = _method.GetConfig();
                    // Only a value that can build a changed copy from XML can be compared; if the
                    // cast gives null, ret stays false.
                    var oldValue = old.GetValue() as Calvetix.GCKeyValueMetaData.IValueXelementCreator;

                    Calvetix.GCKeyValueMetaData.IValueAbstruct value = null;
                    // XElement.Parse throws on malformed XML, and the exception leaves through
                    // finally with the flags, method and view model unchanged.
                    var ret = oldValue != null && oldValue.TryCreateChanged(
                        System.Xml.Linq.XElement.Parse(xmlConfigSettings, System.Xml.Linq.LoadOptions.PreserveWhitespace),
                        out value);

                    // The flag is overwritten, not accumulated, and is set only when a config was
                    // already held. For example, a second config whose content differs gives ret
                    // true and AreSame false, so the flag is set; a later config equal to the held
                    // one clears it; unparsable content (ret false) sets it.
                    _configChangedDirty = _configSet && (!ret || (oldValue != null && value != null && !oldValue.AreSame(value)));
                 }

                // Set after the comparison, so the very first config never counts as a change.
                _configSet = true;
                // The method object is updated before the factory runs, so the new view model is
                // built from the new config.
                _method.UpdateConfig(xmlConfigSettings);
                if (_viewModel != null)
                {
                    // Detaches this control from the view model being replaced before a new one is
                    // registered.
                    _viewModel.ReleaseDirtyFlagReciever();
                }

                _viewModel = _viewModelFactory.Create(_method);
                _viewModel.SetDirtyFlagReciever(this);
                // Requires a registered root UI, from the four-argument constructor or SetUI.
                _ui.UpdateUI(this._viewModel);
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>
        /// メソッド設定データセット
        /// </summary>
        /// <param name="xmlMethodSettings">メソッドXML</param>
        public void SetMethodSettings(string xmlMethodSettings)
        {
            Logger.LogFunctionEnter(ELogLevel.Trace);

            // Method XML is compared with the held config only once a config has arrived.
            if ( _configSet )
            {
                var value = _method.GetValue() as Calvetix.GCKeyValueMetaData.IValueXelementCreator;
                if (value != null)
                {
                    Calvetix.GCKeyValueMetaData.IValueAbstruct newValue;
                    // The return value is ignored; if no value is produced, newValue stays null
                    // and the flag keeps its previous state.
                    value.TryCreateChanged(
                        System.Xml.Linq.XElement.Parse(xmlMethodSettings, System.Xml.Linq.LoadOptions.PreserveWhitespace),
                        out newValue);

                    if (newValue != null)
                    {
                        // コンフィグの変更が有るか確認する
                        var configData = _method.GetConfig();
                        var config = configData.GetValue();

                        var configSearcher = new Calvetix.GCKeyValueMetaData.DataSearchService();
                        // Looks up the item with the held config's ID inside the value built from
                        // the incoming method XML. For example, method XML carrying that item with
                        // different content sets the flag, and method XML with no item of that ID
                        // sets it too.
                        var newConfig = configSearcher.Find(newValue, configData.GetID());

                        // Overwrites the flag, so method XML whose config matches the held one
                        // clears an earlier change.
                        _configChangedDirty = newConfig == null || config.AreSame(newConfig) == false;
                    }

                }

            }

            // There is no try/finally here, so an exception from parsing skips this flag, the
            // update and the exit trace.
            _methodSet = true;
            _method.UpdateMethod(xmlMethodSettings);
            // Before any config has arrived there is no view model, and the method XML is only
            // stored in the method object.
            if (_viewModel != null)
            {
                // The view model is updated while this control is not registered as its receiver,
                // then registered again.
                _viewModel.ReleaseDirtyFlagReciever();
                _viewModel.Update(_method);
                _viewModel.SetDirtyFlagReciever(this);
            }
 
            // Requires a registered root UI, like SetConfigSettings.
            _ui.NotifyMethodXMLSet();
            Logger.LogFunctionExit(ELogLevel.Trace);
        }

        /// <summary>
        /// ヘルプ表示
        /// </summary>
        public virtual void ShowHelp()
        {
            Logger.LogFunctionEnter(ELogLevel.Trace);

            Logger.LogFunctionExit(ELogLevel.Trace);
        }

        /// <summary>
        /// 設定をチェック
        /// </summary>
        /// <returns>エラーなしの場合 true</returns>
        public virtual bool ValidateMethodSettings()
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Trace);
                // Valid means the view model reports no error state.
                return _viewModel.InErrorState == false;
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>
        /// DriverRequest発火
        /// <para>プロセスが実行するべき処理を示すデータの生成を要求する</para>
        /// </summary>
        /// <param name="identifers">発火オブジェクトのパス</param>
        /// <param name="driverRequestList">DriverRequest(受け取りデータ)</param>
        private void FireDriverRequestEventHandler(string[] identifers, ref IUCDriverRequest[] driverRequestList)
        {

            try
            {
                Logger.LogFunctionEnter(ELogLevel.Trace);
                if (DriverRequest != null)
                {
                    DriverRequest(identifers, ref driverRequestList);
                    return;
                }

                System.Diagnostics.Debug.Assert(false);
                Logger.LogMessage(ELogLevel.Trace, "DriverRequest event was not set.");
  
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>
        /// LogEntry発火
        /// <para>プロセスが実行した操作の情報が詳細化され、記録された場合に発生する</para>
        /// </summary>
        /// <param name="strLogMessage">ログメッセージ</param>
        /// <param name="strENErrorMessage">英語のエラーメッセージ</param>
        private void FireLogEntryEventHandler(string strLogMessage, string strENErrorMessage)
        {

            try
            {
                Logger.LogFunctionEnter(ELogLevel.Trace);
                if (LogEntry != null)
                {
                    LogEntry(strLogMessage, strENErrorMessage);
                    return;
                }

                System.Diagnostics.Debug.Assert(false);
                Logger.LogMessage(ELogLevel.Trace, "LogEntry event was not set.");

            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        /// <summary>
        /// UpdateExpectedTrace通知<para></para>
        /// 動作期待値のグラフ描画を行う
        /// </summary>
        /// <param name="traceNumber">:トレース番号</param>
        /// <param name="time">:時間</param>
        /// <param name="data">:データ</param>
        public void NotifyExpectedTrace(int traceNumber, double[] time, double[] data)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Trace);
                if (UpdateExpectedTrace != null)
                {
                    // Passes the trace number and both arrays to subscribers unchanged.
                    UpdateExpectedTrace(traceNumber, time, data);
                    return;
                }

                // With no subscriber, Debug.Assert fails in debug builds; release builds keep only
                // the trace message.
                System.Diagnostics.Debug.Assert(false);
                Logger.LogMessage(ELogLevel.Trace, "UpdateExpectedTrace event was not set.");

            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        #region IUCUIMethodModifyState Members

        public bool IsDirty()
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Trace);
                // Dirty when either the config comparisons flagged a change or the view model
                // reports edits.
                return this._configChangedDirty || this._viewModel.IsDirty;
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        public void SetReadOnlyMode(bool readOnly)
        {
            Logger.LogFunctionEnter(ELogLevel.Trace);
            Logger.LogValue(ELogLevel.Trace, "Is readonly:", readOnly.ToString());
            // Read-only mode is held by the view model, so it must exist first.
            _viewModel.Readonly = readOnly;
            Logger.LogFunctionExit(ELogLevel.Trace);
        }

        #endregion

        #region IUCUIMethodModifyStateEvents Members

        /// <summary>
        /// ダーティ発火
        /// <para>変更があった事を通知する。</para>
        /// </summary>
        private void FireDirtyEvent()
        {

            try
            {
                Logger.LogFunctionEnter(ELogLevel.Trace);
                if (DirtyEvent != null)
                {
                    // Handlers take no arguments; they learn only that something changed.
                    DirtyEvent();
                    return;
                }

                // With no subscriber, the assertion fires in debug builds and only a trace message
                // remains otherwise.
                System.Diagnostics.Debug.Assert(false);
                Logger.LogMessage(ELogLevel.Trace, "DirtyEvent event was null.");

            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Trace);
            }
        }

        public void SetDirty()
        {
            // This receiver entry point is the one registered with the view model through
            // SetDirtyFlagReciever(this), and it raises DirtyEvent.
            this.FireDirtyEvent();
        }

        #endregion
    }
}

/*
 * Drives an injector device through an IHS10Ctrl controller on behalf of a control host. Host
 * calls download config, methods and sequences, start a batch on injection and abort it, and
 * direct-control XML is matched to commands. A background thread polls device status into
 * _statusData, which also holds the current config, while controller events update run state and
 * emit log messages. The run flags (_runHasBeenStarted, _isInRun, _isInjecting, _aborting) are
 * shared by host calls, controller events and that thread. PerformInitializeDevice creates the
 * controller and thread; a full sequence runs StartFullSequenceMode, AddMethodSettings,
 * DownloadSequence, PerformInjection per injection, then EndFullSequenceMode.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Linq;

using Calvetix.GCUCDriver;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCInformation;

using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.SequenceInterfaces;

using Calvetix.UniversalControl.Types;
using Calvetix.GCDriver.GCLogging;

using Calvetix.GCInfrastructureServices;

using Calvetix.GCDriver.HS10Config;
using Calvetix.GCDriver.HS10CtrlNET;
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCDriver.HS10Method;
using Calvetix.GCDriver.HS10Status;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCDriver.ApplicationIF;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.GCDriver.HS10DirectControl;

using Calvetix.GCDriver.GCAutoInjectorDomain;

namespace Calvetix.GCDriver.HS10
{
    /// <summary>
    /// HS10ControlIFクラス
    /// </summary>
    public class HS10ControlIF : ControlIFRunEvents,
        IUCControlRun, IUCControlBasicRunStatesEvents, IUCControlDeviceStatus, IUCResourcesProvider,
        IUCControlAutosampler, IUCControlFullSequence, IUCFullSequenceDownloadEvents, IUCControlDeviceControl,
        IUCControlIFBase, IUCControlIFBaseEvents, IUCIFBase, IControlIFLogMessage, IDisposable,
        IAppControlIFCompatibleConfig, IAppControlIFCompatibleMethod, IAppControlIFAbortingCheck, IAppControlIFRunInstInfo,
        IAppControlIF , IGCControlFullSequence, IGCControlWait
    {

        /// <summary>
        /// Created only in SetConfigSettings, with a pipe name built from the method data's system
        /// ID. Every later Reset or Send on it (DownloadSettings, InitializeDeviceForRun,
        /// SystemIsReadyForRun, full-sequence start and end) therefore needs SetConfigSettings to
        /// have run first. It carries the APC pressure settings XML out before each run.
        /// </summary>
        private IExtControlSender _extControlSender;                         // 外部信号出力制御用

        /// <summary>
        /// 開始終了管理用
        /// </summary>
        /// <remarks>Run()を呼びましたオフになるのは WaitReadyForPerformInjection() が呼ばれた場合(Fullseq時も)とRunを中止した場合のみ、 Trueのときに IsDeviceReadyForRun() を False としプロトコルから次のRunを受け付けなくする</remarks>
        private bool _runHasBeenStarted = false;

        /// <summary>
        /// Set when a batch is started here or the controller raises BatchStarted. Cleared on
        /// BatchFinished, disconnect and termination. In full-sequence mode it makes
        /// PerformInjection call StartBatch only once for the whole sequence and skip the
        /// per-injection method switch.
        /// </summary>
        private bool _isInRun = false;  // フルシークエンス中のRunを判別
        /// <summary>
        /// True between StartFullSequenceMode and EndFullSequenceMode. While set, DownloadSettings
        /// returns early because methods come from AddMethodSettings and DownloadSequence.
        /// PerformInjection then takes the method from _sequence instead of building a one-row
        /// batch.
        /// </summary>
        private bool _isInFullSequence = false;

        #region バインドデータ（リソース）関連

        /// <summary>
        /// フルシークエンスにおいて PerformInjection 関数を呼んだ、あるいはバインドデータを変更した回数
        /// </summary>
        private int _fullSequenceCalledPerformInjectionCount = 0;



        /// <summary>
        /// Method data keyed by the host's method ID. AddMethodSettings fills it, and a repeated ID
        /// replaces the earlier entry; ResetSequence clears it.
        /// </summary>
        private Dictionary<Int32, HS10MethodData> _methods = new Dictionary<Int32, HS10MethodData>();
        /// <summary>
        /// Method IDs in injection order, one element per repetition. For example, entries A×2 and
        /// B×1 give [A, A, B]. It is indexed by _fullSequenceCalledPerformInjectionCount to pick
        /// the method for the next injection.
        /// </summary>
        private List<Int32> _sequence = new List<Int32>();
        #endregion

        private ILogger _logger;
        /// <summary>
        /// Builds the UCControlException objects thrown for not-connected, busy and
        /// invalid-sequence cases. It shares the same logger as the rest of the class.
        /// </summary>
        IControlExceptionFactory _ctrlExFactory;

        /// <summary>
        /// Null until PerformInitializeDevice and again after TerminateHSCtrl. Most public members
        /// test it and IsConnect before talking to the device. The polling loop also reads it each
        /// pass and idles while it is null.
        /// </summary>
        private IHS10Ctrl _hs10Ctrl;                                         // HS10CtrlNETインスタンス

        /// <summary>
        /// 最新のData
        /// </summary>
        private HS10StatusData _statusData = new HS10StatusData();

        /// <summary>
        /// 最新のConfigData
        /// </summary>
        private HS10ConfigData Config
        {
            // Derived from _statusData on every access instead of being cached, so each use
            // reflects the config XML most recently applied through UpdateConfig. A new empty
            // config is returned only if _statusData is null.
            get
            {
                if (_statusData == null)
                {
                    return new HS10ConfigData();
                }
                else
                {
                    // The config lives inside the status data, which is why both
                    // DownloadConfigSettings and SetConfigSettings update _statusData first.
                    return _statusData.GetHS10Config();
                }                
            }
        }

        /// <summary>
        /// 最新のMethodData
        /// </summary>
        private HS10MethodData _methodData = new HS10MethodData();

        private IUCConnectionInfo _connectionInfo = new UCConnectionInfo();   // 接続情報（3.4.1.4）
        /// <summary>
        /// Milliseconds between status polls; the constructor overwrites it from
        /// HS10OptionalSettings. When no controller exists, the loop sleeps half of it, e.g. 500 ms
        /// for the 1000 default.
        /// </summary>
        private int _updateStatusDatainterval = 1000;        // ステータスの読み込み間隔
        private Thread _statusThread;                        // ステータスをバインドデータにセット用スレッド
        /// <summary>
        /// Cooperative stop flag for the polling loop. PerformInitializeDevice resets it to false
        /// before starting a new thread; TerminateHSCtrl and the finalizer set it before joining.
        /// </summary>
        private bool _requestStopThread = false;             // スレッドに終了を要求したか

        /// <summary>
        /// True while no system check is under way. While it is true, the polling loop forces the
        /// check's progress, remaining time and state to not-executed values. It turns false when a
        /// check is seen running or a silent check command is sent. It turns true again on stop, on
        /// a counter reset, or when a silent check completes.
        /// </summary>
        private bool _isSystemCheckReady = true;
        /// <summary>
        /// Set when the silent system-check command is performed. The polling loop clears it once
        /// the check stops running and then writes the result XML into the system-check resource.
        /// </summary>
        private bool _isSilentSystemCheckRunning = false;

        /// <summary>
        /// Upper bound of 10 000 ms for waiting on the status thread to exit. After the wait, the
        /// thread reference is dropped whether or not the thread ended.
        /// </summary>
        private readonly int TIMEOUT_JOIN = 10 * 1000;
        /// <summary>
        /// Supplies the command templates that PerformControl matches direct-control XML against.
        /// It receives the controller, config XML and instrument identity as they become available.
        /// </summary>
        private HS10CommandProvider _commandProvider = new HS10CommandProvider();
        /// <summary>
        /// One of the four resource sources that GetResourceInterface searches, and the target of
        /// the silent system-check result.
        /// </summary>
        private HS10SystemCheckResourceData _systemCheckData = new HS10SystemCheckResourceData();

        /// <summary>
        /// Set by AbortRun just before StopBatch is requested, and cleared again by
        /// InitializeDeviceForRun. The polling loop publishes it to the Aborting resource and
        /// clears it once the summary status reaches NotReady, Ready or Error. IsAborting and
        /// IsReadyToStartFullSequence read it.
        /// </summary>
        private bool _aborting = false;
        private HS10SamplingLogMsgFactory _samplingLogMSGFactory;

        /// <summary>
        /// Rebuilt by UpdateDeviceInfo. It is empty when the device is unused or not connected;
        /// otherwise it holds the serial number and ROM version read from the controller.
        /// </summary>
        private HSSCurrentRunInstInfo _runInstInfo = new HSSCurrentRunInstInfo();
        /// <summary>
        /// Holds the system and instrument names set in SetConfigSettings. Its LogSystemName flag
        /// decides whether CreateFormattedMsg prefixes messages with the system name or with the
        /// unit ID.
        /// </summary>
        private GC2030Config.LoggingInfo _loggingInfo = new GC2030Config.LoggingInfo();

        private HS10StatusLogFactory _statusLogFactory;
        /// <summary>
        /// Set by AbortRun during a full sequence when the optional setting asks for it. The next
        /// InitializeDeviceForRun then logs with sequence-abort severity and clears it, instead of
        /// sending APC settings.
        /// </summary>
        private bool _fullSequenceAborting;
        /// <summary>
        /// True from the Injecting status (outside demo mode) until the sampling log reports the
        /// injection or the batch ends. While it is true, other batch-running statuses do not push
        /// the run state back to Prerun.
        /// </summary>
        private bool _isInjecting;

        //fullsequence
        #region FULL_SEQUENCE

        /// <summary>
        /// ロック（制御状態を示す固定）されたシークエンスの行番号
        /// </summary>
        private int _lockedLineNumber;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HS10ControlIF()
        {
            // The logger is created first because the exception factory, both log factories and
            // the base class all take it.
            _logger = new HS10Logger();
            _ctrlExFactory = new DefaultControlExceptionFactory(_logger);

            _samplingLogMSGFactory = new HS10SamplingLogMsgFactory();
            _statusLogFactory = new HS10StatusLogFactory(_logger);

            SetLogger(_logger);
            // The status poll interval comes from optional settings, replacing the 1000 ms field
            // default.
            HS10OptionalSettings opt = new HS10OptionalSettings();
            _updateStatusDatainterval = opt.UpdateStatusDataInterval;
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~HS10ControlIF()
        {
            _logger.LogFunctionEnter(ELogLevel.Debug);

            // Performs the same teardown as TerminateHSCtrl, but here the thread is asked to stop
            // and joined before Disconnect, and the handlers are detached after the status is
            // marked disconnected.
            if (_statusThread != null)
            {
                _requestStopThread = true; // 解放時にスレッドまだ生きており実行中の場合は終了要求を出しておく（それでも終わらなければ使用者の責任）
                // スレッドをJoinして死亡確認
                _statusThread.Join(TIMEOUT_JOIN);
                _statusThread = null;
            }
            if (_hs10Ctrl != null)
            {
                _hs10Ctrl.Disconnect();

                // Passing null marks the status data as disconnected, as TerminateHSCtrl does.
                _statusData.UpdateByHS10Ctrl(null, _isSystemCheckReady);
                _isInRun = false;
                _runHasBeenStarted = false;
                _isInjecting = false;

                _hs10Ctrl.ErrorOccurred -= HS10Ctrl_ErrorOccurred;
                _hs10Ctrl.CheckPowerPlug -= HS10Ctrl_CheckPowerPlug;
                _hs10Ctrl.BatchStarted -= this._hs10Ctrl_BatchStarted;
                _hs10Ctrl.BatchFinished -= this._hs10Ctrl_BatchFinished;
                _hs10Ctrl.Disconnected -= this._hs10Ctrl_Disconnected;
                _hs10Ctrl.SystemStatusChanged -= this._hs10Ctrl_SystemStatusChanged;
                _hs10Ctrl.SamplingLogInjected -= this._hs10Ctrl_SamplingLogInjected;

                IDisposable hs10NCTRLConnector = _hs10Ctrl as IDisposable;
                if (hs10NCTRLConnector != null)
                {
                    hs10NCTRLConnector.Dispose();
                }
                _hs10Ctrl = null;
            }
        }

        /// <summary>
        /// Fetches the last system-check result from the controller and writes it, as report XML,
        /// into the Result property of the system-check resource. A null result produces an
        /// unsuccessful response, and a response that fails validation produces an empty string.
        /// Nothing is written if the resource or its Result value is missing or is not a string.
        /// The polling thread calls it when a silent check ends.
        /// </summary>
        private void UpdateSilentSystemCheckResultResource()
        {
            HS10SystemCheckResult systemCheckResult;
            _hs10Ctrl.GetSystemCheckResult(out systemCheckResult);

            bool success = (systemCheckResult != null);
            var response = new ResultRequestResponse(
                "_DoSystemCheck_Result",
                success,
                Config,
                systemCheckResult);

            string responseXML = response.Isvalid() ?
                response.GetReportXML() : string.Empty;

            IUCResources resoruce;
            // Found through GetResourceInterface, which searches status, method, system-check and
            // logging data in that order.
            GetResourceInterface(HS10SystemCheckResourceData.ID, out resoruce);
            if (resoruce == null)
            {
                return;
            }

            IUCKeyValue kv;
            IUCResourceResult result = resoruce.GetResourceProperty(
                "Result", out kv);

            IUCKeyValueString kvs = kv as IUCKeyValueString;
            if (result.ResourceResult != EResourceResult.OK || kvs == null)
            {
                return;
            }

            kvs.Value = responseXML;
            resoruce.SetResourceProperty(kvs);
        }

        /// <summary>
        /// ステータスを読み込んでバインドデータに反映
        /// </summary>
        private void UpdateStatusData()
        {
            // Body of the status thread started by PerformInitializeDevice. Each pass reads device
            // status into _statusData, reconciles the system-check and abort flags, then sleeps
            // one interval. With a null controller it keeps looping on half-interval sleeps. It
            // ends on the stop request or on the first exception, which is logged.
            while (_requestStopThread == false)
            {
                if (_hs10Ctrl == null)
                {
                    Thread.Sleep(_updateStatusDatainterval / 2);
                    continue;
                }

                try
                {
                    // Progress before this pass's update, kept so that a crossing of 100 % can be
                    // detected and logged once as SystemCheck_Done.
                    int prevSystemCheckProgress =  _statusData.SystemCheck.ProgressPercent.GetIntValue();

                    // ステータス情報の取得
                    _statusData.UpdateByHS10Ctrl(_hs10Ctrl, _isSystemCheckReady);

                    #region SilentSystemCheck Result Response for NCA
                    // A silent check is over when it was started, is marked not ready, and the
                    // status no longer reports it running. The flags are reset before the result
                    // is published, so later passes do not publish it again.
                    if (_isSilentSystemCheckRunning && !_isSystemCheckReady &&
                        !_statusData.SystemCheck.IsInRun())
                    {
                        _isSilentSystemCheckRunning = false;
                        _isSystemCheckReady = true;

                        UpdateSilentSystemCheckResultResource();
                    }
                    #endregion

                    #region SystemCheckReady設定
                    // SystemCheckStart直後のステータスが帰ってくる直前にRun直前のStatusが帰ってくることがあるので直す                    
                    if (_statusData.SystemCheck.IsInRun() && _isSystemCheckReady)
                    {
                        // Once the device reports the check running, the ready flag drops, so the
                        // override below stops masking the real progress values.
                        _logger.LogMessage(ELogLevel.Debug, "System check state was changed from \"Ready to start\" to \"Start\"");
                        _isSystemCheckReady = false;
                    }

                    // While ready, the device's values are logged and then replaced, so a finished
                    // check's 100 % is not shown before the next check starts.
                    if (_isSystemCheckReady)
                    {
                        _logger.LogMessage(ELogLevel.Debug, "System check state was \"Ready to start\", Actual Values were : ProgressPercent " + _statusData.SystemCheck.ProgressPercent.GetIntValue() + ", RemainTimeInSec " + _statusData.SystemCheck.RemainTimeInSec.GetIntValue() + ", State " + _statusData.SystemCheck.State.GetEnumValue<HS10SystemCheckStatus.ExecStates>());

                        // SystemCheck実行前は、0（終了後に100%になるので初回用の応急処置）
                        _statusData.SystemCheck.ProgressPercent.UpdateByIntValue(0);
                        _statusData.SystemCheck.RemainTimeInSec.UpdateByIntValue(0);
                        _statusData.SystemCheck.State.Update(HS10SystemCheckStatus.ExecStates.NotExec);
                    }

                    var systemCheckProgress=  _statusData.SystemCheck.ProgressPercent.GetIntValue();
                    // Example: 95 on the previous pass and 100 now logs once, while 100 followed
                    // by 100 does not. Because the ready override zeroes progress, a new check
                    // that starts from ready can log again when it finishes.
                    if(prevSystemCheckProgress < 100 && 100 <= systemCheckProgress)
                    {
                        LogMessage(
                            ELogErrorCodes.eLogInformationMessage,
                            ErrorMessage.SystemCheck_Done,
                            ErrorMessage.ResourceManager.GetString("SystemCheck_Done", CultureInfo.InvariantCulture));
                    }

                    #endregion

                    #region Aborting設定

                    // The resource mirrors _aborting before this pass decides whether to clear it.
                    // The Aborting flag therefore stays visible for at least one poll after
                    // AbortRun.
                    _statusData.Aborting.UpdateByBoolValue(_aborting);

                    if (_aborting)
                    {
                        // The abort counts as finished once the summary status is NotReady, Ready
                        // or Error. Any other status, such as a running batch, keeps the flag set.
                        HS10Definitions.SystemStatusID id = _statusData.HS10StatusSummary.GetEnumValue<SystemStatusID>();

                        bool isAbortingFinished =
                            id == SystemStatusID.NotReady ||
                            id == SystemStatusID.Ready ||
                            id == SystemStatusID.Error;

                        // Abortが終了したら_aborting変数をクリアする
                        if (isAbortingFinished)
                        {
                            _aborting = false;    
                        }
                    }

                    #endregion

                    System.Threading.Thread.Sleep(_updateStatusDatainterval);
                }
                catch (Exception ex)
                {
                    // An exception ends the polling thread for good. Status is not refreshed again
                    // until PerformInitializeDevice starts a new thread.
                    _logger.LogException(ELogLevel.Error, "Exception in status thread", ex);
                    break;
                }
            }
        }

        /// <summary>
        /// 最新のConfigDataをHS10に送信
        /// </summary>
        private void SendConfigToHS10()
        {
            // Called after the config has been applied locally. With no connected controller it
            // only logs an error, and the device keeps whatever config it had.
            if (_hs10Ctrl == null ||
                _hs10Ctrl.IsConnect() == false)
            {
                _logger.LogMessage(ELogLevel.Error, "Not configured. HS10Ctrl.NET did not work.");
                return;
            }

            Config.SendByHS10Ctrl(_hs10Ctrl);
        }

        /// <summary>
        /// HSCtrl終了処理
        /// </summary>
        private void TerminateHSCtrl()
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                // Makes repeated terminate calls, such as TerminateDevice after a Disconnected
                // event has already torn down, a no-op apart from logging.
                if (_hs10Ctrl == null)
                {
                    _logger.LogMessage(ELogLevel.Debug, "Already treminated (HS10Ctrl was null).");
                    return;
                }

                // Disconnect comes before the stop request; the disconnected controller gives no status, so
                // the status below is set to the disconnected state without reading it.
                _hs10Ctrl.Disconnect(); 
                // Run flags are cleared here because no BatchFinished event will arrive from a
                // disconnected controller to clear them.
                _isInRun = false;
                _runHasBeenStarted = false;
                _isInjecting = false;

                // スレッドに終了を知らせる
                _requestStopThread = true;

                // スレッドをJoinして死亡確認
                if (_statusThread != null)
                {
                    _statusThread.Join(TIMEOUT_JOIN); // 念のためタイムアウト
                    _statusThread = null;
                }

                // ステータスを切断状態にする
                _statusData.UpdateByHS10Ctrl(null, _isSystemCheckReady);

                // プログレスバーのデータをクリア
                _statusData.SystemCheck.ProgressPercent.UpdateByIntValue(0);

                // イベントハンドラを解く
                _hs10Ctrl.ErrorOccurred -= HS10Ctrl_ErrorOccurred;
                _hs10Ctrl.CheckPowerPlug -= HS10Ctrl_CheckPowerPlug;
                _hs10Ctrl.BatchStarted -= this._hs10Ctrl_BatchStarted;
                _hs10Ctrl.BatchFinished -= this._hs10Ctrl_BatchFinished;
                _hs10Ctrl.Disconnected -= this._hs10Ctrl_Disconnected;
                _hs10Ctrl.SystemStatusChanged -= this._hs10Ctrl_SystemStatusChanged;
                _hs10Ctrl.SamplingLogInjected -= this._hs10Ctrl_SamplingLogInjected;

                // The controller is disposed only if it implements IDisposable. The field is then
                // nulled, which the polling loop and the null checks elsewhere treat as not
                // initialized.
                IDisposable hs10NCTRLConnector = _hs10Ctrl as IDisposable;
                if (hs10NCTRLConnector != null)
                {
                    hs10NCTRLConnector.Dispose();
                }

                _hs10Ctrl = null;
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// Runを中止するときに呼ばれる
        /// </summary>
        public void AbortRun()
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                // フラグクリア
                _runHasBeenStarted = false;
                _isInjecting = false;

                // The run flags above are cleared before these checks. Even when the device is
                // unused or not connected, the host therefore sees the run as no longer started.
                if (Config.UsingHS.GetBoolValue() == false)
                {
                    _logger.LogMessage(ELogLevel.Debug, "HS-10 is not using.");
                    return;
                }

                if (_hs10Ctrl == null ||
                    _hs10Ctrl.IsConnect() == false)
                {
                    string msg = (_hs10Ctrl == null) ? "HS20Ctrl.NET is not working." : "HS20 is not connected.";
                    _logger.LogMessage(ELogLevel.Debug, msg);
                    return;
                }

                // Set before StopBatch, so the polling loop and IsAborting report aborting as soon
                // as the stop is requested. The loop clears it when the device settles.
                _aborting = true;

                _hs10Ctrl.StopBatch(BatchStopOptions.Abort);

                HS10OptionalSettings opt = new HS10OptionalSettings();
                // Applies only with the optional setting enabled and inside a full sequence. The
                // next InitializeDeviceForRun consumes the flag and escalates to a sequence abort.
                if (opt.LogAbortSeqOnOverlapAbortRun && _isInFullSequence)
                {
                    _fullSequenceAborting = true;
                }
            }
            catch 
            {
                throw;
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// 新規ConfigSeetingsをダウンロード
        /// </summary>
        /// <param name="xmlConfigSettings"></param>
        public void DownloadConfigSettings(string xmlConfigSettings)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                UCXMLArgMsg argMsg = new UCXMLArgMsg(UCXMLArgMsg.XMLType.Config, xmlConfigSettings, HS10Logger.SETTINGS_FILE);
                argMsg.WriteLog();

                if (_hs10Ctrl == null ||
                    _hs10Ctrl.IsConnect() == false)
                {
                    _logger.LogMessage(ELogLevel.Error, "Not configured. HS10Ctrl.NET did not work.");
                    //プロトコルの初期化で利用するため、前回動作時のconfig情報とメソッド情報を更新しない
                    return;
                }

                // The new XML is applied to the status, method and command-provider data before
                // sending, because SendConfigToHS10 reads it back through Config.
                _statusData.UpdateConfig(xmlConfigSettings);
                _methodData.UpdateConfig(xmlConfigSettings);
                _commandProvider.UpdateConfig(xmlConfigSettings);

                SendConfigToHS10();
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        public void InitializeDevice()
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                // PerformInitializeDevice reports failure by returning false. This public entry
                // turns that into a LogAndAbortSequence exception with the connection-failed
                // message. The direct-control path calls PerformInitializeDevice itself and
                // reports the result without throwing.
                bool success = PerformInitializeDevice();
                if (!success) {
                    throw new UCControlException(
                        UCControlException.UCActions.LogAndAbortSequence,
                        CreateFormattedMsg(ErrorMessage.FailedToConnect)
                        );
                }

            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// Creates and wires the controller on first use, starts a status thread, then connects if
        /// needed. It returns true when the device is connected, or when the config says the device
        /// is not used. It returns false when the connection fails, or on any exception after
        /// tearing the device down.
        /// </summary>
        private bool PerformInitializeDevice()
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                // HS10Ctrl.NET の初期化
                if (_hs10Ctrl == null)
                {
                    // Handlers are attached only when the controller is created, so a second
                    // initialize on a live controller does not subscribe twice. TerminateHSCtrl
                    // detaches them before discarding the controller.
                    _hs10Ctrl = new HS10Ctrl();
                    _commandProvider.SetHS10Ctrl(_hs10Ctrl);
                    _hs10Ctrl.ErrorOccurred += new RaiseErrorEventHandler(HS10Ctrl_ErrorOccurred);
                    _hs10Ctrl.CheckPowerPlug += new EventHandler(HS10Ctrl_CheckPowerPlug);
                    _hs10Ctrl.BatchStarted += this._hs10Ctrl_BatchStarted;
                    _hs10Ctrl.BatchFinished += this._hs10Ctrl_BatchFinished;
                    _hs10Ctrl.Disconnected += this._hs10Ctrl_Disconnected;
                    _hs10Ctrl.SystemStatusChanged += this._hs10Ctrl_SystemStatusChanged;
                    _hs10Ctrl.SamplingLogInjected += this._hs10Ctrl_SamplingLogInjected;
                }

                // ステータスをバインドデータに反映させるためのスレッド
                _statusThread = new Thread(UpdateStatusData);
                // The stop flag is reset before Start; otherwise a loop started after an earlier
                // terminate would exit at once.
                _requestStopThread = false;

                _statusThread.Start();

                // Already connected and in use: connecting and resending config are skipped, and
                // only online state and instrument info are refreshed.
                if (Config.UsingHS.GetBoolValue() && _hs10Ctrl.IsConnect())
                {
                    FireSetDeviceConnectionState(EDeviceConnectionStates.eOnline);
                    FireSetDeviceErrorState(EDeviceErrorStates.eNoError);
                    UpdateDeviceInfo();

                    return true;
                }

                // DemoMode（NoHS10Mode）の場合、Disconnectedからのみ遷移可能なので、ConfigとMethod情報は先に更新。
                string configSettings = Config.GetXmlValue();
                // Method data and the command provider take the current config XML before
                // connecting. The status data already holds it, since Config is read from there.
                _methodData.UpdateConfig(configSettings);
                _commandProvider.UpdateConfig(configSettings);

                // HS10Ctrl.NET へConnect
                bool isConnected = PerformConnect();

                // ConfigDataを設定
                if (isConnected)
                {
                    SendConfigToHS10();
                }

                UpdateDeviceInfo();

                // An unused device counts as connected. For example, UsingHS false with
                // isConnected false gives true and eOnline; UsingHS true with a failed connect
                // gives false and eOffline. In both cases the error state is reported as eNoError.
                bool isReturnedAsConnected = isConnected || !Config.UsingHS.GetBoolValue();
                const EDeviceConnectionStates unconnectedState = EDeviceConnectionStates.eOffline;
                EDeviceConnectionStates deviceConnectionState = isReturnedAsConnected ? 
                    EDeviceConnectionStates.eOnline : unconnectedState;

                FireSetDeviceConnectionState(deviceConnectionState);
                FireSetDeviceErrorState(EDeviceErrorStates.eNoError);

                return isReturnedAsConnected;
            }
            catch (Exception ex)
            {
                // On failure the device is terminated, and any exception from that is swallowed,
                // so the caller sees only false.
                _logger.LogException(ELogLevel.Error, ErrorMessage.NotConnected, ex);
                try
                {
                    TerminateDevice();
                }
                catch (Exception)
                {
                }
                return false;
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// Refreshes instrument identity from the controller. The serial number and ROM version go
        /// to the command provider for system-check reports and into _runInstInfo. With the device
        /// unused or not connected, _runInstInfo is reset to empty instead. It calls IsConnect, so
        /// the controller must already exist.
        /// </summary>
        private void UpdateDeviceInfo()
        {
            if (Config.UsingHS.GetBoolValue() == false || _hs10Ctrl.IsConnect() == false)
            {
                _runInstInfo = new HSSCurrentRunInstInfo();
                return;
            }

            object instId;
            _hs10Ctrl.GetInstProperty(InstPropertyID.SerialNo, out instId);

            object firmwareVersion;
            _hs10Ctrl.GetInstProperty(InstPropertyID.RomVersion, out firmwareVersion);

            _commandProvider.UpdateSystemCheckSystemInfo(instId.ToString(), firmwareVersion.ToString());

            _runInstInfo = new HSSCurrentRunInstInfo(SupportedDevices.EDllID.HS10.ToString(), firmwareVersion.ToString(), instId.ToString());
        }

        /// <summary>
        /// Returns false without connecting when the device is unused, after reporting it Ready and
        /// Idle. Otherwise it connects by the configured serial number, passing demo config data
        /// built from the current config.
        /// </summary>
        private bool PerformConnect()
        {
            if (!Config.UsingHS.GetBoolValue())
            {
                FireSetDeviceReadyState(EDeviceReadyStates.eReady);
                FireSetDeviceRunState(EDeviceRunStates.eRIdle);
                return false;
            }

            string serialNo = this.Config.SerialNo.GetStringValue();
            var demoConfigData = Config.CreateDemoConfigData();

            bool success = _hs10Ctrl.Connect(serialNo, demoConfigData);
            return success;
        }

        //HSNCTRLイベント
        void _hs10Ctrl_SamplingLogInjected(object sender, SamplingLogInjectedEventArgs e)
        {
            // A sampling-log entry means the injection has happened, so the injecting flag is
            // released before any other check.
            _isInjecting = false;

            HS10SamplingLog log = e.SamplingLog;

            if (_samplingLogMSGFactory == null || log == null) {
                return;
            }

            // Each message the factory builds from the log is forwarded at its own level.
            // PerformInjection refreshes the factory's method context.
            List<StatusLogMessage> logMsgs = _samplingLogMSGFactory.CreateInjectedMessages(log);

            foreach (var msg in logMsgs) {
                LogMessage(msg.GetLevel(), msg.GetMessage(), msg.GetENMessage());
            }
        }

        //HSNCTRLイベント
        private void HS10Ctrl_CheckPowerPlug(object sender, EventArgs e)
        {
            // Logged as information, with the localized text and its invariant-culture
            // counterpart.
            string msg = ErrorMessage.PowerPlugWarning;
            string msgInv = ErrorMessage.ResourceManager.GetString("PowerPlugWarning", System.Globalization.CultureInfo.InvariantCulture);
            LogMessage(ELogErrorCodes.eLogInformationMessage, msg, msgInv);
        }

        /// <summary>
        /// Maps a device error to host handling. ID 832 aborts only the current run, whatever its
        /// IsWarning value. Other warnings are only logged, and everything else aborts the
        /// sequence.
        /// </summary>
        private ELogErrorCodes GetLogErrorCodes(HS10ErrorInfo errorInfo)
        {
            // SamplingLog jam = 832 Warnig
            if (errorInfo.ErrorID == 832) {
                return ELogErrorCodes.eLogAndAbortCurrentRunOnly;
            }

            return errorInfo.IsWarning ?
                ELogErrorCodes.eLogWarningMessage : ELogErrorCodes.eLogAndAbortSequence;
        }

        //HSNCTRLイベント
        private void HS10Ctrl_ErrorOccurred(object sender, RaiseErrorEventArgs e)
        {
            // For each reported error, a message is logged with the mapped severity. An error
            // record with a fresh GUID, the numeric ID and the level is also appended to the
            // status data's ErrorMessages, which reach the host through GetDeviceStatus.
            var resource = new HS10HwErrorResourceProvider();

            foreach (HS10ErrorInfo errorInfo in e.Errors)
            {
                var errorCodes = GetLogErrorCodes(errorInfo);
                // The localized text is looked up by the ID cast to ushort; the invariant text
                // uses the overload that takes the ID and InvariantCulture.
                string msg = resource.Get((ushort)errorInfo.ErrorID);
                string msgInv = resource.Get(errorInfo.ErrorID, CultureInfo.InvariantCulture); 

                LogMessage(errorCodes, msg, msgInv); 

                HS10ErrorData errorData = new HS10ErrorData();
                errorData.ErrorGUID.UpdateByStringValue(Guid.NewGuid().ToString());
                errorData.MessageID.UpdateByIntValue(Convert.ToInt32(errorInfo.ErrorID));
                errorData.Level.UpdateByEnum(errorInfo.Level);
                _statusData.ErrorMessages.Add(errorData);
            }
        }

        //HSNCTRLイベント
        private void _hs10Ctrl_SystemStatusChanged(object sender, SystemStatusChangedEventArgs e)
        {
            // Status-log messages are emitted even when the event carries no status value; only
            // the state mapping below needs one.
            List<StatusLogMessage> logMessages = _statusLogFactory.Create(e);
            foreach (StatusLogMessage message in logMessages) {
                LogMessage(message.GetLevel(), message.GetMessage(), message.GetENMessage());
            }

            if (e.SystemStatus == null) {
                return;
            }

            SystemStatusID statusId = e.SystemStatus.Value;
            bool isBatchRunning = e.IsBatchRunning;

            // Run-state mapping: Injecting gives Run. Any other status with a batch running gives
            // Prerun, unless an injection is in progress. With no batch running, Ready gives Idle
            // and anything else gives Standby, and the injecting flag is cleared.
            switch (statusId) {
            case SystemStatusID.Injecting:
                //Plugin側ではオーバーラップ時に必ずPerformInjectionが呼ばれるので、そこからDeviceRunStatusを変更しないと
                //アプリ起動待ちになってしまう。
                _logger.LogMessage(ELogLevel.Info, string.Format("Hardware started at {0} {1}:{2}", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), DateTime.Now.Millisecond));
                FireSetDeviceRunState(EDeviceRunStates.eRRun);

                // HardTriggerを送信しない、もしくはHardTriggerの信号が飛んでない場合のときに、_isInjectingFlagはTrueのままになってしまうため、
                // 有効なHardTriggerを送信した時のみ_isInjectingFlagをTrueにする。
                if (!_hs10Ctrl.IsDemoMode())
                {
                    _isInjecting = true;
                }

                break;
            default:
                if (isBatchRunning) {
                    if (!_isInjecting) {
                        FireSetDeviceRunState(EDeviceRunStates.eRPrerun);
                    }
                } else {
                    _isInjecting = false;
                    if (statusId == SystemStatusID.Ready) {
                        FireSetDeviceRunState(EDeviceRunStates.eRIdle);
                    } else {
                        FireSetDeviceRunState(EDeviceRunStates.eRStandby);
                    }
                }

                break;
            }

            // Ready-state mapping: the Ready status gives eReady. Any other status gives eNotReady
            // only when no batch is running, so during a batch the ready state is left as it was.
            switch (statusId) {
                case SystemStatusID.Ready:
                    FireSetDeviceReadyState(EDeviceReadyStates.eReady);
                    return;                
            }
            
            if (!isBatchRunning) {
                FireSetDeviceReadyState(EDeviceReadyStates.eNotReady);
            }
        }

        //HSNCTRLイベント
        private void _hs10Ctrl_Disconnected(object sender, EventArgs e)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                // 状態を戻す
                _isInRun = false;
                _runHasBeenStarted = false;
                _isInjecting = false;

                // ここは通信不能で何が帰ってくるかは判らないので、ハンドルしてエラーのステータス取得の頃に    
                // 一応未接続状態として扱っておく

                FireSetDeviceConnectionState(EDeviceConnectionStates.eOffline);
                FireSetDeviceReadyState(EDeviceReadyStates.eUnknown);
                FireSetDeviceRunState(EDeviceRunStates.eUnknown);
                FireSetDeviceErrorState(EDeviceErrorStates.eUnknown);

                // After this, _hs10Ctrl is null. EndFullSequenceMode checks for that before trying
                // to stop a batch.
                if ( _hs10Ctrl != null )
                {
                    TerminateHSCtrl();
                }
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        //HSNCTRLイベント
        private void _hs10Ctrl_BatchStarted(object sender, EventArgs e)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                // Marks the run as in progress and reports Prerun until a status event reports
                // Injecting.
                _isInRun = true;
                FireSetDeviceRunState(EDeviceRunStates.eRPrerun);
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        //HSNCTRLイベント
        private void _hs10Ctrl_BatchFinished(object sender, EventArgs e)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
                // The end of a batch clears all three run flags. IsDeviceRunComplete then reports
                // true, and IsReadyToStartFullSequence does too once no abort is pending.
                _isInRun = false;
                _runHasBeenStarted = false;
                _isInjecting = false;
                FireSetDeviceRunState(EDeviceRunStates.eRIdle);
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// Configseetingsを設定
        /// </summary>
        /// <param name="xmlConfigSettings"></param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                UCXMLArgMsg argMsg = new UCXMLArgMsg(UCXMLArgMsg.XMLType.Config, xmlConfigSettings, HS10Logger.SETTINGS_FILE);
                argMsg.WriteLog();

                // Unlike DownloadConfigSettings, this applies the config locally even with no
                // connected controller, and it sends nothing to the device.
                _statusData.UpdateConfig(xmlConfigSettings);
                _methodData.UpdateConfig(xmlConfigSettings);

                // The logging names are read from the config just applied, through Config.
                _loggingInfo.DefaultSystemName.UpdateByStringValue(Config.GetDeviceIdentificationNo());
                string name = Config.GetDeviceName();
                _loggingInfo.InstName.UpdateByStringValue(name);
                string nameInv = Config.GetDeviceNameInvariant();
                _loggingInfo.InstNameInvariant.UpdateByStringValue(nameInv);

                _commandProvider.UpdateConfig(xmlConfigSettings);

                // The pipe name is "HSSAPC_" followed by the system ID from the freshly updated
                // method data. Each call replaces the earlier sender with a new one.
                string recievingPipe = "HSSAPC_" + _methodData.GetSystemID();
                _extControlSender = new NCBMExtSender(recievingPipe);
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// 設定されたConnectionInfoをアップデート
        /// </summary>
        /// <param name="connectionInfo"></param>
        public void SetConnectionInfo(IUCConnectionInfo connectionInfo)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                _connectionInfo = connectionInfo;
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// 装置情報をログに記録
        /// </summary>
        /// <param name="tempPath"></param>
        /// <param name="instID"></param>
        public void SetInstrumentInfo(string tempPath, string instID)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                UCInstrumentInfoArgMsg argMsg = new UCInstrumentInfoArgMsg(tempPath, instID, HS10Logger.SETTINGS_FILE);
                argMsg.WriteLog();
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// StartRun処理
        /// </summary>
        public void StartRun()
        {
            // Only logs entry and exit; the batch itself is started from PerformInjection.
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// デバイスの解放を実施
        /// </summary>
        public void TerminateDevice()
        {
            try
            {
                // Tears down the controller and reports every device state as offline or unknown.
                // Host calls, the direct-control TerminateDevice command and failed initialization
                // all use it.
                _logger.LogFunctionEnter(ELogLevel.Debug);

                // HSCtrlを終了
                TerminateHSCtrl();

                FireSetDeviceConnectionState(EDeviceConnectionStates.eOffline);
                FireSetDeviceReadyState(EDeviceReadyStates.eUnknown);
                FireSetDeviceRunState(EDeviceRunStates.eUnknown);
                FireSetDeviceErrorState(EDeviceErrorStates.eUnknown);
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// 分析が完了したとき
        /// </summary>
        /// <remarks>AbortRunでも呼ばれるので注意</remarks>
        public void AcquisitionIsComplete()
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                _runHasBeenStarted = false;   // Run実施のフラグを更新
                // Only these two flags are cleared. _isInRun is left to BatchFinished or
                // disconnect, so IsDeviceRunComplete keeps following the device.
                _isInjecting = false;
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// メソッドをダウンロードする
        /// </summary>
        /// <param name="method">メソッドIDが埋め込まれたXML</param>
        /// <param name="downloadInfo">ダウンロード情報</param>
        /// <exception cref="Calvetix.UniversalControl.Types.UCControlException">ダウンロード中の例外</exception>
        public void DownloadSettings(string method, IUCDownloadInfo downloadInfo)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                UCDownloadInfoMsg msg = new UCDownloadInfoMsg(downloadInfo, HS10Logger.SETTINGS_FILE);
                msg.WriteLog();

                UCXMLArgMsg argMsg = new UCXMLArgMsg(UCXMLArgMsg.XMLType.Method, method, HS10Logger.SETTINGS_FILE);
                argMsg.WriteLog();

                if (Config.UsingHS.GetBoolValue() == false)
                {
                    _logger.LogMessage(ELogLevel.Debug, "HS-10 is not using. Method downloading is not performed.");
                    return;
                }

                if (_isInFullSequence)
                {
                    // フルシークエンス中はシーケンスのダウンロードでメソッドを設定する
                    return;
                }

                // The APC sender is reset before the busy and connection checks, so a refused
                // download still leaves it reset.
                _extControlSender.Reset();

                // システムチェックで忙しい
                if (_statusData.SystemCheck.IsInRun())
                {
                    // A running system check rejects the download with a sequence abort. A running
                    // batch, checked next, only logs a warning and returns.
                    throw _ctrlExFactory.Create(
                        UCControlException.UCActions.LogAndAbortSequence,
                        CreateFormattedMsg( ErrorMessage.FailedToDownload ));
                }

                // Runが始まっている場合、DownLoadは行えない 
                if (_isInRun)
                {
                    _logger.LogMessage(ELogLevel.Warn, "Called DownloadSetting during Running Batch");
                    return;
                }

                // 未接続
                if (_hs10Ctrl == null ||
                    _hs10Ctrl.IsConnect() == false)
                {
                    throw _ctrlExFactory.Create(UCControlException.UCActions.LogAndAbortSequence, CreateFormattedMsg(ErrorMessage.NotConnected));
                }

                // The method XML is applied locally first. The APC pressure settings derived from
                // it are then sent as an XML document with a declaration, and the batch preprocess
                // is downloaded with 0 as the method argument.
                _methodData.UpdateMethod(method);

                // APC同期用連送通送信処理 


                ExtensionAPCPressureCollection apcSettings = _methodData.CreateAPCPressureSettings();
                var argXML = new XDocument(
                    new XDeclaration("1.0", "utf-8", "true"),
                    apcSettings.GetXElement());

                _logger.LogValue(ELogLevel.Info, "Sended XML was", argXML.ToString());
                _extControlSender.Send(argXML.ToString());

                HS10BatchPreprocess preprocess = _methodData.CreateBatchPreProcess();

                // メソッド設定
                _hs10Ctrl.DownloadMethod(0, preprocess);
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// Runのための初期化
        /// DownloadSettingsが呼ばれる前、もしくは最後に
        /// 外部プログラムから呼ばれる。
        /// 必ずしもRunの直前ではない
        /// </summary>
        /// <param name="flags">機能フラグ(チェックシステムの実行など)</param>
        public void InitializeDeviceForRun(IUCInitializeDeviceFlags flags)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                UCInitializeDeviceForRunArgMsg argMsg =
                    new UCInitializeDeviceForRunArgMsg(
                        flags,
                        HS10Logger.SETTINGS_FILE);
                argMsg.WriteLog();

                _runHasBeenStarted = true; //初期化フラグをON!!
                _isInjecting = false;
                _aborting = false;

                // A pending full-sequence abort takes priority. The message is logged with
                // sequence-abort severity and the flag is cleared, and no APC settings are sent.
                if (_fullSequenceAborting)
                {
                    string infoMessage = ErrorMessage.AbortRunAsAbortSequenceMsg;
                    string infoMessageInv = ErrorMessage.ResourceManager.GetString("AbortRunAsAbortSequenceMsg", CultureInfo.InvariantCulture);
                    LogMessage(ELogErrorCodes.eLogAndAbortSequence, infoMessage, infoMessageInv);

                    _fullSequenceAborting = false;
                }
                else if (_isInFullSequence)
                {
                    //on Full Seq
                    if (_fullSequenceCalledPerformInjectionCount < _sequence.Count )
                    {
                        // The number of injections already performed indexes the next one. For
                        // example, with _sequence [5, 5, 7] and two injections done, method 7's
                        // APC settings are sent. Past the end, or for an unregistered method ID,
                        // nothing is sent and the sender is not reset.
                        var methodId = _sequence[_fullSequenceCalledPerformInjectionCount];
                        if (_methods.ContainsKey(methodId))
                        {
                            _extControlSender.Reset();

                            ExtensionAPCPressureCollection apcSettings = _methods[methodId].CreateAPCPressureSettings();
                            var argXML = new XDocument(
                                new XDeclaration("1.0", "utf-8", "true"),
                                apcSettings.GetXElement());
                            _extControlSender.Send(argXML.ToString());

                            _logger.LogMessage(ELogLevel.Info, argXML.ToString());
                        }
                    }
                }
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// DownloadSettingsが呼ばれた後にRunを開始可能かを外部プログラムから呼ばれる
        /// </summary>
        /// <returns>初期化されているか</returns>
        public bool IsDeviceInitializedForRun()
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                // デバイスが使用されていないかどうかによって返答を変える
                if (Config.UsingHS.GetBoolValue() == false)
                {
                    _logger.LogMessage(ELogLevel.Debug, "Returned initialized for run but HS-10 is not using.");
                    return true;
                }

                // 接続されていない場合は初期化済みではない
                if (_hs10Ctrl == null ||
                    _hs10Ctrl.IsConnect() == false)
                {
                    return false;
                }

                // システムチェック実行中は初期化済みではない
                var systemStatusID = _statusData.HS10StatusSummary.GetEnumValue<SystemStatusID>();
                // Initialized means connected with a summary status that is neither SystemCheck
                // nor Initializing. Any other status, including Error, counts as initialized.
                if (systemStatusID != SystemStatusID.SystemCheck &&
                    systemStatusID != SystemStatusID.Initializing)
                {
                    return true;
                }

                return false;
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// デバイスがRun可能
        /// </summary>
        /// <returns></returns>
        public EDeviceReadyForInjection IsDeviceReadyForInjection()
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                // デバイスが使用されていないかどうかによって返答を変える
                if (Config.UsingHS.GetBoolValue() == false)
                {
                    _logger.LogMessage(ELogLevel.Debug, "Returned ready for injection but HS-10 is not using.");
                    return EDeviceReadyForInjection.eDeviceReady;
                }

                // フルシークエンス中に Run している場合はすでに準備ができている
                if (_isInFullSequence && _isInRun)
                {
                    // During a full sequence one batch, started on the first PerformInjection,
                    // spans all injections. Later injections are therefore reported ready without
                    // asking the controller.
                    _logger.LogMessage(ELogLevel.Debug, "_isInRun is true but return eDeviceReady (becauseof FullSequeceMode)");
                    return EDeviceReadyForInjection.eDeviceReady;
                }

                // Otherwise readiness is whatever the controller's CanStartBatch reports; a
                // missing controller means not ready.
                return (_hs10Ctrl != null && _hs10Ctrl.CanStartBatch()) ? EDeviceReadyForInjection.eDeviceReady : EDeviceReadyForInjection.eDeviceNotReady;
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// Run完了確認
        /// </summary>
        /// <returns>Runが完了したら True</returns>
        public bool IsDeviceRunComplete()
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                // With no run in progress, the run counts as complete.
                if (!_isInRun) {
                    return true;
                }

                bool result = false;
                int seqNo = 1;

                // The sampling log is read by sequence number: 1 outside a full sequence,
                // otherwise the number of injections performed so far, e.g. 2 after the second
                // PerformInjection. Completion is the log's GCTriggered flag. Any exception is
                // logged and reported as not complete.
                if (_isInFullSequence) {
                    seqNo = _fullSequenceCalledPerformInjectionCount;
                } else {
                    seqNo = 1;
                    
                }

                try {
                    HS10SamplingLog samplingLog;
                    _hs10Ctrl.GetSamplingLog((ushort)seqNo, out samplingLog);
                    result = samplingLog.GCTriggered;
                } catch (Exception e) {
                    _logger.LogException(ELogLevel.Error, "Failed _hs10Ctrl.GetSamplingLog()", e);
                }

                return result;
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// シグナル監視開始
        /// </summary>
        public void RunHasBeenTriggered()
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// デバイスがレディ状態
        /// </summary>
        public void SystemIsReadyForRun()
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                // Outside a full sequence the APC sender is reset here. In a full sequence,
                // InitializeDeviceForRun resets it before sending each injection's settings.
                if (!_isInFullSequence) {
                    _extControlSender.Reset();
                }
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// アプリケーション側がデバイスのステータスを確認する為のポーリング機能
        /// </summary>
        /// <param name="xmlStatus">ステータスXML</param>
        public void GetDeviceStatus(out string xmlStatus)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                // The XML covers the whole status data, including error records appended by
                // HS10Ctrl_ErrorOccurred, and is also written to the settings log.
                xmlStatus = _statusData.GetXmlValue();

                GCStatusXMLMsg gcStatus = new GCStatusXMLMsg(xmlStatus, HS10Logger.SETTINGS_FILE);
                gcStatus.WriteLog();
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// リソース取得
        /// </summary>
        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Info);
                _logger.LogValue(ELogLevel.Info, "Requested resources ID", identifier);

                // Identifiers are searched in a fixed order: status, method, system check,
                // logging. The first source that holds the ID wins. An unknown ID yields null,
                // which PerformControl and UpdateSilentSystemCheckResultResource check for.
                var ids = _statusData.GetIdentifiers();
                if (ids.Contains(identifier))
                {
                    resources = _statusData.GetResources(identifier);
                    return;
                }

                ids = _methodData.GetIdentifiers();
                if (ids.Contains(identifier))
                {
                    resources = _methodData.GetResources(identifier);
                    return;
                }

                ids = _systemCheckData.GetIdentifiers();
                if (ids.Contains(identifier))
                {
                    resources = _systemCheckData.GetResources(identifier);
                    return;
                }

                ids = _loggingInfo.GetIdentifiers();
                if (ids.Contains(identifier))
                {
                    resources = _loggingInfo.GetResources(identifier);
                    return;
                }

                resources = null;
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Info);
            }
        }

        public void Dispose()
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                // Performs the same teardown as TerminateHSCtrl, without the state events that
                // TerminateDevice fires.
                TerminateHSCtrl();
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        public void DownloadPretreatSettings(string xmlPretreat)
        {
            try
            {
                // Pretreatment settings are not processed; the call only logs entry and exit.
                _logger.LogFunctionEnter(ELogLevel.Debug);
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// Returns the first injector whose ID is valid for this device, the ID being built from
        /// the module ID, the configured device name and the injector type ID. It returns null if
        /// none is valid, including for an empty list.
        /// </summary>
        private IUCInjectorType GetHS10injectorType(IUCInjectionInfo injectInfo)
        {
            foreach (IUCInjectorType injType in injectInfo.Injectors)
            {
                HSSInjectorID injId = new HSSInjectorID(HS10ConfigData.MODULE_ID, Config.GetDeviceName(), injType.InjectorTypeID);
                if (injId.IsValid())
                {
                    return injType;
                }
            }
            return null;
        }

        /// <summary>
        /// Stricter than GetHS10injectorType: every injector must be valid. An empty list passes
        /// here, and PerformInjection then rejects it with NoInjectorFound.
        /// </summary>
        private bool ValidateInjectionInfo(IUCInjectionInfo injectInfo) {

            foreach (IUCInjectorType injType in injectInfo.Injectors) {
                HSSInjectorID injId = new HSSInjectorID(HS10ConfigData.MODULE_ID, Config.GetDeviceName(), injType.InjectorTypeID);
                if (!injId.IsValid()) {
                    return false;
                }
            }
            
            return true;
        }

        /// <summary>
        /// オートサンプラ装置へのバイアル注入開始要求
        /// </summary>
        /// <param name="injectInfo"></param>
        /// <remarks>バイアルの注入は原則として外部信号で行う、AnalysisのInitilize関連の処理はここで行う</remarks>
        public void PerformInjection(IUCInjectionInfo injectInfo)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                UCInjectionInfoMsg msg = new UCInjectionInfoMsg(injectInfo, HS10Logger.SETTINGS_FILE);
                msg.WriteLog();

                if (Config.UsingHS.GetBoolValue() == false)
                {
                    _logger.LogMessage(ELogLevel.Debug, "Performed injection but HS-10 is not using.");
                    return;
                }

                if (_hs10Ctrl == null ||
                    _hs10Ctrl.IsConnect() == false)
                {
                    throw _ctrlExFactory.Create(
                        UCControlException.UCActions.LogAndAbortSequence,
                        CreateFormattedMsg(ErrorMessage.NotConnected));
                }

                // If any injector in the request is not valid for this device, nothing is started
                // and no error is raised; the soft trigger is set to NoOperation.
                if (!ValidateInjectionInfo(injectInfo)) {
                    var softTrig = new SoftTrigger(_methodData.GetSystemID());
                    // 無効な注入、OverlapID指定無し
                    softTrig.SetOn(EExtInjectOperation.NoOperation);
                    return;
                }

                //----------メソッドの切り替え----------
                if ((_isInFullSequence && !_isInRun) || (!_isInFullSequence))
                {
                    // The method switch happens only in a full sequence before the batch is
                    // running, i.e. on the first injection, and loads the method at the current
                    // count, normally index 0. Outside a full sequence the outer condition passes
                    // but this test fails, so _methodData stays as downloaded.
                    if (_isInFullSequence && _fullSequenceCalledPerformInjectionCount < _sequence.Count)
                    {
                        int methodId = _sequence[_fullSequenceCalledPerformInjectionCount];
                        if (_methods.ContainsKey(methodId))
                        {
                            _methodData.Update(_methods[methodId].GetValue());
                        }
                    }
                }

                // Checked after validation, so an empty injector list, which passes
                // ValidateInjectionInfo, is rejected here.
                if (injectInfo.Injectors.Count() <= 0)
                {
                    throw _ctrlExFactory.Create(
                        UCControlException.UCActions.LogAndAbortSequence,
                        CreateFormattedMsg(ErrorMessage.NoInjectorFound));
                }

                //今のところ：１注入
                IUCInjectorType hs10injectorType = GetHS10injectorType(injectInfo);
                if (hs10injectorType == null)
                {
                    throw _ctrlExFactory.Create(
                        UCControlException.UCActions.LogAndAbortSequence,
                        CreateFormattedMsg(ErrorMessage.NoInjectorFound));
                }

                // A run is blank when a volume is specified and is below VOLUME_EPSILON. For
                // example, volume 0 with VolumeSpecified true is blank, while an unspecified
                // volume never is. Blank runs start no batch and send a Blank trigger.
                bool isBlankRun = hs10injectorType.Injection.VolumeSpecified && (hs10injectorType.Injection.InjectionVolume < HS10SequenceData.VOLUME_EPSILON);
                _logger.LogMessage(ELogLevel.Debug, "BlankRun: " + isBlankRun.ToString());

                //Blankrunの場合、下記処理はスキップする。
                if (!isBlankRun)
                {

                    HSSInjectorID injectorTypeIdentifier = new HSSInjectorID(HS10ConfigData.MODULE_ID, _statusData.GetConfig().GetDeviceName(), hs10injectorType.InjectorTypeID);

                    ushort batchMode = 1;

                    //----------ダウンロードとRunスタート----------
                    //SeqのときにAddMethod済みのはず
                    if (_isInFullSequence)
                    {
                        //Skip to use StartBatch when Full sequence
                        //fullsequence制御時はバッチRunは一回だけでよい
                        if (!_isInRun)
                        {
                            _hs10Ctrl.StartBatch(batchMode);
                            _isInRun = true;
                            _logger.LogMessage(ELogLevel.Debug, "Called StartBatch (Full Sequence)");
                        }
                        else
                        {
                            _logger.LogMessage(ELogLevel.Debug, "Skipped to call StartBatch (Full Sequence)");
                        }
                        // The counter advances on every non-blank full-sequence injection, whether
                        // or not StartBatch was called. It indexes _sequence and is compared with
                        // _lockedLineNumber when the sequence ends.
                        _fullSequenceCalledPerformInjectionCount++;
                    }
                    else
                    {// HS10に単独で接続され、ダウンロードとStartBatchが行われる場合。

                        // Stand-alone run: a one-row batch is built with the requested vial and
                        // method slot 1. The current method's preprocess is downloaded into slot
                        // 1, then the batch is downloaded and started. Convert.ToByte throws for a
                        // vial number outside 0–255.
                        HS10BatchTable hs10BatchTable = new HS10BatchTable();
                        HS10BatchRowData hs10BatchRowData = new HS10BatchRowData();
                        hs10BatchRowData.VialNo = Convert.ToByte(hs10injectorType.Injection.InjectionVial);
                        hs10BatchRowData.MethodID = 1;

                        hs10BatchTable.AddRowData(hs10BatchRowData);

                        HS10BatchPreprocess preprocess = _methodData.CreateBatchPreProcess();

                        // メソッド設定（メソッドは必ず１つ入っているので１固定）
                        _hs10Ctrl.DownloadMethod(hs10BatchRowData.MethodID, preprocess);

                        // バッチ設定
                        _hs10Ctrl.DownloadBatch(hs10BatchTable);

                        // バッチスタート
                        _hs10Ctrl.StartBatch(batchMode);
                        _isInRun = true;
                        _logger.LogMessage(ELogLevel.Debug, "Called DownloadBatch and StartBatch (Not Full Sequence)");
                    }
                }
                // Both log factories take the method now in effect, blank runs included, so later
                // status and sampling-log messages describe this run.
                _statusLogFactory.Update(_methodData);
                _samplingLogMSGFactory.Update(_methodData);

                // The soft trigger for the device's system ID is set for every accepted injection,
                // blank or not. Its operation is chosen from the injector's line number.
                var trigger = new SoftTrigger(_methodData.GetSystemID());

                var identifier = new HSSInjectorID(HS10ConfigData.MODULE_ID, Config.GetDeviceName(), hs10injectorType.InjectorTypeID);
                var lineNo = identifier.GetLineNo();

                var operation = GetInjectOperation(lineNo, isBlankRun);
                trigger.SetOn(operation);
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        private EExtInjectOperation GetInjectOperation(int lineNo, bool isBlankRun)
        {
            if (isBlankRun) {
                return EExtInjectOperation.Blank;
            }

            if (lineNo <= 0 || 2 < lineNo) {
                return EExtInjectOperation.NoOperation;
            }

            if (lineNo == 2) {
                return EExtInjectOperation.InjectLine2;
            }

            return EExtInjectOperation.InjectLine1;
        }

        /// <summary>
        /// オートサンプラ装置へのバイアル前処理注入開始要求
        /// </summary>
        /// <param name="injectInfo">前処理注入情報</param>
        /// <remarks>未サポート、予期せぬ接続でエラーダイアログが出ない様にNotSuportedExceptionを返してはならない</remarks>
        public void PerformPretreatInjection(IUCInjectionInfo injectInfo)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// Clears all full-sequence state: methods, injection order, locked line count and
        /// injection counter. It runs at the end of every full sequence.
        /// </summary>
        private void ResetSequence()
        {
            _methods.Clear();
            _sequence.Clear();
            _lockedLineNumber = 0;
            _fullSequenceCalledPerformInjectionCount = 0;
        }

        /// <summary>
        /// シーケンス開始指令がXMLで送られる前に、使用するメソッドの個数分呼ばれる
        /// </summary>
        /// <param name="idMethod">呼び出しインデックス</param>
        /// <param name="xmlSettings">メソッド設定</param>
        /// <param name="methodName">メソッド名</param>
        public void AddMethodSettings(int idMethod, string xmlSettings, string methodName)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                UCAddMethodSettingsArgMsg argMsg =
                    new UCAddMethodSettingsArgMsg(
                        idMethod,
                        methodName,
                        HS10Logger.SETTINGS_FILE);
                argMsg.WriteLog();

                UCXMLArgMsg xmlMsg = new UCXMLArgMsg(UCXMLArgMsg.XMLType.Method, xmlSettings, HS10Logger.SETTINGS_FILE);
                xmlMsg.WriteLog();

                // A repeated ID replaces the earlier entry instead of making Dictionary.Add throw.
                // The stored entry is derived from the current _methodData and the given XML.
                if (_methods.ContainsKey(idMethod))
                {
                    _methods.Remove(idMethod);
                }

                _methods.Add(idMethod, _methodData.CreateMethodChangedConfigReserved(xmlSettings));

            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// 前処理設定の追加（未サポート）
        /// </summary>
        /// <param name="idPretreat">呼び出しインデックス</param>
        /// <param name="xmlSettings">前処理設定</param>
        /// <param name="pretreatName">前処理名</param>
        public void AddPretreatSettings(int idPretreat, string xmlSettings, string pretreatName)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        //fullsequence
        #region FULL_SEQUENCE

        /// <summary>
        /// シーケンス更新の開始を通知
        /// </summary>
        /// <remarks>
        /// <para>注入シーケンスの更新を開始する場合に呼び出される。</para>
        /// <para>ここでは常に Complete を返す</para>
        /// </remarks>
        /// <param name="nStartLineNumber">更新開始対象となる注入シーケンスの行番号</param>
        /// <returns>注入シーケンスの更新開始の成否</returns>
        public eBeginSequenceUpdateResult BeginSequenceUpdate(int nStartLineNumber)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                // Updates are always accepted; no check is made on the start line number.
                return eBeginSequenceUpdateResult.eSuccess;
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        public event SequenceLockEventHandler sequenceLock;

        public void FireSequenceLockEvent(int lockLineNumber)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                // With no subscriber the lock is only logged as a warning.
                if (sequenceLock != null)
                {
                    sequenceLock(lockLineNumber);
                    return;
                }

                const string message = "SequenceLockEventHandler was not set.";
                _logger.LogMessage(ELogLevel.Warn, message);
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// 指定メソッドのシーケンス設定を注入装置に送信
        /// </summary>
        /// <param name="sequence">注入シーケンス情報</param>
        public void DownloadSequence(IUCSequence sequence)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                UCDownloadSequenceArg argMsg = new UCDownloadSequenceArg(sequence, HS10Logger.SETTINGS_FILE);
                argMsg.WriteLog();

                // 未接続
                if (_hs10Ctrl == null ||
                    _hs10Ctrl.IsConnect() == false)
                {
                    throw _ctrlExFactory.Create(
                        UCControlException.UCActions.LogAndAbortSequence,
                        CreateFormattedMsg(ErrorMessage.NotConnected));
                }

                // ダウンロード指令なしでシーケンスのみについて来た場合への対処
                if (sequence.SequenceEntries.Count() <= 0)
                {
                    _logger.LogMessage(ELogLevel.Debug, string.Format("No sequence entry."));
                    return;
                }

                // The sequence wrapper receives every registered method's XML. With it, the
                // wrapper checks the inject locations and, when all of them belong to this device,
                // validates the whole sequence. The first validation error's reason, if there is
                // one, becomes the exception message.
                HS10SequenceData hs10Sequence = new HS10SequenceData(sequence, _methodData, _logger);

                foreach (var method in _methods)
                {
                    hs10Sequence.AddMethod(method.Key, method.Value.GetXmlValue());
                }

                // 端子1，2の組み合わせ以外はエラー
                if (!hs10Sequence.IsAllInjectLocationAcceptable())
                {
                    _logger.LogMessage(ELogLevel.Debug, "Not acceptable sequence.");
                    throw _ctrlExFactory.Create(
                        UCControlException.UCActions.LogAndAbortSequence,
                        CreateFormattedMsg( ErrorMessage.NotSupportedSequence));
                }

                // このドライバ側で完結してるシーケンスだけがXMLにきてオーバーラップする可能性がある
                if (hs10Sequence.IsAllInjectLocationForThis())
                {
                    SequenceValidationResult vr = hs10Sequence.Validate();
                    if (vr.GetResult() != ESequenceValidationResult.Success)
                    {
                        IUCSequenceErrors errors = vr.GetErrorMessages();
                        string errorMessage = errors != null && 0 < errors.Errors.Count() ? errors.Errors[0].Reason : ErrorMessage.CannotStartOverlapInjection;

                        throw _ctrlExFactory.Create(
                            UCControlException.UCActions.LogAndAbortSequence,
                            CreateFormattedMsg(errorMessage));
                    }
                }

                // MHE analysis mode collapses consecutive entries on the same vial into one method
                // slot with an MHE count. Any other mode downloads only the first entry's method,
                // into slot 1, and adds one batch row per repetition.
                bool isMHEMode = Config.BatchConfig.AnalysisMode.GetEnumValue<AnalysisModes>() == AnalysisModes.MHE;

                short batchNum = 0;
                ushort methodID = 1;

                HS10BatchTable hs10BatchTable = new HS10BatchTable();

                // 注入順のメソッドIDを繰り返し回数分登録
                _sequence.Clear();
                // _sequence is rebuilt from scratch with one method ID per repetition.
                // PerformInjection and InitializeDeviceForRun index it by injection count.
                foreach (IUCSequenceEntry entry in sequence.SequenceEntries)
                {
                    for (int i = 0; i < entry.Repetitions; i++)
                    {
                        _sequence.Add(entry.MethodId);
                    }
                }

                if (isMHEMode)
                {
                    // Example: entries vial 3 ×2, vial 3 ×3, vial 5 ×1. Entry 0 matches the next
                    // vial, so batchNum becomes 3 and nothing is downloaded. Entry 1 differs from
                    // the next, so its method goes to slot 1 with MHECount 3 and row (vial 3, slot
                    // 1) is added. Entry 2 is last, so slot 2 gets MHECount 0 and row (vial 5,
                    // slot 2). Entries with an unregistered method or no valid injector are
                    // skipped with an error log.
                    for (long sequenceNo = 0; sequenceNo < sequence.SequenceEntries.Count(); sequenceNo++)
                    {
                        IUCSequenceEntry sequenceEntry = sequence.SequenceEntries[(int)sequenceNo];

                        if (_methods.ContainsKey(sequenceEntry.MethodId) == false)
                        {
                            _logger.LogMessage(ELogLevel.Error, "No corresponding method found : [MethodId]" + sequenceEntry.MethodId);
                            continue;
                        }

                        IUCInjectorType injectorType = GetHS10injectorType(sequenceEntry.InjectionInfo);
                        if (injectorType == null)
                        {
                            _logger.LogMessage(ELogLevel.Error, "Invalid InjectorType was found : [SequenceNo]" + sequenceNo);
                            continue;
                        }

                        HS10BatchPreprocess preprocess = _methods[sequenceEntry.MethodId].CreateBatchPreProcess();
                        if (sequenceNo < sequence.SequenceEntries.Count() - 1)
                        {
                            // 同じ注入バイアルが続くものは、MHE数の増加だけで対処
                            IUCInjectorType injectorTypeOfNext = GetHS10injectorType(sequence.SequenceEntries[(int)sequenceNo + 1].InjectionInfo);
                            if (injectorType.Injection.InjectionVial.Equals(injectorTypeOfNext.Injection.InjectionVial))
                            {
                                batchNum += (short)sequence.SequenceEntries[(int)sequenceNo + 1].Repetitions;
                            }
                            else
                            {
                                preprocess.MHECount = (byte)batchNum;
                                _hs10Ctrl.DownloadMethod(methodID, preprocess);

                                HS10BatchRowData hs10BatchRowData = new HS10BatchRowData();
                                hs10BatchRowData.VialNo = Convert.ToByte(injectorType.Injection.InjectionVial);
                                hs10BatchRowData.MethodID = (byte)methodID;
                                hs10BatchTable.AddRowData(hs10BatchRowData);

                                methodID++;
                                batchNum = 0;
                            }
                        } else { 
                            preprocess.MHECount = (byte)batchNum;
                            _hs10Ctrl.DownloadMethod(methodID, preprocess);

                            HS10BatchRowData hs10BatchRowData = new HS10BatchRowData();
                            hs10BatchRowData.VialNo = Convert.ToByte(injectorType.Injection.InjectionVial);
                            hs10BatchRowData.MethodID = (byte)methodID;
                            hs10BatchTable.AddRowData(hs10BatchRowData);

                            methodID++;
                            batchNum = 0;
                        }
                    }
                }
                else
                {
                    // Only the first entry's method is downloaded, and every row points at slot 1
                    // whatever its own method ID. For example, entries vial 3 ×2 and vial 4 ×1
                    // give rows for vials 3, 3, 4. If that method is not registered, an error is
                    // logged and an empty batch table is downloaded below.
                    var firstMethodId = sequence.SequenceEntries[0].MethodId;
                    if (_methods.ContainsKey(firstMethodId))
                    {
                        HS10BatchPreprocess preprocess = _methods[firstMethodId].CreateBatchPreProcess();

                        preprocess.MHECount = (byte)batchNum;
                        _hs10Ctrl.DownloadMethod(methodID, preprocess);

                        for (long sequenceNo = 0; sequenceNo < sequence.SequenceEntries.Count(); sequenceNo++)
                        {
                            if (sequence.SequenceEntries.Count() <= sequenceNo)
                            {
                                _logger.LogMessage(ELogLevel.Error, "Invalid sequnence No : [SequenceNo]" + sequenceNo);
                                continue;
                            }

                            IUCSequenceEntry sequenceEntry = sequence.SequenceEntries[(int)sequenceNo];
                            IUCInjectorType injectorType = GetHS10injectorType(sequenceEntry.InjectionInfo);
                            if (injectorType == null)
                            {
                                _logger.LogMessage(ELogLevel.Error, "Invalid InjectorType was found : [SequenceNo]" + sequenceNo);
                                continue;
                            }

                            HS10BatchRowData hs10BatchRowData = new HS10BatchRowData();
                            hs10BatchRowData.VialNo = Convert.ToByte(injectorType.Injection.InjectionVial);
                            hs10BatchRowData.MethodID = (byte)methodID;

                            for (int i = 0; i < sequence.SequenceEntries[(int)sequenceNo].Repetitions; i++)
                            {
                                hs10BatchTable.AddRowData(hs10BatchRowData);
                            }
                        }
                    } else {
                        _logger.LogMessage(ELogLevel.Error, "No corresponding method found : [MethodId]" + sequence.SequenceEntries[0].MethodId);

                    }
                }

                // Downloaded in both modes, after all method slots have been set.
                _hs10Ctrl.DownloadBatch(hs10BatchTable);

                // The working method becomes the first entry in the dictionary's enumeration. The
                // locked count below is the number of sequence entries, not of repetitions.
                _methodData.Update(_methods.First().Value.GetValue());
                _lockedLineNumber = sequence.SequenceEntries.Count();   // 全てのシーケンスをロック
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// Compares the injection count with the locked line count to decide whether the device
        /// batch still has work. NormalCompletion with fewer injections than locked lines aborts
        /// the batch. SequenceAborted or SequenceStopped aborts or stops it only when injections
        /// remain: with locked 3, count 2 stops, while count 3 returns. Other reasons do nothing.
        /// </summary>
        private void StopBatchIfNeed(ESequenceModeEndReason reason)
        {
            const string abortMessage = "Sequence was aborted.";
            const string stopMessage = "Sequence was stopped.";

            if (_fullSequenceCalledPerformInjectionCount < _lockedLineNumber && reason == ESequenceModeEndReason.NormalCompletion)
            {
                _hs10Ctrl.StopBatch(BatchStopOptions.Abort);
                _logger.LogMessage(ELogLevel.Debug, "Reason was [NormalCompletion] but the sequence was aborted.");
            }

            if (reason == ESequenceModeEndReason.SequenceAborted)
            {
                if (_lockedLineNumber <= _fullSequenceCalledPerformInjectionCount)
                {
                    _logger.LogMessage(ELogLevel.Debug, "Sequence abort was requested but no need to stop.");
                    return;
                }

                _hs10Ctrl.StopBatch(BatchStopOptions.Abort);
                _logger.LogMessage(ELogLevel.Debug, abortMessage);
            }
            else if (reason == ESequenceModeEndReason.SequenceStopped)
            {
                if (_lockedLineNumber <= _fullSequenceCalledPerformInjectionCount)
                {
                    _logger.LogMessage(ELogLevel.Debug, "Sequence stop was requested but no need to stop.");
                    return;
                }

                _hs10Ctrl.StopBatch(BatchStopOptions.Stop);
                _logger.LogMessage(ELogLevel.Debug, stopMessage);
            }
        }

        /// <summary>
        /// フルシークエンスの終了を通知
        /// </summary>
        /// <remarks>下記何れかのケースで装置のフルシークエンスを終了させ、オートサンプラ装置への注入を停止してください</remarks>
        /// <param name="reason"></param>
        public void EndFullSequenceMode(ESequenceModeEndReason reason)
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                UCEndFullSequenceModeArgMsg argMsg = new UCEndFullSequenceModeArgMsg(reason, HS10Logger.SETTINGS_FILE);
                argMsg.WriteLog();

                // StopBatchIfNeed reads the counters, so it must run before ResetSequence clears
                // them. A controller torn down after a lost link has no batch left to stop.
                if (_hs10Ctrl != null)
                {
                    StopBatchIfNeed(reason);
                }

                // The flags are cleared and the APC sender reset even when the controller is
                // already gone.
                _isInFullSequence = false;
                _fullSequenceAborting = false;
                _extControlSender.Reset();

                ResetSequence();
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// シーケンス更新の終了を通知
        /// </summary>
        public void EndSequenceUpdate()
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// 注入装置にロックさせているシーケンス行番号を要求
        /// </summary>
        /// <returns>シーケンスロックを行った行数</returns>
        public int RequestLockedLineNumber()
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                // Zero until DownloadSequence sets it, and again after ResetSequence.
                return _lockedLineNumber;
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        /// <summary>
        /// 注入も含めた分析をオートサンプラ装置主導で行うためのシーケンスモード開始を装置に通知
        /// </summary>
        public void StartFullSequenceMode()
        {
            try
            {
                _logger.LogFunctionEnter(ELogLevel.Debug);

                // The counter and method map are not reset here; ResetSequence at the end of the
                // previous full sequence leaves them empty.
                _extControlSender.Reset();
                _isInFullSequence = true;
                _fullSequenceAborting = false;
            }
            finally
            {
                _logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        #endregion

        /// <summary>
        /// XML形式の制御情報をデバイスに送信する
        /// </summary>
        private ICommandResult PerformControl(string controlXML)
        {
            // Tries each known command against the XML. The first command that accepts it handles
            // the request, and its result is returned. XML that no command accepts returns null,
            // which DoRequestResponse turns into an empty response.
            foreach (ICommand command in _commandProvider.GetCommandCollection())
            {
                ICommand commandDirectControl;
                if (command.TryCreateChanged(controlXML, out commandDirectControl))
                {
                    // Run中はエラークリア以外の制御を受け付けない
                    if (_runHasBeenStarted && commandDirectControl.GetID() != HS10CommandProvider.ID_CLEAR_ERROR)
                    {
                        // From InitializeDeviceForRun until run completion or abort, only the
                        // clear-error command passes. Other commands are logged as rejected and
                        // return a default result carrying the command ID and no response.
                        _logger.LogMessage(ELogLevel.Debug, ErrorMessage.RunHasBeenTriggered);

                        var stringGetter = new InvariantCultureStringGetter(ErrorMessage.ResourceManager);
                        string rejectMessage, rejectMessageInvariant;
                        commandDirectControl.GetRejectMessage(
                            ErrorMessage.CMDRejectReason_InRun,
                            stringGetter.Get(() => ErrorMessage.CMDRejectReason_InRun),
                            out rejectMessage, out rejectMessageInvariant);
                        LogMessage(ELogErrorCodes.eLogInformationMessage, rejectMessage, rejectMessageInvariant);

                        return new DefaultCommandResult(commandDirectControl.GetID(), null, true);
                    }

                    string commandMessage, commandMessageInvariant;
                    commandDirectControl.GetMessage(out commandMessage, out commandMessageInvariant);
                    LogMessage(ELogErrorCodes.eLogInformationMessage, commandMessage, commandMessageInvariant);

                    // Commands that take arguments from a resource are rebuilt from that
                    // resource's current values when the resource exists. Otherwise the command
                    // built from the XML is used as is.
                    ICommandUseResourceArg commandArg = commandDirectControl as ICommandUseResourceArg;
                    if (commandArg != null)
                    {
                        IUCResources resource;
                        GetResourceInterface(commandArg.GetResourceIdentifer(), out resource);
                        if (resource != null)
                        {
                            commandDirectControl = commandArg.CreateChangedByResources(resource);
                            _logger.LogValue(ELogLevel.Info, commandDirectControl.GetID(), commandDirectControl.CreateXML());
                        }
                    }

                    // The system-check flags are updated before execution, so the polling loop
                    // treats a silent check as running from its next pass.
                    ActionBeforePerfomingCommand(commandDirectControl);

                    // Commands that write their response into a resource execute here and return.
                    // If the resource is missing, they fall through to the paths below.
                    ICommandUseResourceResponse commandResponse = commandDirectControl as ICommandUseResourceResponse;
                    if (commandResponse != null)
                    {
                        IUCResources resource;
                        GetResourceInterface(commandResponse.GetResourceIdentifer(), out resource);
                        if (resource != null)
                        {
                            ICommandResult commandResult = commandResponse.Execute();
                            commandResponse.UpdateResources(resource, commandResult.GetResponse());
                            return commandResult;
                        }
                    }

                    //同期動作のためのIF要求時のハンドリング
                    ICommandCallControlIF commandCallControlIF = commandDirectControl as ICommandCallControlIF;
                    // Commands that call back into this interface are handled synchronously by
                    // PerformCallCommand instead of through Execute.
                    if (commandCallControlIF != null)
                    {
                        return PerformCallCommand(commandCallControlIF);
                    }

                    // Plain commands simply execute. A failed result is logged as a warning with
                    // its localized and invariant texts.
                    ICommandResult result = commandDirectControl.Execute();
                    if (!result.IsOK())
                    {
                        LogMessage(ELogErrorCodes.eLogWarningMessage, result.GetErrorMessage(false), result.GetErrorMessage(true));
                    }

                    return result;
                }
            }
            return null;
        }

        /// <summary>
        /// Starting a silent system check marks the check not ready and silent-running. The
        /// system-check stop command marks it ready again, which re-enables the progress override
        /// in the polling loop.
        /// </summary>
        private void ActionBeforePerfomingCommand(ICommand command)
        {
            if (command.GetID() == SystemCheckSilentPerformCommand.SYTEMCHECK_SILENT_PERFORM_ID)
            {
                _isSystemCheckReady = false;
                _isSilentSystemCheckRunning = true;
            }

            if (command.GetID() == SystemCheckStopCommand.ID_SYSTEMCHK_STOP)
            {
                _isSystemCheckReady = true;
            }
        }

        /// <summary>
        /// IFを呼び出す同期要求
        /// </summary>
        /// <param name="callCommand"></param>
        /// <returns></returns>
        private ICommandResult PerformCallCommand(ICommandCallControlIF callCommand)
        {
            // Handles three interface functions. InitializeDevice reports success, or logs a
            // sequence abort, without throwing. TerminateDevice always succeeds.
            // ResetSystemCheckCounter fails while a check is running and otherwise only marks the
            // check ready. Any other function returns null.
            EControlIFFunction controlFunc = callCommand.GetFunctionName();
            if (controlFunc == EControlIFFunction.InitializeDevice)
            {
                bool success = PerformInitializeDevice();
                string errorMessage = success ? string.Empty : ErrorMessage.DirectControl_CallInitilazieDevice_Error;
                string errorMessageInv = success ? string.Empty : ErrorMessage.ResourceManager.GetString("DirectControl_CallInitilazieDevice_Error", CultureInfo.InvariantCulture);
                if (success)
                {
                    LogMessage(
                        ELogErrorCodes.eLogInformationMessage,
                        ErrorMessage.Information_Connect,
                        ErrorMessage.ResourceManager.GetString("Information_Connect", CultureInfo.InvariantCulture));
                }
                else
                {
                    LogMessage(ELogErrorCodes.eLogAndAbortSequence, errorMessage, errorMessageInv);
                }
                return callCommand.CreateResult(success, errorMessage, errorMessageInv);
            }

            if (controlFunc == EControlIFFunction.TerminateDevice)
            {
                TerminateDevice();
                LogMessage(
                    ELogErrorCodes.eLogInformationMessage,
                    ErrorMessage.Information_Disconnect,
                    ErrorMessage.ResourceManager.GetString("Information_Disconnect", CultureInfo.InvariantCulture));

                return callCommand.CreateResult(true, string.Empty, string.Empty);
            }

            if (controlFunc == EControlIFFunction.ResetSystemCheckCounter)
            {
                // システムチェック実行中は開始を許可しない
                if (_statusData.SystemCheck.IsInRun())
                {
                    return callCommand.CreateResult(false, string.Empty, string.Empty);
                }

                _isSystemCheckReady = true;

                return callCommand.CreateResult(true, string.Empty, string.Empty);
            }

            return null;
        }

        /// <summary>
        /// デバイスリソースで操作可能な制御
        /// </summary>
        public void DoDirectControl(string xmlDrectInfo)
        {
            // The result is discarded; failures show only through the messages PerformControl
            // logs.
            ICommandResult result = PerformControl(xmlDrectInfo);
        }

        /// <summary>
        /// デバイスリソースで操作可能な制御
        /// </summary>
        public void DoRequestResponse(string xmlRequest, out string xmlResponse)
        {
            ICommandResult result = PerformControl(xmlRequest);

            // A null result or null response yields an empty string rather than null.
            ICommandResponse response = (result != null) ? result.GetResponse() : null;
            xmlResponse = (response != null) ?
                response.ToXML() :
                string.Empty;
        }

        private string CreateFormattedMsg(string msg)
        {
            // With LogSystemName set, the format arguments are system name, device name and
            // message. Otherwise they are device name, unit ID and message, using the same format
            // string.
            string deviceName = Config.GetDeviceName();
            if ( _loggingInfo.LogSystemName.GetBoolValue() )
            {
                return string.Format(
                    ErrorMessage.DirectControlLog_Format,
                    _loggingInfo.GetSystemName(),
                    deviceName,
                    msg);
            }

            string unitId = Config.UnitID.GetStringValue();

            return string.Format(ErrorMessage.DirectControlLog_Format, deviceName, unitId, msg);
        }

        private string CreateFormattedMsgInvariant(string msgInvariant)
        {
            // Mirrors CreateFormattedMsg, using the invariant device name with the invariant
            // message.
            string deviceName = Config.GetDeviceNameInvariant();
            if (_loggingInfo.LogSystemName.GetBoolValue())
            {
                return string.Format(
                    ErrorMessage.DirectControlLog_Format,
                    _loggingInfo.GetSystemName(),
                    deviceName,
                    msgInvariant);
            }

            string unitId = Config.UnitID.GetStringValue();

            return string.Format(ErrorMessage.DirectControlLog_Format, deviceName, unitId, msgInvariant);
        }

        public void LogMessage(ELogErrorCodes code, string commandMessage, string commandMessageInvariant)
        {
            // A null or empty localized message is dropped even if an invariant text exists.
            // Otherwise both texts get the device prefix before FireLogError.
            if (string.IsNullOrEmpty(commandMessage))
            {
                return;
            }

            string msg = CreateFormattedMsg(commandMessage);
            string msgInvariant = CreateFormattedMsgInvariant(commandMessageInvariant);

            FireLogError(code, msg, msgInvariant);
        }

        /// <summary>
        /// Configの互換チェック
        /// </summary>
        public bool AreCompatibleConfig(string oldConfigXML, string newConfigXML)
        {
            // The config XML is compared against the config part of the method data, whereas
            // AreCompatibleMethod compares against the method data itself.
            var compatibilityChecker = new GeneralXMLCompatibilityChecker();
            return compatibilityChecker.AreCompatible(this._methodData.ConfigData, oldConfigXML, newConfigXML);
        }

        /// <summary>
        /// Methodの互換チェック
        /// </summary>
        public bool AreCompatibleMethod(string oldMethodXML, string newMethodXML)
        {
            var compatibilityChecker = new GeneralXMLCompatibilityChecker();
            return compatibilityChecker.AreCompatible(this._methodData, oldMethodXML, newMethodXML);
        }

        /// <summary>
        /// 停止しようとした状態か（中止ボタンが押されているか）
        /// </summary>
        /// <returns>停止しようとした場合は true</returns>
        public bool IsAborting()
        {
            return _aborting;
        }

        public RunInstInfo CreateRunInstInfo()
        {
            // Converts the instrument info last set by UpdateDeviceInfo, which stays empty until a
            // connected, in-use device is initialized.
            return _runInstInfo.ToRuninstInfo();
        }

        public IRunInstInfoDisplayProvider GetRunInfoResourceProvider()
        {
            return new  HS10RunInstInfoDisplayProvider();
        }

        public bool IsReadyToStartFullSequence()
        {
            // Ready only when no run has been initialized, no batch is running and no abort is
            // pending.
            return !_runHasBeenStarted && !_isInRun && !_aborting;
        }

        public bool IsReadyToDisconnect()
        {
            // Disconnect is allowed in the NotReady, Ready, Error, Initializing or NotConnected
            // states. Any other summary status, such as SystemCheck or Injecting, blocks it.
            var id = _statusData.HS10StatusSummary.GetEnumValue<SystemStatusID>();

            return id == SystemStatusID.NotReady
                || id == SystemStatusID.Ready
                || id == SystemStatusID.Error
                || id == SystemStatusID.Initializing
                || id == SystemStatusID.NotConnected;
        }

        /// <summary>
        /// 12 × 60 × 60 = 43 200 seconds, i.e. twelve hours.
        /// </summary>
        public int WaitStartTimeoutSec {
            get { return 12 * 60 * 60; }
        }
    }
}

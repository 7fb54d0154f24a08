/*
 * Wraps one numbered device on a unified-control interface and adapts it to the driver's run,
 * sequence, connection and direct-control interfaces. The constructor subscribes to the
 * interface's log and state events. The handlers ignore other device numbers and store the
 * reported connection, error, ready and run states; the connection handler then moves the
 * driver-side connection state forward from the Connecting or Disconnecting value that Connect and
 * Disconnect set. Most run and sequence calls are forwarded only when this instance is the master
 * device and the interface implements the matching optional interface, found by a cast on each
 * call. Status, property, trace and direct-control requests go through the same casts, addressed
 * to this device's number or to the controller number.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.ChromeleonLCDriver.DeviceControl.Resources;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;

namespace Calvetix.ChromeleonLCDriver.DeviceControl
{
    /// <summary>
    /// （ユーザーコントロールDDKのデバイス制御用クラス）
    /// (UC Device Control Class for User Control DDK)
    /// </summary>
    public class UCDeviceControlUnified
        : IDeviceControlRun
        , IDeviceControl
        , IDeviceControlSequence
        , IDeviceControlConnection
        , IDeviceControlDirect
        , IDeviceControlUnified
    {
        /// <summary>
        /// インストゥルメントのフラッシュエラーログのエラーコード
        /// (Error code of the instrument flash error log)
        /// </summary>
        private const int InstrumentFlashErrorLogCode = -1979707386;

        /// <summary>
        /// （コンストラクタ）
        /// (Constructor)
        /// </summary>
        public UCDeviceControlUnified(
            string instrumentName,
            IUCUnifiedControlIFBase unifiedControlIF,
            int deviceNumber,
            int monitorTraceCount,
            bool isMasterDevice,
            IDeviceReadyCheck deviceReadyCheck,
            IActionBeforeLogging action)
        {
            // The controller number starts equal to this device's own number, so
            // controller-addressed status and direct requests go to this device until
            // SetControllerDeviceNumber is called.
            _deviceNumber = deviceNumber;
            _systemControllerDeviceNumber = deviceNumber;
            _monitorTraceCount = monitorTraceCount;
            // The logger's name joins the instrument name and device number, so instrument "LC1"
            // with device 2 gives "LC1_DeviceNumber: 2". This keeps log entries from several
            // devices on one instrument apart.
            this._logger = new DriverLogger(this, string.Format("{0}_DeviceNumber: {1}", instrumentName, deviceNumber), action);

            _isMasterDevice = isMasterDevice;
            _unifiedControlIF = unifiedControlIF;

            // A null ready check is replaced by a NullDeviceReadyCheck, so IsReadyForRun can call
            // IsReady without a null test.
            this._deviceReadyCheck = deviceReadyCheck ?? new NullDeviceReadyCheck();

            //ログイベントハンドラのセット
            //Set the log event handler
            IUCUnifiedControlIFBaseEvents ifBaseEvents = _unifiedControlIF as IUCUnifiedControlIFBaseEvents;
            // Event support is optional. If the interface does not implement the events interface,
            // no errors from the device are logged through OnLogError.
            if (ifBaseEvents != null)
            {
                ifBaseEvents.LogError += OnLogError;
            }

            //各状態イベントハンドラ
            //Each state event handler
            IUCUnifiedControlBasicRunStatesEvents runStateEvents = _unifiedControlIF as IUCUnifiedControlBasicRunStatesEvents;
            if (runStateEvents != null)
            {
                // These four handlers are the only writers of the device-reported states. Because
                // every device on a shared interface receives the same events, each handler first
                // compares the device number.
                runStateEvents.SetDeviceConnectionState += OnSetDeviceConnectionState;
                runStateEvents.SetDeviceErrorState      += OnSetDeviceErrorState;
                runStateEvents.SetDeviceReadyState      += OnSetDeviceReadyState;
                runStateEvents.SetDeviceRunState        += OnSetDeviceRunState;
            }

            // Both states start out idle. The device connection state starts at eOffline, so the
            // device must report eOnline after Connect before IsReadyForRun can return true.
            this._ddkConnectionState = DDKConnectionState.Offline;
            DDKRunState = DDKRunState.Idle;

            // There is no design for the specification of interface, just make it disabled and enabled instead of just remove this property.
            // インターフェース仕様に植え込みが存在しないが、プロパティ削除の代用として無効化有効化で対応しておく
            PerformInjectionEnabled = false;
        }

        /// <summary>
        /// フィールドの初期化
        /// (Initialize field)
        /// </summary>
        protected bool _isMasterDevice = false;

        /// <summary>
        /// Number used to address this device in interface calls and to filter incoming events.
        /// </summary>
        private int _deviceNumber;
        /// <summary>
        /// Number used when a caller asks for the controller device: parent status in
        /// GetInstrumentStatus, and direct control or request-response with isSendControllerDevice
        /// set.
        /// </summary>
        private int _systemControllerDeviceNumber;
        /// <summary>
        /// Number of monitor traces read per dequeue. Traces are numbered from 1 up to this value.
        /// </summary>
        private int _monitorTraceCount;
        private readonly IUCUnifiedControlIFBase _unifiedControlIF;
        private readonly DriverLogger _logger;
        /// <summary>
        /// Driver-side connection state, moved by Connect, Disconnect and UpdateDDKConnectionState.
        /// </summary>
        private DDKConnectionState _ddkConnectionState;
        /// <summary>
        /// Last error state reported by the device. It is stored and logged here but not read again
        /// in this class.
        /// </summary>
        private EDeviceErrorStates _deviceErrorState;
        private EDeviceReadyStates _deviceReadyState;
        private EDeviceRunStates _deviceRunState;
        /// <summary>
        /// Extra readiness rule consulted by IsReadyForRun only after the connection and run-state
        /// checks pass.
        /// </summary>
        private IDeviceReadyCheck _deviceReadyCheck;
        /// <summary>
        /// Set by PerformPreSequencePhase and cleared by PerformPostSequencePhase. While false,
        /// OnLogError drops instrument flash error log entries.
        /// </summary>
        private bool _systemIsInRunningMode;
        /// <summary>
        /// Last connection state reported by the device. It starts offline, so a device that never
        /// reports cannot look online.
        /// </summary>
        private EDeviceConnectionStates _deviceConnectionState = EDeviceConnectionStates.eOffline;
        /// <summary>
        /// Cached status XML returned for non-parent status requests. It stays empty until
        /// UpdateInstrumentStatusXml succeeds.
        /// </summary>
        private string _statusXml = "";

        /// <summary>
        /// ユーザーコントロールのIF
        /// (IF of User Control)
        /// </summary>
        protected IUCUnifiedControlIFBase UnifiedControlIF
        {
            get
            {
                return (this._unifiedControlIF);
            }
        }
        /// <summary>
        /// ログ出力
        /// (Log output)
        /// </summary>
        protected DriverLogger Logger
        {
            get
            {
                return (this._logger);
            }
        }
        /// <summary>
        /// 機器番号
        /// (Device number)
        /// </summary>
        protected int DeviceNumber
        {
            get
            {
                return (this._deviceNumber);
            }
        }

        /// <summary>
        /// The finalizer undoes the constructor's subscriptions, then disposes the interface if it
        /// implements IDisposable. It runs on the finalizer thread at a time chosen by the garbage
        /// collector.
        /// </summary>
        ~UCDeviceControlUnified()
        {
            if (_unifiedControlIF == null)
            {
                return;
            }

            //ログイベントハンドラの削除
            //Remove log event handler
            IUCUnifiedControlIFBaseEvents ifBaseEvents = _unifiedControlIF as IUCUnifiedControlIFBaseEvents;
            if (ifBaseEvents != null)
            {
                ifBaseEvents.LogError -= OnLogError;
            }

            //各状態イベントハンドラの削除
            //Remove each state event handler
            IUCUnifiedControlBasicRunStatesEvents runStateEvents = _unifiedControlIF as IUCUnifiedControlBasicRunStatesEvents;
            if (runStateEvents != null)
            {
                runStateEvents.SetDeviceConnectionState -= OnSetDeviceConnectionState;
                runStateEvents.SetDeviceErrorState      -= OnSetDeviceErrorState;
                runStateEvents.SetDeviceReadyState      -= OnSetDeviceReadyState;
                runStateEvents.SetDeviceRunState        -= OnSetDeviceRunState;
            }

            IDisposable disposable = _unifiedControlIF as IDisposable;
            // コレが無いと終了時にタイムアウト。（DisposeなしでAbortだとどうなるのかは、未確認。）
            // If this is not present, a timeout occurs at the end. (There is no confirmation what happens on Abort without Dispose.)
            if (disposable != null)
            {
                disposable.Dispose();
            }

        }

        /// <summary>
        /// Read by callers to follow connection progress. Only this class and subclasses may set
        /// it.
        /// </summary>
        public DDKConnectionState ConnectionState
        {
            get
            {
                return (this._ddkConnectionState);
            }
            protected set
            {
                this._ddkConnectionState = value;
            }
        }

        /// <summary>
        /// Connect and Disconnect reset this to Idle, and IsReadyForRun requires Idle.
        /// </summary>
        public DDKRunState DDKRunState { get; set; }

        public bool IsManualRun { get; set; }

        /// <summary>
        /// Fixed at false for this class.
        /// </summary>
        public bool IsSimulationMode { get { return false; } }

        public EDeviceRunStates DeviceRunState
        {
            get
            {
                return (this._deviceRunState);
            }
        }

        #region Connect / Disconnect

        #region LostCommunication Event

        /// <summary>
        /// 通信が切断された時に送信されるイベント
        /// </summary>
        public event LostCommunicationEventHandler LostCommunication;

        /// <summary>
        /// Fire the LostCommunication event.
        /// </summary>
        private void NotifyDisconnect()
        {
            // The handler list is checked for null because raising an event with no subscribers
            // would throw. Subscribers receive the localized lost-communication message.
            if (this.LostCommunication != null)
            {
                this.LostCommunication(ChromeleonLCDriver.DeviceControl.Resources.Message.ERROR_LostCommunication);
            }
        }

        #endregion LostCommunication Event

        #endregion Connect / Disconnect

        /// <summary>
        /// モニタートレースを取る
        /// (Trace the monitor)
        /// </summary>
        public List<TraceData<IUCMonitorTraceDataInfo>> DequeueMonitorTrace ()
        {
            // Public entry point that delegates to the virtual OnDequeueMonitorTrace, so
            // subclasses can change how traces are collected.
            return OnDequeueMonitorTrace();
        }

        /// <summary>
        /// モニタートレースを取る
        /// (Trace the monitor)
        /// </summary>
        public virtual List<TraceData<IUCMonitorTraceDataInfo>> OnDequeueMonitorTrace()
        {
            // Without the monitor-trace interface the result is an empty list rather than null, so
            // callers can enumerate it directly.
            IUCUnifiedControlMonitorTrace monitorTraceIF = _unifiedControlIF as IUCUnifiedControlMonitorTrace;
            if (monitorTraceIF == null)
            {
                return (new List<TraceData<IUCMonitorTraceDataInfo>>());
            }

            List<TraceData<IUCMonitorTraceDataInfo>> monitorTraceList = new List<TraceData<IUCMonitorTraceDataInfo>>();
            // Traces are numbered from 1. With a trace count of 3, numbers 1, 2 and 3 are read in
            // that order. A count of zero or less leaves the list empty.
            for (int traceNumber = 1; traceNumber <= this._monitorTraceCount; traceNumber++)
            {
                double[] data;
                double[] time;
                IUCMonitorTraceDataInfo traceDataInfo;
                monitorTraceIF.GetMonitorTraceData(this._deviceNumber, traceNumber, out traceDataInfo, out time, out data);
                // Each entry keeps its trace number with the info, time and data arrays returned
                // for it.
                monitorTraceList.Add(new TraceData<IUCMonitorTraceDataInfo>(traceNumber, traceDataInfo, time, data));
            }

            return (monitorTraceList);
        }

        /// <summary>
        /// Looks up the resource set named by identifier for this device. It returns null when the
        /// interface has no resource provider, and otherwise whatever the provider writes to its
        /// out parameter.
        /// </summary>
        private IUCResources GetResources(string identifier)
        {
            var resourceProvider = _unifiedControlIF as IUCUnifiedControlResourcesProvider;
            if (resourceProvider == null)
            {
                return (null);
            }

            IUCResources resources;

            resourceProvider.GetResourceInterface(this._deviceNumber, identifier, out resources);

            return (resources);
        }

        public IUCKeyValue GetStatusKeyValue(string keyValueID)
        {
            // Status key-values come from the resource set named "status", addressed by this
            // device's number.
            IUCResources resources = this.GetResources("status");
            if (resources == null)
            {
                return (null);
            }

            IUCKeyValue retKeyValue;

            var result = resources.GetResourceProperty(keyValueID, out retKeyValue);

            // For Unavailable, an informational note that the property is not available right now is
            // logged before the general failure entry. Any other failure gets only the failure
            // entry. Every failure returns null.
            if (result.ResourceResult != EResourceResult.OK)
            {
                if (result.ResourceResult == EResourceResult.Unavailable)
                {
                    this._logger.LogMessage(EAuditLevel.Message, Message.ERROR_GetPropertyUnavailableNow);
                }

                this._logger.LogMessage(EAuditLevel.Error, string.Format(Message.ERROR_FailedToGetProperty, keyValueID));
                return (null);
            }

            return (retKeyValue);
        }

        /// <summary>
        /// Whether self is master Device?
        /// </summary>
        public bool IsController()
        {
            return _isMasterDevice;
        }


        /// <summary>
        /// A false isParentStatus returns the cached XML from UpdateInstrumentStatusXml, read for
        /// this device's own number. A true value asks the interface directly, using the controller
        /// device number.
        /// </summary>
        public string GetInstrumentStatus(bool isParentStatus)
        {
            // OnPropertyChangedで更新されていないか確認。
            // Verify that it has not been updated with OnPropertyChanged.
            if (isParentStatus == false)
            {
                return this._statusXml;
            }

            // An empty string, not null, is returned when the interface cannot report device
            // status.
            IUCUnifiedControlDeviceStatus statusIF = UnifiedControlIF as IUCUnifiedControlDeviceStatus;
            if (statusIF == null)
            {
                return ("");
            }

            // OnRunStateChanged で保持しておくと、現在のchromeleon7では、OnRunStateChangedで古いStatusを残すことがある。（1FractionInfo以外は、あとから上書きされるが1FractionInfoが残る場合がある）
            // When OnRunStateChanged is kept, the current chromeleon 7 may leave the old status in OnRunStateChanged. (Used to be the case only when 1FractionInfo is left alone, but rewritten later)
            string retStatus;
            statusIF.GetDeviceStatus(this._systemControllerDeviceNumber, out retStatus);
            return (retStatus);
        }

        /// <summary>
        /// Refreshes the cache returned by GetInstrumentStatus(false). If the status interface is
        /// missing, the previous value is kept.
        /// </summary>
        public void UpdateInstrumentStatusXml()
        {
            IUCUnifiedControlDeviceStatus statusIF = UnifiedControlIF as IUCUnifiedControlDeviceStatus;
            if (statusIF == null)
            {
                return;
            }

            string retStatus;
            statusIF.GetDeviceStatus(this._deviceNumber, out retStatus);
            _statusXml = retStatus;
        }

        #region EventHandler

        /// <summary>
        /// （ユーザーコントロールからのログイベントを処理する）
        /// (The log event from the user control is handled)
        /// </summary>
        /// <param name="nDeviceNum">[In]デバイス番号 (Device Number)</param>
        /// <param name="nErrorCode">[In]エラーコード (Error Code)</param>
        /// <param name="strErrorMessage">[In]エラーメッセージ (Error Message)</param>
        /// <param name="strENErrorMessage">[In]エラーメッセージ(英語) (Error Message（US))</param>
        public virtual void OnLogError(int nDeviceNum, ELogErrorCodes nErrorCode, string strErrorMessage, string strENErrorMessage)
        {
            // Errors for other device numbers are ignored, because one interface may serve several
            // devices.
            if (nDeviceNum != this._deviceNumber)
            {
                return;
            }

            this._logger.Trace(string.Format("OnLogError {0} called. Message: {1}", nErrorCode, strENErrorMessage));

            // Only this code is filtered by sequence state. It is logged while the system is
            // between PerformPreSequencePhase and PerformPostSequencePhase, at the same level and
            // with the same text as any other code.
            if ((int)nErrorCode == InstrumentFlashErrorLogCode)
            {
                // To not report intermittent errors.
                if (this._systemIsInRunningMode == false)
                {
                    return;
                }

                this._logger.LogMessage(LogErrorCodeConverter.ConvertToEAuditLevel(nErrorCode), strErrorMessage);
                return;
            }

            // The audit level comes from the error code through LogErrorCodeConverter.
            this._logger.LogMessage(LogErrorCodeConverter.ConvertToEAuditLevel(nErrorCode), strErrorMessage);
        }

        /// <summary>
        /// （デバイスの接続状態が変わった時に呼び出される）
        /// Called when the connection state of the device changes
        /// </summary>
        /// <param name="nDeviceNum">[In]デバイス番号 (Device Number)</param>
        /// <param name="eState">[In]接続状態        (Connection status)</param>
        private void OnSetDeviceConnectionState(int nDeviceNum, EDeviceConnectionStates eState)
        {
            if (nDeviceNum != this._deviceNumber)
            {
                return;
            }

            // The reported state is stored before the DDK state is updated, because
            // UpdateDDKConnectionState reads this field.
            this._deviceConnectionState = eState;
            this._logger.Trace(string.Format("OnSetDeviceConnectionState: state = {0}", eState));

            this.UpdateDDKConnectionState();
        }
        /// <summary>
        /// Reconciles the DDK connection state with the device-reported state. Worked case: after
        /// Connect the DDK state is Connecting; the device reports eOnline, so the state becomes
        /// Online. A later eOffline or eNotInitialized then raises LostCommunication and sets the
        /// state to Offline. Only the master device also logs the disconnection.
        /// </summary>
        protected void UpdateDDKConnectionState() {
            // DDK側が接続中になっているのにG2798状態が「非接続」になっていたら接続が切れたと判定する 
            // If the G2798 state is "disconnected" while the DDK side is connected, it is judged that the connection has been broken
            if (this._ddkConnectionState == DDKConnectionState.Online)
            {
                // A drop while online is checked first, so it takes priority over the normal
                // transitions below.
                if (this._deviceConnectionState == EDeviceConnectionStates.eNotInitialized
                    || this._deviceConnectionState == EDeviceConnectionStates.eOffline)
                {
                    if (this._isMasterDevice == true)
                    {
                        this._logger.LogMessage(EAuditLevel.Error, Message.ERROR_DeviceDisconnected);
                    }
                    // The event is raised for master and non-master devices alike. Only the error
                    // log entry is limited to the master.
                    this.NotifyDisconnect();
                    this._ddkConnectionState = DDKConnectionState.Offline;
                    return;
                }
            }

            // These transitions finish what Connect and Disconnect started. Connect only moves to
            // Connecting, and Online is reached only when the device later reports eOnline.
            // Likewise Disconnect reaches Offline only when the device reports eOffline. Any
            // other combination leaves the DDK state unchanged.
            if (this._ddkConnectionState == DDKConnectionState.Connecting
                && this._deviceConnectionState == EDeviceConnectionStates.eOnline)
            {
                this._ddkConnectionState = DDKConnectionState.Online;
                return;
            }

            if (this._ddkConnectionState == DDKConnectionState.Disconnecting
                && this._deviceConnectionState == EDeviceConnectionStates.eOffline)
            {
                this._ddkConnectionState = DDKConnectionState.Offline;
                return;
            }
        }

        /// <summary>
        /// （デバイスのエラー状態が変わった時に呼び出される）
        /// Called when the error status of the device changes
        /// </summary>
        /// <param name="nDeviceNum">[In]デバイス番号 (Device Number)</param>
        /// <param name="eState">[In]エラー状態      (Error state)</param>
        private void OnSetDeviceErrorState(int nDeviceNum, EDeviceErrorStates eState)
        {
            if (nDeviceNum != this._deviceNumber)
            {
                return;
            }

            // Unlike the other state handlers, an error-state change is logged at Error level
            // rather than only traced.
            this._deviceErrorState = eState;
            this._logger.LogMessage(EAuditLevel.Error, string.Format("DeviceErrorState changed -> {0}.", eState));
        }

        /// <summary>
        /// （デバイスの状態が変わった時に呼び出される）
        /// (Called when the status of the device changes)
        /// </summary>
        /// <param name="nDeviceNum">[In]デバイス番号 (Device Number)</param>
        /// <param name="eState">[In]状態           (State)</param>
        private void OnSetDeviceReadyState(int nDeviceNum, EDeviceReadyStates eState)
        {
            if (nDeviceNum != this._deviceNumber)
            {
                return;
            }

            this._deviceReadyState = eState;
            this._logger.Trace(string.Format("DeviceReadyState changed -> {0}", eState));
        }

        /// <summary>
        /// （デバイスのランステートが変わった時に呼び出される）
        /// (Called when the run state of the device changes)
        /// </summary>
        /// <param name="nDeviceNum">[In]デバイス番号 (Device Number)</param>
        /// <param name="eState">[In]ランステート    (Run State)</param>
        private void OnSetDeviceRunState(int nDeviceNum, EDeviceRunStates eState)
        {
            if (nDeviceNum != this._deviceNumber)
            {
                return;
            }

            // Repeated reports of the same run state are skipped, so only real changes are traced.
            if (_deviceRunState == eState)
            {
                return;
            }
            this._deviceRunState = eState;
            this._logger.Trace(string.Format("OnSetDeviceRunState changed -> {0} ", eState));
        }
        #endregion EventHandler

        /// <summary>
        /// 機器がRun（アクイジション）の開始準備ができているかチェックする
        /// (Check whether the device is ready to start Run (Acquisition))
        /// </summary>
        /// <returns>真：準備ができている (True: ready)</returns>
        /// <returns>偽：準備ができていない (False: not ready)</returns>
        public bool IsReadyForRun()
        {
            // All three conditions must hold before the ready check is asked: the DDK side is
            // online, the device reports eOnline, and no run is in progress on the DDK side.
            if (this._ddkConnectionState != DDKConnectionState.Online
                || this._deviceConnectionState != EDeviceConnectionStates.eOnline
                || this.DDKRunState != DDKRunState.Idle)
            {
                return false;
            }

            return this._deviceReadyCheck.IsReady(this);
        }


        /// <summary>
        /// （PreSequencePhaseの初期化を行う)
        /// (Performs the initialization of PreSequencePhase)
        /// </summary>
        public void InitializeDeviceForRun(IUCInitializeDeviceFlags initializeDeviceFlags)
        {
            // Only the master device forwards run control to the interface. The calls that follow
            // skip non-master devices the same way.
            if (_isMasterDevice == false)
            {
                return;
            }
            IUCUnifiedControlRun runControlIF = _unifiedControlIF as IUCUnifiedControlRun;
            if (runControlIF == null)
            {
                return;
            }

            runControlIF.InitializeDeviceForRun(initializeDeviceFlags);
        }

        public bool IsDeviceInitializedForRun()
        {
            // A non-master device reports itself initialized, so it never holds up the run. A
            // master whose interface lacks run control reports false.
            if (_isMasterDevice == false)
            {
                return (true);
            }
            IUCUnifiedControlRun runControlIF = _unifiedControlIF as IUCUnifiedControlRun;
            if (runControlIF == null)
            {
                return (false);
            }

            return (runControlIF.IsDeviceInitializedForRun());
        }

        #region Method Settings
        /// <summary>
        /// （受け取ったメソッドのダウンロード（データ送信）を行う）
        /// (Download the received method (data transmission))
        /// </summary>
        /// <param name="methodXml">[In]ダウンロードするメソッドデータ(XML)          (Method data to download (XML))</param>
        /// <param name="downloadInformation">[In]ダウンロード用情報</param>
        public void DownloadMethodSettings(string methodXml, IUCDownloadInfo downloadInformation)
        {
            // Unlike most run calls, the download is not limited to the master device. Every
            // device sends its own method XML under its own number.
            IUCUnifiedControlRun runControlIF = _unifiedControlIF as IUCUnifiedControlRun;
            if (runControlIF == null)
            {
                return;
            }

            runControlIF.DownloadSettings(this._deviceNumber, methodXml, downloadInformation);
        }

        #endregion Method Settings

        public bool IsReadyForInjection()
        {
            // A non-master device reports ready. A master without run control reports not ready.
            // Otherwise only eDeviceReady counts as ready.
            if (_isMasterDevice == false)
            {
                return (true);
            }
            IUCUnifiedControlRun runControlIF = _unifiedControlIF as IUCUnifiedControlRun;
            if (runControlIF == null)
            {
                return (false);
            }

            EDeviceReadyForInjection readyForInjection = runControlIF.IsDeviceReadyForInjection();
            return (readyForInjection == EDeviceReadyForInjection.eDeviceReady);
        }

        public void SystemIsReadyForRun()
        {
            if (_isMasterDevice == false)
            {
                return;
            }
            IUCUnifiedControlRun runControlIF = _unifiedControlIF as IUCUnifiedControlRun;
            if (runControlIF == null)
            {
                return;
            }

            runControlIF.SystemIsReadyForRun();
        }

        /// <summary>
        /// Set to false by the constructor. While false, PerformInjection returns before reaching
        /// the autosampler.
        /// </summary>
        public bool PerformInjectionEnabled { get; set; }

        public void PerformInjection(IUCInjectionInfo injectionInfo)
        {
            // An injection needs both the master role and this switch, and also an autosampler
            // interface.
            if (_isMasterDevice == false || PerformInjectionEnabled == false)
            {
                return;
            }
            IUCUnifiedControlAutosampler autoSampler = UnifiedControlIF as IUCUnifiedControlAutosampler;
            if (autoSampler == null)
            {
                return;
            }

            autoSampler.PerformInjection(injectionInfo);
        }

        public void StartRun(bool isManualRun)
        {
            if (_isMasterDevice == false)
            {
                return;
            }
            IUCUnifiedControlRun runControlIF = _unifiedControlIF as IUCUnifiedControlRun;
            if (runControlIF == null)
            {
                return;
            }

            runControlIF.StartRun();
        }

        public void AcquisitionIsComplete()
        {
            if (_isMasterDevice == false)
            {
                return;
            }
            IUCUnifiedControlRun runControlIF = _unifiedControlIF as IUCUnifiedControlRun;
            if (runControlIF == null)
            {
                return;
            }

            runControlIF.AcquisitionIsComplete();
        }

        public bool IsDeviceRunComplete()
        {
            // A non-master device, or a master without run control, reports the run as complete,
            // so waiting on it ends at once.
            if (_isMasterDevice == false)
            {
                return (true);
            }
            IUCUnifiedControlRun runControlIF = _unifiedControlIF as IUCUnifiedControlRun;
            if (runControlIF == null)
            {
                return (true);
            }

            return (runControlIF.IsDeviceRunComplete());
        }

        public void AbortRun()
        {
            if (_isMasterDevice == false)
            {
                return;
            }
            IUCUnifiedControlRun runControlIF = _unifiedControlIF as IUCUnifiedControlRun;
            if (runControlIF == null)
            {
                return;
            }

            runControlIF.AbortRun();
        }

        /// <summary>
        /// Without the aux-trace interface the out values are empty arrays and a new
        /// UCAuxTraceDataInfo built with true, never null.
        /// </summary>
        public void GetAuxTraceData(int traceNumber, out double[] time, out double[] auxData, out IUCAuxTraceDataInfo traceDataInfo)
        {
            IUCUnifiedControlAuxTraces auxTrace = this.UnifiedControlIF as IUCUnifiedControlAuxTraces;

            if (auxTrace == null)
            {
                time = new double[] { };
                auxData = new double[] { };
                traceDataInfo = new UCAuxTraceDataInfo(true);

                return;
            }

            auxTrace.GetAuxTraceData(this.DeviceNumber, traceNumber, out time, out auxData, out traceDataInfo);
        }

        /// <summary>
        /// （各デバイス毎にランタイムを送る）
        /// (Send runtime for each device)
        /// </summary>
        /// <param name="runtime">ランタイム (Run Time)</param>
        public void SetContorlDeviceRuntime(double runtime)
        {
            // Sent for every device, master or not, under its own number, whenever the interface
            // supports group runtimes.
            IUCUnifiedControlDeviceGroupRuntime groupRuntime = this.UnifiedControlIF as IUCUnifiedControlDeviceGroupRuntime;
            if (groupRuntime == null)
            {
                return;
            }

            groupRuntime.SetDeviceRuntime(this._deviceNumber, runtime);
        }

        public void RunHasBeenTriggered()
        {
            if (_isMasterDevice == false)
            {
                return;
            }
            IUCUnifiedControlRun runControlIF = UnifiedControlIF as IUCUnifiedControlRun;
            if (runControlIF == null)
            {
                return;
            }

            runControlIF.RunHasBeenTriggered();
        }

        public void InitializeDeviceForPreSequencePhase()
        {
            if (_isMasterDevice == false)
            {
                return;
            }
            IUCUnifiedControlPreSequencePhase preSeqPhaseControlIF = _unifiedControlIF as IUCUnifiedControlPreSequencePhase;
            if (preSeqPhaseControlIF == null)
            {
                return;
            }

            preSeqPhaseControlIF.InitializeDeviceForPreSequencePhase();
        }

        /// <summary>
        /// Non-master devices and masters without the pre-sequence interface report initialized, so
        /// the sequence is not held up.
        /// </summary>
        public bool IsDeviceInitializedForPreSequencePhase()
        {
            if (this._isMasterDevice == false)
            {
                return (true);
            }

            // It is unnecessary for SPs other than Master. Also do not call the API.
            IUCUnifiedControlPreSequencePhase preSeqPhaseControlIF = _unifiedControlIF as IUCUnifiedControlPreSequencePhase;
            if (preSeqPhaseControlIF == null)
            {
                return (true);
            }

            return (preSeqPhaseControlIF.IsDeviceInitializedForPreSequencePhase());
        }

        public void PerformPreSequencePhase()
        {
            // The running-mode flag is set before the master check, so every device starts
            // reporting flash error log entries when the sequence begins.
            this._systemIsInRunningMode = true;

            if (this._isMasterDevice == false)
            {
                return;
            }
            IUCUnifiedControlPreSequencePhase preSeqPhaseControlIF = _unifiedControlIF as IUCUnifiedControlPreSequencePhase;
            if (preSeqPhaseControlIF == null)
            {
                return;
            }

            preSeqPhaseControlIF.PerformPreSequencePhase();
        }

        public bool IsPreSequencePhaseComplete()
        {
            if (this._isMasterDevice == false)
            {
                return (true);
            }

            // A missing pre-sequence interface counts as complete.
            IUCUnifiedControlPreSequencePhase preSeqPhaseControlIF = _unifiedControlIF as IUCUnifiedControlPreSequencePhase;
            if (preSeqPhaseControlIF == null)
            {
                return (true);
            }
            return (preSeqPhaseControlIF.IsPreSequencePhaseComplete());
        }

        public void InitializeDeviceForPostSequencePhase()
        {
            if (_isMasterDevice == false)
            {
                return;
            }
            IUCUnifiedControlPostSequencePhase postSeqPhaseControlIF = _unifiedControlIF as IUCUnifiedControlPostSequencePhase;
            if (postSeqPhaseControlIF == null)
            {
                return;
            }

            postSeqPhaseControlIF.InitializeDeviceForPostSequencePhase();
        }

        /// <summary>
        /// Same rule as the pre-sequence check: non-master devices and a missing post-sequence
        /// interface report initialized.
        /// </summary>
        public bool IsDeviceInitializedForPostSequencePhase()
        {
            if (this._isMasterDevice == false)
            {
                return (true);
            }

            // It is unnecessary for SPs other than Master. Also do not call the API.
            IUCUnifiedControlPostSequencePhase preSeqPhaseControlIF = _unifiedControlIF as IUCUnifiedControlPostSequencePhase;
            if (preSeqPhaseControlIF == null)
            {
                return (true);
            }

            return (preSeqPhaseControlIF.IsDeviceInitializedForPostSequencePhase());
        }

        public void PerformPostSequencePhase()
        {
            // Cleared on every device before the master check, so flash error log entries are
            // suppressed again once the sequence ends.
            this._systemIsInRunningMode = false;

            if (this._isMasterDevice == false)
            {
                return;
            }
            IUCUnifiedControlPostSequencePhase postSeqPhaseControlIF = _unifiedControlIF as IUCUnifiedControlPostSequencePhase;
            if (postSeqPhaseControlIF == null)
            {
                return;
            }

            postSeqPhaseControlIF.PerformPostSequencePhase();
        }

        public bool IsPostSequencePhaseComplete()
        {
            if (this._isMasterDevice == false)
            {
                return (true);
            }

            IUCUnifiedControlPostSequencePhase postSeqPhaseControlIF = _unifiedControlIF as IUCUnifiedControlPostSequencePhase;
            if (postSeqPhaseControlIF == null)
            {
                return (true);
            }
            return (postSeqPhaseControlIF.IsPostSequencePhaseComplete());
        }

        /// <summary>
        /// 接続処理
        /// Connection process
        /// </summary>
        /// <returns>処理結果(success: true, fail: false)</returns>
        public bool Connect()
        {
            // SMJR8繰り返し実行で失敗するので、ここにする
            // Because SMJR8 repeated execution fails, we will do it here
            if (_isMasterDevice)
            {
                // Only the master initializes the device. If initialization throws
                // UCControlException, the message is logged, false is returned and the connection
                // state is not changed.
                try
                {
                    UnifiedControlIF.InitializeDevice();
                }
                catch (UCControlException ucException)
                {
                    Logger.LogMessage(EAuditLevel.Error, ucException.Message);
                    return (false);
                }
            }

            // Connect only moves the state to Connecting. It becomes Online once the device
            // reports eOnline to OnSetDeviceConnectionState.
            this.ConnectionState = DDKConnectionState.Connecting;
            this.DDKRunState = DDKRunState.Idle;
            return (true);
        }

        public void Disconnect()
        {

            // The state becomes Disconnecting before the master terminates the device, so an
            // eOffline event raised during termination completes the change to Offline instead of
            // being treated as lost communication.
            this.ConnectionState = DDKConnectionState.Disconnecting;
            this.DDKRunState = DDKRunState.Idle;

            // SMJR8繰り返し実行で失敗するので、ここにする
            // Because SMJR8 repeated execution fails, we will do it here
            if (_isMasterDevice)
            {
                // Non-master devices leave the interface running and only change their own state.
                this.UnifiedControlIF.TerminateDevice();
            }
        }

        /// <summary>
        /// Changes the target of controller-addressed requests. It takes effect on the next status
        /// query or direct call and does not change this device's own number.
        /// </summary>
        public void SetControllerDeviceNumber(int controllerDeviceID)
        {
            this._systemControllerDeviceNumber = controllerDeviceID;
        }



        public void DoDirectControl(string xmlDirectInfo, bool isSendControllerDevice)
        {
            // Choosing the target number comes first, but an empty or null request is rejected
            // before the interface is looked up. Then nothing is sent and the only trace is a
            // Error log entry.
            int deviceNumber = this._deviceNumber;
            // With isSendControllerDevice set, the command goes to the controller number instead
            // of this device's number.
            if (isSendControllerDevice == true)
            {
                deviceNumber = this._systemControllerDeviceNumber;
            }

            if (string.IsNullOrEmpty(xmlDirectInfo))
            {
                this._logger.LogMessage(EAuditLevel.Error, "No direct information at DoDirectControl.");
                return;
            }

            IUCUnifiedControlDeviceControl deviceControlIF = this.GetDeviceControlInterface();
            if (deviceControlIF == null)
            {
                return;
            }

            deviceControlIF.DoDirectControl(deviceNumber, xmlDirectInfo);
        }

        public void DoRequestResponse(string xmlRequest, out string xmlResponse, bool isSendControllerDevice)
        {
            int deviceNumber = this._deviceNumber;
            if (isSendControllerDevice == true)
            {
                deviceNumber = this._systemControllerDeviceNumber;
            }

            // Every early exit and every caught failure sets xmlResponse to an empty string, so
            // callers never get an unset response.
            if (string.IsNullOrEmpty(xmlRequest))
            {
                xmlResponse = "";
                this._logger.LogMessage(EAuditLevel.Error, "No request information at DoRequestResponse.");
                return;
            }

            IUCUnifiedControlDeviceControl deviceControlIF = this.GetDeviceControlInterface();
            if (deviceControlIF == null)
            {
                xmlResponse = "";
                return;
            }

            try
            {
                deviceControlIF.DoRequestResponse(deviceNumber, xmlRequest, out xmlResponse);
            }
            catch (UCControlException uee)
            {
                xmlResponse = "";
                this._logger.LogMessage(EAuditLevel.Message, uee.Message, uee);
            }
            catch (Exception exception)
            {
                xmlResponse = "";
                this._logger.LogMessage(EAuditLevel.Error, Message.ERROR_Fatal, exception);
            }
        }

        public bool SetProperty(string identifer, IUCKeyValue setValue)
        {
            // The property must already exist. A null value, an unknown resource set or an unknown
            // key each return false with a Message-level log entry before any write is tried.
            if (setValue == null)
            {
                this._logger.LogMessage(EAuditLevel.Message, "SetProperty's argument is null.");
                return (false);
            }

            IUCResources resources = this.GetResources(identifer.ToString());
            if (resources == null)
            {
                this._logger.LogMessage(EAuditLevel.Message, string.Format("Resource identier [{0}] is not supported.", identifer));
                return(false);
            }

            IUCKeyValue getKeyValue = null;

            // The read checks that the key named by setValue.ID exists in the resource set. The
            // value read is used afterwards only to name the key if the write fails.
            var resourceResult =  resources.GetResourceProperty(setValue.ID, out getKeyValue);

            if (resourceResult.ResourceResult != EResourceResult.OK)
            {
                this._logger.LogMessage(
                    EAuditLevel.Message,
                    string.Format(
                        "There is no keyValue named [{0}] in identifer [{1}]. (ResourceResult is {2})", setValue.ID, identifer, resourceResult.ResourceResult));
                return (false);
            }

            // The write is tried only after the read succeeded. Any result other than OK returns
            // false.
            resourceResult = resources.SetResourceProperty(setValue);

            if (resourceResult.ResourceResult != EResourceResult.OK)
            {
                this._logger.LogMessage(
                    EAuditLevel.Message,
                    string.Format(
                        "Fail to set resource property named [{0}] in identifer [{1}]. (ResourceResult is {2})", getKeyValue.ID, identifer, resourceResult.ResourceResult));
                return (false);
            }

            return(true);
        }

        public IUCKeyValue GetProperty(string identifer, string resourceID)
        {

            // Same lookup as SetProperty without the write. Each failure returns null after a
            // Message-level log entry.
            IUCResources resources = this.GetResources(identifer.ToString());
            if (resources == null)
            {
                this._logger.LogMessage(EAuditLevel.Message, string.Format("Resource identier [{0}] is not supported.", identifer));
                return (null);
            }

            IUCKeyValue getKeyValue = null;

            var resourceResult =  resources.GetResourceProperty(resourceID, out getKeyValue);

            if (resourceResult.ResourceResult != EResourceResult.OK)
            {
                this._logger.LogMessage(
                    EAuditLevel.Message,
                    string.Format(
                        "There is no keyValue named [{0}] in identifer [{1}]. (ResourceResult is {2})", resourceID, identifer, resourceResult.ResourceResult));
                return (null);
            }

            return(getKeyValue);
        }

        /// <summary>
        /// IUCUnifiedControlDeviceControlインターフェースを取得できるかどうかを調べる
        /// </summary>
        private IUCUnifiedControlDeviceControl GetDeviceControlInterface()
        {
            // Shared by DoDirectControl and DoRequestResponse. Each failed cast is logged at Error
            // level, so repeated calls on an interface without device control each add an entry.
            IUCUnifiedControlDeviceControl deviceControlIF = _unifiedControlIF as IUCUnifiedControlDeviceControl;
            if (deviceControlIF == null)
            {
                // A missing device-control interface is logged as an Error each time, and
                // callers then give up without sending anything.
                this._logger.LogMessage(EAuditLevel.Error, string.Format("UnifiedControl is not support IUCUnifiedControlDeviceControl interface."));
            }

            return (deviceControlIF);
        }

        /// <summary>
        /// Exposes the wrapped interface as a plain object, so callers outside this class must cast
        /// it themselves.
        /// </summary>
        public object unifiedControlIF
        {
            get
            {
                return _unifiedControlIF;
            }
        }
    }
}

/*
 * Wraps a Universal Control device interface for the GC driver and keeps the driver-side
 * connection and run states in step with the state events the device raises. The constructor
 * subscribes to the error-log and state events when the interface exposes them. Connect and
 * Disconnect only move the connection state to Connecting or Disconnecting;
 * OnSetDeviceConnectionState then completes the move to Online or Offline, or reports lost
 * communication. Each run, sequence, trace, status and direct-control call uses an as-cast to
 * check whether the wrapped interface supports the capability, and returns a fixed default when it
 * does not. Audit-trail log entries are written only between PerformPreSequencePhase and
 * PerformPostSequencePhase, which set and clear a shared flag.
 */
using System;
using System.Collections.Generic;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.CMDataHelper;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.ChromeleonGCDriver.DeviceControl.Resources;

namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    /// <summary>
    /// Stateを保持しつつUCのラップを行う.
    /// </summary>
    public class UCDeviceControl :
        IDeviceControlConnection,
        IDeviceControlRun,
        IDeviceControlSequence,
        IDeviceControl,
        IDeviceControlDirect
    {
        /// <summary>
        /// monitorTraceの要素番号のうち, 計測を行う値をカウントする.
        /// </summary>
        private int _monitorTraceCount;
        /// <summary>
        /// UCのユニット制御を行うBaseInterface.
        /// </summary>
        private readonly IUCControlIFBase _controlIF;

        #region ログ
        /// <summary>
        /// Logger.
        /// </summary>
        private readonly DriverLogger _logger;

        /// <summary>
        /// UnifiedControlへ情報をやり取りするInterface.
        /// </summary>
        protected IUCControlIFBase ControlIF
        {
            get { return _controlIF; }
        }

        /// <summary>
        /// 派生先クラスでLoggerを利用する場合はこのプロパティを使う.
        /// </summary>
        protected DriverLogger Logger
        {
            get { return _logger; }
        }
        #endregion

        #region ステート
        /// <summary>
        /// DDK接続状態.
        /// </summary>
        private DDKConnectionState _ddkConnectionState;

        /// <summary>
        /// UC接続状態.
        /// </summary>
        private EDeviceConnectionStates _deviceConnectionState = EDeviceConnectionStates.eOffline;

        /// <summary>
        /// UC装置エラー状態.
        /// </summary>
        private EDeviceErrorStates _deviceErrorState;

        /// <summary>
        /// UC装置レディ状態.
        /// </summary>
        private EDeviceReadyStates _deviceReadyState;

        /// <summary>
        /// UC装置現ラン状態.
        /// </summary>
        private EDeviceRunStates _deviceRunState;

        /// <summary>
        /// 外部に渡すDDK装置ラン状態.
        /// </summary>
        public DDKRunState DDKRunState { get; set; }

        /// <summary>
        /// レディーチェック用インターフェース.
        /// </summary>
        private IDeviceReadyCheck _deviceReadyCheck;

        public event RunStateEventHandler SetDeviceRunStateEvent;
        #endregion
        #region インストゥルメントステータス
        /// <summary>
        /// インタフェース取得のために必要なStatusのXMLを保持する.
        /// </summary>
        private string _statusXml = "";

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="instrumentName">装置名.</param>
        /// <param name="controlIF">UC制御用インターフェース.</param>
        /// <param name="monitorTraceCount">MonitorTraceの数.</param>
        /// <param name="deviceReadyCheck">null可. レディーチェック用インターフェース. nullならNullDeviceReadyCheckを生成する.</param>
        /// <param name="action">ログ前のアクション</param>
        public UCDeviceControl(
            string instrumentName,
            IUCControlIFBase controlIF,
            int monitorTraceCount,
            IDeviceReadyCheck deviceReadyCheck,
            IActionBeforeLogging action)
        {
            // Sets how many traces DequeueMonitorTrace polls. It is stored as given, so 0 or a
            // negative value makes every dequeue return an empty list.
            _monitorTraceCount = monitorTraceCount;
            // The logger is built before any event is wired, so OnLogError can use it as soon as
            // the interface raises events.
            _logger = new DriverLogger(this, instrumentName, action);
            // A null readiness check is replaced here, so IsReadyForRun can call _deviceReadyCheck
            // without a null test.
            _deviceReadyCheck = deviceReadyCheck ?? new NullDeviceReadyCheck();

            _controlIF = controlIF;

            // Subscriptions depend on which event interfaces the object implements. An object
            // implementing neither raises nothing into this class.
            if (_controlIF is IUCControlIFBaseEvents)
            {
                //ログイベント
                ((IUCControlIFBaseEvents)_controlIF).LogError
                    += OnLogError;
            }

            // Only OnSetDeviceConnectionState can move _ddkConnectionState to Online. Without
            // these state events, a successful Connect leaves it at Connecting and IsReadyForRun
            // stays false.
            if (_controlIF is IUCControlBasicRunStatesEvents)
            {
                //ステートイベント
                ((IUCControlBasicRunStatesEvents)controlIF).SetDeviceConnectionState
                    += OnSetDeviceConnectionState;
                ((IUCControlBasicRunStatesEvents)controlIF).SetDeviceErrorState
                    += OnSetDeviceErrorState;
                ((IUCControlBasicRunStatesEvents)controlIF).SetDeviceReadyState
                    += OnSetDeviceReadyState;
                ((IUCControlBasicRunStatesEvents)controlIF).SetDeviceRunState
                    += OnSetDeviceRunState;
            }
            // Starts Offline and Idle. The device-side connection field also starts at eOffline,
            // so both views agree until the first event arrives.
            _ddkConnectionState = DDKConnectionState.Offline;
            DDKRunState = DDKRunState.Idle;
        }

        /// <summary>
        /// The finalizer detaches the handlers the constructor attached and disposes the wrapped
        /// interface, so it is released even if Terminate is never called.
        /// </summary>
        ~UCDeviceControl()
        {
            if (_controlIF == null)
            {
                return;
            }

            //ログイベント
            _controlIF.LogError -= OnLogError;

            if (_controlIF is IUCControlBasicRunStatesEvents)
            {
                //ステートイベントの削除
                ((IUCControlBasicRunStatesEvents)_controlIF).SetDeviceConnectionState
                    -= OnSetDeviceConnectionState;
                ((IUCControlBasicRunStatesEvents)_controlIF).SetDeviceErrorState
                    -= OnSetDeviceErrorState;
                ((IUCControlBasicRunStatesEvents)_controlIF).SetDeviceReadyState
                    -= OnSetDeviceReadyState;
                ((IUCControlBasicRunStatesEvents)_controlIF).SetDeviceRunState
                    -= OnSetDeviceRunState;
            }

            if (_controlIF is IDisposable)
            {
                ((IDisposable)_controlIF).Dispose();
            }
        }

        #region IDeviceControlConnection implements

        /// <summary>
        /// UCはController.
        /// </summary>
        /// <returns>true.</returns>
        public bool IsController()
        {
            return true;
        }

        /// <summary>
        /// UCへ接続する.
        /// </summary>
        /// <returns>接続結果.</returns>
        public bool Connect()
        {
            try
            {
                // Connecting must be set before InitializeDevice. UpdateDDKConnectionState
                // promotes to Online only from Connecting, so an eOnline event raised during or
                // after the call would otherwise be lost.
                _ddkConnectionState = DDKConnectionState.Connecting;

                _controlIF.InitializeDevice();
            }
            catch (UCControlException e)
            {
                //接続NG.
                _ddkConnectionState = DDKConnectionState.Offline;
                // Only UCControlException becomes a false result. The failure is logged at Debug
                // level and the state falls back to Offline.
                _logger.LogMessage(EAuditLevel.Debug, e.Message);
                return false;
            }

            // True means InitializeDevice returned, not that the link is Online; Online still
            // waits for the eOnline event.
            DDKRunState = DDKRunState.Idle;
            return true;
        }

        /// <summary>
        /// UCとの接続を切断する.
        /// </summary>
        public void Disconnect()
        {
            // Setting Disconnecting first lets an eOffline event during or after TerminateDevice
            // end in Offline without raising LostCommunication, which is only raised from Online.
            _ddkConnectionState = DDKConnectionState.Disconnecting;

            _controlIF.TerminateDevice();

            DDKRunState = DDKRunState.Idle;
        }

        /// <summary>
        /// 通信ロストのイベント.
        /// </summary>
        public event LostCommunicationEventHandler LostCommunication;

        private void NotifyDisconnect()
        {
            // With no subscriber nothing is sent; otherwise every handler receives the same
            // resource message.
            if (LostCommunication == null)
            {
                return;
            }

            LostCommunication(Message.ERROR_LostCommunication);
        }

        /// <summary>
        /// 現在のDDKConnection状態を返す.
        /// </summary>
        public DDKConnectionState ConnectionState
        {
            get { return _ddkConnectionState; }
        }

        /// <summary>
        /// ManualRunかどうか.
        /// </summary>
        public bool IsManualRun { get; set; }

        /// <summary>
        /// SimulationMode.
        /// </summary>
        public bool IsSimulationMode { get { return false; } }

        #region 装置ラン状態
        /// <summary>
        /// UCラン状態を返す.
        /// </summary>
        public EDeviceRunStates DeviceRunState
        {
            get { return _deviceRunState; }
        }
        #endregion
        #endregion

        #region IDeviceControlConnection MonitorTrace implements

        /// <summary>
        /// MonitorTraceDataのデキュー.
        /// Traceで取得されたデータを返す.
        /// </summary>
        /// <returns>獲得したTraceデータ.</returns>
        public List<TraceData<IUCMonitorTraceDataInfo>> DequeueMonitorTrace()
        {
            // Without IUCControlMonitorTrace support a new empty list is returned instead of null,
            // so callers can always iterate the result.
            var controlMonitorTrace = _controlIF as IUCControlMonitorTrace;
            if (controlMonitorTrace == null)
            {
                //取得できない場合は空.
                return new List<TraceData<IUCMonitorTraceDataInfo>>();
            }

            var result = new List<TraceData<IUCMonitorTraceDataInfo>>();
            // Trace numbers are 1-based. With _monitorTraceCount 2, the loop requests traces 1 and
            // 2, adding them in that order, each tagged with its number.
            for (int i = 1; i <= _monitorTraceCount; i++)
            {
                double[] hiRateTime;
                double[] hiRateData;
                IUCMonitorTraceDataInfo dataInfo;
                controlMonitorTrace.GetMonitorTraceData(i, out dataInfo, out hiRateData, out hiRateTime);
                
                result.Add(new TraceData<IUCMonitorTraceDataInfo>(i, dataInfo, hiRateData, hiRateTime));
            }
            return result;
        }
        #endregion

        #region IDeviceControlConnection Instrument status implements

        /// <summary>
        /// IUCResources取得.
        /// </summary>
        /// <param name="identifier">取得対象.</param>
        /// <returns>取得できたらそれを、取得できなかったらnull.</returns>
        private IUCResources GetResources(string identifier)
        {
            // Null means the interface has no resource provider. Otherwise the provider's out
            // value for the identifier is returned as is.
            var controlResource = _controlIF as IUCResourcesProvider;
            if (controlResource == null)
            {
                return null;
            }

            IUCResources uCResource;
            controlResource.GetResourceInterface(identifier, out uCResource);
            return uCResource;
        }

        /// <summary>
        /// "status"からKeyValueを取得する.
        /// たまに"―"が返ってくるが,マニュアル起因なのでスルーする.
        /// </summary>
        /// <param name="keyValueID">取得するKeyValueID.</param>
        /// <returns>IUCKeyValue.</returns>
        public IUCKeyValue GetStatusKeyValue(string keyValueID)
        {
            // Status values are read only from the resource named status.
            var resources = GetResources("status");
            if (resources == null)
            {
                return null;
            }

            IUCKeyValue value;
            var resourceResult = resources.GetResourceProperty(keyValueID, out value);
            // Any result other than OK yields null; Unavailable adds a warning
            // before the common error entry.
            if (resourceResult.ResourceResult != EResourceResult.OK)
            {
                if (resourceResult.ResourceResult == EResourceResult.Unavailable)
                {
                    _logger.LogMessage(EAuditLevel.Warning, Message.ERROR_GetPropertyUnavailableNow);
                }
                _logger.LogMessage(EAuditLevel.Error, string.Format(Message.ERROR_FailedToGetProperty, keyValueID));
                return null;
            }
            return value;
        }

        /// <summary>
        /// "status"からKeyIdentificationを取得する.
        /// </summary>
        /// <param name="keyValueID">取得したいKeyValueID.</param>
        /// <returns>取得したIUCKeyIdentification.</returns>
        public IUCKeyIdentification GetStatusKeyIdentification(string keyValueID)
        {
            // The as-cast yields null both when there is no resource provider and when the status
            // resource does not also offer descriptions.
            var resources = GetResources("status") as IUCResourceDescriptions;
            if (resources == null)
            {
                return null;
            }

            var result = resources.GetResourceDescription(keyValueID);

            return result;
        }

        /// <summary>
        /// 装置ステータスのインタフェース用の情報をXMLとして返す.
        /// </summary>
        /// <param name="isParentStatus">dummy引数.</param>
        public string GetInstrumentStatus(bool isParentStatus)
        {
            // Returns the XML cached by the last UpdateInstrumentStatusXml call, or an empty
            // string before the first one. The argument is ignored.
            return _statusXml;
        }

        /// <summary>
        /// ステータス情報を更新する.
        /// </summary>
        public void UpdateInstrumentStatusXml()
        {
            // If the interface offers no device status, the previous cache is kept unchanged.
            var deviceStatus = _controlIF as IUCControlDeviceStatus;
            if (deviceStatus == null)
            {
                return;
            }
            string value = "";
            deviceStatus.GetDeviceStatus(out value);
            
            // The cache takes whatever GetDeviceStatus set, and GetInstrumentStatus returns it
            // until the next update.
            _statusXml = value;
        }
        #endregion

        #region IUCDeviceControlRun methods

        /// <summary>
        /// "Run"が可能かどうかを返す.
        /// </summary>
        /// <returns>Runが可能ならtrueを返す.</returns>
        public bool IsReadyForRun()
        {
            // Four gates are checked in order: driver connection Online, device reporting eOnline,
            // run state Idle, then the pluggable check, which runs only if the state tests pass.
            // For example, right after Connect the state is still Connecting, so this returns
            // false until the eOnline event arrives.
            if (_ddkConnectionState != DDKConnectionState.Online)
            {
                return false;
            }

            if (_deviceConnectionState != EDeviceConnectionStates.eOnline)
            {
                return false;
            }

            // DDKRunState has a public setter, so the value blocking a new run is whatever was
            // last set. Connect and Disconnect reset it to Idle.
            if (DDKRunState != DDKRunState.Idle)
            {
                return false;
            }

            // The check is given this instance itself.
            return _deviceReadyCheck.IsReady(this);
        }

        /// <summary>
        /// デバイスを初期化する.
        /// </summary>
        public void InitializeDeviceForRun(IUCInitializeDeviceFlags initializeDeviceFlags)
        {
            // Each run-phase call below forwards to IUCControlRun when it is supported and
            // otherwise does nothing, so an interface without it silently skips the phase.
            var controlRun = _controlIF as IUCControlRun;
            if (controlRun == null)
            {
                return;
            }

            controlRun.InitializeDeviceForRun(initializeDeviceFlags);
        }

        /// <summary>
        /// デバイスの初期化が完了しているかどうかを取得する.
        /// </summary>
        public bool IsDeviceInitializedForRun()
        {
            var controlRun = _controlIF as IUCControlRun;
            if (controlRun == null)
            {
                // Without run support this reports false, so a caller waiting for initialization
                // sees it as never finished.
                return false;
            }

            return controlRun.IsDeviceInitializedForRun();
        }

        /// <summary>
        /// デバイスにデータをダウンロードする.
        /// </summary>
        public void DownloadMethodSettings(string methodXml, IUCDownloadInfo downloadInformation)
        {
            var controlRun = _controlIF as IUCControlRun;
            if (controlRun == null)
            {
                return;
            }

            controlRun.DownloadSettings(methodXml, downloadInformation);
        }

        /// <summary>
        /// ILSが射出可能かどうかを返す.
        /// </summary>
        /// <returns>trueは射出可能.</returns>
        public bool IsReadyForInjection()
        {
            var controlRun = _controlIF as IUCControlRun;
            if (controlRun == null)
            {
                return false;
            }

            // Only eDeviceReady counts. Every other EDeviceReadyForInjection value, and missing
            // run support, gives false.
            return controlRun.IsDeviceReadyForInjection() == EDeviceReadyForInjection.eDeviceReady;
        }

        /// <summary>
        /// SystemがRun準備が完了したことをドライバに知らせる.
        /// </summary>
        public void SystemIsReadyForRun()
        {
            var controlRun = _controlIF as IUCControlRun;
            if (controlRun == null)
            {
                return;
            }

            controlRun.SystemIsReadyForRun();
        }

        public void StartRun(bool isManualRun)
        {
            var controlRun = _controlIF as IUCControlRun;
            if (controlRun == null)
            {
                return;
            }

            // Only the device is told to start. No state on this object changes, so DDKRunState
            // keeps whatever value was last set.
            controlRun.StartRun();
        }

        /// <summary>
        /// 装置にデータ取得が完了した事を知らせる.
        /// </summary>
        public void AcquisitionIsComplete()
        {
            var controlRun = _controlIF as IUCControlRun;
            if (controlRun == null)
            {
                return;
            }

            controlRun.AcquisitionIsComplete();
        }

        /// <summary>
        /// 装置側でのランの終了を確認する.
        /// </summary>
        /// <returns>ランが終了していればtrue.</returns>
        public bool IsDeviceRunComplete()
        {
            var controlRun = _controlIF as IUCControlRun;
            if (controlRun == null)
            {
                // Missing run support reports the run as complete, so a caller polling for
                // completion is not held. IsReadyForInjection, by contrast, defaults to false.
                return true;
            }

            return controlRun.IsDeviceRunComplete();
        }

        /// <summary>
        /// Runを中断する.
        /// </summary>
        public void AbortRun()
        {
            var controlRun = _controlIF as IUCControlRun;
            if (controlRun == null)
            {
                return;
            }

            controlRun.AbortRun();
        }

        public void GetAuxTraceData(int traceNumber, out double[] time, out double[] auxData, out IUCAuxTraceDataInfo traceDataInfo)
        {
            var controlAuxTraces = _controlIF as IUCControlAuxTraces;
            if (controlAuxTraces == null)
            {
                // Out parameters must be assigned on every path, so without aux trace support this
                // returns empty arrays and a new UCAuxTraceDataInfo built with true.
                time = new double[] { };
                auxData = new double[] { };
                traceDataInfo = new UCAuxTraceDataInfo(true);
                return;
            }

            controlAuxTraces.GetAuxTraceData(traceNumber, out time, out auxData, out traceDataInfo);
        }

        public void SetContorlDeviceRuntime(double runtime)
        {
            // The runtime is forwarded only to interfaces implementing
            // IUCControlDeviceGroupRuntime; others ignore it.
            var controlDeviceGroupRuntime = _controlIF as IUCControlDeviceGroupRuntime;
            if (controlDeviceGroupRuntime == null)
            {
                return;
            }

            controlDeviceGroupRuntime.SetDeviceRuntime(runtime);
        }

        public void RunHasBeenTriggered()
        {
            var controlRun = _controlIF as IUCControlRun;
            if (controlRun == null)
            {
                return;
            }

            controlRun.RunHasBeenTriggered();
        }
        #endregion

        /// <summary>
        /// エラーログのイベント.
        /// </summary>
        /// <param name="nErrorCode">エラーコード.</param>
        /// <param name="strErrorMessage">日本語メッセージ.</param>
        /// <param name="strENErrorMessage">英語メッセージ.</param>
        public virtual void OnLogError(
            ELogErrorCodes nErrorCode,
            string strErrorMessage,
            string strENErrorMessage)
        {
            // Every call is traced with the English text, while the audit log below records
            // strErrorMessage.
            _logger.Trace(string.Format("OnLogError {0} called. Message: {1}", nErrorCode, strENErrorMessage));

            //MissingVialだけは特殊対応が必要.
            if (nErrorCode == ELogErrorCodes.eLogDataAuditTrailEntry)
            {
                //むやみやたらと呼ばれないように、システムがRunにならないうちは基本無視する.
                if (_systemIsInRunningMode == false)
                {
                    // Audit-trail entries arriving before PerformPreSequencePhase or after
                    // PerformPostSequencePhase are dropped. The flag starts false, so none are
                    // logged before the first pre-sequence phase.
                    return;
                }
                // The level comes from LogErrorCodeConverter and is cast to EAuditLevel. This
                // branch logs exactly like the general one below, but only while in running mode.
                _logger.LogMessage(
                    (EAuditLevel)LogErrorCodeConverter.ConvertToEAuditLevel(nErrorCode), 
                    strErrorMessage);
                return;
            }

            _logger.LogMessage(
                (EAuditLevel)LogErrorCodeConverter.ConvertToEAuditLevel(nErrorCode), 
                strErrorMessage);
        }

        /// <summary>
        /// Set by PerformPreSequencePhase, cleared by PerformPostSequencePhase, and read only by
        /// OnLogError.
        /// </summary>
        private bool _systemIsInRunningMode;

        #region IUCControlBasicRunStatesEvents receiver

        /// <summary>
        /// デバイス接続状態変更イベント.
        /// </summary>
        /// <param name="eState">接続状態.</param>       
        private void OnSetDeviceConnectionState(EDeviceConnectionStates eState)
        {
            // The raw device state is stored first because UpdateDDKConnectionState reads the
            // field, not a parameter.
            _deviceConnectionState = eState;
            
            _logger.Trace(string.Format("OnSetDeviceConnectionState: state = {0}", eState));

            UpdateDDKConnectionState();
        }
        
        /// <summary>
        /// DDK-ConnectionState状態を更新する.
        /// </summary>
        private void UpdateDDKConnectionState()
        {
            // Only an Online connection that drops to eOffline or eNotInitialized counts as lost
            // communication; subscribers are notified before the state turns Offline.
            if (_ddkConnectionState == DDKConnectionState.Online
                && (_deviceConnectionState == EDeviceConnectionStates.eOffline
                || _deviceConnectionState == EDeviceConnectionStates.eNotInitialized))
            {
                // For example, Online plus eNotInitialized logs, notifies and sets Offline, while
                // Connecting plus eOffline matches no branch and stays Connecting.
                _logger.LogMessage(EAuditLevel.Debug, Message.ERROR_DeviceDisconnected);
                //切断
                NotifyDisconnect();
                _ddkConnectionState = DDKConnectionState.Offline;
            }
            else if (_ddkConnectionState == DDKConnectionState.Connecting
                && _deviceConnectionState == EDeviceConnectionStates.eOnline)
            {
                // Connecting becomes Online only on eOnline; any other device state leaves it
                // Connecting.
                _ddkConnectionState = DDKConnectionState.Online;
            }
            else if (_ddkConnectionState == DDKConnectionState.Disconnecting
                && _deviceConnectionState == EDeviceConnectionStates.eOffline)
            {
                // A requested disconnect ends in Offline only on eOffline; eNotInitialized while
                // Disconnecting leaves the state unchanged. Any combination not matched above
                // keeps the current state.
                _ddkConnectionState = DDKConnectionState.Offline;
            }
        }
        
        /// <summary>
        /// デバイスエラー状態変更イベント.
        /// </summary>
        /// <param name="eState">エラー状態.</param>
        private void OnSetDeviceErrorState(EDeviceErrorStates eState)
        {
            // Stored and logged at Error level on every call, even when the new state equals the
            // old one, unlike the run-state handler.
            _deviceErrorState = eState;
            _logger.LogMessage(EAuditLevel.Error, string.Format("DeviceErrorState changed -> {0}.", eState));
        }
        
        /// <summary>
        /// デバイスレディ状態変更イベント.
        /// </summary>
        /// <param name="eState">レディ状態.</param>        
        private void OnSetDeviceReadyState(EDeviceReadyStates eState)
        {
            // Ready changes are only stored and traced; IsReadyForRun does not read this field.
            _deviceReadyState = eState;
            _logger.Trace(string.Format("DeviceReadyState changed -> {0}", eState));
        }

        /// <summary>
        /// デバイスラン状態変更イベント.
        /// </summary>
        /// <param name="eState">ラン状態.</param>        
        private void OnSetDeviceRunState(EDeviceRunStates eState)
        {
            //もしラン状態が変わっていないなら、通知を行わない.
            if (_deviceRunState == eState)
            {
                return;
            }
            _deviceRunState = eState;
            _logger.Trace(string.Format("OnSetDeviceRunState changed -> {0} ", eState));

            //ドライバには通知.
            if (SetDeviceRunStateEvent != null)
            {
                // Subscribers are called after the field is updated, so DeviceRunState already
                // returns the new state inside a handler.
                SetDeviceRunStateEvent(eState);
            }
        }

        #endregion

        #region IDeviceControlSequence PreSeqのメソッド

        /// <summary>
        /// UCのデバイスを PreSeq のために初期化する.
        /// </summary>
        public void InitializeDeviceForPreSequencePhase()
        {
            // Pre- and post-sequence calls forward to their own optional interfaces. When one is
            // missing, Initialize and Perform do nothing and the Is... checks report true, so
            // sequencing is not held up.
            var controlPreSequencePhase = _controlIF as IUCControlPreSequencePhase;
            if (controlPreSequencePhase == null)
            {
                return;
            }

            controlPreSequencePhase.InitializeDeviceForPreSequencePhase();
        }

        /// <summary>
        /// PreSeq のための初期化が完了しているかどうかを返す.
        /// </summary>
        /// <returns>初期化が完了していれば true.</returns>
        public bool IsDeviceInitializedForPreSequencePhase()
        {
            var controlPreSequencePhase = _controlIF as IUCControlPreSequencePhase;
            if (controlPreSequencePhase == null)
            {
                return true;
            }

            return controlPreSequencePhase.IsDeviceInitializedForPreSequencePhase();
        }

        /// <summary>
        /// PreSeq を行う.
        /// </summary>
        public void PerformPreSequencePhase()
        {
            //システムが走ったことにする.
            _systemIsInRunningMode = true;

            // The running-mode flag is set before the capability check, so audit-trail logging is
            // enabled even for interfaces without pre-sequence support.
            var controlPreSequencePhase = _controlIF as IUCControlPreSequencePhase;
            if (controlPreSequencePhase == null)
            {
                return;
            }

            controlPreSequencePhase.PerformPreSequencePhase();
        }

        /// <summary>
        /// PreSeq が完了しているかを返す.
        /// </summary>
        /// <returns>PreSeq が完了していれば true.</returns>
        public bool IsPreSequencePhaseComplete()
        {
            var controlPreSequencePhase = _controlIF as IUCControlPreSequencePhase;
            if (controlPreSequencePhase == null)
            {
                return true;
            }

            return controlPreSequencePhase.IsPreSequencePhaseComplete();
        }
        #endregion

        #region IDeviceControlSequence PostSeqのメソッド

        /// <summary>
        /// UCのデバイスを PostSeq のために初期化する.
        /// </summary>
        public void InitializeDeviceForPostSequencePhase()
        {
            var controlPostSequencePhase = _controlIF as IUCControlPostSequencePhase;
            if (controlPostSequencePhase == null)
            {
                return;
            }

            controlPostSequencePhase.InitializeDeviceForPostSequencePhase();
        }

        /// <summary>
        /// PostSeq のための初期化が完了しているかどうかを返す.
        /// </summary>
        /// <returns>初期化が完了していれば true.</returns>
        public bool IsDeviceInitializedForPostSequencePhase()
        {
            var controlPostSequencePhase = _controlIF as IUCControlPostSequencePhase;
            if (controlPostSequencePhase == null)
            {
                return true;
            }

            return controlPostSequencePhase.IsDeviceInitializedForPostSequencePhase();
        }

        /// <summary>
        /// PostSeq を行う.
        /// </summary>
        public void PerformPostSequencePhase()
        {
            //システムが停止(PostSeqモード).
            _systemIsInRunningMode = false;

            // The flag is likewise cleared before the check, so audit-trail entries stop being
            // logged even without post-sequence support.
            var controlPostSequencePhase = _controlIF as IUCControlPostSequencePhase;
            if (controlPostSequencePhase == null)
            {
                return;
            }

            controlPostSequencePhase.PerformPostSequencePhase();
        }

        /// <summary>
        /// PostSeq が完了しているかを返す.
        /// </summary>
        /// <returns>PostSeq が完了していれば true.</returns>
        public bool IsPostSequencePhaseComplete()
        {
            var controlPostSequencePhase = _controlIF as IUCControlPostSequencePhase;
            if (controlPostSequencePhase == null)
            {
                return true;
            }

            return controlPostSequencePhase.IsPostSequencePhaseComplete();
        }
        #endregion

        #region DirectControl

        /// <summary>
        /// Direct制御を行う.
        /// </summary>
        /// <param name="xmlDirectInfo">直接入力したXML情報.</param>
        /// <param name="isSendControllerDevice">ダミー引数.</param>
        public void DoDirectControl(string xmlDirectInfo, bool isSendControllerDevice)
        {
            if (string.IsNullOrEmpty(xmlDirectInfo))
            {
                // A null or empty XML is rejected with a warning before the interface is
                // consulted.
                _logger.LogMessage(EAuditLevel.Warning, "No direct information at DoDirectControl.");
                return;
            }
            
            var controlDeviceControl = GetDeviceControlInterface();
            if (controlDeviceControl == null)
            {
                // GetDeviceControlInterface has already logged a warning, so nothing more is
                // logged here.
                return;
            }
            
            controlDeviceControl.DoDirectControl(xmlDirectInfo);
        }

        /// <summary>
        /// リクエストに対する応答を返す.
        /// </summary>
        /// <param name="xmlRequest">リクエスト.</param>
        /// <param name="xmlResponse">応答.</param>
        /// <param name="isSendControllerDevice">ダミー引数.</param>
        public void DoRequestResponse(string xmlRequest, out string xmlResponse, bool isSendControllerDevice)
        {
            if (string.IsNullOrEmpty(xmlRequest))
            {
                // Every failure path leaves xmlResponse as an empty string.
                xmlResponse = "";
                _logger.LogMessage(EAuditLevel.Warning, "No request information at DoRequestResponse.");
                return;
            }
            
            var controlDeviceControl = GetDeviceControlInterface();
            if (controlDeviceControl == null)
            {
                xmlResponse = "";
                return;
            }
            
            try
            {
                controlDeviceControl.DoRequestResponse(xmlRequest, out xmlResponse);
            }
            catch (UCControlException e)
            {
                xmlResponse = "";
                // UCControlException and any other exception are logged alike at Error level with
                // the exception object, and neither propagates to the caller.
                _logger.LogMessage(EAuditLevel.Error, e.Message, e);
            }
            catch (Exception e)
            {
                xmlResponse = "";
                _logger.LogMessage(EAuditLevel.Error, e.Message, e);
            }
        }
       
        #endregion

        #region IControlPropertyValue implements
        
        /// <summary>
        /// UCにプロパティをセットする.
        /// </summary>
        /// <param name="identifer">リソースID("status"以外取得不可).</param>
        /// <param name="setValue">セットしたい値.</param>
        /// <returns>セットできたらtrue.</returns>
        public bool SetProperty(string identifer, IUCKeyValue setValue)
        {
            // A null value is rejected before its ID is read.
            if (setValue == null)
            {
                _logger.LogMessage(EAuditLevel.Error, "SetProperty's argument is null.");
                return false;
            }
            
            var resources = GetResources(identifer.ToString());
            if (resources == null)
            {
                _logger.LogMessage(EAuditLevel.Error, string.Format("Resource identier [{0}] is not supported.", identifer));
                return false;
            }
            
            IUCKeyValue keyValue = null;
            // The property is looked up first, so an unknown ID fails with its own message before
            // SetResourceProperty is tried. The looked-up value is used only for its ID in the
            // later error message.
            var resourceResult = resources.GetResourceProperty(setValue.ID, out keyValue);
            if (resourceResult.ResourceResult != EResourceResult.OK)
            {
                _logger.LogMessage(EAuditLevel.Error,
                    string.Format("There is no keyValue named [{0}] in identifer [{1}]. (ResourceResult is {2})", 
                    setValue.ID, identifer, resourceResult.ResourceResult));
                return false;
            }
            
            // True is returned only when both the lookup and the set report OK.
            resourceResult = resources.SetResourceProperty(setValue);
            if (resourceResult.ResourceResult != EResourceResult.OK)
            {
                _logger.LogMessage(EAuditLevel.Error,
                    string.Format("Fail to set resource property named [{0}] in identifer [{1}]. (ResourceResult is {2})", 
                    keyValue.ID, identifer, resourceResult.ResourceResult));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Statusの値をUCに要求する.
        /// </summary>
        /// <param name="identifer">リソースID("status"以外取得不可).</param>
        /// <param name="resourceID">リクエストしたい値のID.</param>
        /// <returns>UCから返ってきた値.</returns>
        public IUCKeyValue GetProperty(string identifer, string resourceID)
        {
            // Unlike GetStatusKeyValue, any resource name is accepted and no separate Unavailable
            // warning is written. Every non-OK result is logged with its code and yields null.
            var resources = GetResources(identifer.ToString());
            if (resources == null)
            {
                _logger.LogMessage(EAuditLevel.Error, string.Format("Resource identier [{0}] is not supported.", identifer));
                return null;
            }

            IUCKeyValue keyValue = null;
            var resourceResult = resources.GetResourceProperty(resourceID, out keyValue);
            if (resourceResult.ResourceResult != EResourceResult.OK)
            {
                _logger.LogMessage(EAuditLevel.Error,
                    string.Format("There is no keyValue named [{0}] in identifer [{1}]. (ResourceResult is {2})",
                    resourceID, identifer, resourceResult.ResourceResult));
                return null;
            }
            
            return keyValue;
        }

        private IUCControlDeviceControl GetDeviceControlInterface()
        {
            // Returns null after logging a warning when unsupported, so both direct-control
            // methods share that one message.
            var controlDeviceControl = _controlIF as IUCControlDeviceControl;
            if (controlDeviceControl == null)
            {
                _logger.LogMessage(EAuditLevel.Warning, string.Format("UnifiedControl is not support IUCUnifiedControlDeviceControl interface."));
            }
            
            return controlDeviceControl;
        }
        #endregion

        #region 後始末

        /// <summary>
        /// UC制御用インターフェースを破棄する.
        /// </summary>
        public void Terminate()
        {
            //明示的にDisposeを呼ばないと残る可能性も捨てきれないので
            // Controllerに接続した状態のままabortしてしまった場合
            // disposeが呼ばれないような復帰するのが不可能な状態はできる限り回避する.

            //サーバー機能で延々復帰できないようなことにならないように、Disposableになったら呼ぶようにする.
            if (_controlIF is IDisposable)
            {
                ((IDisposable)_controlIF).Dispose();
            }
        }

        #endregion
    }
}

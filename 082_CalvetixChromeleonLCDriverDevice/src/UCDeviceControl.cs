/*
 * Wraps one device-control object and exposes it through the driver's connection, run, sequence
 * and direct-control interfaces. Most operations cast the wrapped object to an optional capability
 * interface, then either forward the call or fall back to a fixed result (do nothing, empty data,
 * true or false) when that capability is absent. Connection state is kept twice: a driver-side
 * state written by Connect and Disconnect, and a device-side state pushed in by callbacks that the
 * constructor subscribes. UpdateDDKConnectionState combines the two. Status XML is cached by
 * UpdateInstrumentStatusXml and only read back by GetInstrumentStatus, so the cache must be
 * refreshed before it is read.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DataHelper;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.DeviceControl.Resources;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonLCDriver.DeviceControl
{
	/// <summary>
	/// UCDeviceControlクラス
	/// </summary>
	public class UCDeviceControl
		: IDeviceControlConnection
		, IDeviceControl
		, IDeviceControlRun
		, IDeviceControlSequence
		, IDeviceControlDirect
	{
		/// <summary>
		/// Number of monitor traces polled by DequeueMonitorTrace, which requests trace numbers 1
		/// through this value; zero or a negative count gives an empty list.
		/// </summary>
		int _monitorTraceCount;

        protected IUCControlIFBase ControlIF
        {
            get { return _controlIF; }
        }
        readonly IUCControlIFBase _controlIF;
		protected DriverLogger Logger
        {
            get { return _logger; }
        }
        readonly DriverLogger _logger;
		/// <summary>
		/// Driver-side connection state; only Connect, Disconnect and UpdateDDKConnectionState
		/// write it.
		/// </summary>
		DDKConnectionState _ddkConnectionState;
        /// <summary>
        /// Device-side state as last reported by the device callback; it stays eOffline if the
        /// control object never raises that callback.
        /// </summary>
        EDeviceConnectionStates _deviceConnectionState = EDeviceConnectionStates.eOffline;
        private EDeviceErrorStates _deviceErrorState;
        private EDeviceReadyStates _deviceReadyState;
        /// <summary>
        /// Backs DeviceRunState; OnSetDeviceRunState writes it only when the reported value
        /// differs.
        /// </summary>
        private EDeviceRunStates _deviceRunState;

        /// <summary>
        /// Never null after construction, because the constructor substitutes NullDeviceReadyCheck
        /// for a null argument.
        /// </summary>
        IDeviceReadyCheck _deviceReadyCheck;
        // ステータス文字列
        string _statusXml = string.Empty;
        /// <summary>
        /// True from PerformPreSequencePhase until PerformPostSequencePhase; while false,
        /// OnLogError drops audit-trail entries.
        /// </summary>
        private bool _systemIsInRunningMode;

		#region public メソッド

		/// <summary>
		/// Builds the logger and ready check, then subscribes to the control object's events only
		/// if it implements the optional event interfaces. A control object without run-state
		/// events never reports eOnline, so after Connect the driver stays at Connecting and
		/// IsReadyForRun keeps returning false.
		/// </summary>
		public UCDeviceControl( string instrumentName,
            								  IUCControlIFBase controlIF,
            								  int monitorTraceCount,
            								  IDeviceReadyCheck deviceReadyCheck,
                                              IActionBeforeLogging action )
		{
            _monitorTraceCount = monitorTraceCount;
            _logger = new DriverLogger( this, instrumentName, action );
            // Substituting a null-object check lets IsReadyForRun call IsReady without a null
            // test.
            _deviceReadyCheck = deviceReadyCheck ?? new NullDeviceReadyCheck();

			_controlIF = controlIF;
            // The "as" casts give null for a null or non-implementing controlIF, so that event
            // wiring is skipped instead of throwing.
            IUCControlIFBaseEvents _eX = _controlIF as IUCControlIFBaseEvents;
			if( _eX != null )
			{
				_eX.LogError += OnLogError;
			}

			IUCControlBasicRunStatesEvents q = controlIF as IUCControlBasicRunStatesEvents;
			if( q != null )
			{
				q.SetDeviceConnectionState += OnSetDeviceConnectionState;
				q.SetDeviceErrorState += OnSetDeviceErrorState;
				q.SetDeviceReadyState += OnSetDeviceReadyState;
				q.SetDeviceRunState += OnSetDeviceRunState;
			}
			// Starts Offline and Idle with injection disabled; only Connect moves the driver out
			// of Offline.
			_ddkConnectionState = DDKConnectionState.Offline;
            DDKRunState = DDKRunState.Idle;
            PerformInjectionEnabled = false;
		}

		/// <summary>
		/// Removes the same handlers the constructor added and disposes the control object if it is
		/// disposable. This runs as a finalizer, so it happens on the finalizer thread at an
		/// unpredictable time after the object becomes unreachable.
		/// </summary>
		~UCDeviceControl()
		{
			// A null control object was never subscribed, so there is nothing to detach or
			// dispose.
			if( _controlIF == null ) return;

            IUCControlIFBaseEvents orgIF = _controlIF as IUCControlIFBaseEvents;
            if (orgIF != null)
            {
                orgIF.LogError -= OnLogError;
            }

            IUCControlBasicRunStatesEvents q = _controlIF as IUCControlBasicRunStatesEvents;
            if (q != null)
            {
                q.SetDeviceConnectionState -= OnSetDeviceConnectionState;
                q.SetDeviceErrorState -= OnSetDeviceErrorState;
                q.SetDeviceReadyState -= OnSetDeviceReadyState;
                q.SetDeviceRunState -= OnSetDeviceRunState;
            }

            IDisposable disposable = _controlIF as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        /// <summary>
        /// Fixed answer: this wrapper always presents itself as the controlling device.
        /// </summary>
        public bool IsController()
        {
            return true;
        }

        public bool Connect()
        {
            try
            {
                // Only UCControlException is caught; any other exception from InitializeDevice
                // propagates to the caller with the state unchanged.
                _controlIF.InitializeDevice();
            }
            catch (UCControlException ex)
            {
                _logger.LogMessage(EAuditLevel.Abort, ex.Message);
                return false;
            }
            // Connecting is set only after InitializeDevice returns without a UCControlException.
            // A failed connect therefore leaves the previous state in place. Online is reached
            // later, only through the device's eOnline callback.
            _ddkConnectionState = DDKConnectionState.Connecting;
            DDKRunState = DDKRunState.Idle;
            return true;
        }

        public void Disconnect()
        {
			// Disconnecting is set before TerminateDevice. An eOffline callback raised while
			// terminating then resolves to Offline rather than being treated as a lost connection
			// from Online.
			_ddkConnectionState = DDKConnectionState.Disconnecting;
            // If TerminateDevice throws, the state remains Disconnecting and the run state is not
            // reset to Idle.
            _controlIF.TerminateDevice();
            DDKRunState = DDKRunState.Idle;
		}

        public event LostCommunicationEventHandler LostCommunication;

        /// <summary>
        /// Raised only from UpdateDDKConnectionState when an Online connection drops; with no
        /// subscribers the notification is skipped.
        /// </summary>
        private void NotifyDisconnect()
        {
            if (LostCommunication == null) return;
            LostCommunication(Message.ERROR_LostCommunication);
        }

        /// <summary>
        /// コントロールドライバの接続状態を取得します。
        /// </summary>
        public DDKConnectionState ConnectionState
        {
            get { return _ddkConnectionState; }
        }

        /// <summary>
        /// コントロールドライバのランステートを取得します。
        /// </summary>
        public DDKRunState DDKRunState { get; set; }

        /// <summary>
        /// マニュアルランかどうか
        /// </summary>
        public bool IsManualRun { get; set; }




        /// <summary>
        /// シミュレーションモードか
        /// </summary>
        public bool IsSimulationMode
        {
            // Fixed answer: this wrapper never runs in simulation mode.
            get { return false; }
        }

        /// <summary>
        /// 装置のランステートを取得します。
        /// </summary>
        public EDeviceRunStates DeviceRunState
        {
            get { return _deviceRunState; }
        }

        /// <summary>
        /// IUCMonitorTraceデータを取得します
        /// </summary>
        /// <returns></returns>
        public List<TraceData<IUCMonitorTraceDataInfo>> DequeueMonitorTrace()
        {
            // Without the monitor capability, an empty list is returned and no trace is read.
            IUCControlMonitorTrace monitor = _controlIF as IUCControlMonitorTrace;
            if (monitor == null)
            {
                return new List<TraceData<IUCMonitorTraceDataInfo>>();
            }

            List<TraceData<IUCMonitorTraceDataInfo>> dataList = new List<TraceData<IUCMonitorTraceDataInfo>>();
            // Trace numbers are 1-based. For example, a count of 3 requests traces 1, 2 and 3 in
            // that order, and each entry keeps its number.
            for (int no = 1; no <= _monitorTraceCount; no++)
            {
                double[] ampData;
                double[] timeList;
                IUCMonitorTraceDataInfo traceDataInfo;

                // Whatever the device returns, including null arrays or info, is passed straight
                // into TraceData.
                monitor.GetMonitorTraceData(no, out traceDataInfo, out timeList, out ampData);
                dataList.Add(new TraceData<IUCMonitorTraceDataInfo>(no, traceDataInfo, timeList, ampData));
            }

            return dataList;
        }

        /// <summary>
        /// IUCResourcesProviderインターフェイスを実装するオブジェクトからIUCResourcesインターフェイスを取得します。
        /// </summary>
        /// <param name="identifier">Resourceの識別名</param>
        /// <returns>IUCResources オブジェクト 失敗した時は null</returns>
        IUCResources GetResources(string identifier)
        {
            // Returns null when the control object has no resource provider, or when the provider
            // leaves the out value null; callers treat either case as an unsupported identifier.
            IUCResourcesProvider provider = _controlIF as IUCResourcesProvider;
            if (provider == null) return null;

            IUCResources resources;
            // Any return value from GetResourceInterface is not checked; only the out value is
            // used.
            provider.GetResourceInterface(identifier, out resources);
            return resources;
        }

        /// <summary>
        /// コントロールドライバのステータスからIUCKeyValueオブジェクトを取得します。
        /// </summary>
        /// <param name="keyValueID"></param>
        /// <returns></returns>
        public IUCKeyValue GetStatusKeyValue(string keyValueID)
        {
            // Status values are read from the resource set named "status".
            IUCResources resources = GetResources("status");
            if (resources == null) return null;

            IUCKeyValue keyValue;
            IUCResourceResult resourceResult = resources.GetResourceProperty(keyValueID, out keyValue);
            // A null result is treated as success, and the out value is returned as is.
            // Unavailable logs an extra error before the generic failure message.
            if (resourceResult != null &&
                resourceResult.ResourceResult != EResourceResult.OK)
            {
                if (resourceResult.ResourceResult == EResourceResult.Unavailable)
                {
                    _logger.LogMessage(EAuditLevel.Error, Message.ERROR_GetPropertyUnavailableNow);
                }
                _logger.LogMessage(EAuditLevel.Error, string.Format(Message.ERROR_FailedToGetProperty, keyValueID));
                return null;
            }
            return keyValue;
        }






        /// <summary>
        /// コントロールドライバのStatus情報(XML形式)を取得します
        /// </summary>
        public string GetInstrumentStatus(bool isParentStatus)
        {
            // Returns the cached XML whatever isParentStatus is; it stays empty until
            // UpdateInstrumentStatusXml has run against a control object that provides device
            // status.
            return _statusXml;
        }

        public void UpdateInstrumentStatusXml()
        {
            // Without the status capability, the previous cache is left as it was rather than
            // cleared.
            IUCControlDeviceStatus deviceStatus = _controlIF as IUCControlDeviceStatus;
            if (deviceStatus == null)
            {
                return;
            }

            string statusXml = "";
            deviceStatus.GetDeviceStatus(out statusXml);
            _statusXml = statusXml;
        }

        /// <summary>
        /// 装置がRun開始直前の状態か調べます
        /// </summary>
        /// <returns>true:準備完了 false:準備ができていない</returns>
        public bool IsReadyForRun()
        {
            // A run needs all three to hold: the driver is Online, the device reports eOnline,
            // and the driver run state is Idle. Only then is the pluggable ready check consulted.
            if (_ddkConnectionState != DDKConnectionState.Online ||
                _deviceConnectionState != EDeviceConnectionStates.eOnline ||
                DDKRunState != DDKRunState.Idle)
            {
                return false;
				}
            return _deviceReadyCheck.IsReady(this);
        }

        /// <summary>
        /// 装置のRun開始の直前準備動作をリクエストします
        /// </summary>
        public void InitializeDeviceForRun(IUCInitializeDeviceFlags initializeDeviceFlags)
        {
            // Like the other run operations here, this silently does nothing when the control
            // object has no run interface.
            IUCControlRun controlContlor = _controlIF as IUCControlRun;
            if (controlContlor == null)
            {
                return;
            }

            controlContlor.InitializeDeviceForRun(initializeDeviceFlags);
        }

        /// <summary>
        /// ドライバがInitializeDeviceForRunコマンドを受け取っているかどうかを取得します 
        /// </summary>
        /// <returns></returns>
        public bool IsDeviceInitializedForRun()
        {
            // Without a run interface this reports false, so run preparation never appears
            // complete.
            IUCControlRun controlContlor = _controlIF as IUCControlRun;
            if (controlContlor == null)
            {
                return false;
            }

            return controlContlor.IsDeviceInitializedForRun();
        }

        /// <summary>
        /// ダウンロードリクエストを発行します
        /// </summary>
        /// <param name="methodXml">装置に渡すメソッド情報(XML形式文字列)</param>
        public void DownloadMethodSettings(string methodXml, IUCDownloadInfo downloadInformation)
        {
            // The method XML and download information are dropped without a log entry when the run
            // interface is missing.
            IUCControlRun controlContlor = _controlIF as IUCControlRun;
            if (controlContlor == null)
            {
                return;
            }

            controlContlor.DownloadSettings(methodXml, downloadInformation);
        }

        /// <summary>
        /// 装置が実行可能な状態かどうか調べます
        /// </summary>
        /// <returns></returns>
       public bool IsReadyForInjection()
        {
            IUCControlRun controlContlor = _controlIF as IUCControlRun;
            if (controlContlor == null)
            {
                // Only the eDeviceReady result counts as ready. Every other value, and a missing run
                // interface, yields false.
                return false;
            }

            return controlContlor.IsDeviceReadyForInjection() == EDeviceReadyForInjection.eDeviceReady;
        }

        /// <summary>
        /// システムから指示を受けて、装置が全て実行可能であることを装置に知らせます
        /// </summary>
        public void SystemIsReadyForRun()
        {
            IUCControlRun controlContlor = _controlIF as IUCControlRun;
            if (controlContlor == null)
            {
                return;
            }

            controlContlor.SystemIsReadyForRun();
        }

        /// <summary>
        /// Runの開始を指示します
        /// </summary>
        /// <param name="isManualRun">マニュアルランの場合は true、シーケンスまたはメソッドからのランの場合は false</param>
        public void StartRun(bool isManualRun)
        {
            // isManualRun is not passed on, and the IsManualRun property is not set here; the
            // device receives a plain StartRun.
            IUCControlRun controlContlor = _controlIF as IUCControlRun;
            if (controlContlor == null)
            {
                return;
            }

            controlContlor.StartRun();
        }


        /// <summary>
        /// Set to false in the constructor; PerformInjection does not check it.
        /// </summary>
        public bool PerformInjectionEnabled { get; set; }

        /// <summary>
        /// 装置にインジェクションリクエストを発行します
        /// </summary>
        public void PerformInjection(IUCInjectionInfo injectionInfo)
        {
            // Uses the ControlIF property, which returns the same object as _controlIF; injection
            // needs the autosampler capability rather than the run interface.
            IUCControlAutosampler autoSampler = ControlIF as IUCControlAutosampler;
            if (autoSampler == null)
            {
                return;
            }

            autoSampler.PerformInjection(injectionInfo);
        }

        /// <summary>
        /// 装置にAcquisitionCompleteリクエストを発行します
        /// </summary>
        public void AcquisitionIsComplete()
        {
            IUCControlRun controlContlor = _controlIF as IUCControlRun;
            if (controlContlor == null)
            {
                return;
            }

            controlContlor.AcquisitionIsComplete();
        }

        /// <summary>
        /// 装置にIsDeviceRunCompleteリクエストを発行し、結果を取得します
        /// </summary>
        /// <returns></returns>
        public bool IsDeviceRunComplete()
        {
            // Without a run interface this reports true, so a device that does not support runs
            // never holds up run completion. IsDeviceInitializedForRun reports false in the same
            // situation.
            IUCControlRun controlContlor = _controlIF as IUCControlRun;
            if (controlContlor == null)
            {
                return true;
            }

            return controlContlor.IsDeviceRunComplete();
        }

        /// <summary>
        /// 装置にAbortRunリクエストを発行します
        /// </summary>
        public void AbortRun()
        {
            IUCControlRun controlContlor = _controlIF as IUCControlRun;
            if (controlContlor == null)
            {
                return;
            }

            controlContlor.AbortRun();
        }

        /// <summary>
        /// Auxトレースを取得します
        /// </summary>
        /// <param name="traceNumber"></param>
        /// <param name="time"></param>
        /// <param name="auxData"></param>
        /// <param name="traceDataInfo"></param>
        public void GetAuxTraceData(int traceNumber, out double[] time, out double[] auxData, out IUCAuxTraceDataInfo traceDataInfo)
        {
            // When aux traces are not supported, every out parameter is still assigned: two empty
            // arrays and an info object built with true.
            IUCControlAuxTraces controlAuxTraces = _controlIF as IUCControlAuxTraces;
            if (controlAuxTraces == null)
            {
                time = new double[0];
                auxData = new double[0];
                traceDataInfo = new UCAuxTraceDataInfo(true);
                return;
            }

            controlAuxTraces.GetAuxTraceData(traceNumber, out time, out auxData, out traceDataInfo);
        }

        /// <summary>
        /// 装置にランタイムを設定します。
        /// </summary>
        /// <param name="runtime">ランタイム</param>
        public  void SetContorlDeviceRuntime(double runtime)
        {
            // The runtime is discarded when the group-runtime capability is absent.
            IUCControlDeviceGroupRuntime controlDeviceGroupRuntime = _controlIF as IUCControlDeviceGroupRuntime;
            if (controlDeviceGroupRuntime == null)
            {
                return;
            }

            controlDeviceGroupRuntime.SetDeviceRuntime(runtime);
        }

        /// <summary>
        /// 装置にRun Has Been Trigger Requestを送ります
        /// </summary>
        public void RunHasBeenTriggered()
        {
            IUCControlRun controlContlor = _controlIF as IUCControlRun;
            if (controlContlor == null)
            {
                return;
            }

            controlContlor.RunHasBeenTriggered();
        }

        #endregion

        #region コールバック処理

        /// <summary>
        /// エラーを受け取ります
        /// </summary>
        public virtual void OnLogError(ELogErrorCodes nErrorCode, string strErrorMessage, string strENErrorMessage)
        {
            // The trace uses the English message, while the logged entry below uses
            // strErrorMessage.
            _logger.Trace(string.Format("OnLogError {0} called. Message: {1}", nErrorCode, strENErrorMessage));

            // Audit-trail entries are logged only while a sequence is running; every other code is
            // always logged. Both paths map the code to an audit level through
            // LogErrorCodeConverter.
            if (nErrorCode == ELogErrorCodes.eLogDataAuditTrailEntry)
            {
                if (_systemIsInRunningMode == false)
                {
                    return;
                }

                _logger.LogMessage(LogErrorCodeConverter.ConvertToEAuditLevel(nErrorCode), strErrorMessage);
            }
            else
            {
                _logger.LogMessage(LogErrorCodeConverter.ConvertToEAuditLevel(nErrorCode), strErrorMessage);
            }
        }

		/// <summary>
		/// Stores the new device state before reconciling, so UpdateDDKConnectionState sees it. For
		/// example, Connecting plus eOnline becomes Online.
		/// </summary>
		void OnSetDeviceConnectionState (EDeviceConnectionStates eState)
		{
			_deviceConnectionState = eState;
            _logger.Trace( string.Format( "OnSetDeviceConnectionState: state = {0}", eState ) );
            UpdateDDKConnectionState();
		}

        /// <summary>
        /// Maps device connection callbacks onto the driver state. Online drops to Offline, with a
        /// fatal log and LostCommunication, when the device reports eNotInitialized or eOffline.
        /// Connecting becomes Online only on eOnline, and Disconnecting becomes Offline only on
        /// eOffline. Every other pairing leaves the driver state unchanged, so Offline never
        /// moves by callback alone.
        /// </summary>
        private void UpdateDDKConnectionState()
        {
            if (_ddkConnectionState == DDKConnectionState.Online)
            {
                if (_deviceConnectionState == EDeviceConnectionStates.eNotInitialized ||
                    _deviceConnectionState == EDeviceConnectionStates.eOffline )
                {
                    // The log and LostCommunication run before the state changes, so event
                    // handlers still read ConnectionState as Online.
                    _logger.LogMessage(EAuditLevel.Abort, Message.ERROR_DeviceDisconnected);
                    NotifyDisconnect();
                    _ddkConnectionState = DDKConnectionState.Offline;
                }
            }
            else if (_ddkConnectionState == DDKConnectionState.Connecting && _deviceConnectionState == EDeviceConnectionStates.eOnline )
            {
                _ddkConnectionState = DDKConnectionState.Online;
            }
            else if (_ddkConnectionState == DDKConnectionState.Disconnecting && _deviceConnectionState == EDeviceConnectionStates.eOffline )
            {
                _ddkConnectionState = DDKConnectionState.Offline;
            }
        }

        void OnSetDeviceErrorState(EDeviceErrorStates eState)
		{
			_deviceErrorState = eState;
            // Every error-state change is logged at Error level, not just traced.
            _logger.LogMessage( EAuditLevel.Error, string.Format( "DeviceErrorState changed -> {0}.", eState ) );
		}

		void OnSetDeviceReadyState(EDeviceReadyStates eState)
		{
			_deviceReadyState = eState;
			_logger.Trace( string.Format( "DeviceReadyState changed -> {0}", eState ) );
		}

		void OnSetDeviceRunState(EDeviceRunStates eState)
		{
            // Repeated reports of the same run state are ignored, so the trace records only
            // changes.
            if (_deviceRunState == eState) return;

            _deviceRunState = eState;
            _logger.Trace( string.Format( "OnSetDeviceRunState changed -> {0} ", eState ) );
		}

		#endregion

        #region "Sequence IFs"

        /// <summary>
        /// 装置のPreSequence開始の直前準備動作をリクエストします
        /// </summary>
        public void InitializeDeviceForPreSequencePhase()
        {
            // Sequence operations follow the same pattern: commands do nothing and queries report
            // true when the phase interface is missing.
            IUCControlPreSequencePhase controlCommon = _controlIF as IUCControlPreSequencePhase;
            if (controlCommon == null)
            {
                return;
            }

            controlCommon.InitializeDeviceForPreSequencePhase();
        }

        public bool IsDeviceInitializedForPreSequencePhase()
        {
            IUCControlPreSequencePhase control = _controlIF as IUCControlPreSequencePhase;
            if (control == null)
            {
                // Reporting true lets sequence-phase waits finish immediately for devices without
                // this phase.
                return true;
            }

            return control.IsDeviceInitializedForPreSequencePhase();
        }

        public void PerformPreSequencePhase()
        {
            // The running-mode flag is set before the capability check, so audit-trail logging
            // turns on even when the device has no pre-sequence phase.
            _systemIsInRunningMode = true;

            IUCControlPreSequencePhase control = _controlIF as IUCControlPreSequencePhase;
            if (control == null)
            {
                return;
            }

            control.PerformPreSequencePhase();
        }

        public bool IsPreSequencePhaseComplete()
        {
            IUCControlPreSequencePhase control = _controlIF as IUCControlPreSequencePhase;
            if (control == null)
            {
                return true;
            }

            return control.IsPreSequencePhaseComplete();
        }

        public void InitializeDeviceForPostSequencePhase()
        {
            IUCControlPostSequencePhase control = _controlIF as IUCControlPostSequencePhase;
            if (control == null)
            {
                return;
            }

            control.InitializeDeviceForPostSequencePhase();
        }

        public bool IsDeviceInitializedForPostSequencePhase()
        {
            IUCControlPostSequencePhase control = _controlIF as IUCControlPostSequencePhase;
            if (control == null)
            {
                return true;
            }

            return control.IsDeviceInitializedForPostSequencePhase();
        }

        public void PerformPostSequencePhase()
        {
            // Cleared before the capability check, so audit-trail entries stop being logged even
            // when the device has no post-sequence phase.
            _systemIsInRunningMode = false;

            IUCControlPostSequencePhase control = _controlIF as IUCControlPostSequencePhase;
            if (control == null)
            {
                return;
            }

            control.PerformPostSequencePhase();
        }
        public bool IsPostSequencePhaseComplete()
        {
            IUCControlPostSequencePhase control = _controlIF as IUCControlPostSequencePhase;
            if (control == null)
            {
                return true;
            }

            return control.IsPostSequencePhaseComplete();
        }

        #endregion

        #region Direct interface
        /// <summary>
        /// Logs a warning on every call when the capability is missing and returns null; both
        /// direct-control methods then return early.
        /// </summary>
        IUCControlDeviceControl GetDeviceControlInterface()
        {
            IUCControlDeviceControl deviceControl = _controlIF as IUCControlDeviceControl;
            if (deviceControl == null)
            {
                _logger.LogMessage(EAuditLevel.Warning, string.Format("UnifiedControl is not support IUCControlDeviceControl interface."));
            }

            return deviceControl;
        }

        /// <summary>
        /// Deliberately left empty, with no state recorded and no call made.
        /// </summary>
        public void SetControllerDeviceNumber(int controllerDeviceID)
        {
            // IUCControlIFBaseがUnifiedControlで継承していないので、機能を使用することが出来ない
        }

        /// <summary>
        /// １方向コントロール処理
        /// </summary>
        /// <param name="xmlDirectInfo">XML形式で装置に渡す情報</param>
        /// <param name="isSendControllerDevice">コントローラー(true)か付属のデバイス(false)に送信するか</param>
        public void DoDirectControl(string xmlDirectInfo, bool isSendControllerDevice)
        {
            // Null or empty XML is rejected before the capability lookup, so such a call never
            // produces the missing-interface warning.
            if (string.IsNullOrEmpty(xmlDirectInfo))
            {
                _logger.LogMessage(EAuditLevel.Warning, "No direct information at DoDirectControl.");
                return;
            }

            // isSendControllerDevice is not used; every request goes to the wrapped control
            // object. Exceptions from DoDirectControl are not caught here.
            IUCControlDeviceControl deviceControl = GetDeviceControlInterface();
            if (deviceControl == null)
            {
                return;
            }

            deviceControl.DoDirectControl(xmlDirectInfo);
        }

        /// <summary>
        /// リクエスト / レスポンス処理
        /// </summary>
        /// <param name="xmlRequest">リクエスト情報 XML形式</param>
        /// <param name="xmlResponse">レスポンス情報 XML形式</param>
        /// <param name="isSendControllerDevice">コントローラー(true)か付属のデバイス(false)に送信するか</param>
        public void DoRequestResponse(string xmlRequest, out string xmlResponse, bool isSendControllerDevice)
        {
            // The out parameter is assigned an empty string on every early exit and on failure, so
            // callers always get a non-null string from these paths.
            if (string.IsNullOrEmpty(xmlRequest))
            {
                xmlResponse = "";
                _logger.LogMessage(EAuditLevel.Warning, "No request information at DoRequestResponse.");
                return;
            }

            IUCControlDeviceControl deviceControl = GetDeviceControlInterface();
            if (deviceControl == null)
            {
                xmlResponse = "";
                return;
            }

            // Every exception is caught and logged at Error level, and the response is set to
            // empty, unlike DoDirectControl, which lets exceptions through.
            try
            {
                deviceControl.DoRequestResponse(xmlRequest, out xmlResponse);
            }
            catch (UCControlException ex)
            {
                xmlResponse = "";
                _logger.LogMessage(EAuditLevel.Error, ex.Message, ex);
            }
            catch (Exception ex)
            {
                xmlResponse = "";
                _logger.LogMessage(EAuditLevel.Error, ex.Message, ex);
            }
        }

        /// <summary>
        /// リソースのプロパティを設定する
        /// </summary>
        /// <param name="identifer">リソース</param>
        /// <param name="setValue">キー値とデータの格納されたオブジェクト</param>
        /// <returns>true:成功/false:失敗</returns>
        public bool SetProperty(string identifer, IUCKeyValue setValue)
        {
            // A null value is rejected first because its ID is needed for the existence check
            // below.
            if (setValue == null)
            {
                _logger.LogMessage(EAuditLevel.Error, "SetProperty's argument is null.");
                return false;
            }

            IUCResources resources = GetResources(identifer);
            if (resources == null)
            {
                _logger.LogMessage(EAuditLevel.Error, string.Format("Resource identier [{0}] is not supported.", identifer));
                return false;
            }

            IUCKeyValue keyValue = null;
            // Reads the current property first, so a write is attempted only for an ID that the
            // resource already knows; the key value read here is also used in the failure message
            // below.
            IUCResourceResult result = resources.GetResourceProperty(setValue.ID, out keyValue);
            if (result.ResourceResult != EResourceResult.OK)
            {
                _logger.LogMessage(EAuditLevel.Error, string.Format("There is no keyValue named [{0}] in identifer [{1}]. (ResourceResult is {2})",
                    setValue.ID, identifer, result.ResourceResult));
                return false;
            }

            // The caller's object is written as given, after the existence check has passed.
            result = resources.SetResourceProperty(setValue);
            if (result.ResourceResult != EResourceResult.OK)
            {
                _logger.LogMessage(EAuditLevel.Error, string.Format("Fail to set resource property named [{0}] in identifer [{1}]. (ResourceResult is {2})",
                    keyValue.ID, identifer, result.ResourceResult));
                return false;
            }

            return true;
        }

        /// <summary>
        /// リソースのプロパティを取得する
        /// </summary>
        /// <param name="identifer">リソース</param>
        /// <param name="resourceID">取得するプロパティ ID</param>
        /// <returns>成功時はキー値とデータの格納されたオブジェクト / 失敗時は null</returns>
        public IUCKeyValue GetProperty(string identifer, string resourceID)
        {

            // Unlike GetStatusKeyValue, any resource identifier can be used here, and any result
            // other than OK, including Unavailable, gives null along with a single error log
            // entry.
            IUCResources resources = GetResources(identifer);
            if (resources == null)
            {
                _logger.LogMessage(EAuditLevel.Error, string.Format("Resource identier [{0}] is not supported.", identifer));
                return null;
            }

            IUCKeyValue keyValue = null;
            IUCResourceResult result = resources.GetResourceProperty(resourceID, out keyValue);
            if (result.ResourceResult != EResourceResult.OK)
            {
                _logger.LogMessage(EAuditLevel.Error, string.Format("There is no keyValue named [{0}] in identifer [{1}]. (ResourceResult is {2})",
                    resourceID, identifer, result.ResourceResult));
                return null;
            }

            return keyValue;
        }

        #endregion
    }
}

/*
 * Wraps one numbered device of a unified control interface behind the run, sequence, connection
 * and direct-control interfaces. Each operation first tests whether the wrapped object implements
 * the capability interface it needs, and returns a default quietly when it does not. Most run and
 * sequence calls act only on the master device; the other devices return early or answer true.
 * Device callbacks for connection, error, ready and run state arrive as events tagged with a
 * device number. Each instance keeps only its own events, and connection callbacks feed the DDK
 * connection state through UpdateDDKConnectionState. Connect and Disconnect move that state to
 * Connecting or Disconnecting, and the callbacks complete the change to Online or Offline.
 */
using System;
using System.Collections.Generic;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.ChromeleonGCDriver.DeviceControl.Resources;
using EDeviceConnectionStates = Calvetix.UniversalControl.Types.EDeviceConnectionStates;

namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    public class UCDeviceControlUnified : IDeviceControlRun, IDeviceControlSequence, IDeviceControlConnection, IDeviceControl, IDeviceControlDirectUnified, IDeviceControlDirect
    {
        /// <summary>
        /// Error code compared in OnLogError. An entry with exactly this code is logged only while
        /// _systemIsInRunningMode is true, and is dropped otherwise.
        /// </summary>
        private const int PreviousSequenceNotificationErrorCode = -1979707386;

        /// <summary>
        /// Set once in the constructor. Decides whether this instance drives the hardware
        /// (initialize, terminate, run and sequence calls) or only mirrors device state.
        /// </summary>
        private bool _isMasterDevice;
        private int _deviceNumber;
        /// <summary>
        /// Target number for controller-bound direct calls and for the parent status query. It
        /// starts equal to _deviceNumber, so those calls reach this device until
        /// SetControllerDeviceNumber changes it.
        /// </summary>
        private int _systemControllerDeviceNumber;
        /// <summary>
        /// Number of monitor traces read by DequeueMonitorTrace, which numbers them from 1 up to
        /// this count.
        /// </summary>
        private int _monitorTraceCount;
        private readonly IUCUnifiedControlIFBase _unifiedControlIF;
        private readonly DriverLogger _logger;
        /// <summary>
        /// DDK-side connection state. Connect and Disconnect change it, and
        /// UpdateDDKConnectionState completes the change when device callbacks arrive.
        /// </summary>
        private DDKConnectionState _ddkConnectionState;
        /// <summary>
        /// Last connection state reported by the device callback. It starts at eOffline, so
        /// IsReadyForRun stays false until the device reports eOnline.
        /// </summary>
        private EDeviceConnectionStates _deviceConnectionState = EDeviceConnectionStates.eOffline;
        private EDeviceErrorStates _deviceErrorState;
        private EDeviceReadyStates _deviceReadyState;
        private EDeviceRunStates _deviceRunState;
        private IDeviceReadyCheck _deviceReadyCheck;
        /// <summary>
        /// True between PerformPreSequencePhase and PerformPostSequencePhase. It is set on every
        /// instance, master or not, and only OnLogError reads it.
        /// </summary>
        private bool _systemIsInRunningMode;
        /// <summary>
        /// Cached status XML returned by GetInstrumentStatus(false). It stays empty until
        /// UpdateInstrumentStatusXml fills it.
        /// </summary>
        private string _statusXml = "";
        /// <summary>
        /// Protected accessors let derived classes reach the wrapped interface, the logger and the
        /// device number without being able to replace them.
        /// </summary>
        protected IUCUnifiedControlIFBase UnifiedControlIF => _unifiedControlIF;
        protected DriverLogger Logger => _logger;
        protected int DeviceNumber => _deviceNumber;


        public UCDeviceControlUnified(string instrumentName, IUCUnifiedControlIFBase unifiedControlIF, int deviceNumber, int monitorTraceCount, bool isMasterDevice, IDeviceReadyCheck deviceReadyCheck, IActionBeforeLogging action)
        {
            _deviceNumber = deviceNumber;
            _systemControllerDeviceNumber = deviceNumber;
            _monitorTraceCount = monitorTraceCount;
            // The logger tag joins the instrument name and the device number, so entries from
            // several devices of one instrument can be told apart.
            _logger = new DriverLogger(this, $"{instrumentName}_DeviceNumber: {deviceNumber}", action);
            _isMasterDevice = isMasterDevice;
            _unifiedControlIF = unifiedControlIF;
            // A null ready check is replaced here, so IsReadyForRun can call _deviceReadyCheck
            // without a null test.
            _deviceReadyCheck = deviceReadyCheck ?? new NullDeviceReadyCheck();

            // Subscriptions depend on which event interfaces the wrapped object implements. If
            // none match, no callback ever updates the device states, and _deviceConnectionState
            // stays eOffline.
            if (_unifiedControlIF is IUCUnifiedControlIFBaseEvents basicIF) { basicIF.LogError += OnLogError; }
            if (_unifiedControlIF is IUCUnifiedControlBasicRunStatesEvents basicRunStatesIF)
            {
                basicRunStatesIF.SetDeviceConnectionState += OnSetDeviceConnectionState;
                basicRunStatesIF.SetDeviceErrorState += OnSetDeviceErrorState;
                basicRunStatesIF.SetDeviceReadyState += OnSetDeviceReadyState;
                basicRunStatesIF.SetDeviceRunState += OnSetDeviceRunState;
            }
            // Start from Offline and Idle. Connect has to run before IsReadyForRun can return
            // true.
            _ddkConnectionState = DDKConnectionState.Offline;
            this.DDKRunState = DDKRunState.Idle;
        }

        /// <summary>
        /// Finalizer. It detaches the same handlers, using the same type tests as the constructor,
        /// and then disposes the wrapped object if it is IDisposable.
        /// </summary>
        ~UCDeviceControlUnified()
        {
            if (_unifiedControlIF == null) { return; }
            if (_unifiedControlIF is IUCUnifiedControlIFBaseEvents basicIF) { basicIF.LogError -= OnLogError; }
            if (_unifiedControlIF is IUCUnifiedControlBasicRunStatesEvents basicRunStatesIF)
            {
                basicRunStatesIF.SetDeviceConnectionState -= OnSetDeviceConnectionState;
                basicRunStatesIF.SetDeviceErrorState -= OnSetDeviceErrorState;
                basicRunStatesIF.SetDeviceReadyState -= OnSetDeviceReadyState;
                basicRunStatesIF.SetDeviceRunState -= OnSetDeviceRunState;
            }
            (_unifiedControlIF as IDisposable)?.Dispose();
        }

        /// <summary>
        /// The setter is protected, so only this class and its subclasses change the DDK connection
        /// state; Disconnect writes through it.
        /// </summary>
        public DDKConnectionState ConnectionState { get { return _ddkConnectionState; } protected set { _ddkConnectionState = value; } }

        /// <summary>
        /// Set to Idle by the constructor, by a successful Connect and by Disconnect; IsReadyForRun
        /// requires Idle.
        /// </summary>
        public DDKRunState DDKRunState { get; set; }

        public bool IsManualRun { get; set; }

        /// <summary>
        /// Fixed at false; this wrapper never reports a simulation mode.
        /// </summary>
        public bool IsSimulationMode => false;

        public EDeviceRunStates DeviceRunState => _deviceRunState;

        public event RunStateEventHandler SetDeviceRunStateEvent;

        public event LostCommunicationEventHandler LostCommunication;

        /// <summary>
        /// Raises LostCommunication with the lost-communication message, and returns without doing
        /// anything when there are no subscribers.
        /// </summary>
        private void NotifyDisconnect()
        {
            if (this.LostCommunication == null) { return; }

            LostCommunication(Message.ERROR_LostCommunication);
        }

        /// <summary>
        /// Reads every monitor trace of this device, one call per trace number from 1 to
        /// _monitorTraceCount. With a count of 3 the list holds traces 1, 2 and 3 in that order. A
        /// count of 0 or less, or a wrapped object without IUCUnifiedControlMonitorTrace, gives an
        /// empty list.
        /// </summary>
        public List<TraceData<IUCMonitorTraceDataInfo>> DequeueMonitorTrace()
        {
            var unifiedMonitorTrace = _unifiedControlIF as IUCUnifiedControlMonitorTrace;
            if (unifiedMonitorTrace == null)
            {
                return new List<TraceData<IUCMonitorTraceDataInfo>>();
            }
            List<TraceData<IUCMonitorTraceDataInfo>> list = new List<TraceData<IUCMonitorTraceDataInfo>>();
            for (int i = 1; i <= _monitorTraceCount; ++i)
            {
                double[] amplitude;
                double[] time;
                IUCMonitorTraceDataInfo traceInfo;
                unifiedMonitorTrace.GetMonitorTraceData(_deviceNumber, i, out traceInfo, out time, out amplitude);
                list.Add(new TraceData<IUCMonitorTraceDataInfo>(i, traceInfo, time, amplitude));
            }

            return list;
        }

        /// <summary>
        /// Asks the resources provider for the resource set named by identifier, for this device
        /// only. Returns null when the wrapped object is not a provider; otherwise returns whatever
        /// the provider put in the out argument.
        /// </summary>
        private IUCResources GetResources(string identifier)
        {
            var unifiedResorce = _unifiedControlIF as IUCUnifiedControlResourcesProvider;
            if (unifiedResorce == null)
            {
                return null;
            }
            IUCResources resources;

            unifiedResorce.GetResourceInterface(_deviceNumber, identifier, out resources);
            return resources;
        }

        /// <summary>
        /// Reads one key from the "status" resource set. Returns null when there is no provider, no
        /// status resource, or a read result other than OK. Only read failures are logged; the
        /// missing-provider case is silent.
        /// </summary>
        public IUCKeyValue GetStatusKeyValue(string keyValueID)
        {
            var resource = GetResources("status");
            if (resource == null)
            {
                return null;
            }
            IUCKeyValue keyValue;
            var result = resource.GetResourceProperty(keyValueID, out keyValue);
            if (result.ResourceResult != EResourceResult.OK)
            {
                // The Unavailable result adds a warning before the general failure entry, so two
                // entries are logged in that case.
                if(result.ResourceResult == EResourceResult.Unavailable)
                {
                    _logger.LogMessage(EAuditLevel.Warning, Message.ERROR_GetPropertyUnavailableNow);
                }
                _logger.LogMessage(EAuditLevel.Error, string.Format(Message.ERROR_FailedToGetProperty, keyValueID));
                return null;
            }
            return keyValue;
        }

        /// <summary>
        /// Looks up the description of one status key. Returns null, without logging, when there is
        /// no provider or when the status resource does not implement IUCResourceDescriptions.
        /// </summary>
        public IUCKeyIdentification GetStatusKeyIdentification(string keyValueID)
        {
            var resource = GetResources("status") as IUCResourceDescriptions;
            if(resource == null)
            {
                return null;
            }
            IUCKeyIdentification keyValue = resource.GetResourceDescription(keyValueID);
            return keyValue;
        }

        /// <summary>
        /// Reports the master flag fixed at construction.
        /// </summary>
        public bool IsController()
        {
            return _isMasterDevice;
        }

        /// <summary>
        /// Handles log callbacks for this device only; the converter maps the error code to an
        /// audit level. Codes other than PreviousSequenceNotificationErrorCode are always logged,
        /// and that code is logged only while a sequence is running.
        /// </summary>
        public virtual void OnLogError(int nDeviceNum, ELogErrorCodes nErrorCode, string strErrorMessage, string strENErrorMessage)
        {
            if (nDeviceNum != _deviceNumber) { return; }
            _logger.Trace(string.Format("OnLogError {0} called. Message: {1}", nErrorCode, strENErrorMessage));

            // Example: if this code arrives after PerformPostSequencePhase has cleared the flag,
            // the trace above records it but nothing is written to the audit log.
            if ((int)nErrorCode == PreviousSequenceNotificationErrorCode)
            {
                if(_systemIsInRunningMode)
                {
                    _logger.LogMessage((EAuditLevel)LogErrorCodeConverter.ConvertToEAuditLevel(nErrorCode), strErrorMessage);
                }
                return;
            }
            _logger.LogMessage((EAuditLevel)LogErrorCodeConverter.ConvertToEAuditLevel(nErrorCode), strErrorMessage);
        }

        /// <summary>
        /// Stores the reported state, then lets UpdateDDKConnectionState decide whether the DDK
        /// state moves. For example, Connecting plus eOnline becomes Online.
        /// </summary>
        private void OnSetDeviceConnectionState(int nDeviceNum, EDeviceConnectionStates eState)
        {
            if (nDeviceNum != _deviceNumber) { return; }
            _deviceConnectionState = eState;
            _logger.Trace(string.Format("OnSetDeviceConnectionState: state = {0}", eState));
            UpdateDDKConnectionState();
        }

        /// <summary>
        /// Maps the device-reported connection state onto the DDK state. Online drops to Offline on
        /// eNotInitialized or eOffline, Connecting becomes Online only on
        /// eOnline, and Disconnecting becomes Offline only on eOffline.
        /// Any other pairing leaves the DDK state as it is.
        /// </summary>
        protected void UpdateDDKConnectionState()
        {
            if (_ddkConnectionState == DDKConnectionState.Online)
            {
                if (_deviceConnectionState == EDeviceConnectionStates.eNotInitialized || _deviceConnectionState == EDeviceConnectionStates.eOffline)
                {
                    // Only the master writes the disconnect error to the log, but every device
                    // still raises LostCommunication.
                    if (_isMasterDevice)
                    {
                        _logger.LogMessage(EAuditLevel.Error, Message.ERROR_DeviceDisconnected);
                    }
                    // The event is raised before the state becomes Offline, so a handler that
                    // reads ConnectionState still sees Online.
                    this.NotifyDisconnect();
                    _ddkConnectionState = DDKConnectionState.Offline;
                }
            }
            else if (_ddkConnectionState == DDKConnectionState.Connecting && _deviceConnectionState == EDeviceConnectionStates.eOnline)
            {
                _ddkConnectionState = DDKConnectionState.Online;
            }
            else if (_ddkConnectionState == DDKConnectionState.Disconnecting && _deviceConnectionState == EDeviceConnectionStates.eOffline)
            {
                _ddkConnectionState = DDKConnectionState.Offline;
            }
        }

        /// <summary>
        /// Stores the error state and logs every change at Error level, whatever the new value is.
        /// </summary>
        private void OnSetDeviceErrorState(int nDeviceNum, EDeviceErrorStates eState)
        {
            if (nDeviceNum != _deviceNumber) { return; }
            _deviceErrorState = eState;
            _logger.LogMessage(EAuditLevel.Error, string.Format("DeviceErrorState changed -> {0}.", eState));
        }

        private void OnSetDeviceReadyState(int nDeviceNum, EDeviceReadyStates eState)
        {
            //該当デバイスのものでない場合は無視する。
            if (nDeviceNum != _deviceNumber) { return; }

            _deviceReadyState = eState;

            _logger.Trace(string.Format("DeviceReadyState changed -> {0}", eState));
        }

        private void OnSetDeviceRunState(int nDeviceNum, EDeviceRunStates eState)
        {
            //該当デバイスのものでない場合は無視する。
            if (nDeviceNum != _deviceNumber) { return; }

            // A repeated run state is ignored, so the trace records only real changes.
            if (_deviceRunState == eState) { return; }

            _deviceRunState = eState;

            _logger.Trace(string.Format("OnSetDeviceRunState changed -> {0} ", eState));
        }

        /// <summary>
        /// Ready only when both connection states are online and the run state is Idle. The
        /// injected ready check then has the final say and receives this instance.
        /// </summary>
        public bool IsReadyForRun()
        {
            //接続してない || コールバックイベントで接続が完了していない || Ready じゃない場合Sequence開始が出来ない。
            if (_ddkConnectionState != DDKConnectionState.Online || _deviceConnectionState != EDeviceConnectionStates.eOnline || this.DDKRunState != DDKRunState.Idle)
            {
                return false;
            }

            return _deviceReadyCheck.IsReady(this);
        }

        /// <summary>
        /// Master-only. For non-masters, or a wrapped object without IUCUnifiedControlRun, this
        /// does nothing. Unlike the download call, it passes no device number.
        /// </summary>
        public void InitializeDeviceForRun(IUCInitializeDeviceFlags initializeDeviceFlags)
        {
            if (!_isMasterDevice) { return; }
            var unifiedRunControlInterface = _unifiedControlIF as IUCUnifiedControlRun;
            if (unifiedRunControlInterface == null)
            {
                return;
            }
            unifiedRunControlInterface.InitializeDeviceForRun(initializeDeviceFlags);
        }

        /// <summary>
        /// Non-masters answer true at once. A master without IUCUnifiedControlRun answers false, so
        /// it never reports itself initialized.
        /// </summary>
        public bool IsDeviceInitializedForRun()
        {
            if (!_isMasterDevice) { return true; }

            var unifiedRunControlInterface = _unifiedControlIF as IUCUnifiedControlRun;
            if (unifiedRunControlInterface == null)
            {
                return false;
            }
            return unifiedRunControlInterface.IsDeviceInitializedForRun();
        }

        /// <summary>
        /// Sent for every device, master or not, with this device's own number, so each device
        /// receives its own method settings.
        /// </summary>
        public void DownloadMethodSettings(string methodXml, IUCDownloadInfo downloadInformation)
        {
            var unifiedRunControlInterface =  _unifiedControlIF as IUCUnifiedControlRun;
            if (unifiedRunControlInterface == null)
            {
                return;
            }

            unifiedRunControlInterface.DownloadSettings(_deviceNumber, methodXml, downloadInformation);
        }

        /// <summary>
        /// Non-masters answer true at once. A master without IUCUnifiedControlRun answers false.
        /// </summary>
        public bool IsReadyForInjection()
        {
            if (!_isMasterDevice) { return true; }

            var unifiedRunControlInterface = _unifiedControlIF as IUCUnifiedControlRun;
            if (unifiedRunControlInterface == null)
            {
                return false;
            }

            // Only the exact eDeviceReady value counts as ready; every other value is treated
            // as not ready.
            return (unifiedRunControlInterface.IsDeviceReadyForInjection() == EDeviceReadyForInjection.eDeviceReady);
        }

        public void SystemIsReadyForRun()
        {
            if (!_isMasterDevice) { return; }
            var unifiedRunControlInterface = _unifiedControlIF as IUCUnifiedControlRun;
            if (unifiedRunControlInterface == null)
            {
                return;
            }
            unifiedRunControlInterface.SystemIsReadyForRun();
        }

        public void StartRun(bool isManualRun)
        {
            if (!_isMasterDevice) { return; }
            var unifiedRunControlInterface = _unifiedControlIF as IUCUnifiedControlRun;
            if (unifiedRunControlInterface == null)
            {
                return;
            }
            ((IUCUnifiedControlIFBase)unifiedRunControlInterface).StartRun();
        }

        public void AcquisitionIsComplete()
        {
            if (!_isMasterDevice) { return; }
            var unifiedRunControlInterface = _unifiedControlIF as IUCUnifiedControlRun;
            if (unifiedRunControlInterface == null)
            {
                return;
            }
            unifiedRunControlInterface.AcquisitionIsComplete();
        }

        /// <summary>
        /// Unlike IsDeviceInitializedForRun, a master without the run interface answers true here,
        /// so its run counts as complete.
        /// </summary>
        public bool IsDeviceRunComplete()
        {
            if (!_isMasterDevice) { return true; }
            var unifiedRunControlInterface = _unifiedControlIF as IUCUnifiedControlRun;
            if (unifiedRunControlInterface == null)
            {
                return true;
            }
            return unifiedRunControlInterface.IsDeviceRunComplete();
        }

        public void AbortRun()
        {
            if (!_isMasterDevice) { return; }
            var unifiedRunControlInterface = _unifiedControlIF as IUCUnifiedControlRun;
            if (unifiedRunControlInterface == null)
            {
                return;
            }
            ((IUCUnifiedControlIFBase)unifiedRunControlInterface).AbortRun();
        }

        /// <summary>
        /// Without IUCUnifiedControlAuxTraces the outputs are empty arrays and a new
        /// UCAuxTraceDataInfo(true), so the out values are never left null by this branch.
        /// </summary>
        public void GetAuxTraceData(int traceNumber, out double[] time, out double[] auxData, out IUCAuxTraceDataInfo traceDataInfo)
        {
            var traceData = UnifiedControlIF as IUCUnifiedControlAuxTraces;
            if (traceData == null)
            {
                time = new double[0];
                auxData = new double[0];
                traceDataInfo = new UCAuxTraceDataInfo(true);
                return;
            }
            traceData.GetAuxTraceData(DeviceNumber, traceNumber, out time, out auxData, out traceDataInfo);
        }

        /// <summary>
        /// Passes this device's number with the runtime. It runs for every device, master or not,
        /// and does nothing without IUCUnifiedControlDeviceGroupRuntime.
        /// </summary>
        public void SetContorlDeviceRuntime(double runtime)
        {
            var unifiedRuntimeControl = UnifiedControlIF as IUCUnifiedControlDeviceGroupRuntime;
            if (unifiedRuntimeControl == null)
            {
                return;
            }
            unifiedRuntimeControl.SetDeviceRuntime(_deviceNumber, runtime);
        }

        public void RunHasBeenTriggered()
        {
            if (!_isMasterDevice) { return; }
            var unifiedRunControlInterface = UnifiedControlIF as IUCUnifiedControlRun;
            if(unifiedRunControlInterface == null)
            {
                return;
            }
            unifiedRunControlInterface.RunHasBeenTriggered();
        }

        /// <summary>
        /// The pre- and post-sequence methods share one pattern: initialize, check initialized,
        /// perform, check complete. Non-masters, and wrapped objects without the phase interface,
        /// skip the actions and answer true to every check.
        /// </summary>
        public void InitializeDeviceForPreSequencePhase()
        {
            if (!_isMasterDevice) { return; }
            var unifiedSeqControlInterface = _unifiedControlIF as IUCUnifiedControlPreSequencePhase;
            if (unifiedSeqControlInterface == null)
            {
                return;
            }
            unifiedSeqControlInterface.InitializeDeviceForPreSequencePhase();
        }

        public bool IsDeviceInitializedForPreSequencePhase()
        {
            if(!_isMasterDevice) { return true; }
            var unifiedSeqControlInterface = _unifiedControlIF as IUCUnifiedControlPreSequencePhase;
            if(unifiedSeqControlInterface == null)
            {
                return true;
            }
            return unifiedSeqControlInterface.IsDeviceInitializedForPreSequencePhase();
        }

        public void PerformPreSequencePhase()
        {
            // The flag is set before the master check, so from here on every device logs
            // PreviousSequenceNotificationErrorCode entries in OnLogError.
            _systemIsInRunningMode = true;
            if (!_isMasterDevice) { return; }
            var unifiedSeqControlInterface = _unifiedControlIF as IUCUnifiedControlPreSequencePhase;
            if (unifiedSeqControlInterface == null)
            {
                return;
            }
            unifiedSeqControlInterface.PerformPreSequencePhase();
        }

        public bool IsPreSequencePhaseComplete()
        {
            if(!_isMasterDevice) { return true; }
            var unifiedSeqControlInterface = _unifiedControlIF as IUCUnifiedControlPreSequencePhase;
            if(unifiedSeqControlInterface == null)
            {
                return true;
            }
            return unifiedSeqControlInterface.IsPreSequencePhaseComplete();
        }

        public void InitializeDeviceForPostSequencePhase()
        {
            if(!_isMasterDevice) { return; }
            var unifiedSeqControlInterface = _unifiedControlIF as IUCUnifiedControlPostSequencePhase;
            if (unifiedSeqControlInterface == null)
            {
                return;
            }
            unifiedSeqControlInterface.InitializeDeviceForPostSequencePhase();
        }

        public bool IsDeviceInitializedForPostSequencePhase()
        {
            if(!_isMasterDevice) { return true; }
            var unifiedSeqControlInterface = _unifiedControlIF as IUCUnifiedControlPostSequencePhase;
            if (unifiedSeqControlInterface == null)
            {
                return true;
            }
            return unifiedSeqControlInterface.IsDeviceInitializedForPostSequencePhase();
        }

        public void PerformPostSequencePhase()
        {
            // Cleared before the master check, so every device drops that log code again.
            _systemIsInRunningMode = false;
            if(!_isMasterDevice) { return; }
            var unifiedSeqControlInterface = _unifiedControlIF as IUCUnifiedControlPostSequencePhase;
            if (unifiedSeqControlInterface == null)
            {
                return;
            }
            unifiedSeqControlInterface.PerformPostSequencePhase();
        }

        public bool IsPostSequencePhaseComplete()
        {
            if(!_isMasterDevice) { return true; }
            var unifiedSeqControlInterface = _unifiedControlIF as IUCUnifiedControlPostSequencePhase;
            if (unifiedSeqControlInterface == null)
            {
                return true;
            }
            return unifiedSeqControlInterface.IsPostSequencePhaseComplete();
        }

        /// <summary>
        /// Only the master initializes the hardware. The others return true right away in
        /// Connecting, or Online if the connection is already complete. On success the master stays Connecting;
        /// Online comes later from OnSetDeviceConnectionState.
        /// </summary>
        public bool Connect()
        {
            if (_isMasterDevice)
            {
                // Connecting is set before InitializeDevice, so an eOnline callback raised during
                // or after the call can move the state to Online. Only UCControlException is
                // caught here; it resets the state to Offline, is logged, and makes Connect return
                // false.
                try
                {
                    _ddkConnectionState = DDKConnectionState.Connecting;
                    this.UnifiedControlIF.InitializeDevice();
                }
                catch (UCControlException ex)
                {
                    _ddkConnectionState = DDKConnectionState.Offline;
                    Logger.LogMessage(EAuditLevel.Error, ex.Message);
                    return false;
                }

            }
            else
            {
                _ddkConnectionState = DDKConnectionState.Connecting;
                UpdateDDKConnectionState();
            }
            // Both successful branches reset the run state to Idle, which IsReadyForRun requires.
            this.DDKRunState = DDKRunState.Idle;
            return true;
        }

        /// <summary>
        /// Non-masters do not call TerminateDevice. They stay Disconnecting until an eOffline
        /// callback for their own device number arrives.
        /// </summary>
        public void Disconnect()
        {
            // Disconnecting is set before TerminateDevice, so the eOffline callback that
            // follows completes the change to Offline.
            this.ConnectionState = DDKConnectionState.Disconnecting;
            this.DDKRunState = DDKRunState.Idle;
            if (_isMasterDevice)
            {
                this.UnifiedControlIF.TerminateDevice();
            }
        }

        /// <summary>
        /// Sets the device number used by DoDirectControl, DoRequestResponse and
        /// GetInstrumentStatus(true) when they target the controller.
        /// </summary>
        public void SetControllerDeviceNumber(int controllerDeviceID)
        {
            _systemControllerDeviceNumber = controllerDeviceID;
        }

        /// <summary>
        /// Example: with _deviceNumber 3 and controller number 1, isSendControllerDevice true sends
        /// to device 1 and false sends to device 3. Null or empty XML is logged and nothing is
        /// sent. Exceptions from the device call are not caught here.
        /// </summary>
        public void DoDirectControl(string xmlDirectInfo, bool isSendControllerDevice)
        {
            int deviceNumber = _deviceNumber;
            if (isSendControllerDevice)
            {
                deviceNumber = _systemControllerDeviceNumber;
            }

            if (string.IsNullOrEmpty(xmlDirectInfo))
            {
                _logger.LogMessage(EAuditLevel.Error, "No direct information at DoDirectControl.");
                return;
            }
            IUCUnifiedControlDeviceControl directCtlIF = this.GetDeviceControlInterface();
            if(directCtlIF == null)
            {
                return;
            }

            directCtlIF.DoDirectControl(deviceNumber, xmlDirectInfo);
        }

        /// <summary>
        /// Picks the target device the same way as DoDirectControl. xmlResponse is set to an empty
        /// string on every failure path, and any exception from the call is logged and not
        /// rethrown.
        /// </summary>
        public void DoRequestResponse(string xmlRequest, out string xmlResponse, bool isSendControllerDevice)
        {
            int deviceNumber = _deviceNumber;
            if (isSendControllerDevice)
            {
                deviceNumber = _systemControllerDeviceNumber;
            }

            if (string.IsNullOrEmpty(xmlRequest))
            {
                xmlResponse = "";
                _logger.LogMessage(EAuditLevel.Error, "No request information at DoRequestResponse.");
                return;
            }

            IUCUnifiedControlDeviceControl directCtlIF = this.GetDeviceControlInterface();
            if(directCtlIF == null)
            {
                xmlResponse = "";
                return;
            }

            try
            {
                directCtlIF.DoRequestResponse(deviceNumber, xmlRequest, out xmlResponse);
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
        /// Reads the key first to confirm it exists in the named resource set, then writes it. A
        /// read or write result other than OK is logged and returns false; true is returned only
        /// after SetResourceProperty reports OK.
        /// </summary>
        public bool SetProperty(string identifer, IUCKeyValue setValue)
        {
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

            IUCKeyValue currentValue = null;
            var resourceResult = resources.GetResourceProperty(setValue.ID, out currentValue);
            if (resourceResult.ResourceResult != EResourceResult.OK)
            {
                _logger.LogMessage(EAuditLevel.Error, string.Format("There is no keyValue named [{0}] in identifer [{1}]. (ResourceResult is {2})", setValue.ID, identifer, resourceResult.ResourceResult));
                return false;
            }

            resourceResult = resources.SetResourceProperty(setValue);

            if (resourceResult.ResourceResult != EResourceResult.OK)
            {
                _logger.LogMessage(EAuditLevel.Error, string.Format("Fail to set resource property named [{0}] in identifer [{1}]. (ResourceResult is {2})", currentValue.ID, identifer, resourceResult.ResourceResult));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same lookup as the first half of SetProperty. Returns null, with a log entry, for an
        /// unknown resource set or a result other than OK.
        /// </summary>
        public IUCKeyValue GetProperty(string identifer, string resourceID)
        {
            var resources = GetResources(identifer.ToString());
            if (resources == null)
            {
                _logger.LogMessage(EAuditLevel.Error, string.Format("Resource identier [{0}] is not supported.", identifer));
                return null;
            }

            IUCKeyValue currentValue = null;
            var resourceResult = resources.GetResourceProperty(resourceID, out currentValue);
            if (resourceResult.ResourceResult != EResourceResult.OK)
            {
                _logger.LogMessage(EAuditLevel.Error, string.Format("There is no keyValue named [{0}] in identifer [{1}]. (ResourceResult is {2})", resourceID, identifer, resourceResult.ResourceResult));
                return null;
            }
            return currentValue;
        }

        /// <summary>
        /// Shared by the two direct-control methods. It logs once when the wrapped object lacks
        /// IUCUnifiedControlDeviceControl, then returns null.
        /// </summary>
        private IUCUnifiedControlDeviceControl GetDeviceControlInterface()
        {
            IUCUnifiedControlDeviceControl directCtlIF = _unifiedControlIF as IUCUnifiedControlDeviceControl;
            if(directCtlIF == null)
            {
                _logger.LogMessage(EAuditLevel.Error, string.Format("UnifiedControl is not support IUCUnifiedControlDeviceControl interface."));
            }
            return directCtlIF;
        }

        /// <summary>
        /// true reads live status for the controller device number; false returns the copy that
        /// UpdateInstrumentStatusXml cached for this device. Without IUCUnifiedControlDeviceStatus,
        /// the live path returns an empty string.
        /// </summary>
        public string GetInstrumentStatus(bool isParentStatus)
        {
            //驚きの実装　この呼び出し中の例外は捕捉しない
            if (isParentStatus)
            {
                var unifiedDeviceStatusInterface = _unifiedControlIF as IUCUnifiedControlDeviceStatus;
                if (unifiedDeviceStatusInterface == null)
                {
                    return "";
                }
                string statusXml = "";
                unifiedDeviceStatusInterface.GetDeviceStatus(_systemControllerDeviceNumber, out statusXml);
                return statusXml;
            }

            return _statusXml;
        }

        /// <summary>
        /// Refreshes the cache using this device's own number. Without the status interface, the
        /// previous cached value stays unchanged.
        /// </summary>
        public void UpdateInstrumentStatusXml()
        {
            var unifiedDeviceStatusInterface = _unifiedControlIF as IUCUnifiedControlDeviceStatus;
            if (unifiedDeviceStatusInterface == null)
            {
                return;
            }
            string statusXml = "";
            unifiedDeviceStatusInterface.GetDeviceStatus(_deviceNumber, out statusXml);
            _statusXml = statusXml;
        }

        /// <summary>
        /// Disposes the wrapped object if it supports IDisposable. The event handlers stay attached
        /// until the finalizer detaches them.
        /// </summary>
        public void Terminate()
        {
            (_unifiedControlIF as IDisposable)?.Dispose();
        }
    }
}

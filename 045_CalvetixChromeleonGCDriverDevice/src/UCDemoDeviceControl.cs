/*
 * Simulates a chromatography instrument's control side without hardware, answering the host's
 * connection, run-sequence, status and trace-data calls. Construction builds a process interface
 * from the configured settings, gathers resource descriptions from the control interface and seeds
 * the response factory with one default key value per description. Connect and Disconnect switch
 * the connection states and initialize or terminate the data engine. DownloadMethodSettings,
 * SetContorlDeviceRuntime and RunHasBeenTriggered hand the method, the run info and the runtime to
 * the data engine and then start it, and the engine serves chromatogram, aux and UV spectrum
 * traces. Status values and the status XML pass through the response factory, which is given the
 * demo run state that several methods move between NotConnected, Preparing, Running, IDLE and
 * PerformTimeProgram.
 */
using System;
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.CMDataHelper;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.ChromeleonGCDriver.DeviceControl.Simulation;
using Calvetix.ChromeleonGCDriver.DeviceControl.Resources;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    /// <summary>
    /// Implements the sequence, connection, chromatogram trace, run, control and UV spectrum
    /// interfaces on one object, and IsSimulationMode always reports true.
    /// </summary>
    public class UCDemoDeviceControl : IDeviceControlSequence,
                                       IDeviceControlConnection,
                                       IDeviceControlRunChromTrace,
                                       IDeviceControlRun,
                                       IDeviceControl,
                                       IDeviceControlRunUVSpectrum
    {
        private string _instrumentName;
        /// <summary>
        /// Returned by IsController and passed into the status XML built by GetInstrumentStatus.
        /// </summary>
        private bool _isMasterDevice;
        /// <summary>
        /// Number of monitor traces that DequeueMonitorTrace reads, numbered from 1 up to this
        /// count.
        /// </summary>
        private int _monitorTraceCount;

        /// <summary>
        /// DeviceControlを使用するために必要な変数です。
        /// </summary>
        private readonly IUCControlIFBase _controlIF;
        readonly DriverLogger _logger = null;
        protected DriverLogger Logger { get { return _logger; } }
        /// <summary>
        /// Host-side connection state, kept apart from _deviceConnectionState; IsReadyForRun needs
        /// both to be online.
        /// </summary>
        private DDKConnectionState _ddkConnectionState;
        private EDeviceRunStates _deviceRunState;
        IUCDemoResponseFactory _ucDemoResponseFactory = null;
        /// <summary>
        /// Created with index 0 in the constructor; Connect initializes it, SetContorlDeviceRuntime
        /// configures it for a run, and Disconnect or the finalizer terminates it.
        /// </summary>
        readonly DemoDataEngine _dataEngine = null;
        IDeviceSettings _deviceSettings;
        string _packageKey = null;
        /// <summary>
        /// Demo run state handed to the response factory, so status values and the status XML
        /// follow the simulated run phase.
        /// </summary>
        DemoRunStatus _demoRunState;
        public DemoRunStatus DemoRunState { get { return _demoRunState; } set { _demoRunState = value; } }
        private EDeviceConnectionStates _deviceConnectionState = EDeviceConnectionStates.eOffline;
        readonly IUCProcessIFMethod _processIF = null;
        readonly IUCResources _processResources = null;
        public event RunStateEventHandler SetDeviceRunStateEvent;
        /// <summary>
        /// Trace run-info maps stay null until SetContorlDeviceRuntime first calls
        /// UpdateTraceRunInfo, which rebuilds them on each call.
        /// </summary>
        private Dictionary<int, IUCChromTraceRunInfo> _chromTraceRunInfoMap;
        private Dictionary<int, IUCAuxTraceRunInfo> _auxTraceRunInfoMap;
        private IUCUVSpectrumTraceRunInfo _spectrumTraceRunInfo;
        /// <summary>
        /// Chromatogram settings per trace, built by the response factory in
        /// UpdateWavelengthSettings2D and passed to the data engine along with the chromatogram run
        /// info.
        /// </summary>
        private Dictionary<int, IUCKeyValue> _chromatSettingsMap;
        /// <summary>
        /// Set by StartRun and cleared by DownloadMethodSettings, then passed to the data engine
        /// when the run is triggered; the public IsManualRun property keeps a separate value.
        /// </summary>
        private bool _isManualRun;


        /// <summary>
        /// The order of assignments matters: CreateProcessIF reads _deviceSettings and _packageKey,
        /// and CreateProcessResource reads _processIF, so both fields must be set before these
        /// calls. The object ends offline and idle, with the demo state NotConnected until Connect
        /// is called.
        /// </summary>
        public UCDemoDeviceControl(string instrumentName, IUCControlIFBase controlIF, int monitorTraceCount, IDeviceReadyCheck deviceReadyCheck, IUCDemoResponseFactory ucDemoResponseFactory, IDeviceSettings deviceSettings, string packageKey, IActionBeforeLogging action)
        {
            _instrumentName = instrumentName;
            _controlIF = controlIF;
            _monitorTraceCount = monitorTraceCount;
            // For an instrument named "GC1" every log line carries the prefix
            // "GC1_DemoDeviceContorl:".
            _logger = new DriverLogger(this, string.Format("{0}_DemoDeviceContorl:", instrumentName), action);
            _ddkConnectionState = DDKConnectionState.Offline;
            _ucDemoResponseFactory = ucDemoResponseFactory;
            _deviceSettings = deviceSettings;
            _packageKey = packageKey;
            _processIF = CreateProcessIF();
            _processResources = CreateProcessResource();
            var descriptionMap = CreateDescriptions();
            // Default key values come from the control interface's descriptions, so the response
            // factory starts with a value for every ID that the status, method, pretreatment and
            // config resources describe.
            var keyValues = CreateKeyValues(descriptionMap);
            _ucDemoResponseFactory.InitializeDemoResponse(keyValues, 0);
            _dataEngine = new DemoDataEngine(0);
            DDKRunState = DDKRunState.Idle;
            _demoRunState = DemoRunStatus.NotConnected;
        }

        /// <summary>
        /// Returns null when the configuration string is null or empty; CreateProcessResource,
        /// DownloadMethodSettings and SetContorlDeviceRuntime then all find no process interface
        /// and do nothing.
        /// </summary>
        private IUCProcessIFMethod CreateProcessIF()
        {
            string config = _deviceSettings.CBMConfiguration;
            if (string.IsNullOrEmpty(config))
            {
                _logger.LogMessage(Infrastructure.EAuditLevel.Error, Message.ERROR_InvalidDDKConfig);
                return null;
            }

            UCCreator creator = new UCCreator(_packageKey);
            // The process interface is created for the configured module ID, then the
            // configuration and the default method settings are applied, so it holds a usable
            // method before any download.
            var methodIF = creator.CreateProcessIF(_deviceSettings.ModuleID) as IUCProcessIFMethod;
            methodIF.SetConfigSettings(config);
            string methodSettings;
            methodIF.GetDefaultMethodSettings(out methodSettings);
            methodIF.SetMethodSettings(methodSettings);
            return methodIF;
        }

        private IUCResources CreateProcessResource()
        {
            // When _processIF is null this cast also gives null, so a missing configuration ends
            // here as well.
            var resourceIF = _processIF as IUCResourcesProvider;
            if (resourceIF == null)
            {
                return null;
            }
            IUCResources resourceInterfaceInProcess;
            // The Method resource of the process interface is later given to the response factory
            // to build the chromatogram settings map.
            resourceIF.GetResourceInterface(UCResourceIdentifier.Method.ToStringExt(), out resourceInterfaceInProcess);
            return resourceInterfaceInProcess;
        }

        /// <summary>
        /// Collects the status, method, pretreatment and config descriptions from the
        /// control interface. A resource that is not an IUCResourceDescriptions is stored as null
        /// and is skipped later.
        /// </summary>
        private Dictionary<UCResourceIdentifier, IUCResourceDescriptions> CreateDescriptions()
        {
            // Each out variable is stored under the identifier that was passed for it, whatever
            // its name; the variable named for method settings, for example, holds the Config
            // resource.
            var resourceIF = _controlIF as IUCResourcesProvider;
            IUCResources resourceInterface;
            resourceIF.GetResourceInterface(UCResourceIdentifier.Status.ToStringExt(), out resourceInterface);
            IUCResources resourceInterfaceInProcess;
            resourceIF.GetResourceInterface(UCResourceIdentifier.Method.ToStringExt(), out resourceInterfaceInProcess);
            IUCResources resourceInterfacePropertyInProcess;
            resourceIF.GetResourceInterface(UCResourceIdentifier.Pretreatment.ToStringExt(), out resourceInterfacePropertyInProcess);
            IUCResources resourceInterfaceMethodSettings;
            resourceIF.GetResourceInterface(UCResourceIdentifier.Config.ToStringExt(), out resourceInterfaceMethodSettings);
            Dictionary<UCResourceIdentifier, IUCResourceDescriptions> descriptionMap = new Dictionary<UCResourceIdentifier, IUCResourceDescriptions>()
            {
                {UCResourceIdentifier.Status, resourceInterface as IUCResourceDescriptions},
                {UCResourceIdentifier.Method, resourceInterfaceInProcess as IUCResourceDescriptions},
                {UCResourceIdentifier.Pretreatment, resourceInterfacePropertyInProcess as IUCResourceDescriptions},
                {UCResourceIdentifier.Config, resourceInterfaceMethodSettings as IUCResourceDescriptions},
            };
            return descriptionMap;
        }

        /// <summary>
        /// Builds one default key value per description ID across every resource that has
        /// descriptions; an ID already added by an earlier resource is skipped, so the first
        /// description seen decides the value. A description matching none of the checked
        /// interfaces is left out of the map.
        /// </summary>
        private Dictionary<string, IUCKeyValue> CreateKeyValues(Dictionary<UCResourceIdentifier, IUCResourceDescriptions> descriptionMap)
        {
            Dictionary<string, IUCKeyValue> keyValueMap = new Dictionary<string, IUCKeyValue>();
            foreach (var entry in descriptionMap)
            {
                if (entry.Value == null) continue;
                var identificationArray = entry.Value.GetResourceDescriptions(entry.Key.ToStringExt());
                foreach (var identification in identificationArray)
                {
                    if (keyValueMap.ContainsKey(identification.ID)) { continue; }                    
                    // A description that supplies its own default is checked first, so its default
                    // wins over the type-based rules below.
                    if (identification is IUCKeyIdentificationDefault)
                    {
                        var keyIDDefault = identification as IUCKeyIdentificationDefault;
                        var defaultValueInterface = keyIDDefault.CreateDefaultValue();
                        keyValueMap.Add(identification.ID, defaultValueInterface);
                    }
                    else if (identification is IUCKeyIdentificationBool)
                    {
                        // Boolean keys start as false.
                        var valueInterface = new UCKeyValueBool(identification.ID, false).GetInterface();
                        keyValueMap.Add(identification.ID, valueInterface);
                    }
                    else if(identification is IUCKeyIdentificationInt)
                    {
                        // An integer key with limits starts at its minimum, so a range of 5 to 100
                        // gives 5; one with a list of possible values starts at the first entry,
                        // which needs at least one entry; any other integer key starts at 1.
                        int value;
                        if (identification is IUCKeyIdentificationLimitInt)
                        {
                            var limitInt = identification as IUCKeyIdentificationLimitInt;
                            value = limitInt.MinValue;
                        }
                        else if (identification is IUCKeyIdentificationPossibleValuesInt)
                        {
                            var possibleValuesInt = identification as IUCKeyIdentificationPossibleValuesInt;
                            value = possibleValuesInt.PossibleValues[0];
                        }
                        else
                        {
                            value = 1;
                        }
                        var valueInterface = new UCKeyValueInt(identification.ID, value).GetInterface();
                        keyValueMap.Add(identification.ID, valueInterface);
                    }
                    else if (identification is IUCKeyIdentificationDouble)
                    {
                        // Doubles follow the integer rules: the minimum of a limited range,
                        // otherwise the first possible value, otherwise 1.0.
                        double value;
                        if (identification is IUCKeyIdentificationLimitDouble)
                        {
                            var limitInt = identification as IUCKeyIdentificationLimitDouble;
                            value = limitInt.MinValue;
                        }
                        else if (identification is IUCKeyIdentificationPossibleValuesDouble)
                        {
                            var possibleValuesInt = identification as IUCKeyIdentificationPossibleValuesDouble;
                            value = possibleValuesInt.PossibleValues[0];
                        }
                        else
                        {
                            value = 1.0;
                        }
                        var valueInterface = new UCKeyValueDouble(identification.ID, value).GetInterface();
                        keyValueMap.Add(identification.ID, valueInterface);
                    }
                    else if (identification is IUCKeyIdentificationString)
                    {
                        // A string key takes the Value of its first possible value when a list
                        // exists; otherwise it starts as an empty string.
                        string value;
                        if (identification is IUCKeyIdentificationPossibleValuesString)
                        {
                            var possibleValuesString = identification as IUCKeyIdentificationPossibleValuesString;
                            value = possibleValuesString.PossibleValues[0].Value;
                        }
                        else
                        {
                            value = "";
                        }
                        var valueInterface = new UCKeyValueString(identification.ID, value).GetInterface();
                        keyValueMap.Add(identification.ID, valueInterface);
                    }
                }
            }
            return keyValueMap;
        }

        ///<summary>
        ///デストラクタ
        /// </summary>
        ~UCDemoDeviceControl()
        {
            // A null control interface returns at once, which also skips terminating the data
            // engine.
            if (_controlIF == null)
            {
                return;
            }

            var disposable = _controlIF as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            if (_dataEngine == null) return;
            _dataEngine.TerminateEngine();
        }

        public DDKConnectionState ConnectionState
        {
            get
            {
                return _ddkConnectionState;
            }
            protected set
            {
                _ddkConnectionState = value;
            }
        }

        /// <summary>
        /// Reset to Idle by the constructor, Connect and Disconnect; IsReadyForRun reports false
        /// whenever it holds any other value.
        /// </summary>
        public DDKRunState DDKRunState { get; set; }

        public bool IsManualRun { get; set; }

        public bool IsSimulationMode { get { return true; } }

        /// <summary>
        /// 装置実行状態を取得します。
        /// ・Start(I:  Control ---→ Pigeon-165)
        /// ・Ready(O:Control ←--- Pigeon-165)
        /// ・Not Ready(O: Control ←--- Pigeon-165)
        /// ・Prerun(I: Control ---→ Pigeon-165)
        /// ・Run(I: Control ---→ Pigeon-165)
        /// ・Postrun(I: Control ---→ Pigeon-165)
        /// ・PreOrPostrun(I: Control ---→ Pigeon-165)
        /// </summary>
        public EDeviceRunStates DeviceRunState
        {
            get
            {
                return _deviceRunState;
            }
            set
            {
                _deviceRunState = value;
            }
        }

        /// <summary>
        /// 装置との通信が切断された際に発生します。
        /// </summary>
        public event LostCommunicationEventHandler LostCommunication;

        private void NotifyDissconnect()
        {
            // With no subscribers the event is not raised.
            if (LostCommunication == null) return;
            LostCommunication(Message.ERROR_LostCommunication);
        }

        /// <summary>
        /// Returns an empty list when the control interface offers no monitor traces; otherwise it
        /// has one entry per trace. With a count of 3, traces 1, 2 and 3 are read in order, and a
        /// count of 0 or less gives an empty list.
        /// </summary>
        public List<TraceData<IUCMonitorTraceDataInfo>> DequeueMonitorTrace()
        {
            var monitorIF = _controlIF as IUCControlMonitorTrace;
            if (monitorIF == null)
            {
                return new List<TraceData<IUCMonitorTraceDataInfo>>();
            }

            List<TraceData<IUCMonitorTraceDataInfo>> monitorData = new List<TraceData<IUCMonitorTraceDataInfo>>();
            for (int i = 1 ; i <= _monitorTraceCount ; ++i)
            {
                double[] time;
                double[] traceData;
                IUCMonitorTraceDataInfo traceDataInfo;
                monitorIF.GetMonitorTraceData(i, out traceDataInfo, out time, out traceData);
                monitorData.Add(new TraceData<IUCMonitorTraceDataInfo>(i, traceDataInfo, time, traceData));
            }
            return monitorData;
        }
        private IUCResources GetResources(string identifier)
        {
            // Returns null when the control interface is not a resource provider, and callers turn
            // that into a null result of their own.
            var resourceIF = _controlIF as IUCResourcesProvider;
            if (resourceIF == null)
            {
                return null;
            }
            IUCResources resourceInterface;
            resourceIF.GetResourceInterface(identifier, out resourceInterface);
            return resourceInterface;
        }
        
        /// <summary>
        ///  [Infomation] UniversalControlのプロパティを取得
        /// </summary>
        /// <param name="keyValueID"></param>
        /// <returns></returns>
        public IUCKeyValue GetStatusKeyValue(string keyValueID)
        {
            IUCResources resourceInterface = GetResources("status");
            if (resourceInterface == null)
            {
                return null;
            }
            IUCKeyValue value;
            var result = resourceInterface.GetResourceProperty(keyValueID, out value);
            // The response factory can replace the raw value to fit the current demo run state; a
            // failed read still returns null, whatever the factory produced.
            value = _ucDemoResponseFactory.ChangePropetyValue(_demoRunState, keyValueID, value, 0);
            
            if (result.ResourceResult != EResourceResult.OK)
            {
                if (result.ResourceResult == EResourceResult.Unavailable)
                {
                    _logger.LogMessage(EAuditLevel.Warning, Message.ERROR_GetPropertyUnavailableNow);
                }
                // Any failure is logged as an error. An unavailable property is also logged as a
                // warning first.
                _logger.LogMessage(EAuditLevel.Error, string.Format(Message.ERROR_FailedToGetProperty, keyValueID));
                return null;
            }
            return value;
        }

        public IUCKeyIdentification GetStatusKeyIdentification(string keyValueID)
        {
            // Null when the status resource is missing or does not expose descriptions.
            var resourceDescriptionInterface = GetResources("status") as IUCResourceDescriptions;
            if (resourceDescriptionInterface == null)
            {
                return null;
            }
            IUCKeyIdentification identification = resourceDescriptionInterface.GetResourceDescription(keyValueID);
            return identification;
        }
        /// <summary>
        /// 制御コンピュータになるか調べます。
        /// </summary>
        /// <returns></returns>
        public bool IsController()
        {
            return _isMasterDevice;
        }

        // ――Read Ready
        /// <summary>
        /// 測定制御装置の準備完了状態を取得します。
        /// </summary>
        /// <returns></returns>
        public bool IsReadyForRun()
        {
            // All three conditions must hold: after Connect they do, before Connect or after
            // Disconnect the host-side state is offline, and any DDKRunState other than Idle also
            // gives false.
            if (_ddkConnectionState != DDKConnectionState.Online ||
                _deviceConnectionState != EDeviceConnectionStates.eOnline ||
                DDKRunState != DDKRunState.Idle)
            {
                return false;
            }
            return true;
        }

        // ――InitializeDeviceForRun 

        /// <summary>
        /// 測定開始する前段の準備処理です。
        /// </summary>
        public void InitializeDeviceForRun(IUCInitializeDeviceFlags initializeDeviceFlags)
        {
            // Only moves the demo state to Preparing; the flags are not read.
            _demoRunState = DemoRunStatus.Preparing;
        }

        /// <summary>
        /// Preparation needs no time in the simulation, so it always reports done.
        /// </summary>
        public bool IsDeviceInitializedForRun()
        {
            return true;
        }

        // ――[RunInfo]

        /// <summary>
        /// 装置への分析パラメータをダウンロードします。
        /// </summary>
        public void DownloadMethodSettings(string methodXml, IUCDownloadInfo downloadInformation)
        {
            // The factory sees the new method before it is applied to the process interface, which
            // still holds the previous settings at this point.
            // A downloaded method resets the run to automatic; StartRun later sets the manual
            // flag.
            _isManualRun = false;
            // Without a process interface the method text is dropped, though the manual flag has
            // still been cleared.
            if (_processIF != null)
            {
                _ucDemoResponseFactory.SetDownloadMethod(_processIF, methodXml, 0);
                _processIF.SetMethodSettings(methodXml);
            }
        }

        /// <summary>
        /// Rebuilds the trace run-info maps from the signal settings, so earlier entries are
        /// cleared. The same TraceNum twice within one signal type makes Dictionary.Add throw. Only
        /// the last Spectrum signal's run info is kept.
        /// </summary>
        private void UpdateTraceRunInfo()
        {
            var chromTraceIF = _processIF as IUCProcessIFChromTrace;
            var uvTraceIF = _processIF as IUCProcessIFUVSpectrumTrace;
            var auxTraceIF = _processIF as IUCProcessIFAuxTrace;
            _chromTraceRunInfoMap = new Dictionary<int, IUCChromTraceRunInfo>();
            _auxTraceRunInfoMap = new Dictionary<int, IUCAuxTraceRunInfo>();
            // Signal types other than Chromatogram, Spectrum and Aux are ignored.
            foreach (var signal in _deviceSettings.SignalSettingsList)
            {
                if (signal.Type == SignalType.Chromatogram)
                {
                    IUCChromTraceRunInfo traceRunInfo;
                    chromTraceIF.GetChromTraceRunInfo(signal.TraceNum, out traceRunInfo);
                    _chromTraceRunInfoMap.Add(signal.TraceNum, traceRunInfo);
                }
                else if (signal.Type == SignalType.Spectrum)
                {
                    // The spectrum run info is written straight into the field, so with no
                    // Spectrum signal the field keeps whatever an earlier call left, or null.
                    uvTraceIF.GetUVSpectrumTraceRunInfo(signal.TraceNum, out _spectrumTraceRunInfo);
                }
                else if (signal.Type == SignalType.Aux)
                {
                    IUCAuxTraceRunInfo traceRunInfo;
                    auxTraceIF.GetAuxTraceRunInfo(signal.TraceNum, out traceRunInfo);
                    _auxTraceRunInfoMap.Add(signal.TraceNum, traceRunInfo);
                }
            }
        }

        private void UpdateWavelengthSettings2D()
        {
            // Only reached through SetContorlDeviceRuntime once the process interface exists, so
            // the Method resource passed here comes from that interface.
            _chromatSettingsMap = _ucDemoResponseFactory.CreateChromSettingsMap(_deviceSettings.SignalSettingsList, _processResources, 0);
        }

        private void UpdateDataEngine(double runtime)
        {
            // All run info is handed over before InitializeForRun, which receives the runtime for
            // the new run.
            _dataEngine.SetSpectrumRunInfo(_spectrumTraceRunInfo);
            _dataEngine.SetChromRunInfo(_chromTraceRunInfoMap, _chromatSettingsMap);
            _dataEngine.SetAuxRunInfo(_auxTraceRunInfoMap); 
            _dataEngine.InitializeForRun(runtime);
        }

        // ――Injection Ready
        /// <summary>
        /// 投入のための初期化処理が完了しているか調べます。
        /// </summary>
        public bool IsReadyForInjection()
        {
            // Unlike IsReadyForRun, only the host-side connection is checked; the device state and
            // the run state are not.
            if (_ddkConnectionState != DDKConnectionState.Online)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 投入開始の準備が完了したことを装置に伝えます。
        /// </summary>
        public void SystemIsReadyForRun()
        {
        }

        // ――RunStart
        /// <summary>
        /// 分析を開始します。
        /// </summary>
        public void StartRun(bool isManualRun)
        {
            // Only records the manual flag; the data engine starts later, in RunHasBeenTriggered,
            // which passes this flag on.
            _isManualRun = isManualRun;
        }

        // ――RunStop(EndOfAcquisition)

        /// <summary>
        /// 分析完了を装置に伝えます。
        /// </summary>
        public void AcquisitionIsComplete()
        {
            // GetInstrumentStatus may turn this IDLE into PerformTimeProgram while the data engine
            // has not yet reached the end of acquisition.
            _demoRunState = DemoRunStatus.IDLE;
        }

        /// <summary>
        /// 測定制御装置がデータを処理完了しているか調べます。(デバイス内動作完了)
        /// </summary>
        public bool IsDeviceRunComplete()
        {
            return true;
        }


        // ――AbortMethod
        /// <summary>
        /// 分析を中断します。
        /// </summary>
        public void AbortRun()
        {
            // The state is set to IDLE before the engine stops; no run-info map is cleared.
            _demoRunState = DemoRunStatus.IDLE;
            _dataEngine.Stop();
        }

        public void GetAuxTraceData(int traceNumber, out double[] time, out double[] auxData, out IUCAuxTraceDataInfo traceDataInfo)
        {
            _dataEngine.GetAuxTraceData(traceNumber, out time, out auxData, out traceDataInfo);
        }

        /// <summary>
        /// Sets the runtime on the process interface first, then reads the trace run info, builds
        /// the chromatogram settings map and prepares the data engine, so the run info reflects the
        /// new runtime. If the process interface has no runtime support, nothing is reconfigured.
        /// </summary>
        public void SetContorlDeviceRuntime(double runtime)
        {
            IUCProcessDeviceGroupRuntime processIF = _processIF as IUCProcessDeviceGroupRuntime;
            if (processIF == null)
            {
                return;
            }
            processIF.SetDeviceRuntime(runtime);
            UpdateTraceRunInfo();
            UpdateWavelengthSettings2D();
            UpdateDataEngine(runtime);
        }

        public void RunHasBeenTriggered()
        {
            // Starts the data engine with the manual flag recorded by StartRun or cleared by
            // DownloadMethodSettings, after moving both run states to running.
            _demoRunState = DemoRunStatus.Running;
            _deviceRunState = EDeviceRunStates.eRRun;
            _dataEngine.Start(_isManualRun);
        }

        public string GetInstrumentStatus(bool isParentStatus)
        {
            var controlDeviceStatus = _controlIF as IUCControlDeviceStatus;
            if (controlDeviceStatus == null)
            {
                // With no device status interface the status XML is an empty string and the demo
                // state is left as it is.
                return "";
            }
            // Reconciles the demo state with the engine: IDLE while data is still being acquired
            // becomes PerformTimeProgram, and PerformTimeProgram after the end of acquisition
            // returns to IDLE. The second check needs the end of acquisition, so a state changed
            // by the first check cannot change back in the same call. Running is left untouched
            // here.
            if(_demoRunState == DemoRunStatus.IDLE && !_dataEngine.EndOfAcuisition)
            {
                _demoRunState = DemoRunStatus.PerformTimeProgram;
            }
            if (_demoRunState == DemoRunStatus.PerformTimeProgram && _dataEngine.EndOfAcuisition)
            {
                _demoRunState = DemoRunStatus.IDLE;
            }

            double elapsedTime = _dataEngine.GetElapsedTime();
           
            string currentStatusXml = "";
            controlDeviceStatus.GetDeviceStatus(out currentStatusXml);
            // The response factory builds the returned XML from the device's own status XML, the
            // demo state, the master flag and the elapsed time.
            return _ucDemoResponseFactory.CreateStatusXml(currentStatusXml, _demoRunState, _isMasterDevice, elapsedTime, 0, 0);
        }

        public void UpdateInstrumentStatusXml()
        {

        }

        // ――Start system sequence 
        public void InitializeDeviceForPreSequencePhase()
        {

        }
        /// <summary>
        /// The pre- and post-sequence phase methods do nothing and their checks all return true, so
        /// each phase reports complete at once.
        /// </summary>
        public bool IsDeviceInitializedForPreSequencePhase()
        {
            return true;
        }

        // ――PrepareForSequence ・・・ Run前に実施する動作（FlushSyringeなど）
        public void PerformPreSequencePhase()
        {

        }
        // ――WaitForUnderPrepareInstrument ・・・ Run前に実施する動作の完了確認
        public bool IsPreSequencePhaseComplete()
        {
            return true;
        }

        // ――Stop system sequence
        public void InitializeDeviceForPostSequencePhase()
        {

        }
        // ――WaitForInitializingNextRun
        public bool IsDeviceInitializedForPostSequencePhase()
        {
            return true;
        }

        // ――InitializeForNextRun ・・・ 次回のRunに備えて装置を待機状態にする
        public void PerformPostSequencePhase()
        {

        }
        // ――WaitForUnderKeepPrepareInstrument ・・・ 次回のRun開始を待機する前段の準備が完了しているか確認する
        public bool IsPostSequencePhaseComplete()
        {
            return true;
        }

        //////////////
        // ·Connect - Disconnect
        /// <summary>
        /// 測定制御装置との接続を確立します。
        /// </summary>
        public bool Connect()
        {
            // The engine is initialized before the states go online, and the connection always
            // succeeds.
            _dataEngine.InitializeEngine();
            _demoRunState = DemoRunStatus.IDLE;
            _deviceConnectionState = EDeviceConnectionStates.eOnline;
            _ddkConnectionState = DDKConnectionState.Online;
            DDKRunState = DDKRunState.Idle;
            return true;
        }

        /// <summary>
        /// 測定制御装置と切断します。
        /// </summary>
        public void Disconnect()
        {
            // Terminates the engine, then returns every state to what the constructor set; a later
            // Connect initializes the engine again.
            _dataEngine.TerminateEngine();
            _demoRunState = DemoRunStatus.NotConnected;
            _deviceConnectionState = EDeviceConnectionStates.eOffline;
            ConnectionState = DDKConnectionState.Offline;
            DDKRunState = DDKRunState.Idle;
        }


        /// <summary>
        /// Get UVSpectrum raw data of UVSsectrumTrace and the UVSpectrumTrace information.
        /// </summary>
        /// <param name="traceNumber">The trace number.</param>
        /// <param name="uvSpectraArray">The UVSpectrum data array.</param>
        /// <param name="traceDataInfo">The UVSpectrumTrace information.</param>
        public void GetUVSpectrumRunTraceData(int traceNumber, out IUCUVSpectra[] uvSpectraArray, out IUCUVSpectrumTraceDataInfo traceDataInfo)
        {
            // Spectra come from the data engine, which gets its spectrum run info in
            // SetContorlDeviceRuntime.
            _dataEngine.GetUVSpectrumRunTraceData(traceNumber, out uvSpectraArray, out traceDataInfo);
        }

         /// <summary>
        /// Get ChromTrace data and the ChromTrace information.
        /// </summary>
        /// <param name="traceNumber">The trace number.</param>
        /// <param name="time">The time.(min)</param>
        /// <param name="chromData">The ChromData.</param>
        /// <param name="traceDataInfo">The ChromTrace information.</param>
        public void GetChromTraceData(int traceNumber, out double[] time, out double[] chromData, out IUCChromTraceDataInfo traceDataInfo)
        {
            // Chromatogram data come from the data engine, which gets its run info and settings
            // maps in SetContorlDeviceRuntime.
            _dataEngine.GetChromTraceData(traceNumber, out time, out chromData, out traceDataInfo);
        }


        public void Terminate()
        {
            // Only the control interface is disposed here; the data engine is terminated by
            // Disconnect or the finalizer.
            var disposable = _controlIF as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
    }
}

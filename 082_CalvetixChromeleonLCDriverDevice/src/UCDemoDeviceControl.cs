using System;
using System.Collections.Generic;

using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.DeviceControl.Simulation;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DeviceControl.Resources;



namespace Calvetix.ChromeleonLCDriver.DeviceControl
{
    /// <summary>
    /// Class that uses UC IF.
    /// </summary>
    public class UCDemoDeviceControl : IDeviceControlRun, IDeviceControl, IDeviceControlSequence, IDeviceControlConnection, IDeviceControlRunChromTrace, IDeviceControlRunUVSpectrum, IDeviceControlDirect
    {

        #region * Private
        //--------------------------------------------
        /// Instrument name
        private string _instrumentName;

        /// Whether it is master or not
        private bool _isMasterDevice;

        /// monitor trace count
        private int _monitorTraceCount;

        /// logger object
        readonly DriverLogger _logger;

        /// DDK connection status.
        private DDKConnectionState _ddkConnectionState;

        /// device connection status

        private EDeviceConnectionStates _deviceConnectionState = EDeviceConnectionStates.eOffline;

        /// <summary>device run status</summary>
        private EDeviceRunStates _deviceRunState;
        
        readonly IUCControlIFBase _controlIF;
         


        /// <summary>UC demo response creator</summary>
        private IUCDemoResponseFactory _ucDemoResponseFactory;

        readonly DemoDataEngine _dataEngine;

        /// <summary>Device settings</summary>
        private IDeviceSettings _deviceSettings;

        /// <summary>UC package key</summary>
        private string _packageKey;

        /// <summary> UC processControlInterface instance.</summary>
        readonly IUCProcessIFMethod _processIF;

        /// <summary> UC process IF resource.</summary>
        readonly IUCResources _processResources;

        //Demo run state
        private DemoRunStatus _demoRunState;

        /// <summary>chrome trace run info map</summary>
        private Dictionary<int, IUCChromTraceRunInfo> _chromTraceRunInfoMap;

        /// <summary>auxilary trace run info map </summary>
        private Dictionary<int, IUCAuxTraceRunInfo> _auxTraceRunInfoMap;

        private IUCUVSpectrumTraceRunInfo _spectrumTraceRunInfo;

        /// <summary>chrom setting map</summary>
        private Dictionary<int, IUCKeyValue> _chromatSettingsMap;

        private bool _isManualRun;

        protected DriverLogger Logger { get { return _logger; } }

        public DemoRunStatus DemoRunState
        {
            get { return _demoRunState; }
            set { _demoRunState = value; }
        }

        //--------------------------------------------     
        #endregion * Private
        #region * Constructor & Destructor OR Destructors
        //--------------------------------------------
        public UCDemoDeviceControl(string instrumentName,
                                   IUCControlIFBase controlIF,
                                   int monitorTraceCount,
                                   IDeviceReadyCheck deviceReadyCheck,
                                   IUCDemoResponseFactory ucDemoResponseFactory,
                                   IDeviceSettings deviceSettings,
                                   string packageKey,
                                   IActionBeforeLogging action)
        {
            _instrumentName = instrumentName;
            _controlIF = controlIF;
            _monitorTraceCount = monitorTraceCount;
            // The logger prefix combines the instrument name with a fixed suffix, so log lines
            // from several demo instruments can be told apart.
            _logger = new DriverLogger(this, $"{instrumentName}_DemoDeviceContorl:", action);
            _ddkConnectionState = DDKConnectionState.Offline;
            _ucDemoResponseFactory = ucDemoResponseFactory;
            _deviceSettings = deviceSettings;
            _packageKey = packageKey;
            // The process interface must be created before the settings resource, because
            // CreateProcessResource casts it. If CBMConfiguration is empty it is null, and the
            // next line then fails.
            _processIF = CreateProcessIF();
            _processResources = CreateProcessResource();
            // Default key values are built from the instrument, settings, status and UI info
            // descriptions. They seed the demo response factory at index 0.
            Dictionary<UCResourceIdentifier, IUCResourceDescriptions> descriptionMap = CreateDescriptions();
            Dictionary<string, IUCKeyValue> keyMap = CreateKeyValues(descriptionMap);
            _ucDemoResponseFactory.InitializeDemoResponse(keyMap, 0);
            _dataEngine = new DemoDataEngine(0);
            DDKRunState = DDKRunState.Idle;
            _demoRunState = DemoRunStatus.NotConnected;
            PerformInjectionEnabled = false;
        }

        /// <summary>
        /// The finalizer disposes the control interface and stops the data engine. If _controlIF is
        /// null it returns early and the engine is not terminated.
        /// </summary>
        ~UCDemoDeviceControl()
        {
            if (_controlIF == null)
            {
                return;
            }

            IDisposable obj = _controlIF as IDisposable;
            if (obj != null)
            {
                obj.Dispose();
            }

            if (_dataEngine == null)
            {
                return;
            }

            _dataEngine.TerminateEngine();
        }

        private IUCProcessIFMethod CreateProcessIF()
        {
            string config = _deviceSettings.CBMConfiguration;
            if (string.IsNullOrEmpty(config))
            {
                _logger.LogMessage(EAuditLevel.Abort, Message.ERROR_InvalidDDKConfig);
                return null;
            }

            UCCreator ucCreator = new UCCreator(_packageKey);
            // ModuleID selects which process interface the package creates. The result is used
            // without a null check, so a type that is not IUCProcessIFMethod throws here.
            IUCProcessIFMethod processIF = ucCreator.CreateProcessIF(_deviceSettings.ModuleID) as IUCProcessIFMethod;
            processIF.SetConfigSettings(config);

            string settings;
            // This starts the interface from the module's default method settings, so later reads
            // of trace run info have valid values before any method is downloaded.
            processIF.GetDefaultMethodSettings(out settings);
            processIF.SetMethodSettings(settings);
            return processIF;
        }

        private IUCResources CreateProcessResource()
        {
            IUCResources res;
            if (_processIF == null) return null;
            (_processIF as IUCResourcesProvider).GetResourceInterface(UCResourceIdentifier.Method.ToStringExt(), out res);
            return res;
        }

        private Dictionary<UCResourceIdentifier, IUCResourceDescriptions> CreateDescriptions()
        {
            IUCResourcesProvider resourceProvider = _controlIF as IUCResourcesProvider;

            IUCResources descriptionsInstrument;
            resourceProvider.GetResourceInterface(UCResourceIdentifier.Config.ToStringExt(), out descriptionsInstrument);

            IUCResources descriptionsSettings;
            resourceProvider.GetResourceInterface(UCResourceIdentifier.Method.ToStringExt(), out descriptionsSettings);

            IUCResources descriptionsStatus;
            resourceProvider.GetResourceInterface(UCResourceIdentifier.Status.ToStringExt(), out descriptionsStatus);

            IUCResources descriptionsUIInfo;
            resourceProvider.GetResourceInterface(UCResourceIdentifier.Pretreatment.ToStringExt(), out descriptionsUIInfo);

            return new Dictionary<UCResourceIdentifier, IUCResourceDescriptions>()
            {
                {UCResourceIdentifier.Config, descriptionsInstrument as IUCResourceDescriptions},
                {UCResourceIdentifier.Method, descriptionsSettings as IUCResourceDescriptions},
                {UCResourceIdentifier.Status, descriptionsStatus as IUCResourceDescriptions},
                {UCResourceIdentifier.Pretreatment, descriptionsUIInfo as IUCResourceDescriptions},                
            };
        }

        /// <summary>
        /// Builds one default key value per key ID across all descriptions. The first description
        /// that declares an ID wins; later duplicates are skipped. Bool keys default to false. Int
        /// and double keys default to the limit minimum, else the first possible value, else 1.
        /// String keys default to the first possible value, else an empty string.
        /// </summary>
        private Dictionary<string, IUCKeyValue> CreateKeyValues(Dictionary<UCResourceIdentifier, IUCResourceDescriptions> descriptionMap)
        {
            Dictionary<string, IUCKeyValue> retMap = new Dictionary<string, IUCKeyValue>();
            foreach (KeyValuePair<UCResourceIdentifier, IUCResourceDescriptions> desciption in descriptionMap)
            {
                // The store holds the values the driver sets (configuration, method, pretreatment);
                // a status the module reports itself is not fixed to its description's default.
                if (desciption.Value == null || desciption.Key == UCResourceIdentifier.Status)
                {
                    continue;
                }

                IUCKeyIdentification[] infomation = desciption.Value.GetResourceDescriptions(desciption.Key.ToStringExt());
                foreach (IUCKeyIdentification info in infomation)
                {
                    if (retMap.ContainsKey(info.ID))
                    {
                        continue;
                    }

                    if (info is IUCKeyIdentificationDefault)
                    {
                        IUCKeyValue keyValue = (info as IUCKeyIdentificationDefault).CreateDefaultValue();
                        retMap.Add(info.ID, keyValue);
                    }
                    else if (info is IUCKeyIdentificationBool)
                    {
                        UCKeyValueBool keyBool = new UCKeyValueBool(info.ID, false);
                        IUCKeyValueBool keyValueBool = keyBool.GetInterface();
                        retMap.Add(info.ID, keyValueBool as IUCKeyValue);
                    }
                    else if (info is IUCKeyIdentificationInt)
                    {
                        int value = 0;
                        if (info is IUCKeyIdentificationLimitInt)
                        {
                            value = (info as IUCKeyIdentificationLimitInt).MinValue;
                        }
                        else if (info is IUCKeyIdentificationPossibleValuesInt)
                        {
                            // The possible values list is indexed without a length check, so an
                            // empty list throws here.
                            value = (info as IUCKeyIdentificationPossibleValuesInt).PossibleValues[0];
                        }
                        else
                        {
                            value = 1;
                        }
                        UCKeyValueInt keyValue = new UCKeyValueInt(info.ID, value);
                        IUCKeyValueInt keyValueInt = keyValue.GetInterface();
                        retMap.Add(info.ID, keyValueInt as IUCKeyValue);
                    }
                    else if (info is IUCKeyIdentificationDouble)
                    {
                        double value = 0;
                        if (info is IUCKeyIdentificationLimitDouble)
                        {
                            value = (info as IUCKeyIdentificationLimitDouble).MinValue;
                        }
                        else if (info is IUCKeyIdentificationPossibleValuesDouble)
                        {
                            value = (info as IUCKeyIdentificationPossibleValuesDouble).PossibleValues[0];
                        }
                        else
                        {
                            value = 1.0;
                        }
                        UCKeyValueDouble keyValue = new UCKeyValueDouble(info.ID, value);
                        IUCKeyValueDouble keyValueDouble = keyValue.GetInterface();
                        retMap.Add(info.ID, keyValueDouble as IUCKeyValue);
                    }
                    else if (info is IUCKeyIdentificationString)
                    {
                        // A plain string key with no possible values keeps an empty default.
                        string value = "";
                        if (info is IUCKeyIdentificationPossibleValuesString)
                        {
                            IUCKeyIdentificationPossibleValuesString strInfo = info as IUCKeyIdentificationPossibleValuesString;
                            value = strInfo.PossibleValues[0].Value;
                        }

                        UCKeyValueString kyValue = new UCKeyValueString(info.ID, value);
                        IUCKeyValueString keyValueString = kyValue.GetInterface();
                        retMap.Add(info.ID, keyValueString as IUCKeyValue);
                    }
                }
            }

            return retMap;
        }

        //--------------------------------------------     
        #endregion * Constructor & Destructors
        #region * Public
        //--------------------------------------------

        /// <summary> Get the device connection state </summary>
        public DDKConnectionState ConnectionState
        {
            get { return _ddkConnectionState; }
            protected set { _ddkConnectionState = value; }
        }

        /// <summary>Get or Set DDK run state</summary>
        public DDKRunState DDKRunState { get; set; }

        //safety issue for the no real communication 
        public bool IsManualRun { get; set; }

        public bool IsSimulationMode { get { return true; } }

        //------------------------------------------------------------------------------------
        // 機能概要：デバイスの実行状態。
        // 処理  　：get：実行状態を取得
        // 　　　  ：set：実行状態を設定
        // 戻り値  ：なし
        // 備考    ：なし
        //--------------------------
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

        //------------------------------------------------------------------------------------

        //------------------------------------------------------------------------------------
        public event LostCommunicationEventHandler LostCommunication;

        private void NotifyDissconnect()
        {
            if (LostCommunication == null)
            {
                return;
            }

            LostCommunication(Resources.Message.ERROR_LostCommunication);
        }

        //------------------------------------------------------------------------------------------------
        /// <summary>
        /// Dequeue monitor trace
        /// </summary>
        /// <returns>monitor trace</returns>
        public List<TraceData<IUCMonitorTraceDataInfo>> DequeueMonitorTrace()
        {
            IUCControlMonitorTrace monitorTraceIF = _controlIF as IUCControlMonitorTrace;
            if (monitorTraceIF == null)
            {
                return new List<TraceData<IUCMonitorTraceDataInfo>>();
            }

            List<TraceData<IUCMonitorTraceDataInfo>> collection = new List<TraceData<IUCMonitorTraceDataInfo>>();
            // Trace numbers start at 1 and run to _monitorTraceCount inclusive. A count of 0 or
            // less returns an empty list.
            for (int i = 1; i <= _monitorTraceCount; i++)
            {
                double[] time;
                double[] monitor;
                IUCMonitorTraceDataInfo mon;
                monitorTraceIF.GetMonitorTraceData(i, out mon, out monitor, out time);
                collection.Add(new TraceData<IUCMonitorTraceDataInfo>(i, mon, monitor, time));
            }

            return collection;
        }

        private IUCResources GetResources(string id)
        {
            IUCResourcesProvider provider = _controlIF as IUCResourcesProvider;
            if (provider == null)
            {
                return null;
            }
            IUCResources resource;
            provider.GetResourceInterface(id, out resource);
            return resource;
        }

        /// <summary> get Status keyValue
        /// </summary>
        /// <param name="keyValueID">keyValue ID</param>
        /// <returns>IUCKeyValue</returns>
        public IUCKeyValue GetStatusKeyValue(string keyValueID)
        {
            // Status keys are read through the "status" resource ID on the control interface.
            IUCResources resourceStatus = GetResources("status");
            if (resourceStatus == null)
            {
                return null;
            }

            IUCKeyValue keyValue;
            IUCResourceResult result = resourceStatus.GetResourceProperty(keyValueID, out keyValue);

            // The demo factory replaces the value read from the status resource according to the
            // current demo run state, and it does so before the result code is checked. On failure
            // the replaced value is discarded and null is returned.
            keyValue = _ucDemoResponseFactory.ChangePropetyValue(_demoRunState, keyValueID, keyValue, 0);
            if (result.ResourceResult != EResourceResult.OK)
            {
                if (result.ResourceResult == EResourceResult.Unavailable)
                {
                    _logger.LogMessage(EAuditLevel.Warning, Message.ERROR_GetPropertyUnavailableNow);
                }
                _logger.LogMessage(EAuditLevel.Error, string.Format(Message.ERROR_FailedToGetProperty, keyValueID));
                return null;
            }

            return keyValue;
        }

        /// <summary> judge Device whether it is Master or not
        /// </summary>
        /// <returns>true:Master / false:not Mater</returns>
        public bool IsController()
        {
            return _isMasterDevice;
        }

        /// <summary>
        /// Determines if the instrument is connected, not in an error state, and not currently running.
        /// online, offline
        /// </summary>
        /// <returns>Result of judgment</returns>
        public bool IsReadyForRun()
        {
            //状態チェックにUC IF DriverでのIsReadyが不要だったため実装しない。
            if (_ddkConnectionState != DDKConnectionState.Online ||
                _deviceConnectionState != EDeviceConnectionStates.eOnline ||
                DDKRunState != DDKRunState.Idle)
            {
                return false;
            }
            return true;
        }

        /// <summary> Start device run initialization sequence.
        /// </summary>
        /// <param name="initializeDeviceFlags">intialize device flags</param>
        public void InitializeDeviceForRun(IUCInitializeDeviceFlags initializeDeviceFlags)
        {
            _demoRunState = DemoRunStatus.Preparing;
        }

        /// <summary> Determine if device run is initialized
        /// </summary>
        /// <returns>Result of judgment</returns>
        public bool IsDeviceInitializedForRun()
        {
            //状態チェックにUC IF DriverでのIsReadyが不要だったため実装しない。
            return true;
        }

        /// <summary>Downloads settings last selected using the Select method to the device DDK downloads the data to the device hardware using the get_DependentSettings and DownloadData methods.
        /// </summary>
        /// <param name="methodXml">Method;DDKMethodSettings;string</param>
        public void DownloadMethodSettings(string methodXml, IUCDownloadInfo downloadInformation)
        {
            // The demo factory sees the method before it is applied to the process interface.
            // Downloading a method clears the manual-run flag, so a later automated run returns
            // engine data.
            _isManualRun = false;
            if (_processIF != null)
            {
                _ucDemoResponseFactory.SetDownloadMethod(_processIF, methodXml, 0);
                _processIF.SetMethodSettings(methodXml);
            }
        }
        /// <summary>
        /// Rebuilds the run info maps from the signal list, with one entry per Chromatogram or Aux trace
        /// number. A duplicate trace number throws on Add. With several Spectrum signals, only the last
        /// one's spectrum run info is kept.
        /// </summary>
        private void UpdateTraceRunInfo()
        {
            IUCProcessIFChromTrace chromIF = _processIF as IUCProcessIFChromTrace;
            IUCProcessIFUVSpectrumTrace wv3DIF = _processIF as IUCProcessIFUVSpectrumTrace;
            IUCProcessIFAuxTrace auxIF = _processIF as IUCProcessIFAuxTrace;

            _chromTraceRunInfoMap = new Dictionary<int, IUCChromTraceRunInfo>();
            _auxTraceRunInfoMap = new Dictionary<int, IUCAuxTraceRunInfo>();

            foreach (ISignalSettings signal in _deviceSettings.SignalSettingsList)
            {
                if (signal.Type == SignalType.Chromatogram) //Channel
                {
                    IUCChromTraceRunInfo runCh;
                    chromIF.GetChromTraceRunInfo(signal.TraceNum, out runCh);
                    _chromTraceRunInfoMap.Add(signal.TraceNum, runCh);
                }
                else if (signal.Type == SignalType.Spectrum) //WV3D
                {
                    wv3DIF.GetUVSpectrumTraceRunInfo(signal.TraceNum, out _spectrumTraceRunInfo);
                }
                else if (signal.Type == SignalType.Aux) //AUX
                {
                    IUCAuxTraceRunInfo runAux;
                    auxIF.GetAuxTraceRunInfo(signal.TraceNum, out runAux);
                    _auxTraceRunInfoMap.Add(signal.TraceNum, runAux);
                }
            }
        }
        private void UpdateWavelengthSettings2D()
        {
            _chromatSettingsMap = _ucDemoResponseFactory.CreateChromSettingsMap(_deviceSettings.SignalSettingsList, _processResources, 0);
        }
        private void UpdateDataEngine(double runtime)
        {
            _dataEngine.SetSpectrumRunInfo(_spectrumTraceRunInfo);
            _dataEngine.SetChromRunInfo(_chromTraceRunInfoMap, _chromatSettingsMap);
            _dataEngine.SetAuxRunInfo(_auxTraceRunInfoMap);
            _dataEngine.InitializeForRun(runtime);
        }

        /// <summary> Immediately after receipt of manual injection signal, checks if it is safe to start injection.
        /// </summary>
        /// <returns></returns>
        public bool IsReadyForInjection()
        {
            if (_ddkConnectionState != DDKConnectionState.Online)
            {
                return false;
            }
            return true;
        }

        /// <summary> Controller device call the method, Determines whether the system is ready for analysis or not,
        /// waits to start the acquisition until all connected devices have been initialized.
        /// DDK uses the Synchronize method to coordinate start times.
        /// </summary>
        public void SystemIsReadyForRun()
        {
            //マルチデバイス未対応のため数実装しない。
        }

        /// <summary> Informs the device that it will be triggered. No acttions taken by the device at this time.
        /// </summary>
        /// <param name="isManualRun">manual run</param>
        public void StartRun(bool isManualRun )
        {
            // The flag is kept until the trigger and passed to the data engine when the run
            // starts.
            _isManualRun = isManualRun;
        }

        public bool PerformInjectionEnabled { get; set; }

        /// <summary> Informs the device that it should inject the sample. No actions are taken at this time.
        /// </summary>
        /// <param name="injectionInfo">InjectionInfo</param>
        public void PerformInjection(IUCInjectionInfo injectionInfo)
        {
        }

        /// <summary> Informs the device that the acquisition is complete.
        /// </summary>
        public void AcquisitionIsComplete()
        {
            _demoRunState = DemoRunStatus.IDLE;
        }

        /// <summary> Queries the device to see if its run is complete. The DDK queries the device after its time to complete run has expired.
        /// </summary>
        /// <returns>judge</returns>
        public bool IsDeviceRunComplete()
        {
            return true;
        }

        /// <summary> Abort run
        /// </summary>
        public void AbortRun()
        {
            //ReadyForInjection → Idleに変更し、Dataengineのstop処理を呼び出され。
            _demoRunState = DemoRunStatus.IDLE;
            // Stopping the engine lets EndOfAcuisition turn true, so status polling stays IDLE
            // instead of falling back to PerformTimeProgram.
            _dataEngine.Stop();
        }

        /// <summary>
        /// Access the aux trace data
        /// </summary>
        /// <param name="traceNumber">traceNumber</param>
        /// <param name="time">time</param>
        /// <param name="auxData">auxData</param>
        /// <param name="traceDataInfo">traceDataInfo</param>
        public void GetAuxTraceData(int traceNumber,
                                    out double[] time,
                                    out double[] auxData,
                                    out IUCAuxTraceDataInfo traceDataInfo)
        {
            _dataEngine.GetAuxTraceData(traceNumber, out time, out auxData, out traceDataInfo);
        }

        /// <summary> Has been set runtime of control device.
        /// </summary>
        /// <param name="runtime">runtime value[min]</param>
        public void SetContorlDeviceRuntime(double runtime)
        {
            // Without the device group runtime interface, neither the run info nor the data engine
            // is prepared for the run.
            IUCProcessDeviceGroupRuntime iifInstrument = _processIF as IUCProcessDeviceGroupRuntime;
            if (iifInstrument == null)
            {
                return;
            }
            // The order matters. The runtime goes to the process interface first, then the trace
            // run info is read from it, then the chromatogram settings are built. The data engine
            // is configured last, because it consumes all three maps.
            iifInstrument.SetDeviceRuntime(runtime);
            UpdateTraceRunInfo();
            // The data engine needs this settings map together with the chromatogram run info map
            // before InitializeForRun is called.
            UpdateWavelengthSettings2D(); //need to settings keyValue before update trace run info
            UpdateDataEngine(runtime);          
        }

        /// <summary> Informs the device that the run has been triggered.
        /// </summary>
        public void RunHasBeenTriggered()
        {
            _demoRunState = DemoRunStatus.Running;
            _deviceRunState = EDeviceRunStates.eRRun;

            //case: manual run. data return from engine will be 0 data.  
            _dataEngine.Start(_isManualRun);
            
        }

        /// <summary> Get instrument status
        /// </summary>
        /// <param name="isParentStatus">isParentStatus</param>
        /// <returns>Status</returns>
        public string GetInstrumentStatus(bool isParentStatus)
        {
            IUCControlDeviceStatus deviceStatus = _controlIF as IUCControlDeviceStatus;          
            if (deviceStatus == null)
            {
                return "";
            }       

            // An idle state with acquisition still running means a triggered run is in progress.
            // The state is reported as PerformTimeProgram until the data engine signals the end of
            // acquisition.
            if (_demoRunState == DemoRunStatus.IDLE && !_dataEngine.EndOfAcuisition)
            {
                _demoRunState = DemoRunStatus.PerformTimeProgram;
            }

            // This flips the state back to IDLE once the engine reports the end of acquisition.
            // Both checks read EndOfAcuisition separately, so each status poll moves the state by
            // at most one step.
            if (_demoRunState == DemoRunStatus.PerformTimeProgram && _dataEngine.EndOfAcuisition )
            {
                _demoRunState = DemoRunStatus.IDLE;
            }

           // The engine's elapsed time is what is passed to the status XML in the remaining-time
           // position.
           double remainTime = _dataEngine.GetElapsedTime();

            string ret;
            deviceStatus.GetDeviceStatus(out ret);

            return _ucDemoResponseFactory.CreateStatusXml(
                        ret, 
                        _demoRunState, 
                        _isMasterDevice, 
                        remainTime, 
                        0,                 
                        0);
        }

        public void UpdateInstrumentStatusXml()
        {
            //update status call is only controll device.
        }

        /// <summary> Controller device call the method, sent before the first run of a sequence starts. 
        /// Typically, the following steps take place, This method is called once per sequence.
        /// The method must wait until all devices are initialized.
        /// </summary>
        public void InitializeDeviceForPreSequencePhase()
        {
        }

        /// <summary> determine if device is ready to start pre-sequence activities
        /// </summary>
        /// <returns>return true</returns>
        public bool IsDeviceInitializedForPreSequencePhase()
        {
            return true;
        }

        /// <summary> Controller device call the method, Perform pre-sequence activities (automatically called when first device is initialized). 
        /// </summary>
        public void PerformPreSequencePhase()
        {
        }

        /// <summary> determine if device is pre-sequence activities have been completed
        /// </summary>
        /// <returns>return true</returns>
        public bool IsPreSequencePhaseComplete()
        {
            return true;
        }

        /// <summary>Controller device call the method, Perform any post-sequence operations the device may need.
        /// </summary>
        public void InitializeDeviceForPostSequencePhase()
        {
        }

        /// <summary>determine if device is initialized to start post-sequence activities
        /// </summary>
        /// <returns></returns>
        public bool IsDeviceInitializedForPostSequencePhase()
        {
            return true;
        }

        /// <summary>Controller device call the method, Perform any post-sequence operations the device may need.
        /// </summary>
        public void PerformPostSequencePhase()
        {
        }

        /// <summary>call post sequence activities have completed
        /// </summary>
        /// <returns></returns>
        public bool IsPostSequencePhaseComplete()
        {
            return true;
        }

        /// <summary> Connect
        /// </summary>
        /// <returns>Result of judgment</returns>      
        public bool Connect()
        {
            // The engine is initialized on every connect because Disconnect terminates it.
            _dataEngine.InitializeEngine();

            _demoRunState = DemoRunStatus.IDLE;
            _deviceConnectionState = EDeviceConnectionStates.eOnline;
          
            _ddkConnectionState = DDKConnectionState.Online;

            DDKRunState = DDKRunState.Idle;

            return true;
        }

        /// <summary> Disconnection
        /// </summary>
        public void Disconnect()
        {
            //case: shutdown everytime, dispose instance have to do when disconnect.
            _dataEngine.TerminateEngine();
   
            _demoRunState = DemoRunStatus.NotConnected;
            _deviceConnectionState = EDeviceConnectionStates.eOffline;

            ConnectionState = DDKConnectionState.Offline;
            DDKRunState = DDKRunState.Idle;
        }

        /// <summary> Access UV spectrum data
        /// </summary>
        /// <param name="traceNumber">trace number</param>
        /// <param name="uvSpectraArray">UV spectrum array</param>
        /// <param name="traceDataInfo">trace data information</param>
        public void GetUVSpectrumRunTraceData(int traceNumber,
                                       out IUCUVSpectra[] uvSpectraArray,
                                       out IUCUVSpectrumTraceDataInfo traceDataInfo)
        {
           _dataEngine.GetUVSpectrumRunTraceData(traceNumber, out uvSpectraArray, out traceDataInfo);
        }

        /// <summary> Get trace information
        /// </summary>
        /// <param name="traceNumber">trace number</param>
        /// <param name="time">time data</param>
        /// <param name="chromData">chrome trace data</param>
        /// <param name="traceDataInfo">キクロマトグラム情報</param>
        public void GetChromTraceData(int traceNumber,                                          
                                        out double[] time,
                                        out double[] chromData,
                                        out IUCChromTraceDataInfo traceDataInfo)
        {
            _dataEngine.GetChromTraceData(traceNumber, out time, out chromData, out traceDataInfo);
        }

        /// <summary> get control interface for Directc control
        /// </summary>
        /// <returns>interface for DirectControl</returns>
        private IUCControlDeviceControl GetDeviceControlInterface()
        {
            IUCControlDeviceControl deivceControl = _controlIF as IUCControlDeviceControl;
            if (deivceControl == null)
            {
                _logger.LogMessage(EAuditLevel.Message, string.Format("UnifiedControl is not support {0} interface.", "IUCControlDeviceControl" ));
            }
            return deivceControl;
        }

        /// <summary>指定デバイスを制御デバイスに設定
        /// </summary>
        /// <param name="controllerDeviceID">デバイス情報</param>
        public void SetControllerDeviceNumber(int controllerDeviceID)
        {
            //マルチデバイス未対応のため数実装しない。
        }

        /// <summary> Direct to device by specified direct information
        /// </summary>
        /// <param name="xmlDirectInfo">Direct information that specified</param>
        /// <param name="isSendControllerDevice">Is a device that to send control target? if true send to master device </param>
        public void DoDirectControl(string xmlDirectInfo, bool isSendControllerDevice)
        {
            if (string.IsNullOrEmpty(xmlDirectInfo))
            {
                _logger.LogMessage(EAuditLevel.Message, "No direct information at DoDirectControl.");
                return;
            }

            IUCControlDeviceControl deviceControl = GetDeviceControlInterface();
            if (deviceControl == null)
            {
                return;
            }

            deviceControl.DoDirectControl(xmlDirectInfo);
        }

        /// <summary> send request to device that specified, and get to response
        /// </summary>          
        /// <param name="xmlRequest">request informnation</param>
        /// <param name="xmlResponse">response information</param>
        /// <param name="isSendControllerDevice">Is a device that to send control target? if true send to master device</param>
        public void DoRequestResponse(string xmlRequest, out string xmlResponse, bool isSendControllerDevice)
        {
            if (string.IsNullOrEmpty(xmlRequest))
            {
                xmlResponse = "";
                _logger.LogMessage(EAuditLevel.Message, "No request information at DoRequestResponse.");
                return;
            }

            IUCControlDeviceControl deviceControl = GetDeviceControlInterface();
            if (deviceControl == null)
            {
                xmlResponse = "";
                return;
            }

            //error return with "." 
            try
            {
                deviceControl.DoRequestResponse(xmlRequest, out xmlResponse);

            }
            catch (Calvetix.UniversalControl.Types.UCControlException ex)
            {
                xmlResponse = "";
                _logger.LogMessage(EAuditLevel.Error, ex.Message, ex);
            }
            catch (Exception ex)
            {
                xmlResponse = "";
                _logger.LogMessage(EAuditLevel.Error, ex.Message, ex);
            }

            // The final response always comes from the demo factory, built from the request and
            // the device's answer.
            xmlResponse = _ucDemoResponseFactory.CreateResponseXml(xmlRequest, xmlResponse, 0);

        }

        /// <summary> Sets the identification parameter value by key using the KeyValue object.
        /// </summary>
        /// <param name="identifer">SetID</param>
        /// <param name="setValue">setKeyValue</param>
        public bool SetProperty(string identifer, IUCKeyValue setValue)
        {
            if (setValue == null)
            {
                _logger.LogMessage(EAuditLevel.Warning, "SetProperty's argument is null.");
                return false;
            }

            IUCResources ucResources = GetResources(identifer);
            if (ucResources == null)
            {
                _logger.LogMessage(EAuditLevel.Warning, string.Format("Resource identier [{0}] is not supported.", identifer));
                return false;
            }

            IUCKeyValue keyValue = null;
            // The key must already exist in the resource before it is set. An unknown key ID is
            // rejected here, with its own warning.
            IUCResourceResult result = ucResources.GetResourceProperty(setValue.ID, out keyValue);
            if (result.ResourceResult != EResourceResult.OK)
            {
                _logger.LogMessage(EAuditLevel.Warning, string.Format("There is no keyValue named [{0}] in identifer [{1}]. (ResourceResult is {2})", setValue.ID, identifer, result.ResourceResult));
                return false;
            }

            result = ucResources.SetResourceProperty(setValue);
            if (result.ResourceResult != EResourceResult.OK)
            {
                _logger.LogMessage(EAuditLevel.Warning, string.Format("Fail to set resource property named [{0}] in identifer [{1}]. (ResourceResult is {2})", keyValue.ID, identifer, result.ResourceResult));
                return false;
            }
            return true;
        }

        /// <summary> Gets the value of the identification parameter likened by specifying the key.
        /// </summary>
        /// <param name="identifer">GetID</param>
        /// <param name="resourceID">getKeyValueID</param>
        /// <returns>getKeyValue</returns>
        public IUCKeyValue GetProperty(string identifer, string resourceID)
        {
            // Calling ToString on a string is a no-op, and a null identifer throws here.
            IUCResources ucResources = GetResources(identifer.ToString());
            if (ucResources == null)
            {
                _logger.LogMessage(EAuditLevel.Warning, string.Format("Resource identier [{0}] is not supported.", identifer));
                return null;
            }
            IUCKeyValue keyValue = null;
            IUCResourceResult result = ucResources.GetResourceProperty(resourceID, out keyValue);
            if (result.ResourceResult != EResourceResult.OK)
            {
                _logger.LogMessage(EAuditLevel.Warning, string.Format("There is no keyValue named [{0}] in identifer [{1}]. (ResourceResult is {2})", resourceID, identifer, result.ResourceResult));
                return null;
            }

            return keyValue;
        }

        //------------------------------------------------------------    
        #endregion * Public
    }
}

/*
 * Simulates an LC device for the driver. It wraps a unified control interface and a process
 * interface, answers status and request calls through a demo response factory, and produces trace
 * data through a DemoDataEngine. The constructor does three things: it builds the process
 * interface from the configured method settings, seeds the response factory with default key
 * values taken from the unified control resource descriptions, and creates the data engine.
 * Connect starts the engine and marks the device online, SetContorlDeviceRuntime gathers trace run
 * info and prepares the engine, and RunHasBeenTriggered starts acquisition. A private demo run
 * state records progress and is reported through the factory by GetInstrumentStatus.
 */
using System;
using System.Collections.Generic;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DeviceControl.Simulation;

namespace Calvetix.ChromeleonLCDriver.DeviceControl
{
    /// <summary>
    /// UCDemoDeviceControl class, which is demo control of Unified Control.
    /// </summary>
    public class UCDemoDeviceControlUnified : IDeviceControlRun
                                            , IDeviceControl
                                            , IDeviceControlSequence
                                            , IDeviceControlConnection
                                            , IDeviceControlDirect
                                            , IDeviceControlRunChromTrace
                                            , IDeviceControlRunUVSpectrum
                                            , IDeviceControlUnified
    {
        #region member variables

        /// <summary>
        /// UnifiedControl IF
        /// </summary>
        protected IUCUnifiedControlIFBase UnifiedControlIF
        {
            get { return _unifiedControlIF; }
        }
        private string _instrumentName;
        private IUCUnifiedControlIFBase _unifiedControlIF;
        private DriverLogger _logger;
        /// <summary>
        /// Kept apart from _ddkConnectionState; IsReadyForRun needs both of them to be online, and
        /// Connect and Disconnect change both together.
        /// </summary>
        private EDeviceConnectionStates _deviceConnectionState = EDeviceConnectionStates.eOffline;
        protected DriverLogger Logger
        {
            get { return _logger; }
        }

        /// <summary>
        /// Exposed through ConnectionState; IsReadyForRun and IsReadyForInjection read it.
        /// </summary>
        private DDKConnectionState _ddkConnectionState;
        private bool _isMasterDevice = false;

        /// <summary>
        /// Every unified control call addresses this device by this number, and OnLogError ignores
        /// errors reported for any other number.
        /// </summary>
        private int _deviceNumber = 0;
        /// <summary>
        /// DeviceNumber
        /// </summary>
        protected int DeviceNumber
        {
            get { return _deviceNumber; }
        }
        /// <summary>
        /// Starts equal to this device's own number; SetControllerDeviceNumber replaces it, and
        /// GetInstrumentStatus queries this number when the parent status is asked for.
        /// </summary>
        private int _systemControllerDeviceNumber = 0;
        /// <summary>
        /// Number of monitor traces DequeueMonitorTrace reads, numbered from 1 up to this count.
        /// </summary>
        private int _monitorTraceCount = 0;
        private EDeviceRunStates _deviceRunState = EDeviceRunStates.eUnknown;
        private IUCDemoResponseFactory _ucDemoResponseFactory;
        private DemoDataEngine _dataEngine;
        private IDeviceSettings _deviceSettings;
        private IUCProcessIFMethod _processIF = null;
        private IUCResources _processResources;
        private string _packageKey;
        /// <summary>
        /// Demo state handed to the response factory for status values and status XML. It moves
        /// through NotConnected, Preparing, Running, IDLE and PerformTimeProgram.
        /// </summary>
        private DemoRunStatus _demoRunState;

        /// <summary>
        /// Rebuilt by UpdateTraceRunInfo, keyed by the trace number from the signal settings, and
        /// passed to the data engine.
        /// </summary>
        private Dictionary<int, IUCChromTraceRunInfo> _chromTraceRunInfoMap;
        private Dictionary<int, IUCAuxTraceRunInfo> _auxTraceRunInfoMap;
        /// <summary>
        /// Only one spectrum run info is held; if several spectrum signals are configured, the last
        /// one read is the one kept.
        /// </summary>
        private IUCUVSpectrumTraceRunInfo _spectrumTraceRunInfo;
        /// <summary>
        /// Built by the response factory from the signal settings and process resources, then given
        /// to the engine together with the chromatogram run info.
        /// </summary>
        private Dictionary<int, IUCKeyValue> _chromatSettingsMap;

        /// <summary>
        /// StartRun sets it and DownloadMethodSettings clears it; RunHasBeenTriggered passes it to
        /// the data engine.
        /// </summary>
        private bool _isManualRun = false;
        /// <summary>
        /// True between PerformPreSequencePhase and PerformPostSequencePhase; OnLogError uses it to
        /// hold back one error code while no sequence is running.
        /// </summary>
        private bool _systemIsInRunningMode;

        #endregion

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="unifiedControlIF">UnifiedControl IF</param>
        public UCDemoDeviceControlUnified(string instrumentName
                                        , IUCUnifiedControlIFBase unifiedControlIF
                                        , int deviceNumber
                                        , int monitorTraceCount
                                        , bool isMasterDevice
                                        , IDeviceReadyCheck deviceReadyCheck
                                        , IUCDemoResponseFactory ucDemoResponseFactory
                                        , IDeviceSettings deviceSettings
                                        , string packageKey
                                        , IActionBeforeLogging action)
        {
            _instrumentName = instrumentName;
            _unifiedControlIF = unifiedControlIF;
            _deviceNumber = deviceNumber;
            // The controller defaults to this device until SetControllerDeviceNumber is called.
            _systemControllerDeviceNumber = deviceNumber;
            _monitorTraceCount = monitorTraceCount;
            _isMasterDevice = isMasterDevice;
            _logger = new DriverLogger(this, String.Format("{0}_DemoDeviceNumber: {1}", instrumentName, deviceNumber), action);
            _ddkConnectionState = DDKConnectionState.Offline;
            _ucDemoResponseFactory = ucDemoResponseFactory;
            _deviceSettings = deviceSettings;
            _packageKey = packageKey;

            // Order matters: CreateProcessResource reads _processIF, so it has to run after
            // CreateProcessIF.
            _processIF = CreateProcessIF();
            _processResources = CreateProcessResource();

            // Default key values from the config, method and pretreatment descriptions seed the
            // response factory for this device number.
            var descriptionMap = CreateDescriptions();
            var keyValueMap = CreateKeyValues(descriptionMap);
            _ucDemoResponseFactory.InitializeDemoResponse(keyValueMap, deviceNumber);

            _dataEngine = new DemoDataEngine(_deviceNumber);

            // The device starts idle and with injection disabled, and both connection states are
            // offline; IsReadyForRun can only return true after Connect.
            this.DDKRunState = DDKRunState.Idle;
            _demoRunState = DemoRunStatus.NotConnected;
            this.PerformInjectionEnabled = false;
        }

        #region Create Instance

        /// <summary>
        /// Returns null and logs an error when no configuration is set. CreateProcessResource and
        /// DownloadMethodSettings then leave the process interface out.
        /// </summary>
        private IUCProcessIFMethod CreateProcessIF()
        {
            // Without a configuration string no process interface is built, and the method is then
            // never applied to one.
            string methodSetting = _deviceSettings.CBMConfiguration;
            if (string.IsNullOrEmpty(methodSetting))
            {
                _logger.LogMessage(EAuditLevel.Error, DeviceControl.Resources.Message.ERROR_InvalidDDKConfig);
                return null;
            }
            // A UCCreator built with the package key makes the process interface for the
            // configured module ID.
            IUCProcessIFMethod processIF = new UCCreator(_packageKey).CreateProcessIF(_deviceSettings.ModuleID) as IUCProcessIFMethod;
            processIF.SetConfigSettings(methodSetting);

            // The configuration is applied first; then the default method settings are read back
            // and applied, so the interface holds them until DownloadMethodSettings sets another
            // method.
            string defaultMethodSetting;
            processIF.GetDefaultMethodSettings(out defaultMethodSetting);
            processIF.SetMethodSettings(defaultMethodSetting);
            return processIF;
        }

        private IUCResources CreateProcessResource()
        {
            IUCResources resourceProgramSettings;
            // No process interface means no method resources; UpdateWavelengthSettings2D then
            // hands null to the factory.
            if (_processIF == null) return null;
            (_processIF as IUCResourcesProvider).GetResourceInterface(UCResourceIdentifier.Method.ToStringExt(), out resourceProgramSettings);
            return resourceProgramSettings;
        }

        /// <summary>
        /// Fetches this device's config, method, status and pretreatment resources from the unified
        /// control. A resource that does not implement IUCResourceDescriptions becomes a null
        /// entry, and CreateKeyValues skips those.
        /// </summary>
        private Dictionary<UCResourceIdentifier, IUCResourceDescriptions> CreateDescriptions()
        {
            var unifiedProvider = _unifiedControlIF
                                    as IUCUnifiedControlResourcesProvider;

            IUCResources resourceSystemSettings;
            unifiedProvider.GetResourceInterface(_deviceNumber, UCResourceIdentifier.Config.ToStringExt(), out resourceSystemSettings);

            IUCResources resourceProgramSettings;
            unifiedProvider.GetResourceInterface(_deviceNumber, UCResourceIdentifier.Method.ToStringExt(), out resourceProgramSettings);

            IUCResources resourceStatus;
            unifiedProvider.GetResourceInterface(_deviceNumber, UCResourceIdentifier.Status.ToStringExt(), out resourceStatus);

            IUCResources resourceAuditTrailEvents;
            unifiedProvider.GetResourceInterface(_deviceNumber, UCResourceIdentifier.Pretreatment.ToStringExt(), out resourceAuditTrailEvents);

            return new Dictionary<UCResourceIdentifier, IUCResourceDescriptions>()
            {
                { UCResourceIdentifier.Config, resourceSystemSettings as IUCResourceDescriptions},
                { UCResourceIdentifier.Method, resourceProgramSettings as IUCResourceDescriptions},
                { UCResourceIdentifier.Status, resourceStatus as IUCResourceDescriptions},
                { UCResourceIdentifier.Pretreatment, resourceAuditTrailEvents as IUCResourceDescriptions},
             };
        }

        /// <summary>
        /// Builds one starting value per key ID across the described resources. When an ID appears
        /// in more than one resource, the first description wins and later ones are skipped. Key
        /// identifications of any other type get no entry.
        /// </summary>
        private Dictionary<string, IUCKeyValue> CreateKeyValues(Dictionary<UCResourceIdentifier, IUCResourceDescriptions> descriptionMap)
        {
            var keyValueMap = new Dictionary<string, IUCKeyValue>();

            foreach (var desc in descriptionMap)
            {
                // The store holds the values the driver sets (configuration, method, pretreatment);
                // a status the module reports itself is not fixed to its description's default.
                if (desc.Value == null || desc.Key == UCResourceIdentifier.Status)
                {
                    continue;
                }
                foreach (var keyIdentification in desc.Value.GetResourceDescriptions(desc.Key.ToStringExt()))
                {
                    if (keyValueMap.ContainsKey(keyIdentification.ID))
                    {
                        continue;
                    }
                    // Check order matters: an identification that supplies its own default is used
                    // before any of the type-based rules below.
                    if (keyIdentification is IUCKeyIdentificationDefault)
                    {
                        var keyValue = (keyIdentification as IUCKeyIdentificationDefault).CreateDefaultValue();
                        keyValueMap.Add(keyIdentification.ID, keyValue);
                    }
                    else if (keyIdentification is IUCKeyIdentificationBool)
                    {
                        // Boolean keys without their own default start as false.
                        var keyValue = new UCKeyValueBool(keyIdentification.ID, false).GetInterface();
                        keyValueMap.Add(keyIdentification.ID, keyValue);
                    }
                    else if (keyIdentification is IUCKeyIdentificationInt)
                    {
                        int value;
                        // Integer keys start at the range minimum, otherwise at the first possible
                        // value, otherwise at 1. For example, a limit of 5 to 50 gives 5, and a
                        // list of 10, 20, 30 gives 10.
                        if (keyIdentification is IUCKeyIdentificationLimitInt)
                        {
                            value = (keyIdentification as IUCKeyIdentificationLimitInt).MinValue;
                        }
                        else if (keyIdentification is IUCKeyIdentificationPossibleValuesInt)
                        {
                            value = (keyIdentification as IUCKeyIdentificationPossibleValuesInt).PossibleValues[0];
                        }
                        else
                        {
                            value = 1;
                        }
                        var keyValue = new UCKeyValueInt(keyIdentification.ID, value).GetInterface();
                        keyValueMap.Add(keyIdentification.ID, keyValue);
                    }
                    else if (keyIdentification is IUCKeyIdentificationDouble)
                    {
                        double value;
                        // Double keys follow the same rule as integers: the range minimum,
                        // otherwise the first possible value, otherwise 1.0.
                        if (keyIdentification is IUCKeyIdentificationLimitDouble)
                        {
                            value = (keyIdentification as IUCKeyIdentificationLimitDouble).MinValue;
                        }
                        else if (keyIdentification is IUCKeyIdentificationPossibleValuesDouble)
                        {
                            value = (keyIdentification as IUCKeyIdentificationPossibleValuesDouble).PossibleValues[0];
                        }
                        else
                        {
                            value = 1.0;
                        }
                        var keyValue = new UCKeyValueDouble(keyIdentification.ID, value).GetInterface();
                        keyValueMap.Add(keyIdentification.ID, keyValue);
                    }
                    else if (keyIdentification is IUCKeyIdentificationString)
                    {
                        string value;
                        // String keys start at the first possible value, otherwise at an empty
                        // string.
                        if (keyIdentification is IUCKeyIdentificationPossibleValuesString)
                        {
                            value = (keyIdentification as IUCKeyIdentificationPossibleValuesString).PossibleValues[0].Value;
                        }
                        else
                        {
                            value = "";
                        }
                        var keyValue = new UCKeyValueString(keyIdentification.ID, value).GetInterface();
                        keyValueMap.Add(keyIdentification.ID, keyValue);
                    }
                }
            }
            return keyValueMap;
        }

        #endregion

        /// <summary>
        /// Destructor
        /// </summary>
        ~UCDemoDeviceControlUnified()
        {
            // Runs as a finalizer. It disposes the unified control interface if that interface is
            // disposable, then terminates the data engine; a null unified interface skips both
            // steps.
            if (_unifiedControlIF == null)
            {
                return;
            }
            if (_unifiedControlIF is IDisposable)
            {
                (_unifiedControlIF as IDisposable).Dispose();
            }
            if (_dataEngine == null)
            {
                return;
            }
            _dataEngine.TerminateEngine();
        }

        #region IDeviceControlConnection

        /// <summary>
        /// connection state
        /// </summary>
        public DDKConnectionState ConnectionState
        {
            get { return _ddkConnectionState; }
            protected set { _ddkConnectionState = value; }
        }

        /// <inheritdoc/>
        public event LostCommunicationEventHandler LostCommunication;

        /// <summary>
        /// Raises LostCommunication with the lost-communication message, but only when there is a
        /// subscriber.
        /// </summary>
        private void NotifyDissconnect()
        {
            if (LostCommunication == null)
            {
                return;
            }
            LostCommunication(DeviceControl.Resources.Message.ERROR_LostCommunication);
        }

        /// <summary>
        /// Reads one snapshot per monitor trace from the unified control. With a count of 3, it
        /// calls GetMonitorTraceData for traces 1, 2 and 3, in that order. The list is empty when
        /// the interface lacks monitor trace support or the count is zero or less.
        /// </summary>
        public List<TraceData<IUCMonitorTraceDataInfo>> DequeueMonitorTrace()
        {
            var control = _unifiedControlIF as IUCUnifiedControlMonitorTrace;

            if (control == null)
            {
                return new List<TraceData<IUCMonitorTraceDataInfo>>();
            }
            var data = new List<TraceData<IUCMonitorTraceDataInfo>>();
            for (int i = 1; i <= _monitorTraceCount; i++)
            {
                double[] time;
                double[] chromData;
                IUCMonitorTraceDataInfo traceInfo;
                control.GetMonitorTraceData(_deviceNumber, i, out traceInfo, out chromData, out time);
                data.Add(new TraceData<IUCMonitorTraceDataInfo>(i, traceInfo, chromData, time));
            }

            return data;
        }

        #endregion

        /// <inheritdoc/>
        public DDKRunState DDKRunState
        {
            get;
            set;
        }

        /// <inheritdoc/>
        public bool IsManualRun
        {
            get;
            set;
        }

        /// <summary>
        /// resource interface for identifier
        /// </summary>
        /// <param name="identifier">resourcde identifier</param>
        /// <returns>resource interface</returns>
        private IUCResources GetResources(string identifier)
        {
            // Returns null when the unified control provides no resources, so callers have to
            // check the result.
            var unifiedProvider = _unifiedControlIF as IUCUnifiedControlResourcesProvider;
            if (unifiedProvider == null)
            {
                return null;
            }
            IUCResources resourceStatus;
            unifiedProvider.GetResourceInterface(_deviceNumber, identifier, out resourceStatus);
            return resourceStatus;
        }

        /// <inheritdoc/>
        public IUCKeyValue GetStatusKeyValue(string keyValueID)
        {
            // Reads the raw status property, then lets the response factory replace it for the
            // current demo run state. If the read itself failed, the method returns null whatever
            // value the factory produced.
            var resource = GetResources("status");
            if (resource == null)
            {
                return null;
            }
            IUCKeyValue value;
            var result = resource.GetResourceProperty(keyValueID, out value);
            value = _ucDemoResponseFactory.ChangePropetyValue(_demoRunState, keyValueID, value, _deviceNumber);

            if (result.ResourceResult != EResourceResult.OK)
            {
                // Unavailable also logs a debug message, then falls through to the fatal log like
                // any other failure.
                if (result.ResourceResult == EResourceResult.Unavailable)
                {
                    _logger.LogMessage(EAuditLevel.Debug, DeviceControl.Resources.Message.ERROR_GetPropertyUnavailableNow);
                }
                _logger.LogMessage(EAuditLevel.Abort, String.Format(DeviceControl.Resources.Message.ERROR_FailedToGetProperty, keyValueID));
                return null;
            }
            return value;
        }

        /// <inheritdoc/>
        public bool IsController()
        {
            return _isMasterDevice;
        }

        /// <inheritdoc/>
        public void OnLogError(int nDeviceNum, Calvetix.UniversalControl.Types.ELogErrorCodes nErrorCode, string strErrorMessage, string strENErrorMessage)
        {
            // Only errors for this device's number are handled; all others return at once without
            // being traced.
            if (nDeviceNum != _deviceNumber)
            {
                return;
            }
            _logger.Trace(string.Format("OnLogError {0} called. Message: {1}", nErrorCode, strENErrorMessage));

            // One specific error code is logged only while a sequence is running; outside a
            // sequence it is only traced. Every other code is logged at the level that
            // LogErrorCodeConverter assigns.
            if ((int)nErrorCode == (int)Convert.ToUInt32("8A001006", 16))
            {
                if (!_systemIsInRunningMode)
                {
                    return;
                }
                _logger.LogMessage(LogErrorCodeConverter.ConvertToEAuditLevel(nErrorCode), strErrorMessage);
                return;
            }
            _logger.LogMessage(LogErrorCodeConverter.ConvertToEAuditLevel(nErrorCode), strErrorMessage);
        }

        /// <inheritdoc/>
        public bool IsReadyForRun()
        {
            // All three conditions must hold: DDK connection online, device connection online, and
            // run state idle. Connect sets all three.
            if (_ddkConnectionState != DDKConnectionState.Online ||
                _deviceConnectionState != EDeviceConnectionStates.eOnline ||
                this.DDKRunState != DDKRunState.Idle)
            {
                return false;
            }
            return true;
        }

        /// <inheritdoc/>
        public void InitializeDeviceForRun(IUCInitializeDeviceFlags initializeDeviceFlags)
        {
            // Only the demo state changes; IsDeviceInitializedForRun reports the device ready
            // straight away.
            _demoRunState = DemoRunStatus.Preparing;
        }

        /// <inheritdoc/>
        public bool IsDeviceInitializedForRun()
        {
            return true;
        }

        /// <inheritdoc/>
        public void DownloadMethodSettings(string methodXml, IUCDownloadInfo downloadInformation)
        {
            // A download marks the next run as not manual until StartRun says otherwise. Without a
            // process interface, nothing but the trace message happens.
            _logger.Trace("Download Method Settings, DeviceNumber : " + _deviceNumber.ToString());
            _isManualRun = false;
            if (_processIF != null)
            {
                // The factory sees the method XML before the process interface applies it.
                _ucDemoResponseFactory.SetDownloadMethod(_processIF, methodXml, _deviceNumber);
                _processIF.SetMethodSettings(methodXml);
            }
        }

        /// <summary>
        /// Rebuilds the chromatogram and aux maps on each call, asking the process interface for
        /// the run info of each configured trace number. A trace number repeated within one signal
        /// type makes Dictionary.Add throw.
        /// </summary>
        private void UpdateTraceRunInfo()
        {
            var processChrTrace = _processIF as IUCProcessIFChromTrace;
            var processUvSpectrumTrace = _processIF as IUCProcessIFUVSpectrumTrace;
            var processAuxTrace = _processIF as IUCProcessIFAuxTrace;
            _chromTraceRunInfoMap = new Dictionary<int, IUCChromTraceRunInfo>();
            _auxTraceRunInfoMap = new Dictionary<int, IUCAuxTraceRunInfo>();

            foreach (var settings in _deviceSettings.SignalSettingsList)
            {
                if (settings.Type == SignalType.Chromatogram)
                {
                    IUCChromTraceRunInfo chromTraceRunInfo;
                    processChrTrace.GetChromTraceRunInfo(settings.TraceNum, out chromTraceRunInfo);
                    _chromTraceRunInfoMap.Add(settings.TraceNum, chromTraceRunInfo);
                }
                else if (settings.Type == SignalType.Spectrum)
                {
                    processUvSpectrumTrace.GetUVSpectrumTraceRunInfo(settings.TraceNum, out _spectrumTraceRunInfo);
                }
                else if (settings.Type == SignalType.Aux)
                {
                    IUCAuxTraceRunInfo auxTraceRunInfo;
                    processAuxTrace.GetAuxTraceRunInfo(settings.TraceNum, out auxTraceRunInfo);
                    _auxTraceRunInfoMap.Add(settings.TraceNum, auxTraceRunInfo);
                }
            }
        }

        private void UpdateWavelengthSettings2D()
        {
            // Replaces the chromatogram settings map on each call, using the current signal
            // settings and the method resources.
            _chromatSettingsMap = _ucDemoResponseFactory.CreateChromSettingsMap(_deviceSettings.SignalSettingsList, _processResources, _deviceNumber);
        }

        /// <summary>
        /// All run info has to be set before InitializeForRun, which receives the runtime.
        /// </summary>
        private void UpdateDataEngine(double runtime)
        {
            _logger.Trace("Update DataEngine, DeviceNumber : " + _deviceNumber.ToString());
            _dataEngine.SetSpectrumRunInfo(_spectrumTraceRunInfo);
            _dataEngine.SetChromRunInfo(_chromTraceRunInfoMap, _chromatSettingsMap);
            _dataEngine.SetAuxRunInfo(_auxTraceRunInfoMap);
            _dataEngine.InitializeForRun(runtime);
        }

        /// <inheritdoc/>
        public bool IsReadyForInjection()
        {
            // Only the DDK connection state matters here; run state and device connection state
            // are not checked.
            if (_ddkConnectionState != DDKConnectionState.Online)
            {
                return false;
            }
            return true;
        }

        /// <inheritdoc/>
        public void SystemIsReadyForRun()
        {
        }

        /// <inheritdoc/>
        public void StartRun(bool isManualRun)
        {
            // Only records the flag; the engine picks it up when RunHasBeenTriggered calls Start.
            _isManualRun = isManualRun;
        }

        /// <inheritdoc/>
        public bool PerformInjectionEnabled
        {
            get;
            set;
        }

        /// <inheritdoc/>
        public void PerformInjection(IUCInjectionInfo injectionInfo)
        {
        }

        /// <inheritdoc/>
        public void AcquisitionIsComplete()
        {
            // Returns the demo state to IDLE; GetInstrumentStatus moves it on to
            // PerformTimeProgram while the engine has not reached the end of acquisition.
            _demoRunState = DemoRunStatus.IDLE;
        }

        /// <inheritdoc/>
        public bool IsDeviceRunComplete()
        {
            return true;
        }

        /// <inheritdoc/>
        public void AbortRun()
        {
            // Stops the engine and puts the demo state back to IDLE; the run state value set by
            // RunHasBeenTriggered is left as it is.
            _demoRunState = DemoRunStatus.IDLE;
            _dataEngine.Stop();
        }

        /// <inheritdoc/>
        public void GetAuxTraceData(int traceNumber, out double[] time, out double[] auxData, out IUCAuxTraceDataInfo traceDataInfo)
        {
            _dataEngine.GetAuxTraceData(traceNumber, out time, out auxData, out traceDataInfo);
        }

        /// <inheritdoc/>
        public void SetContorlDeviceRuntime(double runtime)
        {
            _logger.Trace("Set Control Device Runtime, DeviceNumber : " + _deviceNumber.ToString());
            // Needs a process interface that supports device group runtime; otherwise nothing is
            // prepared and the engine keeps its earlier run info. The runtime is set on the
            // process interface first, trace and wavelength info are gathered next, and the engine
            // is initialized last.
            var proceessDeviceGroup = _processIF as IUCProcessDeviceGroupRuntime;
            if (proceessDeviceGroup == null)
            {
                return;
            }
            proceessDeviceGroup.SetDeviceRuntime(runtime);
            UpdateTraceRunInfo();
            UpdateWavelengthSettings2D();
            UpdateDataEngine(runtime);
        }

        /// <inheritdoc/>
        public void RunHasBeenTriggered()
        {
            // The engine runs with the run info last prepared by SetContorlDeviceRuntime, in
            // manual mode if StartRun asked for it.
            _demoRunState = DemoRunStatus.Running;
            _deviceRunState = EDeviceRunStates.eRRun;
            _dataEngine.Start(_isManualRun);
        }

        /// <inheritdoc/>
        public string GetInstrumentStatus(bool isParentStatus)
        {
            // Returns an empty string when the unified control offers no device status.
            var unifiedIF = _unifiedControlIF as IUCUnifiedControlDeviceStatus;
            if (unifiedIF == null)
            {
                return "";
            }
            // The demo state follows the engine: IDLE while acquisition is still going becomes
            // PerformTimeProgram, and PerformTimeProgram at the end of acquisition becomes IDLE.
            // Because the checks run in this order, the state changes at most once per call.
            if (_demoRunState == DemoRunStatus.IDLE && !_dataEngine.EndOfAcuisition)
            {
                _demoRunState = DemoRunStatus.PerformTimeProgram;
            }
            if (_demoRunState == DemoRunStatus.PerformTimeProgram && _dataEngine.EndOfAcuisition)
            {
                _demoRunState = DemoRunStatus.IDLE;
            }

            double elapsedTime = _dataEngine.GetElapsedTime();
            string deviceStatusXml = "";
            // For its own status, it queries this device and passes isParentStatus, which is
            // false, to the factory. For the parent status, it queries the controller's device
            // number and passes _isMasterDevice instead.
            if (!isParentStatus)
            {
                unifiedIF.GetDeviceStatus(_deviceNumber, out deviceStatusXml);
                return _ucDemoResponseFactory.CreateStatusXml(deviceStatusXml, _demoRunState, isParentStatus, elapsedTime, _deviceNumber, _systemControllerDeviceNumber);
            }
            else
            {
                unifiedIF.GetDeviceStatus(_systemControllerDeviceNumber, out deviceStatusXml);
                return _ucDemoResponseFactory.CreateStatusXml(deviceStatusXml, _demoRunState, _isMasterDevice, elapsedTime, _deviceNumber, _systemControllerDeviceNumber);
            }
        }

        /// <inheritdoc/>
        public void UpdateInstrumentStatusXml()
        {
        }

        /// <inheritdoc/>
        public void InitializeDeviceForPreSequencePhase()
        {
        }

        /// <inheritdoc/>
        public bool IsDeviceInitializedForPreSequencePhase()
        {
            return true;
        }

        /// <inheritdoc/>
        public void PerformPreSequencePhase()
        {
            // Enables logging of the error code that OnLogError holds back outside a sequence.
            _systemIsInRunningMode = true;
        }

        /// <inheritdoc/>
        public bool IsPreSequencePhaseComplete()
        {
            return true;
        }

        /// <inheritdoc/>
        public void InitializeDeviceForPostSequencePhase()
        {
        }

        /// <inheritdoc/>
        public bool IsDeviceInitializedForPostSequencePhase()
        {
            return true;
        }

        /// <inheritdoc/>
        public void PerformPostSequencePhase()
        {
            // Stops that error code from being logged again until the next pre-sequence phase.
            _systemIsInRunningMode = false;
        }

        /// <inheritdoc/>
        public bool IsPostSequencePhaseComplete()
        {
            return true;
        }

        /// <inheritdoc/>
        public bool IsSimulationMode { get { return true; } }

        /// <inheritdoc/>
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

        /// <inheritdoc/>
        public bool Connect()
        {
            // Starts the engine, puts both connection states online and both run states idle, and
            // always returns true.
            _dataEngine.InitializeEngine();
            _demoRunState = DemoRunStatus.IDLE;
            _deviceConnectionState = EDeviceConnectionStates.eOnline;
            _ddkConnectionState = DDKConnectionState.Online;
            this.DDKRunState = DDKRunState.Idle;
            return true;
        }

        /// <inheritdoc/>
        public void Disconnect()
        {
            // Terminates the engine, takes both connection states offline, and returns the demo
            // state to NotConnected.
            _dataEngine.TerminateEngine();
            _demoRunState = DemoRunStatus.NotConnected;
            _deviceConnectionState = EDeviceConnectionStates.eOffline;
            this.ConnectionState = DDKConnectionState.Offline;
            this.DDKRunState = DDKRunState.Idle;
        }

        /// <inheritdoc/>
        public void SetControllerDeviceNumber(int controllerDeviceID)
        {
            // GetInstrumentStatus uses this number when it asks for the parent status.
            _systemControllerDeviceNumber = controllerDeviceID;
        }
        #region IDeviceControlDirect

        /// <inheritdoc/>
        public void DoDirectControl(string xmlDirectInfo, bool isSendControllerDevice)
        {
        }

        /// <inheritdoc/>
        public void DoRequestResponse(string xmlRequest, out string xmlResponse, bool isSendControllerDevice)
        {
            // A null or empty request gives an empty response and a warning, and so does a unified
            // control without device control support.
            if (string.IsNullOrEmpty(xmlRequest))
            {
                xmlResponse = "";
                _logger.LogMessage(EAuditLevel.Warning, "No request information at DoRequestResponse.");
                return;
            }
            var control = _unifiedControlIF as IUCUnifiedControlDeviceControl;
            if (control == null)
            {
                _logger.LogMessage(EAuditLevel.Warning, String.Format("UnifiedControl is not support IUCUnifiedControlDeviceControl interface."));
                xmlResponse = "";
                return;
            }

            control.DoRequestResponse(_deviceNumber, xmlRequest, out xmlResponse);
            // The factory builds the returned XML from both the request and the unified control's
            // raw response.
            xmlResponse = _ucDemoResponseFactory.CreateResponseXml(xmlRequest, xmlResponse, _deviceNumber);
        }

        #endregion

        /// <inheritdoc/>
        public bool SetProperty(string identifer, IUCKeyValue setValue)
        {
            // Accepts any value and returns true without storing it.
            return true;
        }

        /// <inheritdoc/>
        public IUCKeyValue GetProperty(string identifer, string resourceID)
        {
            // Always returns null, whatever the identifier and resource.
            return null;
        }

        /// <inheritdoc/>
        public void GetUVSpectrumRunTraceData(int traceNumber, out IUCUVSpectra[] uvSpectraArray, out IUCUVSpectrumTraceDataInfo traceDataInfo)
        {
            // Passes straight through to the data engine, which holds the spectra of the current
            // run.
            _dataEngine.GetUVSpectrumRunTraceData(traceNumber, out uvSpectraArray, out traceDataInfo);
        }

        /// <inheritdoc/>
        public void GetChromTraceData(int traceNumber, out double[] time, out double[] chromData, out IUCChromTraceDataInfo traceDataInfo)
        {
            // Passes straight through to the data engine, which holds the chromatogram data of the
            // current run.
            _dataEngine.GetChromTraceData(traceNumber, out time, out chromData, out traceDataInfo);
        }

        /// <summary>
        /// Gives the unified control interface as an untyped object, unlike the protected, typed
        /// UnifiedControlIF.
        /// </summary>
        public object unifiedControlIF
        {
            get { return _unifiedControlIF; }
        }
    }
}

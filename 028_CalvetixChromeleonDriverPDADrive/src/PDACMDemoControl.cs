/*
 * Simulates a PDA detector without hardware. It builds the config, control and process interfaces
 * from the DDK configuration string, fills an in-memory key/value store with defaults taken from
 * the resource descriptions, and lets a demo data engine produce chromatogram and spectrum data.
 * The constructor must finish first, because every later call uses those interfaces. Connect and
 * Disconnect start and stop the engine and switch the connection state. DownloadMethodSettings
 * pushes a method into the process interface and then refreshes the lamp, trace run info,
 * wavelength settings and engine in that order. Most sequence and system-check members do nothing
 * or return fixed answers.
 */
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.CMDriver.Simulation;
using Calvetix.ChromeleonDriver.CMDriver.SystemCheck;
using Calvetix.ChromeleonDriver.DataHelper;
using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.InstrumentDomain;
using Calvetix.ChromeleonDriver.PDA.Driver.Resources;
using System;
using System.Collections.Generic;

namespace Calvetix.ChromeleonDriver.PDA.Driver
{
    class PDACMDemoControl :IPDACMControl, ISystemCheckControl
    {
        /// <summary>
        /// Store keys join a resource string and a key id, so resource string R with key K gives
        /// "R.K".
        /// </summary>
        private static readonly string IDFormat = "{0}.{1}";
        /// <summary>
        /// Chromatogram trace numbers below 9 use a per-channel key, so trace 3 gives
        /// "WavelengthSetting2D_Ch3". Trace 9 and above use the reference wavelength key instead.
        /// </summary>
        private static readonly string _wavelengthIDFormat = "WavelengthSetting2D_Ch{0}";
        private static readonly string _referenceWavelengthID = "ReferenceWavelength";
        private readonly string _instrumnentName;
        private readonly DDKConfig _config;
        private readonly IUCConfigIFBase _configIF;
        private readonly IUCControlIFBase _controlIF;
        private readonly DriverLogger _logger;
        /// <summary>
        /// Built once in the constructor and then only read, by GetProperty. SetProperty never
        /// writes into it.
        /// </summary>
        private readonly Dictionary<string, IUCKeyValue> _keyValueStore;
        private readonly IUCProcessIFMethod _processIF;
        private readonly IUCResources _processResources;
        private readonly DemoDataEnginePDA _dataEngine;

        /// <summary>
        /// Changed only by Connect and Disconnect; IsReadyForRun and IsReadyForInjection require
        /// Online.
        /// </summary>
        private DDKConnectionState _ddkConnectionState;
        private StatusDescriptions _status;

        public event LostCommunicationEventHandler LostCommunication;

        /// <summary>
        /// Raises LostCommunication with the lost-communication message, or does nothing when no
        /// handler is attached.
        /// </summary>
        private void NotifyDissconnect()
        {
            if (LostCommunication == null)
            {
                return;
            }
            LostCommunication(Message.ERROR_LostCommunication);
        }
        /// <summary>
        /// Rebuilt on each method download. Maps trace number to chromatogram run info, which is
        /// handed to the data engine together with the wavelength map.
        /// </summary>
        private Dictionary<int, IUCChromTraceRunInfo> _chromTraceRunInfoMap;
        /// <summary>
        /// Holds the run info of the last Spectrum signal in the signal list. It is not cleared, so
        /// a download with no spectrum signal keeps the previous value, which starts as null.
        /// </summary>
        private IUCUVSpectrumTraceRunInfo _spectrumTraceRunInfo;
        /// <summary>
        /// Maps trace number to wavelength property, only for chromatogram traces whose key the
        /// method resources return with an OK result.
        /// </summary>
        private Dictionary<int, IUCKeyValue> _wavelengthSettings2DMap;
        /// <summary>
        /// Starts as Standby; only StartRun changes it, to Run.
        /// </summary>
        private EDeviceRunStates _deviceRunState = EDeviceRunStates.eRStandby;

        // lamp on/off property(backward compatible)
        private IUCKeyValueInt _lampMode = new RCKeyValueInt("Lamp", 0).GetInterface();
        /// <summary>
        /// Kept in step with _lampMode by SetProperty: 1 for any nonzero lamp mode, 0 otherwise.
        /// </summary>
        private IUCKeyValueInt _lightStatus = new RCKeyValueInt("LightStatus", 0).GetInterface();

        public PDACMDemoControl(
            string instrumentName,
            string configuration,
            DriverLogger logger)
        {
            // Order matters below: the control interface copies its connection info from the
            // config interface, and the process resources and key/value store read from interfaces
            // created just before them. Each Create method logs and returns null when the CBM
            // configuration is empty.
            _instrumnentName = instrumentName;
            _logger = logger;

            _config = new DDKConfig(configuration);
            _configIF = CreateConfigIF(_config);
            _controlIF = CreateControlIF(_config, _configIF);
            _processIF = CreateProcessIF(_config);
            _processResources = CreateProcessResource();

            _ddkConnectionState = DDKConnectionState.Offline;
            DDKRunState = DDKRunState.Idle;
            var descriptions = CreateDescriptions(_controlIF);
            _keyValueStore = CreateKeyValues(descriptions);
            _status = StatusDescriptions.NotConnected;

            _dataEngine = new DemoDataEnginePDA();
        }

        /// <summary>
        /// Creates the config interface for the configured module through a creator keyed by the
        /// package key, then loads the CBM configuration XML into it.
        /// </summary>
        private IUCConfigIFBase CreateConfigIF(DDKConfig config)
        {
            string configuration = config.DeviceSettings.CBMConfiguration;
            if (string.IsNullOrEmpty(configuration))
            {
                _logger.LogMessage(EAuditLevel.Abort, Message.ERROR_InvalidDDKConfig);
                return null;
            }

            Infrastructure.RCCreator creator = new Infrastructure.RCCreator(config.PackageKey);
            IUCConfigIFBase thisconfigIF = creator.CreateConfigIF(config.DeviceSettings.ModuleID) as IUCConfigIFBase;
            thisconfigIF.SetConfigSettings(configuration);

            return thisconfigIF;
        }

        /// <summary>
        /// Creates the control interface the same way, loads the configuration, and passes it the
        /// program data directory and instrument name. It then copies the connection info from the
        /// config interface, so that interface must already exist.
        /// </summary>
        private IUCControlIFBase CreateControlIF(DDKConfig config, IUCConfigIFBase configIF)
        {
            string configuration = config.DeviceSettings.CBMConfiguration;
            if (string.IsNullOrEmpty(configuration))
            {
                _logger.LogMessage(EAuditLevel.Abort, Message.ERROR_InvalidDDKConfig);
                return null;
            }

            Infrastructure.RCCreator creator = new Infrastructure.RCCreator(config.PackageKey);
            IUCControlIFBase controlIF = creator.CreateControlIF(config.DeviceSettings.ModuleID) as IUCControlIFBase;

            controlIF.SetConfigSettings(configuration);
            controlIF.SetInstrumentInfo(CMDriverSetting.ProgramDataDirectoryPath, _instrumnentName);

            IUCConnectionInfo connectionInfo;
            configIF.GetConnectionInfo(out connectionInfo);
            controlIF.SetConnectionInfo(connectionInfo);

            return controlIF;
        }

        /// <summary>
        /// After loading the configuration, reads the default method and applies it, so method
        /// resources hold values before any download.
        /// </summary>
        private IUCProcessIFMethod CreateProcessIF(DDKConfig ddkConfig)
        {
            string configuration = ddkConfig.DeviceSettings.CBMConfiguration;
            if (string.IsNullOrEmpty(configuration))
            {
                _logger.LogMessage(EAuditLevel.Abort, Message.ERROR_InvalidDDKConfig);
                return null;
            }

            Infrastructure.RCCreator creator = new Infrastructure.RCCreator(ddkConfig.PackageKey);
            IUCProcessIFMethod thisprocessIF = creator.CreateProcessIF(ddkConfig.DeviceSettings.ModuleID) as IUCProcessIFMethod;
            thisprocessIF.SetConfigSettings(configuration);

            // set default method
            string defaultMethodXml;
            thisprocessIF.GetDefaultMethodSettings(out defaultMethodXml);
            thisprocessIF.SetMethodSettings(defaultMethodXml);

            return thisprocessIF;
        }

        /// <summary>
        /// Fetches the Method resource from the process interface. UpdateLampPropertyFromMethod and
        /// UpdateWavelengthSettings2D read current method values through it.
        /// </summary>
        private IUCResources CreateProcessResource()
        {
            var resourceProvider = _processIF as IUCResourcesProvider;
            IUCResources thisprocessResource;
            resourceProvider.GetResourceInterface(RCResourceIdentifierExt.ToStringExt(RCResourceIdentifier.Method), out thisprocessResource);
            return thisprocessResource;
        }

        /// <summary>
        /// Fetches the Config, Method, Status and SystemCheck resources from the control interface
        /// and casts each to its description interface. Each is keyed by its identifier for
        /// CreateKeyValues.
        /// </summary>
        private Dictionary<RCResourceIdentifier, IUCResourceDescriptions> CreateDescriptions(IUCControlIFBase controlIF)
        {
            var resourceProvider = _controlIF as IUCResourcesProvider;
            IUCResources generalPropertyResource;
            resourceProvider.GetResourceInterface(RCResourceIdentifierExt.ToStringExt(RCResourceIdentifier.Config), out generalPropertyResource);
            IUCResources lampResource;
            resourceProvider.GetResourceInterface(RCResourceIdentifierExt.ToStringExt(RCResourceIdentifier.Method), out lampResource);
            IUCResources monitorChannelResource;
            resourceProvider.GetResourceInterface(RCResourceIdentifierExt.ToStringExt(RCResourceIdentifier.Status), out monitorChannelResource);
            IUCResources wavelengthSetting2DResource;
            resourceProvider.GetResourceInterface(RCResourceIdentifierExt.ToStringExt(RCResourceIdentifier.SystemCheck), out wavelengthSetting2DResource);

            return new Dictionary<RCResourceIdentifier, IUCResourceDescriptions>()
            {
                { RCResourceIdentifier.Config, generalPropertyResource as IUCResourceDescriptions },
                { RCResourceIdentifier.Method, lampResource as IUCResourceDescriptions },
                { RCResourceIdentifier.Status, monitorChannelResource as IUCResourceDescriptions },
                { RCResourceIdentifier.SystemCheck, wavelengthSetting2DResource as IUCResourceDescriptions }
            };
        }

        /// <summary>
        /// Disposes the config and control interfaces when they are disposable, then terminates the
        /// data engine if one was created.
        /// </summary>
        ~PDACMDemoControl()
        {
            if (_configIF is IDisposable)
                (_configIF as IDisposable).Dispose();
            if (_controlIF is IDisposable)
                (_controlIF as IDisposable).Dispose();
            if (_dataEngine == null)
            {
                return;
            }
            _dataEngine.TerminateEngine();
        }

        /// <summary>
        /// For each resource and each key description, adds a start value under "resource.key"
        /// chosen by the key's type. A key that supplies a default uses it, and bool starts false.
        /// Int and double use the limit minimum, else the first possible value, else 1; string uses
        /// the first possible value, else empty. Keys of other types are skipped, and a repeated
        /// key makes Add throw.
        /// </summary>
        private Dictionary<string, IUCKeyValue> CreateKeyValues(
            Dictionary<RCResourceIdentifier, IUCResourceDescriptions> descriptionMap)
        {
            var keyValueMap = new Dictionary<string, IUCKeyValue>();

            foreach (var resource in descriptionMap)
            {
                var ids = resource.Value.GetResourceDescriptions(RCResourceIdentifierExt.ToStringExt(resource.Key));
                foreach (var id in ids)
                {
                    if (id is IUCKeyIdentificationDefault)
                    {
                        IUCKeyIdentificationDefault idDef = id as IUCKeyIdentificationDefault;
                        var val = idDef.CreateDefaultValue();
                        keyValueMap.Add(string.Format(IDFormat,
                            RCResourceIdentifierExt.ToStringExt(resource.Key), id.ID), val);
                    }
                    else if (id is IUCKeyIdentificationBool)
                    {
                        var val = new RCKeyValueBool(id.ID, false).GetInterface();
                        keyValueMap.Add(string.Format(IDFormat,
                            RCResourceIdentifierExt.ToStringExt(resource.Key), id.ID), val);
                    }
                    else if (id is IUCKeyIdentificationInt)
                    {
                        int initVal;
                        if (id is IUCKeyIdentificationLimitInt)
                        {
                            IUCKeyIdentificationLimitInt idLim = id as IUCKeyIdentificationLimitInt;
                            // A limited key starts at its minimum, so an int limited to 190..800
                            // starts at 190.
                            initVal = idLim.MinValue;
                        }
                        else if (id is IUCKeyIdentificationPossibleValuesInt)
                        {
                            IUCKeyIdentificationPossibleValuesInt idPossVal = id as IUCKeyIdentificationPossibleValuesInt;
                            // The first allowed value becomes the start value.
                            initVal = idPossVal.PossibleValues[0];
                        }
                        else
                        {
                            initVal = 1;
                        }
                        var val = new RCKeyValueInt(id.ID, initVal).GetInterface();
                        keyValueMap.Add(string.Format(IDFormat,
                            RCResourceIdentifierExt.ToStringExt(resource.Key), id.ID), val);
                    }
                    else if (id is IUCKeyIdentificationDouble)
                    {
                        double initVal;
                        if (id is IUCKeyIdentificationLimitDouble)
                        {
                            IUCKeyIdentificationLimitDouble idLim = id as IUCKeyIdentificationLimitDouble;
                            initVal = idLim.MinValue;
                        }
                        else if (id is IUCKeyIdentificationPossibleValuesDouble)
                        {
                            IUCKeyIdentificationPossibleValuesDouble idPossVal = id as IUCKeyIdentificationPossibleValuesDouble;
                            initVal = idPossVal.PossibleValues[0];
                        }
                        else
                        {
                            initVal = 1;
                        }
                        var val = new RCKeyValueDouble(id.ID, initVal).GetInterface();
                        keyValueMap.Add(string.Format(IDFormat,
                            RCResourceIdentifierExt.ToStringExt(resource.Key), id.ID), val);
                    }
                    else if (id is IUCKeyIdentificationString)
                    {
                        string initVal;
                        if (id is IUCKeyIdentificationPossibleValuesString)
                        {
                            IUCKeyIdentificationPossibleValuesString idPossVal = id as IUCKeyIdentificationPossibleValuesString;
                            initVal = idPossVal.PossibleValues[0].Value;
                        }
                        else
                        {
                            initVal = "";
                        }
                        var val = new RCKeyValueString(id.ID, initVal).GetInterface();
                        keyValueMap.Add(string.Format(IDFormat,
                            RCResourceIdentifierExt.ToStringExt(resource.Key), id.ID), val);
                    }
                }
            }

            return keyValueMap;
        }

        /// <summary>
        /// Starts the demo engine and goes online with Ready status. It returns true every time,
        /// since no device is contacted.
        /// </summary>
        public bool Connect()
        {
            _dataEngine.InitializeEngine();
            _ddkConnectionState = DDKConnectionState.Online;
            DDKRunState = DDKRunState.Idle;
            _status = StatusDescriptions.Ready;
            return true;
        }

        /// <summary>
        /// Stops the engine and goes offline with NotConnected status, resetting the DDK run state
        /// to Idle.
        /// </summary>
        public void Disconnect()
        {
            _dataEngine.TerminateEngine();
            _ddkConnectionState = DDKConnectionState.Offline;
            _status = StatusDescriptions.NotConnected;
            DDKRunState = DDKRunState.Idle;
        }

        public EDeviceRunStates DeviceRunState => _deviceRunState;

        public bool IsManualRun { get; set; }

        /// <summary>
        /// Status becomes Standby before the method is applied. The updates run in this order
        /// because UpdateDataEngine hands the engine the trace and wavelength maps the two calls
        /// before it have just rebuilt. It returns true in every case.
        /// </summary>
        public bool DownloadMethodSettings(string methodXml, IUCDownloadInfo downloadInformation)
        {
            _status = StatusDescriptions.Standby;

            _processIF.SetMethodSettings(methodXml);
            UpdateLampPropertyFromMethod();
            UpdateTracuRunInfo();
            UpdateWavelengthSettings2D();
            UpdateDataEngine();

            return true;
        }

        /// <summary>
        /// Reads the Lamp value now in the method resources and routes it through SetProperty, so
        /// _lampMode and _lightStatus follow the downloaded method.
        /// </summary>
        private void UpdateLampPropertyFromMethod()
        {
            IUCKeyValue lampModeProperty;
            _processResources.GetResourceProperty(_lampMode.ID, out lampModeProperty);
            SetProperty(RCResourceIdentifier.Method, lampModeProperty);
        }

        /// <summary>
        /// Chromatogram signals add their run info under their trace number, and a trace number
        /// listed twice makes Add throw. Each spectrum signal overwrites the single spectrum run
        /// info, so the last one wins.
        /// </summary>
        private void UpdateTracuRunInfo()
        {
            IUCProcessIFChromTrace chromTraceProcess = _processIF as IUCProcessIFChromTrace;
            IUCProcessIFUVSpectrumTrace uvSpectrumTraceProcess = _processIF as IUCProcessIFUVSpectrumTrace;
            _chromTraceRunInfoMap = new Dictionary<int, IUCChromTraceRunInfo>();

            foreach (var signalSetting in _config.DeviceSettings.SignalSettingsList)
            {
                if (signalSetting.Type == SignalType.Chromatogram)
                {
                    IUCChromTraceRunInfo trace;
                    chromTraceProcess.GetChromTraceRunInfo(signalSetting.TraceNum, out trace);
                    _chromTraceRunInfoMap.Add(signalSetting.TraceNum, trace);
                }
                else if (signalSetting.Type == SignalType.Spectrum)
                {
                    uvSpectrumTraceProcess.GetUVSpectrumTraceRunInfo(signalSetting.TraceNum, out _spectrumTraceRunInfo);
                }
            }
        }

        private void UpdateWavelengthSettings2D()
        {
            _wavelengthSettings2DMap = new Dictionary<int, IUCKeyValue>();
            foreach (var signalSetting in _config.DeviceSettings.SignalSettingsList)
            {
                if (signalSetting.Type == SignalType.Chromatogram)
                {
                    // Trace 2 reads "WavelengthSetting2D_Ch2" and trace 9 reads
                    // "ReferenceWavelength".
                    string id = signalSetting.TraceNum < 9 ?
                        string.Format(_wavelengthIDFormat, signalSetting.TraceNum) : _referenceWavelengthID;

                    IUCKeyValue property;
                    // A trace whose key is not found with an OK result is left out of the map
                    // rather than failing the download.
                    if (_processResources.GetResourceProperty(
                        id, out property).ResourceResult == EResourceResult.OK)
                    {
                        _wavelengthSettings2DMap.Add(signalSetting.TraceNum, property);
                    }
                }
            }
        }

        /// <summary>
        /// Both kinds of run info must be set before InitializeForRun prepares the engine for the
        /// next run.
        /// </summary>
        private void UpdateDataEngine()
        {
            _dataEngine.SetSpectrumRunInfo(_spectrumTraceRunInfo);
            _dataEngine.SetChromRunInfo(_chromTraceRunInfoMap, _wavelengthSettings2DMap);
            _dataEngine.InitializeForRun();
        }

        /// <summary>
        /// Ready only when online and the DDK run state is Idle. That state is set from outside
        /// through the public property, and Connect and Disconnect reset it to Idle.
        /// </summary>
        public bool IsReadyForRun()
        {
            if (_ddkConnectionState != DDKConnectionState.Online)
            {
                return false;
            }
            if (DDKRunState != DDKRunState.Idle)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Injection needs only the connection, not an idle run state.
        /// </summary>
        public bool IsReadyForInjection()
        {
            if (_ddkConnectionState != DDKConnectionState.Online)
            {
                return false;
            }
            return true;
        }

        public void SystemIsReadyForRun()
        {
        }

        public void AcquisitionIsComplete()
        {
            _status = StatusDescriptions.Ready;
        }

        /// <summary>
        /// Run preparation has nothing to do here, and the checks below report done at once, so the
        /// run sequence is never held waiting.
        /// </summary>
        public void InitializeDeviceForRun(IUCInitializeDeviceFlags initializeDeviceFlags)
        {
        }

        public bool IsDeviceInitializedForRun()
        {
            return true;
        }

        public bool IsDeviceRunComplete()
        {
            return true;
        }

        public void StartRun(bool isManualRun)
        {
            _status = StatusDescriptions.Running;
            _deviceRunState = EDeviceRunStates.eRRun;
            // Run data is produced by the demo engine after this point; AbortRun stops it, but
            // _deviceRunState stays eRRun.
            _dataEngine.Start(isManualRun);
        }

        public void AbortRun()
        {
            _status = StatusDescriptions.Ready;
            _dataEngine.Stop();
        }

        /// <summary>
        /// These pass-throughs return whatever the engine produces for the traces set up by the
        /// last download.
        /// </summary>
        public void GetChromTraceData(
            int traceNumber,
            out double[] time,
            out double[] chromData,
            out IUCChromTraceDataInfo traceDataInfo)
        {
            _dataEngine.GetChromTraceData(traceNumber, out time, out chromData, out traceDataInfo);
        }

        public void GetUVSpectrumRunTraceData(
            int traceNumber,
            out IUCUVSpectra[] uvSpectraArray,
            out IUCUVSpectrumTraceDataInfo traceDataInfo)
        {
            _dataEngine.GetUVSpectrumRunTraceData(traceNumber, out uvSpectraArray, out traceDataInfo);
        }

        /// <summary>
        /// Pre- and post-sequence phases have no work in the demo, and every check reports
        /// completion immediately.
        /// </summary>
        public void InitializeDeviceForPreSequencePhase()
        {
        }

        public bool IsDeviceInitializedForPreSequencePhase()
        {
            return true;
        }

        public void PerformPreSequencePhase()
        {
        }

        public bool IsPreSequencePhaseComplete()
        {
            return true;
        }

        public void InitializeDeviceForPostSequencePhase()
        {
        }

        public bool IsDeviceInitializedForPostSequencePhase()
        {
            return true;
        }

        public void PerformPostSequencePhase()
        {
        }

        public bool IsPostSequencePhaseComplete()
        {
            return true;
        }

        public DDKConnectionState ConnectionState => _ddkConnectionState;

        public DDKRunState DDKRunState { get; set; }

        /// <summary>
        /// resourceID is not consulted. A Lamp value sets _lampMode and derives _lightStatus, so 2
        /// gives light 1 and 0 gives light 0. Any other key is ignored and still reports true.
        /// </summary>
        public bool SetProperty(RCResourceIdentifier resourceID, IUCKeyValue value)
        {
            // Only Lamp property is settable
            if (value.ID == _lampMode.ID)
            {
                IUCKeyValueInt keyVal = value as IUCKeyValueInt;
                _lampMode.Value = keyVal.Value;
                _lightStatus.Value = (keyVal.Value == 0 ? 0 : 1);
            }

            return true;
        }

        /// <summary>
        /// Lamp and LightStatus are answered as fresh copies of the live fields under any resource
        /// ID. Every other key is looked up as "resource.key" in the start-value store and returns
        /// null when absent.
        /// </summary>
        public IUCKeyValue GetProperty(RCResourceIdentifier resourceID, string rcKey)
        {
            if (rcKey == _lampMode.ID)
            {
                // Backward compatible 
                return new RCKeyValueInt(_lampMode.ID, _lampMode.Value).GetInterface();
            }
            else if (rcKey == _lightStatus.ID)
            {
                // Backward compatible 
                return new RCKeyValueInt(_lightStatus.ID, _lightStatus.Value).GetInterface();
            }

            string key = string.Format(IDFormat, RCResourceIdentifierExt.ToStringExt(resourceID), rcKey);
            if (!_keyValueStore.ContainsKey(key))
            {
                return null;
            }
            return _keyValueStore[key];
        }

        /// <summary>
        /// Moves through NotConnected, Ready, Standby and Running, driven by connect, download, run
        /// start, abort and acquisition completion.
        /// </summary>
        public StatusDescriptions GetStatus()
        {
            return _status;
        }

        public void ClearError()
        {
            // nop
        }

        public void FlushMonitorTrace()
        {
        }

        /// <summary>
        /// System check is not available in simulation: starting and aborting do nothing, and the
        /// state stays Idle.
        /// </summary>
        public void StartSystemCheck()
        {
        }

        public void AbortSystemCheck()
        {
        }

        public SystemCheckState GetSystemCheckState()
        {
            return SystemCheckState.Idle;
        }

        /// <summary>
        /// Logs the not-in-simulation message at Abort level on every call and refuses, so no
        /// system check can begin.
        /// </summary>
        public bool IsReadyForSystemCheck()
        {
            _logger.LogMessage(EAuditLevel.Abort, Message.ERROR_SystemCheckInSimulationMode);
            return false;
        }

        public void SetSystemCheckOption(CMSystemCheckOptionData option)
        {
        }

        /// <summary>
        /// Null status and an empty result, since no system check ever runs.
        /// </summary>
        public CMSystemCheckStatusData GetSystemCheckStatus()
        {
            return null;
        }

        public string GetSystemCheckResult()
        {
            return string.Empty;
        }
    }
}

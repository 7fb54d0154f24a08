/*
 * Simulates a chromatography device for a driver host. It answers the sequence, connection,
 * direct-control and trace-acquisition calls with values and XML produced by a demo response
 * factory, and with trace data from a demo data engine, instead of talking to hardware. The
 * constructor builds a process interface from the device configuration and reads resource
 * descriptions from the unified control interface. It turns those descriptions into default key
 * values and uses them to seed the response factory. A private demo run state moves from
 * NotConnected to IDLE, Preparing, Running and PerformTimeProgram as Connect,
 * InitializeDeviceForRun, RunHasBeenTriggered, AcquisitionIsComplete or AbortRun, and
 * GetInstrumentStatus are called; the factory receives that state so status values and XML follow
 * it. SetContorlDeviceRuntime loads trace run info and chromatogram settings into the engine
 * before RunHasBeenTriggered starts it, and the trace getters then read from the engine.
 */
using System;
using System.Collections.Generic;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.ChromeleonGCDriver.DeviceControl.Simulation;
using Calvetix.UniversalControl.Types;

namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    /// <summary>
    /// Implements the host's sequence, connection, direct-control, chromatogram-trace and
    /// UV-spectrum-trace contracts on one object, so a single instance serves every call the host
    /// makes for one device number.
    /// </summary>
    public class UCDemoDeviceControlUnified : IDeviceControlSequence, IDeviceControlConnection, IDeviceControlDirectUnified, IDeviceControlRunChromTrace, IDeviceControlRunUVSpectrum
    {
        /// <summary>
        /// Read-only views of the injected unified control interface, the logger and the device
        /// number, for use by derived classes.
        /// </summary>
        protected IUCUnifiedControlIFBase UnifiedControlIF => _unifiedControlIF;
        protected DriverLogger Logger => _logger;
        protected int DeviceNumber => _deviceNumber;

        //変数
        private string _instrumentName;

        /// <summary>
        /// IsReadyForRun checks this device-side state together with the driver-side
        /// _ddkConnectionState; Connect and Disconnect switch both of them together.
        /// </summary>
        private EDeviceConnectionStates _deviceConnectionState = EDeviceConnectionStates.eOffline;
        public event RunStateEventHandler SetDeviceRunStateEvent;

        /// <summary>
        /// Returned by IsController and passed as the parent flag when GetInstrumentStatus builds
        /// the parent status.
        /// </summary>
        private bool _isMasterDevice;

        private int _deviceNumber;
        /// <summary>
        /// Starts equal to this device's own number and is replaced by SetControllerDeviceNumber;
        /// GetInstrumentStatus reads the parent status XML from this number.
        /// </summary>
        private int _systemControllerDeviceNumber;
        /// <summary>
        /// Number of monitor traces that DequeueMonitorTrace polls, numbered from 1 up to this
        /// value.
        /// </summary>
        private int _monitorTraceCount;

        private readonly IUCUnifiedControlIFBase _unifiedControlIF;
        private readonly DriverLogger _logger;

        private DDKConnectionState _ddkConnectionState;

        /// <summary>
        /// Set to eRRun by RunHasBeenTriggered; the DeviceRunState property reads and writes this
        /// field directly.
        /// </summary>
        private Calvetix.UniversalControl.Types.EDeviceRunStates _deviceRunState;

        /// <summary>
        /// Produces the simulated property values, status XML, responses and chromatogram settings;
        /// every such call passes the device number so one factory can serve several devices.
        /// </summary>
        private IUCDemoResponseFactory _ucDemoResponseFactory;
        /// <summary>
        /// Generates the simulated trace data; created once per instance for this device number and
        /// started, stopped and terminated by the run and connection methods.
        /// </summary>
        private readonly DemoDataEngine _dataEngine;

        private IDeviceSettings _deviceSettings;
        private string _packageKey;
        private readonly IUCProcessIFMethod _processIF;
        private readonly IUCResources _processResources;
        /// <summary>
        /// Simulated run phase. It is handed to the factory by GetStatusKeyValue and
        /// GetInstrumentStatus, and GetInstrumentStatus also advances it.
        /// </summary>
        private DemoRunStatus _demoRunState;

        #region Constructor

        /// <summary>
        /// Order matters here: the logger and settings are assigned before CreateProcessIF, which
        /// reads both, and _processIF is set before CreateProcessResource, which casts it. The
        /// descriptions are then turned into defaults before the factory is initialized with them.
        /// </summary>
        public UCDemoDeviceControlUnified(
            string instrumentName,
            IUCUnifiedControlIFBase unifiedControlIF,
            int deviceNumber,
            int monitorTraceCount,
            bool isMasterDevice,
            IDeviceReadyCheck deviceReadyCheck,
            IUCDemoResponseFactory ucDemoResponseFactory,
            IDeviceSettings deviceSettings,
            string packageKey,
            IActionBeforeLogging action
            )
        {
            _instrumentName = instrumentName;
            _unifiedControlIF = unifiedControlIF;
            _deviceNumber = deviceNumber;
            _systemControllerDeviceNumber = deviceNumber;
            _monitorTraceCount = monitorTraceCount;
            _isMasterDevice = isMasterDevice;
            // The logger's name combines the instrument name with the device number, so entries
            // from several demo devices of one instrument can be told apart.
            _logger = new DriverLogger(this, $"{instrumentName}_DemoDeviceNumber: {deviceNumber}", action);

            _ddkConnectionState = DDKConnectionState.Offline;
            this._ucDemoResponseFactory = ucDemoResponseFactory;
            this._deviceSettings = deviceSettings;
            this._packageKey = packageKey;
            this._processIF = CreateProcessIF();
            this._processResources = CreateProcessResource();
            var descriptions = CreateDescriptions();
            var keyValues = CreateKeyValues(descriptions);
            // Seeds the response factory with a default value for every key ID this device's
            // resources describe, so simulated reads have a starting value.
            _ucDemoResponseFactory.InitializeDemoResponse(keyValues, deviceNumber);
            _dataEngine = new DemoDataEngine(_deviceNumber);

            // A new instance starts idle but not connected; Connect is what moves the demo state
            // to IDLE and both connection states online.
            this.DDKRunState = DDKRunState.Idle;
            this._demoRunState = DemoRunStatus.NotConnected;

        }

        /// <summary>
        /// Builds the method-processing interface for the configured module, applies the
        /// configuration string, then reads the default method settings and writes them back. This
        /// gives the interface a usable method before any download arrives.
        /// </summary>
        private IUCProcessIFMethod CreateProcessIF()
        {
            var configSettings = _deviceSettings.CBMConfiguration;
            // With no configuration the method returns null, and CreateProcessResource,
            // DownloadMethodSettings and SetContorlDeviceRuntime then leave the process interface out.
            if (string.IsNullOrEmpty(configSettings))
            {
                _logger.LogMessage(EAuditLevel.Error, Resources.Message.ERROR_InvalidDDKConfig);
                return null;
            }

            // The creator is keyed by the package key, and the interface is chosen by the module
            // ID from the device settings.
            var creator = new UCCreator(_packageKey);
            var processIF = creator.CreateProcessIF(this._deviceSettings.ModuleID) as IUCProcessIFMethod;
            processIF.SetConfigSettings(configSettings);
            string defaultMethodSettings;
            processIF.GetDefaultMethodSettings(out defaultMethodSettings);
            processIF.SetMethodSettings(defaultMethodSettings);

            return processIF;
        }

        /// <summary>
        /// Returns the method resource of the process interface, or null when that interface is
        /// null or does not provide resources; UpdateWavelengthSettings2D passes this result to the
        /// factory.
        /// </summary>
        private IUCResources CreateProcessResource()
        {
            var providerIF = this._processIF as IUCResourcesProvider;
            if (providerIF == null) return null;
            IUCResources result;
            providerIF.GetResourceInterface(UCResourceIdentifier.Method.ToStringExt(), out result);
            return result;
        }

        /// <summary>
        /// Fetches the Status, Method, Config and Pretreatment resources for this device number. A
        /// resource that does not implement IUCResourceDescriptions is stored as null and is
        /// skipped by CreateKeyValues.
        /// </summary>
        private Dictionary<UCResourceIdentifier, IUCResourceDescriptions> CreateDescriptions()
        {

            var providerIF = this._unifiedControlIF as IUCUnifiedControlResourcesProvider;
            IUCResources status;
            providerIF.GetResourceInterface(this._deviceNumber, UCResourceIdentifier.Status.ToStringExt(), out status);

            IUCResources wavelenght;
            providerIF.GetResourceInterface(this._deviceNumber, UCResourceIdentifier.Method.ToStringExt(), out wavelenght);
            IUCResources option;
            providerIF.GetResourceInterface(this._deviceNumber, UCResourceIdentifier.Config.ToStringExt(), out option);
            IUCResources ptLamp;
            providerIF.GetResourceInterface(this._deviceNumber, UCResourceIdentifier.Pretreatment.ToStringExt(), out ptLamp);

            return new Dictionary<UCResourceIdentifier, IUCResourceDescriptions>()
            {
                { UCResourceIdentifier.Status, status as IUCResourceDescriptions },
                { UCResourceIdentifier.Method, wavelenght as IUCResourceDescriptions },
                { UCResourceIdentifier.Config, option as IUCResourceDescriptions },
                { UCResourceIdentifier.Pretreatment, ptLamp as IUCResourceDescriptions }
            };
        }

        /// <summary>
        /// Builds one default value per key ID across all described resources. A key's own default
        /// is used when it has one; otherwise the default comes from the key's type and
        /// constraints. Items matching none of the handled identification types get no entry.
        /// </summary>
        private Dictionary<string, IUCKeyValue> CreateKeyValues(Dictionary<UCResourceIdentifier, IUCResourceDescriptions> descriptionMap)
        {
            var result = new Dictionary<string, IUCKeyValue>();
            foreach (var description in descriptionMap)
            {
                if (description.Value != null)
                {
                    var descriptions = description.Value.GetResourceDescriptions(description.Key.ToStringExt());
                    foreach (var item in descriptions)
                    {
                        // When an ID has already been added from an earlier resource, that first
                        // value is kept and the later duplicate is skipped, so Add never sees the
                        // same key twice.
                        if (result.ContainsKey(item.ID)) continue;
                        // Checked first, so a key that can create its own default uses it even if
                        // it also implements one of the typed interfaces below.
                        if (item is IUCKeyIdentificationDefault)
                        {
                            var key = item as IUCKeyIdentificationDefault;
                            var defaultValue = key.CreateDefaultValue();
                            result.Add(item.ID, defaultValue);
                        }
                        else if (item is IUCKeyIdentificationBool)
                        {
                            // Boolean keys without their own default start as false.
                            var defaultValue = new UCKeyValueBool(item.ID, false).GetInterface();
                            result.Add(item.ID, defaultValue);
                        }
                        else if (item is IUCKeyIdentificationInt)
                        {
                            // Integer default: the lower limit for limited keys, the first allowed
                            // value for enumerated keys, otherwise 1. For example, limits 5 to 100
                            // give 5, allowed values {10, 20} give 10, and an unconstrained key
                            // gives 1.
                            var min = 0;
                            if (item is IUCKeyIdentificationLimitInt)
                            {
                                var identification = item as IUCKeyIdentificationLimitInt;
                                min = identification.MinValue;
                            }
                            else if (item is IUCKeyIdentificationPossibleValuesInt)
                            {
                                var identification = item as IUCKeyIdentificationPossibleValuesInt;
                                // Index 0 is read directly, so an enumerated key needs at least
                                // one allowed value.
                                min = identification.PossibleValues[0];
                            }
                            else
                            {
                                min = 1;
                            }
                            var defaultValue = new UCKeyValueInt(item.ID, min).GetInterface();
                            result.Add(item.ID, defaultValue);
                        }
                        else if (item is IUCKeyIdentificationDouble)
                        {
                            // Double default follows the same rule as integers: MinValue, else the
                            // first allowed value, else 1.0. For example, limits 0.5 to 10.0 give
                            // 0.5.
                            var min = 0.0d;
                            if (item is IUCKeyIdentificationLimitDouble)
                            {
                                var identification = item as IUCKeyIdentificationLimitDouble;
                                min = identification.MinValue;
                            }
                            else if (item is IUCKeyIdentificationPossibleValuesDouble)
                            {
                                var identification = item as IUCKeyIdentificationPossibleValuesDouble;
                                min = identification.PossibleValues[0];
                            }
                            else
                            {
                                min = 1.0d;
                            }
                            var defaultValue = new UCKeyValueDouble(item.ID, min).GetInterface();
                            result.Add(item.ID, defaultValue);
                        }
                        else if (item is IUCKeyIdentificationString)
                        {
                            // String default is the Value of the first allowed entry when the key
                            // is enumerated, and an empty string otherwise.
                            var st = "";
                            if (item is IUCKeyIdentificationPossibleValuesString)
                            {
                                var identification = item as IUCKeyIdentificationPossibleValuesString;
                                st = identification.PossibleValues[0].Value;
                            }
                            else
                            {
                                st = "";
                            }
                            var defaultValue = new UCKeyValueString(item.ID, st).GetInterface();
                            result.Add(item.ID, defaultValue);
                        }
                    }
                }
            }
            return result;
        }

        #endregion

        /// <summary>
        /// Finalizer: disposes the unified control interface when it is disposable, then terminates
        /// the data engine. It returns early when the interface is null, and in that case the
        /// engine is not terminated here.
        /// </summary>
        ~UCDemoDeviceControlUnified()
        {
            if (this._unifiedControlIF == null) return;
            var dispose = _unifiedControlIF as IDisposable;
            if (dispose != null)
            {
                dispose.Dispose();
            }
            if (this._dataEngine == null) return;
            this._dataEngine.TerminateEngine();
        }

        /// <summary>
        /// Backed by the same field that Connect writes directly and Disconnect writes through this
        /// setter.
        /// </summary>
        public DDKConnectionState ConnectionState
        {
            get { return _ddkConnectionState; }
            protected set
            {
                _ddkConnectionState = value;
            }
        }

        /// <summary>
        /// IsReadyForRun requires this to be Idle; Connect and Disconnect both reset it to Idle.
        /// </summary>
        public DDKRunState DDKRunState { get; set; }

        /// <summary>
        /// Independent of the private _isManualRun field, which StartRun and DownloadMethodSettings
        /// set and RunHasBeenTriggered passes to the data engine.
        /// </summary>
        public bool IsManualRun { get; set; } = false;

        /// <summary>
        /// Always true for this class, which never drives real hardware.
        /// </summary>
        public bool IsSimulationMode => true;

        /// <summary>
        /// ドライバの持つ状態(デバイスコントロールと共通)
        /// </summary>
        public Calvetix.UniversalControl.Types.EDeviceRunStates DeviceRunState
        {
            get { return _deviceRunState; }
            set { _deviceRunState = value; }
        }


        #region Event

        #region Received LostCommunication Event

        public event LostCommunicationEventHandler LostCommunication;

        /// <summary>
        /// Raises LostCommunication with the localized lost-communication message, and does nothing
        /// when no handler is attached.
        /// </summary>
        private void NotifyDissconnect()
        {
            if (this.LostCommunication == null) return;
            this.LostCommunication(Resources.Message.ERROR_LostCommunication);
        }

        #endregion

        #endregion Event
        #region Public method(Unified Control)

        /// <summary>
        /// モニタートレースデータ取得
        /// </summary>
        /// <returns></returns>
        public List<TraceData<IUCMonitorTraceDataInfo>> DequeueMonitorTrace()
        {
            // Returns an empty list when the unified control interface cannot supply monitor
            // traces. Otherwise it queries trace numbers 1 to _monitorTraceCount for this device;
            // a count of 3 yields traces 1, 2 and 3, and a count of 0 yields an empty list.
            var unifiedControlMonitorTrace = this._unifiedControlIF as IUCUnifiedControlMonitorTrace;
            if (unifiedControlMonitorTrace == null)
            {
                return new List<TraceData<IUCMonitorTraceDataInfo>>();
            }
            var monitorInfos = new List<TraceData<IUCMonitorTraceDataInfo>>();

            for (int i = 1; i <= _monitorTraceCount; i++)
            {
                double[] data, time;
                IUCMonitorTraceDataInfo monitorInfo;
                unifiedControlMonitorTrace.GetMonitorTraceData(this._deviceNumber, i, out monitorInfo, out time, out data);
                monitorInfos.Add(new TraceData<IUCMonitorTraceDataInfo>(i, monitorInfo, time, data));
            }
            return monitorInfos;
        }

        /// <summary>
        /// Resource identifier used by both status lookups below.
        /// </summary>
        const string STATUS = "status";
        /// <summary>
        ///  リソースクラスの取得
        /// </summary>
        /// <param name="identifier"> 各リソースの "ID"</param>
        /// <returns></returns>
        private IUCResources GetResources(string identifier)
        {
            // Null is returned when the unified control interface cannot provide resources, and
            // both callers return null in that case.
            var resourceIF = _unifiedControlIF as IUCUnifiedControlResourcesProvider;
            if (resourceIF == null)
            {
                return null;
            }
            IUCResources resources;
            resourceIF.GetResourceInterface(this._deviceNumber, identifier, out resources);
            return resources;
        }

        /// <summary>
        /// 指定したキー値のプロパティ情報を獲得します。
        ///  (非同期送信機能対応のためプロパティ送信後に読み込むようにしてください。)
        /// </summary>
        /// <param name="keyValueID"></param>
        /// <returns></returns>
        public Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue GetStatusKeyValue(string keyValueID)
        {
            var resource = GetResources(STATUS);
            if (resource == null)
            {
                return null;
            }
            // The raw property is read first and then replaced by the factory's simulated value
            // for the current demo state. The result code still comes from the original read, so a
            // failed read returns null even though an override was computed.
            var resourceProperty = resource.GetResourceProperty(keyValueID, out var property);

            //----- Demo -----
            property = this._ucDemoResponseFactory.ChangePropetyValue(
                _demoRunState,
                keyValueID,
                property,
                _deviceNumber
                );
            //----------------

            if (resourceProperty.ResourceResult != EResourceResult.OK)
            {
                // An Unavailable result logs a warning and then also the general failure error;
                // any other non-OK result logs only the error.
                if (resourceProperty.ResourceResult == EResourceResult.Unavailable)
                {
                    _logger.LogMessage(EAuditLevel.Warning, Resources.Message.ERROR_GetPropertyUnavailableNow);
                }
                _logger.LogMessage(EAuditLevel.Error, $"{string.Format(Resources.Message.ERROR_FailedToGetProperty, keyValueID)}");
                return null;
            }
            return property;
        }

        /// <summary>
        /// 指定したキー値のプロパティ情報を獲得します。
        ///  (非同期送信機能対応のためプロパティ送信後に読み込むようにしてください。)
        /// </summary>
        /// <param name="keyValueID"></param>
        /// <returns></returns>
        public Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification GetStatusKeyIdentification(string keyValueID)
        {
            // Null also results when the status resource exists but does not implement
            // IUCResourceDescriptions.
            var resource = GetResources(STATUS) as IUCResourceDescriptions;
            if (resource == null)
            {
                return null;
            }
            var result = resource.GetResourceDescription(keyValueID);
            return result;
        }

        /// <summary>
        ///  ディバイスコントローラであるかを判定します。
        /// </summary>
        /// <returns></returns>
        public bool IsController()
        {
            return _isMasterDevice;
        }

        /// <summary>
        /// ドライバがログ情報を受け取るイベント ComIntDLL ログ情報の受取 
        /// ULETypes.IULogErrorIDLL.OnLogError .
        /// </summary>
        public void OnLogError(int nDeviceNum, ELogErrorCodes nErrorCode, string strErrorMessage, string strENErrorMessage)
        {
            // The host reports errors for all devices through this callback, so entries for other
            // device numbers are dropped here.
            if (nDeviceNum != this._deviceNumber) return;

            _logger.Trace($"{nameof(OnLogError)} {nErrorCode} called. Message: {strENErrorMessage}");

            //TimeProgramがEndになった時の「Readyになりました」をスルー
            if (nErrorCode == (ELogErrorCodes)(-1979707386))
            {
                // This one code is logged only while the system is in running mode, that is
                // between PerformPreSequencePhase and PerformPostSequencePhase; outside that
                // window it is silently dropped.
                if (!this._systemIsInRunningMode) return;
                _logger.LogMessage((EAuditLevel)LogErrorCodeConverter.ConvertToEAuditLevel(nErrorCode), strErrorMessage);
                return;
            }

            _logger.LogMessage((EAuditLevel)LogErrorCodeConverter.ConvertToEAuditLevel(nErrorCode), strErrorMessage);
        }

        /// <summary>
        /// 一連測定準備完了要求
        /// </summary>
        /// <returns></returns>
        public bool IsReadyForRun()
        {
            // Readiness needs both connection states online and DDKRunState Idle, which is exactly
            // the state Connect leaves behind; it stays false until Connect has been called.
            if (this._ddkConnectionState != DDKConnectionState.Online ||
                this._deviceConnectionState != EDeviceConnectionStates.eOnline ||
                this.DDKRunState != DDKRunState.Idle)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 一連の分析の準備.
        /// </summary>
        /// <returns></returns>
        public void InitializeDeviceForRun(IUCInitializeDeviceFlags initializeDeviceFlags)
        {
            // The flags are not read; the only effect is moving the demo state to Preparing, which
            // the factory sees in status and property responses.
            this._demoRunState = DemoRunStatus.Preparing;
        }

        /// <summary>
        ///  一連測定初期化完了判定
        /// </summary>
        /// <returns></returns>
        public bool IsDeviceInitializedForRun()
        {
            //初期化完了
            return true;
        }

        /// <summary>
        /// メソッド送信　ULEDeviceControl.LCDocMethod.SetMethodSettings　メソッドドキュメントの送信（Control⇒Device）  
        /// </summary>
        /// <param name="methodXml">方法ファイル（UCIFが定義したXMLドキュメント）</param>
        /// <param name="downloadInformation">メソッド送信</param>
        public void DownloadMethodSettings(string methodXml, IUCDownloadInfo downloadInformation)
        {
            this._logger.Trace("Download Method Settings, DeviceNumber : " + this._deviceNumber);

            // A method download resets the manual-run flag, so a later StartRun must set it again
            // if the run is manual.
            this._isManualRun = false;
            if (this._processIF != null)
            {
                // The factory receives the method XML before it is applied to the process
                // interface, and so it still sees the previous settings on that interface when it
                // processes the new XML.
                this._ucDemoResponseFactory.SetDownloadMethod(
                    this._processIF,
                    methodXml,
                    this._deviceNumber
                    );
                this._processIF.SetMethodSettings(methodXml);
            }
        }

        /// <summary>
        /// Rebuilds the chromatogram and aux run-info maps from scratch on each call, querying the
        /// process interface for each configured signal by type. Only one spectrum run info is
        /// kept, so with several spectrum signals the last one wins. Trace numbers must be unique
        /// within each type, because Dictionary.Add throws on a duplicate key.
        /// </summary>
        private void UpdateTraceRunInfo()
        {
            var processIFTrace = this._processIF as IUCProcessIFChromTrace;
            var processIFUVSpectrumTrace = this._processIF as IUCProcessIFUVSpectrumTrace;
            var processIFAuxTrace = this._processIF as IUCProcessIFAuxTrace;
            _chromTraceRunInfoMap = new Dictionary<int, IUCChromTraceRunInfo>();
            _auxTraceRunInfoMap = new Dictionary<int, IUCAuxTraceRunInfo>();
            foreach (var signalSetting in this._deviceSettings.SignalSettingsList)
            {
                if (signalSetting.Type == SignalType.Chromatogram)
                {
                    processIFTrace.GetChromTraceRunInfo(signalSetting.TraceNum, out var info);
                    _chromTraceRunInfoMap.Add(signalSetting.TraceNum, info);
                }
                else if (signalSetting.Type == SignalType.Spectrum)
                {
                    processIFUVSpectrumTrace.GetUVSpectrumTraceRunInfo(signalSetting.TraceNum, out var info);
                    _spectrumTraceRunInfo = info;
                }
                else if (signalSetting.Type == SignalType.Aux)
                {
                    processIFAuxTrace.GetAuxTraceRunInfo(signalSetting.TraceNum, out var info);
                    _auxTraceRunInfoMap.Add(signalSetting.TraceNum, info);
                }
            }
        }

        /// <summary>
        /// Replaces the chromatogram settings map with one built by the factory from the signal
        /// settings and the method resource; this map is later passed to the data engine together
        /// with the chromatogram run info.
        /// </summary>
        private void UpdateWavelengthSettings2D()
        {
            this._chromatSettingsMap = this._ucDemoResponseFactory.CreateChromSettingsMap(
                this._deviceSettings.SignalSettingsList,
                this._processResources,
                this._deviceNumber
                );
        }

        /// <summary>
        /// Hands the spectrum, chromatogram and aux run info to the engine before InitializeForRun,
        /// so the engine prepares the run with the current trace setup and runtime.
        /// </summary>
        private void UpdateDataEngine(double runtime)
        {
            this._logger.Trace("Update DataEngine, DeviceNumber : " + this._deviceNumber);
            this._dataEngine.SetSpectrumRunInfo(this._spectrumTraceRunInfo);
            this._dataEngine.SetChromRunInfo(this._chromTraceRunInfoMap, this._chromatSettingsMap);
            this._dataEngine.SetAuxRunInfo(this._auxTraceRunInfoMap);
            this._dataEngine.InitializeForRun(runtime);
        }

        /// <summary>
        /// インジェクション準備完了
        /// </summary>
        /// <returns></returns>
        public bool IsReadyForInjection()
        {
            // Injection readiness only checks the driver-side connection state; the run state is
            // not considered.
            if (this._ddkConnectionState != DDKConnectionState.Online)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// SystemIsReadyForRun 
        /// SysReadyを使用しているので実装しません
        /// </summary>
        public void SystemIsReadyForRun()
        {

        }

        /// <summary>
        /// 測定開始 
        /// </summary>
        /// <param name="isManualRun">マニュアルランか</param>
        /// <returns></returns>
        public void StartRun(bool isManualRun)
        {
            // The flag is stored until RunHasBeenTriggered passes it to the data engine.
            this._isManualRun = isManualRun;
        }

        /// <summary>
        /// 測定完了処理:測定停止
        /// </summary>
        public void AcquisitionIsComplete()
        {
            // Setting IDLE here does not mean the run is finished: while the engine has not
            // reached the end of acquisition, the next GetInstrumentStatus call moves the state on
            // to PerformTimeProgram.
            this._demoRunState = DemoRunStatus.IDLE;
        }

        /// <summary>
        /// 測定完了判断.
        /// </summary>
        /// <returns></returns>
        public bool IsDeviceRunComplete()
        {
            return true;
        }
        /// <summary>
        /// 測定中止.
        /// </summary>
        /// <returns></returns>
        public void AbortRun()
        {
            // Unlike AcquisitionIsComplete, this also stops the engine.
            this._demoRunState = DemoRunStatus.IDLE;
            this._dataEngine.Stop();
        }

        /// <summary>
        /// 補助トレースデータ取得
        /// </summary>
        /// <param name="traceNumber"></param>
        /// <param name="time"></param>
        /// <param name="auxData"></param>
        /// <param name="traceDataInfo"></param>
        public void GetAuxTraceData(
            int traceNumber,
            out double[] time,
            out double[] auxData,
            out IUCAuxTraceDataInfo traceDataInfo)
        {
            // Trace data comes entirely from the simulated engine; this class neither buffers nor
            // changes it.
            this._dataEngine.GetAuxTraceData(
                traceNumber,
                out time,
                out auxData,
                out traceDataInfo
                );
        }

        /// <summary>
        /// ランタイム設定
        /// </summary>
        public void SetContorlDeviceRuntime(double runtime)
        {
            this._logger.Trace("Set Control Device Runtime, DeviceNumber : " + this._deviceNumber);
            // Without a process interface that accepts a group runtime, including the null case
            // from CreateProcessIF, the method returns before the engine is prepared. Otherwise
            // the run info and chromatogram settings are refreshed first, because UpdateDataEngine
            // passes those maps to the engine.
            var processGroupRuntime = this._processIF as IUCProcessDeviceGroupRuntime;
            if (processGroupRuntime == null) return;
            processGroupRuntime.SetDeviceRuntime(runtime);
            UpdateTraceRunInfo();
            UpdateWavelengthSettings2D();
            UpdateDataEngine(runtime);
        }

        /// <summary>
        /// 一連分析の開始
        /// </summary>
        public void RunHasBeenTriggered()
        {
            // Marks the demo and device run states as running, then starts data generation with
            // the manual-run flag from the most recent StartRun or method download.
            this._demoRunState = DemoRunStatus.Running;
            this._deviceRunState = EDeviceRunStates.eRRun;

            this._dataEngine.Start(this._isManualRun);
        }

        /// <summary>
        /// ステータスXML
        /// </summary>
        /// <returns></returns>
        public string GetInstrumentStatus(bool isParentStatus)
        {
            // Returns an empty string when the unified control interface cannot report device
            // status. Otherwise it first advances the demo run state from the engine's progress
            // and then builds status XML through the factory.
            var unifiedControlDeviceStatus = _unifiedControlIF as Calvetix.UniversalControl.UnifiedControlInterfaces.IUCUnifiedControlDeviceStatus;
            if (unifiedControlDeviceStatus == null)
            {
                return "";
            }

            //ランタイムが終わったら
            if (this._demoRunState == DemoRunStatus.IDLE && !this._dataEngine.EndOfAcuisition)
            {
                // Example: after AcquisitionIsComplete sets IDLE while the engine is still
                // acquiring, this poll reports PerformTimeProgram; both checks run in one call,
                // but the second needs the engine finished, so the state stays PerformTimeProgram.
                this._demoRunState = DemoRunStatus.PerformTimeProgram;
            }
            //タイムプログラム中にランタイムが終わったら
            if (this._demoRunState == DemoRunStatus.PerformTimeProgram && this._dataEngine.EndOfAcuisition)
            {
                // A later poll that finds the engine finished returns the state to IDLE; an IDLE
                // state with a finished engine passes through both checks unchanged.
                this._demoRunState = DemoRunStatus.IDLE;
            }

            // Elapsed time is read after the state update, so the status XML pairs the current
            // phase with the engine's current progress.
            var elapsedTime = this._dataEngine.GetElapsedTime();
            var stateXml = "";
            if (!isParentStatus)
            {
                //子デバイスのステータス
                unifiedControlDeviceStatus.GetDeviceStatus(this._deviceNumber, out stateXml);
                // Child status: reads this device's own status XML and passes the caller's
                // isParentStatus flag, which is false on this path.
                return this._ucDemoResponseFactory.CreateStatusXml(
                    stateXml,
                    this._demoRunState,
                    isParentStatus,
                    elapsedTime,
                    this._deviceNumber,
                    this._systemControllerDeviceNumber
                    );
            }
            //自身の親デバイスを取得する
            unifiedControlDeviceStatus.GetDeviceStatus(this._systemControllerDeviceNumber, out stateXml);
            // Parent status: reads the status XML of the controller device number set by
            // SetControllerDeviceNumber and uses _isMasterDevice as the parent flag, instead of
            // isParentStatus.
            return this._ucDemoResponseFactory.CreateStatusXml(
                stateXml,
                this._demoRunState,
                this._isMasterDevice,
                elapsedTime,
                this._deviceNumber,
                this._systemControllerDeviceNumber
                );
        }

        /// <summary>
        /// SendStatusForDevices.FSendDeviceStatus　（Device⇒Control） ※親デバイス以外の場合は送信処理削除
        /// </summary>
        public void UpdateInstrumentStatusXml() { }

        /// <summary>
        /// Presequence.PreSequence  ・プレシーケンス処理初期化処理
        /// </summary>
        public void InitializeDeviceForPreSequencePhase() { }

        /// <summary>
        /// プレシーケンス初期化完了判定
        /// </summary>
        /// <returns></returns>
        public bool IsDeviceInitializedForPreSequencePhase()
        {
            return true;
        }

        /// <summary>
        /// プレシーケンス処理
        /// </summary>
        public void PerformPreSequencePhase()
        {
            // Opens the window in which OnLogError logs the specially handled code.
            this._systemIsInRunningMode = true;
        }

        /// <summary>
        /// プレシーケンス完了判断
        /// </summary>
        /// <returns></returns>
        public bool IsPreSequencePhaseComplete()
        {
            return true;
        }

        /// <summary>
        /// Postequence 
        /// </summary>
        public void InitializeDeviceForPostSequencePhase() { }

        /// <summary>
        /// ポストシーケンス初期化処理完了判定
        /// </summary>
        /// <returns></returns>
        public bool IsDeviceInitializedForPostSequencePhase()
        {
            return true;
        }

        /// <summary>
        /// ポストシーケンス処理
        /// </summary>
        public void PerformPostSequencePhase()
        {
            // Closes that window again, so the specially handled code is dropped after the
            // sequence ends.
            this._systemIsInRunningMode = false;
        }

        /// <summary>
        /// ポストシーケンス完了判断
        /// </summary>
        /// <returns></returns>
        public bool IsPostSequencePhaseComplete()
        {
            return true;
        }

        /// <summary>
        /// Manual-run flag handed to the data engine when the run is triggered.
        /// </summary>
        private bool _isManualRun = false;

        /// <summary>
        /// システムが現在ランモードかどうか
        /// </summary>
        private bool _systemIsInRunningMode = false;

        #endregion Public method(Unified Control)

        #region Public method(Control Driver)

        /// <summary>
        /// 接続処理
        /// </summary>
        public bool Connect()
        {
            // The engine is initialized before the states go online, and the demo state becomes
            // IDLE; the method returns true without any check that could fail.
            this._dataEngine.InitializeEngine();
            this._demoRunState = DemoRunStatus.IDLE;
            this._deviceConnectionState = Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline;
            this._ddkConnectionState = DDKConnectionState.Online;
            this.DDKRunState = DDKRunState.Idle;
            return true;
        }

        /// <summary>
        /// 切断
        /// </summary>
        public void Disconnect()
        {
            // Terminates the engine and resets all states to offline and idle; a later Connect
            // initializes the engine again.
            this._dataEngine.TerminateEngine();
            this._demoRunState = DemoRunStatus.NotConnected;
            this._deviceConnectionState = Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOffline;
            this.ConnectionState = DDKConnectionState.Offline;
            this.DDKRunState = DDKRunState.Idle;
        }

        /// <summary>
        /// SetControllerDeviceNumber　動的セットの場合、ステータスXMLに書き込む親デバイス番号の情報を更新する。
        /// </summary>
        /// <param name="controllerDeviceID"></param>
        public void SetControllerDeviceNumber(int controllerDeviceID)
        {
            // Only the parent-status path of GetInstrumentStatus uses this number; every other
            // call still uses _deviceNumber.
            this._systemControllerDeviceNumber = controllerDeviceID;
        }

        /// <summary>
        /// 即時制御
        /// </summary>
        /// <param name="xmlDirectInfo"></param>
        /// <param name="isSendControllerDevice"></param>
        public void DoDirectControl(string xmlDirectInfo, bool isSendControllerDevice)
        {

        }

        /// <summary>
        /// 即時制御
        /// </summary>
        /// <param name="xmlRequest"></param>
        /// <param name="xmlResponse"></param>
        /// <param name="isSendControllerDevice"></param>
        public void DoRequestResponse(string xmlRequest, out string xmlResponse, bool isSendControllerDevice)
        {
            // An empty or null request gets an empty response and an informational log entry, and
            // nothing is sent.
            if (string.IsNullOrEmpty(xmlRequest))
            {
                xmlResponse = "";
                _logger.LogMessage(EAuditLevel.Message, $"No request information at {nameof(DoRequestResponse)}.");
                return;
            }

            // A unified control interface without direct request-response support is logged and
            // answered with an empty response.
            var deviceControlIF = _unifiedControlIF as IUCUnifiedControlDeviceControl;
            if (deviceControlIF == null)
            {
                _logger.LogMessage(EAuditLevel.Message, $"UnifiedControl is not support IUCUnifiedControlDeviceControl interface.");
            }
            if (deviceControlIF == null)
            {
                xmlResponse = "";
                return;
            }
            // The real response for this device is obtained first and then passed to the factory
            // together with the request, and the factory's simulated XML is what the caller
            // receives.
            deviceControlIF.DoRequestResponse(this._deviceNumber, xmlRequest, out xmlResponse);

            //---- Demo ----
            xmlResponse = this._ucDemoResponseFactory.CreateResponseXml(
                xmlRequest, xmlResponse, _deviceNumber);
        }

        /// <param name="identifer"></param>
        /// <param name="setValue"></param>
        /// <returns></returns>
        public bool SetProperty(string identifer, Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue setValue)
        {
            // Accepts every property write and reports success without storing anything.
            return true;
        }

        /// <param name="identifer"></param>
        /// <param name="resourceID"></param>
        /// <returns></returns>
        public Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue GetProperty(string identifer, string resourceID)
        {
            // Property reads through this path always return null; status values are read through
            // GetStatusKeyValue.
            return null;
        }

        public void GetUVSpectrumRunTraceData(int traceNumber,
            out IUCUVSpectra[] uvSpectraArray,
            out IUCUVSpectrumTraceDataInfo traceDataInfo)
        {
            // Spectrum data is supplied by the engine, which received the spectrum run info in
            // UpdateDataEngine.
            this._dataEngine.GetUVSpectrumRunTraceData(
                traceNumber,
                out uvSpectraArray,
                out traceDataInfo
                );
        }

        /// <summary>
        /// These four run-setup fields are null until SetContorlDeviceRuntime completes, and each
        /// successful call replaces them.
        /// </summary>
        Dictionary<int, IUCChromTraceRunInfo> _chromTraceRunInfoMap;
        Dictionary<int, IUCAuxTraceRunInfo> _auxTraceRunInfoMap;
        IUCUVSpectrumTraceRunInfo _spectrumTraceRunInfo;
        Dictionary<int, IUCKeyValue> _chromatSettingsMap;

        public void GetChromTraceData(
            int traceNumber,
            out double[] time,
            out double[] chromData,
            out IUCChromTraceDataInfo traceDataInfo)
        {
            // Chromatogram data is generated by the engine from the run info and settings maps set
            // in UpdateDataEngine.
            this._dataEngine.GetChromTraceData(
                traceNumber,
                out time,
                out chromData,
                out traceDataInfo
                );
        }

        /// <summary>
        ///  リソースのインスタンスを破棄
        /// </summary>
        public void Terminate()
        {
            // Disposes only the unified control interface; the data engine is terminated by
            // Disconnect or the finalizer, not here.
            var disposable = _unifiedControlIF as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
        #endregion Public method(Control Driver)
    }
}

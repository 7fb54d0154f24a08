/*
 * Runs one detector module on port A or B of a shared ICbmConnection. It maps its config, method
 * and status data into property managers and resources, downloads method parameters and time
 * programs, sets up chromatogram, status-log and monitor buffering at port-specific buffer
 * indexes, and reads trace data back. The order of events is: the constructor wires the resources,
 * SetCbm registers the module and subscribes to connection events, config and method changes
 * refresh descriptions and trace info, and OnReadyForRun arms the buffers. A single-property set
 * is applied to a clone and sent as one parameter. Lamp, mode and wavelength sets may also reset
 * the partner wavelength so that both wavelengths fall in the same band.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;

using Calvetix.BELRARO.DataHelper;

using Calvetix.BELRARO.CBM20A.CbmNet;
using LCPAR = Calvetix.LCDriver.CbmNet.LCPAR;
using LMON = Calvetix.LCDriver.CbmNet.LMON;
using LPRG = Calvetix.LCDriver.CbmNet.LPRG;
using Calvetix.BELRARO.CBM20A.CommonData;

using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.UVD
{
    public class ControlIF : RCControlIFBase<ConfigData, MethodData, StatusData,
                                            ConfigPropertyManager, MethodPropertyManager, StatusPropertyManager>, ICbmModule
    {
        /// <summary>
        /// Index into the connection's monitor block. UpdateStatusData reads a 32-bit status word
        /// here and tests its error and run bits.
        /// </summary>
        private const int IDX_MON_STATUS1 = 587;

        /// <summary>
        /// These IDs are matched against incoming key-value IDs in CheckMethodPropertyAvailable and
        /// SetMethodProperty. The lamp, mode and wavelength IDs send a set down the
        /// wavelength-adjusting paths instead of the plain single-parameter path.
        /// </summary>
        private const string PROP_ID_CELL_TEMPERATURE = "CellTemperature";
        private const string PROP_ID_RECYCLE_THRESHOLD_LEVEL = "RecycleThresholdLevel";
        private const string PROP_ID_AUTOZERO = "AutoZero";
        private const string PROP_ID_LAMP = "Lamp";
        private const string PROP_ID_WAVELENGTH_MODE = "WavelengthMode";
        private const string PROP_ID_WAVELENGTH_1 = "Wavelength1";
        private const string PROP_ID_WAVELENGTH_2 = "Wavelength2";
        /// <summary>
        /// The only resource ID that GetDirectControlProperty accepts. Any other resource is
        /// reported Unavailable.
        /// </summary>
        private const string RESOURCE_METHOD = "method";

        /// <summary>
        /// Integer lamp codes, compared with the IUCKeyValueInt values of the Lamp property.
        /// LAMP_SCN disables every wavelength pairing check. LAMP_SCN and LAMP_MIX as the new lamp
        /// never reset Wavelength1.
        /// </summary>
        private const int LAMP_SCN = 0;
        private const int LAMP_D2 = 1;
        private const int LAMP_VIS = 2;
        private const int LAMP_MIX = 3;

        /// <summary>
        /// Wavelength mode codes. Only a change from WAVELENGTH_MODE_D1 to WAVELENGTH_MODE_DUAL can
        /// trigger a Wavelength2 reset, and in D1 mode a wavelength edit never adjusts its partner.
        /// </summary>
        private const int WAVELENGTH_MODE_D1 = 1;
        private const int WAVELENGTH_MODE_DUAL = 2;

        #region lists
        // UVD共有・・・↓
        private static readonly int[] BUFFERTABLE_A = new int[] {
            0,
            1
        };

        // UVD共有・・・↓
        private static readonly int[] BUFFERTABLE_B = new int[] {
            2,
            3
        };

        #endregion

        #region member variables
        /// <summary>
        /// Each resource object is linked to the base's property manager in the constructor. The
        /// config and method DataSource links are only set once that data arrives.
        /// </summary>
        private ConfigResources _configResources;
        private MethodResources _methodResources;
        private StatusResources _statusResources;

        /// <summary>
        /// The resource handler receives the direct-control set and get delegates, so
        /// GetProperty/SetProperty requests from OnDoRequestResponse end up in
        /// SetDirectControlProperty and GetDirectControlProperty.
        /// </summary>
        private ResourceRequestHandler _resourceRequestHandler;
        private ActionRequestHandler _actionRequestHandler;

        /// <summary>
        /// Holds the current config, method and stop time. It decides how many chromatogram, aux
        /// and monitor traces exist and which chromatogram traces are acquired.
        /// </summary>
        private TraceRunInfo _traceInfo;

        /// <summary>
        /// Null until SetCbm succeeds. Some members guard against null, while the trace-data
        /// readers, the status update and SetMethodParam use it directly and so need a connection
        /// first.
        /// </summary>
        private ICbmConnection _cbm;
        internal ICbmConnection CbmConnection
        {
            get { return _cbm; }
        }

        /// <summary>
        /// Translate between MethodData and LCPAR parameter lists. Both objects receive the module
        /// port in OnSetConfigData before Initialize is called.
        /// </summary>
        private MethodParams _methodParams;
        private StatusParams _statusParams;

        /// <summary>
        /// Number returned by ConnectModule and later passed to SetProgram. It starts at -1, and
        /// SetCbm throws if ConnectModule returns a negative value, so a connected module always
        /// holds a non-negative number here.
        /// </summary>
        private int _cnfNo;

        /// <summary>
        /// Monitor buffer indexes for port A, looked up by trace number minus one. Traces 1, 2 and
        /// 3 map to the first channel, the second channel and the cell temperature entry.
        /// </summary>
        private static readonly int[] MONITORTABLE_A = new int[] {
            MDBufMon.INDEX_MONITOR_DET1_CH1,
            MDBufMon.INDEX_MONITOR_DET1_CH2,
            MDBufMon.INDEX_MONITOR_ACELLT,
        };

        /// <summary>
        /// The port B counterpart of MONITORTABLE_A, in the same trace order.
        /// </summary>
        private static readonly int[] MONITORTABLE_B = new int[] {
            MDBufMon.INDEX_MONITOR_DET2_CH1,
            MDBufMon.INDEX_MONITOR_DET2_CH2,
            MDBufMon.INDEX_MONITOR_BCELLT,
        };

        #endregion

        #region propeties

        /// <summary>
        /// Stop time used for chromatogram buffering. The method's own acquisition stop time wins
        /// when UseAcquisitionStopTime is set; otherwise the base's SystemStopTime applies.
        /// </summary>
        private double AcquisitionStopTime
        {
            get
            {
                if (_methodData.UseAcquisitionStopTime)
                {
                    return _methodData.AcquisitionStopTime;
                }
                return SystemStopTime;
            }
        }

        #region ICbmModule メンバ

        public bool IsSyscon
        {
            get { return false; }
        }

        /// <summary>
        /// Address, SubAddress and ConnectionType return null until config data with connection
        /// info has been set.
        /// </summary>
        public string Address
        {
            get
            {
                if ((_configData != null)
                        && (_configData.ConnectionInfo != null))
                {
                    return _configData.ConnectionInfo.Address;
                }
                return null;
            }
        }
        public string SubAddress
        {
            get
            {
                if ((_configData != null)
                        && (_configData.ConnectionInfo != null))
                {
                    return _configData.ConnectionInfo.SubAddress;
                }
                return null;
            }
        }
        public string ConnectionType
        {
            get
            {
                if ((_configData != null)
                        && (_configData.ConnectionInfo != null))
                {
                    return _configData.ConnectionInfo.Type;
                }
                return null;
            }
        }

       /// <summary>
       /// デモモード
       /// </summary>
       public bool DemoMode
        {
            // Reads as false before any config data is set. When true, downloads bypass the base
            // check and method changes rearm buffering at once.
            get {
                if (_configData == null)
                {
                    return false;
                }
                return _configData.DemoMode;
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// _configManager, _methodManager, _statusManager and _statusData come from the base and
        /// must already exist here. Method sets from the resources are routed through
        /// CheckSetMethodProperty and then SetMethodProperty.
        /// </summary>
        public ControlIF()
        {
            _configResources = new ConfigResources();
            _configResources.PropertyManager = _configManager;

            _methodResources = new MethodResources();
            _methodResources.PropertyManager = _methodManager;
            _methodResources.CheckSetValueHandle = CheckSetMethodProperty;
            _methodResources.SetValueHandle = SetMethodProperty;

            _statusResources = new StatusResources();
            _statusResources.PropertyManager = _statusManager;
            _statusResources.DataSource = _statusData;

            _resourceRequestHandler = new ResourceRequestHandler(SetDirectControlProperty, GetDirectControlProperty);
            _actionRequestHandler = new ActionRequestHandler(this);

            _traceInfo = new TraceRunInfo();
            _methodParams = new MethodParams();
            _statusParams = new StatusParams();

            _cnfNo = -1;
        }

        #region Run step

        /// <summary>
        /// Reads the current values from the connection into _methodData, then runs the
        /// method-change refresh so descriptions, trace info and status follow the device.
        /// </summary>
        protected override void OnInitializeDevice()
        {
            UploadMethodData();
            OnMethodDataChanged();
        }

        /// <summary>
        /// Config data without device config is rejected.
        /// </summary>
        protected override bool OnValidateConfigData(ConfigData configData)
        {
            return configData.HasDeviceConfig;
        }

        /// <summary>
        /// The config property description is reloaded only on first use or when the model changes.
        /// The port values, however, are copied into the params objects on every call.
        /// </summary>
        protected override void OnSetConfigData(ConfigData data)
        {
            //  機器情報設定
            if (!_configManager.DescriptionLoaded || data.Model != _configManager.Model)
            {
            	_configManager.Model = data.Model;
            	_configManager.LoadPropertyDescription();
            }

            // ModulePort is taken from _configData, not from the data argument, and must be set
            // before Initialize.
            _methodParams.ModulePort = _configData.ModulePort;
            _methodParams.Initialize();

            _statusParams.ModulePort = _configData.ModulePort;
            _statusParams.Initialize();
        }

        /// <summary>
        /// The method property descriptions depend on model, port, recycle valve use and, when a
        /// method exists, on lamp and wavelength mode. All of these are copied before
        /// LoadPropertyDescription is called.
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            _configResources.DataSource = _configData;

            _methodManager.Model = _configData.Model;
            _methodManager.ModulePort = _configData.ModulePort;
            _methodManager.UseRecycleValve = _configData.UseRecycleValve;
            if (_methodData != null)
            {
                _methodManager.Lamp = _methodData.Lamp;
                _methodManager.WavelengthMode = _methodData.WavelengthMode;
            }
            _methodManager.LoadPropertyDescription();

            _statusManager.LoadPropertyDescription();

            _traceInfo.Config = _configData;
            _traceInfo.NotifyConfigChange();

            // This is a no-op until SetCbm has stored a connection. SetCbm calls it again, so
            // monitor buffering is enabled whichever of the two happens last.
            SetupMonitorTrace();
        }

        /// <summary>
        /// Enables monitor buffering for each monitor trace at its port-specific index. It returns
        /// early without a connection.
        /// </summary>
        private void SetupMonitorTrace()
        {
            if (_cbm == null)
            {
                return;
            }

            for (int trace = 1; trace <= _traceInfo.NumMonitorTraces; trace++)
            {
                _cbm.SetupMonitorBuffering(GetMonitorTraceIndex(trace), true);
            }
        }

        /// <summary>
        /// Lamp and wavelength mode are pushed into the method manager before
        /// UpdatePropertyDescription, because the available properties follow them.
        /// </summary>
        protected override void OnMethodDataChanged()
        {
            _methodResources.DataSource = _methodData;

            _methodManager.Lamp = _methodData.Lamp;
            _methodManager.WavelengthMode = _methodData.WavelengthMode;
            _methodManager.UpdatePropertyDescription();

            _traceInfo.Method = _methodData;
            _traceInfo.NotifyMethodChange();

            _statusData.DataAcquisition = _methodData.DataAcquisition;

            // In demo mode with a connection, buffering is rearmed right away using the new
            // sampling rate and stop time.
            if (DemoMode && _cbm != null)
            {
                OnReadyForRun();
            }
        }

        protected override void OnNotfyMethodPropertyChanged(string id)
        {
            _methodManager.UpdatePropertyDescription(id);
        }

        /// <summary>
        /// Demo mode allows a download even when the base would refuse it.
        /// </summary>
        protected override bool CanDownloadMethod()
        {
            if (DemoMode){
                return true;
            }

            return base.CanDownloadMethod();
        }

        /// <summary>
        /// Returns false when there is no connection, or when overlap injection is enabled and the
        /// method is not new. In either case nothing is sent and _methodData is not changed.
        /// </summary>
        protected override bool OnDownloadMethod(MethodData data, bool newMethod)
        {
            if (_cbm == null || (_cbm.EnableOverlapInjection && !newMethod))
            {
                return false;
            }

            _cbm.EnableAutoZero(_configData.ModulePortNumber, data.AutoZero);

            // All parameters are sent in one list. _methodData is then updated from that sent list
            // rather than from data directly.
            List<LCPAR> lcpar = _methodParams.GetLCParams(data);
            _cbm.SetParameters(lcpar);
            _methodParams.SetLCParams(_methodData, lcpar);

            // The time program is sent and stored only when present; otherwise the stored program
            // is kept. Creating the program before SetProgram means a failure in LPRGHelper sends
            // nothing.
            if (data.TimeProgram != null)
            {
                LPRG prog = LPRGHelper.CreateProgram(data.TimeProgram);
                _cbm.SetProgram(_cnfNo, prog);
                _methodData.TimeProgram = data.TimeProgram;
            }

            // These fields are not carried by the parameter list, so they are copied from data by
            // hand.
            _methodData.AutoZero = data.AutoZero;
            _methodData.DataAcquisition = data.DataAcquisition;
            _methodData.UseAcquisitionStopTime = data.UseAcquisitionStopTime;
            _methodData.AcquisitionStopTime = data.AcquisitionStopTime;
            _methodData.SamplingRateSelectMode = data.SamplingRateSelectMode;
            _methodData.SamplingRate = data.SamplingRate;

            return true;
        }

        protected override bool PrepareRun(IUCInitializeDeviceFlags flags)
        {
            return true;
        }

        protected override void OnStartRun()
        {
        }

        /// <summary>
        /// For each chromatogram trace, buffering is armed with its port index, its acquire flag,
        /// the sampling period and the stop time converted by MIN2CMIN. Each aux trace then gets a
        /// status log. A connection is required.
        /// </summary>
        protected override void OnReadyForRun()
        {
            for (int trace = 1; trace <= _traceInfo.NumChromTraces; trace++)
            {
                _cbm.SetupBuffering(
                        GetDataBufferIndex(trace),
                        _traceInfo.GetChromTraceAcquire(trace),
                        SamplingRate.GetPeriod(_methodData.SamplingRate),
                        UnitConverter.MIN2CMIN(AcquisitionStopTime));
            }

            for (int trace = 1; trace <= _traceInfo.NumAuxTraces; trace++)
            {
                _cbm.SetupStatusLog(GetStatusLogIndex(trace), true);
            }
        }

        protected override void OnDoDirectControl(string xmlDirectInfo)
        {

        }

        /// <summary>
        /// メソッド設定ダイアログ用
        /// </summary>
        /// <param name="xmlRequest"></param>
        /// <returns></returns>
        protected override String OnDoRequestResponse(String xmlRequest)
        {
            // The XML is checked with CanDeserialize on one reader, then deserialized from a fresh
            // StringReader because the first reader has already been advanced.
            XmlSerializer s = ControlRequest.Serializer;

            XmlReader reader = XmlReader.Create(new StringReader(xmlRequest));
            // Anything that is not a ControlRequest document is rejected with an argument
            // exception.
            if (!s.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(Calvetix.BELRARO.CBM20A.CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
            }

            ControlRequest request = s.Deserialize(new StringReader(xmlRequest)) as ControlRequest;
            // GetProperty and SetProperty commands go to the resource handler with the request
            // data. Every other command string is passed unchanged to the action handler.
            if (request.Command == EnumCommonActionCommand.GetProperty.ToString())
            {
                return _resourceRequestHandler.GetPropertyAction(request.Data);
            }
            else if (request.Command == EnumCommonActionCommand.SetProperty.ToString())
            {
                return _resourceRequestHandler.SetPropertyAction(request.Data);
            }

            return _actionRequestHandler.ExecuteAction(request.Command);
        }

        #endregion

        #region trace data

        protected override int NumChromTraces
        {
            get
            {
                return _traceInfo.NumChromTraces;
            }
        }

        protected override int NumAuxTraces
        {
            get
            {
                return _traceInfo.NumAuxTraces;
            }
        }

        /// <summary>
        /// When a trace is not acquired, empty arrays are returned with endOfData true, so the
        /// caller sees a finished trace without the connection being read.
        /// </summary>
        protected override void GetChromTraceData(int traceNumber, out double[] time, out double[] chromData, out bool endOfData)
        {
            if (_traceInfo.GetChromTraceAcquire(traceNumber))
            {
                _cbm.GetDataBuffer(GetDataBufferIndex(traceNumber)).GetTraceData(
                    out time, out chromData, out endOfData);
            }
            else
            {
                time = new double[0];
                chromData = new double[0];
                endOfData = true;
            }
        }

        /// <summary>
        /// The status-log index depends only on the port, so every aux trace number reads the same
        /// log.
        /// </summary>
        protected override void GetAuxTraceData(int traceNumber, out double[] time, out double[] data, out bool endOfData)
        {
            _cbm.GetStLogBuffer(GetStatusLogIndex(traceNumber)).GetTraceData(
                out time, out data, out endOfData);
        }
        #endregion

        #region monitor data

        protected override int NumMonitorTraces
        {
            get
            {
                return _traceInfo.NumMonitorTraces;
            }
        }

        /// <summary>
        /// トレースデータの名前を取得
        /// </summary>
        /// <param name="traceNumber"></param>
        /// <returns></returns>
        protected override IUCMonitorTraceDataInfo GetMonitorTraceDataInfo(int traceNumber)
        {
            // Names are refreshed from the current status before each lookup. traceNumber is
            // 1-based, hence the minus one.
            _traceInfo.UpdateMonitorTraceName(_statusData);

            return _traceInfo.MonitorTraceDataInfo[traceNumber - 1];
        }

        protected override void GetMonitorTraceData(int traceNumber, out double[] time, out double[] monitorData,
                                                    out bool containsStart, out int startIndex)
        {
            _cbm.GetMonitorDataBuffer(GetMonitorTraceIndex(traceNumber)).GetTraceData(
                out time, out monitorData, out containsStart, out startIndex);
        }

        /// <summary>
        /// Port A maps trace 2 to MONITORTABLE_A[1], the first detector's second channel. Port B
        /// uses MONITORTABLE_B. Any other port gives -1.
        /// </summary>
        private int GetMonitorTraceIndex(int traceNumber)
        {
            int index = -1;

            switch (_configData.ModulePort)
            {
                case EnumModulePort.A:
                    index = MONITORTABLE_A[traceNumber - 1];
                    break;
                case EnumModulePort.B:
                    index = MONITORTABLE_B[traceNumber - 1];
                    break;
                default:
                    break;
            }

            return index;
        }
        #endregion

        /// <summary>
        /// Keeps trace info in step with the system stop time, which AcquisitionStopTime falls back
        /// on.
        /// </summary>
        protected override void OnSystemStopTimeChanged()
        {
            _traceInfo.StopTime = SystemStopTime;
        }

        /// <summary>
        /// A null or empty identifier yields null instead of reaching the base lookup.
        /// </summary>
        protected override IUCResources GetResources(string identifier)
        {
            if (string.IsNullOrEmpty(identifier))
            {
                return null;
            }
            return base.GetResources(identifier);
        }

        protected override IUCResources ConfigResources
        {
            get { return _configResources; }
        }

        protected override IUCResources MethodResources
        {
            get { return _methodResources; }
        }

        protected override IUCResources StatusResources
        {
            get { return _statusResources; }
        }

        // 接続成功時
        public void SetCbm(ICbmConnection cbm)
        {
            // The module is registered first. A negative result aborts with a logged config error
            // before _cbm, the event handlers or the check parameters are touched.
            _cnfNo = cbm.ConnectModule(EnumComponentID.UV,
                    _configData.ModulePortNumber, new string[] { _configData.UnitID });
            if (_cnfNo < 0)
            {
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence,
                    Calvetix.BELRARO.CBM20A.CommonData.Resources.MessageString.IllegalConfig, true);
            }

            _cbm = cbm;
            // Communication errors take the device offline, and each monitor data arrival
            // refreshes the status.
            _cbm.CbmCommErrorEvent += OnCbmCommError;
            _cbm.MonitorDataReceived += UpdateStatusData;

            // These must follow assigning _cbm, since both use it.
            SetSystemCheckParameters();

            SetupMonitorTrace();
        }

        /// <summary>
        /// The error code is not inspected; any communication error takes the device offline.
        /// </summary>
        private void OnCbmCommError(int code)
        {
            OfflineDevice();
        }

        /// <summary>
        /// Copies the device's current parameter values from the connection into _methodData.
        /// </summary>
        private void UploadMethodData()
        {
            _methodParams.UpdateValues(_methodData, _cbm);
        }

        // 状態のアップロード
        private void UpdateStatusData()
        {
            // Updates are ignored until the device is initialized. After that, each monitor update
            // marks the device online and not ready before the run and error states are derived
            // from status word bits.
            if (!DeviceInitialized){
                return;
            }

            DeviceConnectionState = EDeviceConnectionStates.eOnline;
            DeviceReadyState = EDeviceReadyStates.eNotReady;

            uint status1 = _cbm.Mon.GetUI4(IDX_MON_STATUS1);
            // A set LMON.STATUS1_ERROR bit means error and a set LMON.STATUS1_RUN bit means
            // running. Each bit is tested on its own.
            DeviceErrorState = ((status1 & LMON.STATUS1_ERROR) != 0) ? EDeviceErrorStates.eError : EDeviceErrorStates.eNoError;
            DeviceRunState = ((status1 & LMON.STATUS1_RUN) != 0) ? EDeviceRunStates.eRRun : EDeviceRunStates.eRIdle;

            _statusParams.UpdateValues(_statusData, _cbm);
            _statusData.KeyLock = _cbm.KeyLock;
        }

        internal int GetModulePortNumber()
        {
            return _configData.ModulePortNumber;
        }

        /// <summary>
        /// トレース２指標番号取得
        /// </summary>
        /// <param name="traceNumber"></param>
        /// <returns></returns>
        private int GetDataBufferIndex(int traceNumber)
        {
            // Port A maps traces 1 and 2 to buffers 0 and 1, and port B maps them to 2 and 3. For
            // example, trace 2 on port B gives BUFFERTABLE_B[1] = 3. Any other port gives -1.
            int index = -1;

            switch (_configData.ModulePort)
            {
                case EnumModulePort.A:
                    index = BUFFERTABLE_A[traceNumber - 1];
                    break;
                case EnumModulePort.B:
                    index = BUFFERTABLE_B[traceNumber - 1];
                    break;
                default:
                    break;
            }

            return index;
        }

        /// <summary>
        /// ステータスログ・インデックス取得
        /// </summary>
        private int GetStatusLogIndex(int traceNumber)
        {
            // Returns 6 for port A and 7 for port B whatever the trace number, and -1 for any
            // other port.
            int index = -1;

            // トレースは1トレースのみなので switch 文中のif文はいらない
            switch (_configData.ModulePort)
            {
                case EnumModulePort.A:
                    index = 6;
                    break;
                case EnumModulePort.B:
                    index = 7;
                    break;
                default:
                    break;
            }
            return index;
        }

        /// <summary>
        /// システムチェック用パラメータを設定
        /// </summary>
        private void SetSystemCheckParameters()
        {
            // Copies the four lamp change-interval and minimum-energy settings into the
            // check-parameter fields for this module's port only, leaving the other port's fields
            // untouched.
            switch (_configData.ModulePort)
            {
                case EnumModulePort.A:
                    _cbm.ChkPar.ASPDD2OT = (uint)_configData.SystemCheck_D2LampChangeInterval;
                    _cbm.ChkPar.ASPDD2LE = (uint)_configData.SystemCheck_MinimumD2LampEnergy;
                    _cbm.ChkPar.ASPDWOT = (uint)_configData.SystemCheck_WLampChangeInterval;
                    _cbm.ChkPar.ASPDWLE = (uint)_configData.SystemCheck_MinimumWLampEnergy;
                    break;
                case EnumModulePort.B:
                    _cbm.ChkPar.BSPDD2OT = (uint)_configData.SystemCheck_D2LampChangeInterval;
                    _cbm.ChkPar.BSPDD2LE = (uint)_configData.SystemCheck_MinimumD2LampEnergy;
                    _cbm.ChkPar.BSPDWOT = (uint)_configData.SystemCheck_WLampChangeInterval;
                    _cbm.ChkPar.BSPDWLE = (uint)_configData.SystemCheck_MinimumWLampEnergy;
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Called by the method resources before a set. It only checks whether the property is
        /// available in the current method.
        /// </summary>
        private IUCResourceResult CheckSetMethodProperty(IUCKeyValue value)
        {
            return CheckMethodPropertyAvailable(value.ID);
        }

        /// <summary>
        /// Cell temperature needs temperature control to be on, and recycle threshold needs
        /// recycle-drain mode. If those pass, the check falls through to the parameter lookup.
        /// AutoZero is always OK without a lookup.
        /// </summary>
        private IUCResourceResult CheckMethodPropertyAvailable(string id)
        {
            switch (id)
            {
                case PROP_ID_CELL_TEMPERATURE:
                    if (!_methodData.UseTemperatureControl)
                    {
                        return RCResourceResult.Unavailable;
                    }
                    break;
                case PROP_ID_RECYCLE_THRESHOLD_LEVEL:
                    if (_methodData.RecycleMode != MethodData.EnumRecycleMode.RecycleDrain)
                    {
                        return RCResourceResult.Unavailable;
                    }
                    break;
                case PROP_ID_AUTOZERO:
                    return RCResourceResult.OK;
                default:
                    break;
            }

            // A property is available only if the params object can build an LCPAR for it from the
            // current method data.
            if (_methodParams.GetLCParam(id, _methodData) == null)
            {
                return RCResourceResult.Unavailable;
            }
            return RCResourceResult.OK;
        }

        // 未接続時はエラーを返す
        private IUCResourceResult SetMethodProperty(IUCKeyValue value)
        {
            // Without a live connection or while key lock is on, nothing is changed.
            if (_cbm == null || !_cbm.Connected)
            {
                return RCResourceResult.Unavailable;
            }

            if (_cbm.KeyLock)
            {
                return RCResourceResult.AccessDenied;
            }

            // The new value is applied to a clone. A value rejected by the manager therefore
            // leaves _methodData untouched, and oldValue holds the pre-change value for the audit
            // log.
            MethodData clone = (MethodData)_methodData.Clone();
            IUCKeyValue oldValue;
            IUCKeyIdentification description = _methodManager.GetDescription(value.ID);

            _methodManager.GetValue(clone, value.ID, out oldValue);

            IUCResourceResult rcResult = _methodManager.SetValue(clone, value);
            if (rcResult.ResourceResult != EResourceResult.OK)
            {
                return rcResult;
            }

            switch (value.ID)
            {
                // AutoZero is not an LCPAR parameter. It is enabled directly on the connection and
                // copied into _methodData by hand.
                case PROP_ID_AUTOZERO:
                    _cbm.EnableAutoZero(_configData.ModulePortNumber, clone.AutoZero);
                    _methodData.AutoZero = clone.AutoZero;

                    // ログを出力
                    if (NeedsOutoputAuditLog(value.ID))
                    {
                        OutputAuditLog(GetLabel(), GetEnLabel(), description, oldValue, value);
                    }

                    return RCResourceResult.OK;
                case PROP_ID_LAMP:
                    return SetLampPropertyWithAdjustWavelength(oldValue, value, clone);
                case PROP_ID_WAVELENGTH_MODE:
                    return SetModePropertyWithAdjustWavelength(oldValue, value, clone);
                case PROP_ID_WAVELENGTH_1:
                case PROP_ID_WAVELENGTH_2:
                    return SetWavelengthPropertyWithAdjustWavelength(oldValue, value, clone);
                default:
                    break;
            }

            //  設定値をLCComdに反映
            IUCResourceResult result = SetMethodParam(value, clone);
            if (result != RCResourceResult.OK)
            {
                return result;
            }

            // ログを出力
            if (NeedsOutoputAuditLog(value.ID))
            {
                OutputAuditLog(GetLabel(), GetEnLabel(), description, oldValue, value);
            }

            return RCResourceResult.OK;
        }

        /// <summary>
        /// Mode and both wavelengths are read before anything is sent. The lamp is sent and logged
        /// first. Wavelength1 may then be reset, and Wavelength2 is checked against the possibly
        /// updated Wavelength1. For example, switching from LAMP_SCN to LAMP_D2 with Wavelength1 at
        /// 500 resets it to 254, and a Wavelength2 of 800 is then reset to 254 as well.
        /// </summary>
        private IUCResourceResult SetLampPropertyWithAdjustWavelength(IUCKeyValue oldValue, IUCKeyValue value, MethodData data)
        {
            IUCKeyIdentification description = _methodManager.GetDescription(value.ID);
            int mode = data.WavelengthMode;
            double wavelength1 = data.Wavelength1;
            double wavelength2 = data.Wavelength2;

            int oldLamp = (oldValue as IUCKeyValueInt).Value;
            int newLamp = (value as IUCKeyValueInt).Value;

            //  設定値をLCComdに反映
            IUCResourceResult result = SetMethodParam(value, data);
            if (result != RCResourceResult.OK)
            {
                return result;
            }

            // ログを出力
            if (NeedsOutoputAuditLog(value.ID))
            {
                OutputAuditLog(GetLabel(), GetEnLabel(), description, oldValue, value);
            }

            if (NeedsAdjustWavelength1ByChangingLamp(oldLamp, newLamp, mode, wavelength1))
            {
                KeyValueDouble wavelength1Value = new KeyValueDouble();
                wavelength1Value.ID = PROP_ID_WAVELENGTH_1;
                wavelength1Value.Value = GetAdjustedWavelength1(newLamp);

                // The adjusted value goes through the manager onto the clone first, so the LCPAR
                // built by SetMethodParam carries it.
                IUCResourceResult setValueResult = _methodManager.SetValue(data, wavelength1Value);
                if (setValueResult.ResourceResult != EResourceResult.OK)
                {
                    return setValueResult;
                }

                IUCResourceResult setParamResult = SetMethodParam(wavelength1Value, data);
                if (setParamResult != RCResourceResult.OK)
                {
                    return setParamResult;
                }

                // Later Wavelength2 checks must compare against the adjusted Wavelength1, not the
                // value read at entry.
                wavelength1 = wavelength1Value.Value;
            }

            // Unlike the mode and wavelength paths, this check does not test whether dual mode is
            // active.
            if (NeedsAdjustWavelength2ByChangingLamp(newLamp, mode, wavelength1, wavelength2))
            {
                KeyValueDouble wavelength2Value = new KeyValueDouble();
                wavelength2Value.ID = PROP_ID_WAVELENGTH_2;
                wavelength2Value.Value = GetAdjustedWavelengthDual(mode, newLamp, wavelength1);

                IUCResourceResult setValueResult = _methodManager.SetValue(data, wavelength2Value);
                if (setValueResult.ResourceResult != EResourceResult.OK)
                {
                    return setValueResult;
                }

                IUCResourceResult setParamResult = SetMethodParam(wavelength2Value, data);
                if (setParamResult != RCResourceResult.OK)
                {
                    return setParamResult;
                }
            }

            return RCResourceResult.OK;
        }

        /// <summary>
        /// Returns false for the model singled out here, when the new lamp is LAMP_SCN or LAMP_MIX,
        /// and when the lamp does not change. Coming from LAMP_SCN or LAMP_MIX, it returns true
        /// only if the wavelength falls outside 190–370 for LAMP_D2 or outside 371–900 for
        /// LAMP_VIS. A change between LAMP_D2 and LAMP_VIS returns true even when the wavelength
        /// already fits.
        /// </summary>
        private bool NeedsAdjustWavelength1ByChangingLamp(int oldLamp, int newLamp, int mode, double wavelength)
        {
            if (_configData.Model == EnumUvdType.SPD20A)
            {
                return false;
            }

            if ((newLamp == LAMP_SCN) || (newLamp == LAMP_MIX))
            {
                return false;
            }

            if (oldLamp == newLamp)
            {
                return false;
            }

            if ((oldLamp == LAMP_SCN) || (oldLamp == LAMP_MIX))
            {
                if (newLamp == LAMP_D2)
                {
                    if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, wavelength))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else if (newLamp == LAMP_VIS)
                {
                    if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_LONG_MAX_WAVELENGTH, wavelength))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Wavelength2 must lie in the same band as Wavelength1. LAMP_VIS allows the 371–700 and
        /// 701–900 bands, LAMP_MIX allows all three bands, and LAMP_D2 allows 190–370 (plus 371–700
        /// on the singled-out model). With LAMP_VIS, a Wavelength1 of 500 and a Wavelength2 of 800
        /// returns true.
        /// </summary>
        private bool NeedsAdjustWavelength2ByChangingLamp(int lamp, int mode, double wavelength1, double wavelength2)
        {
            if (lamp == LAMP_SCN)
            {
                return false;
            }

            if (lamp == LAMP_D2)
            {
                if (_configData.Model == EnumUvdType.SPD20A)
                {
                    if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, wavelength1))
                    {
                        if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, wavelength2))
                        {
                            return false;
                        }
                        return true;
                    }
                    else if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength1))
                    {
                        if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength2))
                        {
                            return false;
                        }
                        return true;
                    }
                    return true;
                }
                else
                {
                    // On other models with LAMP_D2, only Wavelength2 is tested, against 190–370.
                    if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, wavelength2))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }

            }
            else if (lamp == LAMP_VIS)
            {
                if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength1))
                {
                    if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength2))
                    {
                        return false;
                    }
                    return true;
                }
                else if (IsInRange(VIS_LONG_MIN_WAVELENGTH, VIS_LONG_MAX_WAVELENGTH, wavelength1))
                {
                    if (IsInRange(VIS_LONG_MIN_WAVELENGTH, VIS_LONG_MAX_WAVELENGTH, wavelength2))
                    {
                        return false;
                    }
                    return true;
                }
                return true;
            }
            else if (lamp == LAMP_MIX)
            {
                if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, wavelength1))
                {
                    if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, wavelength2))
                    {
                        return false;
                    }
                    return true;
                }
                else if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength1))
                {
                    if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength2))
                    {
                        return false;
                    }
                    return true;
                }
                else if (IsInRange(VIS_LONG_MIN_WAVELENGTH, VIS_LONG_MAX_WAVELENGTH, wavelength1))
                {
                    if (IsInRange(VIS_LONG_MIN_WAVELENGTH, VIS_LONG_MAX_WAVELENGTH, wavelength2))
                    {
                        return false;
                    }
                    return true;
                }
            }

            // This is reached for LAMP_MIX when Wavelength1 fits no band, or for a lamp code not
            // handled above.
            return true;
        }

        /// <summary>
        /// Unlike the lamp path, the Wavelength2 reset is sent before the new mode itself. The
        /// audit log records only the mode change.
        /// </summary>
        private IUCResourceResult SetModePropertyWithAdjustWavelength(IUCKeyValue oldValue, IUCKeyValue value, MethodData data)
        {
            IUCKeyIdentification description = _methodManager.GetDescription(value.ID);
            int lamp = data.Lamp;
            double wavelength1 = data.Wavelength1;
            double wavelength2 = data.Wavelength2;

            int oldMode = (oldValue as IUCKeyValueInt).Value;
            int newMode = (value as IUCKeyValueInt).Value;

            if (NeedsAdjustByChangingMode(oldMode, newMode, lamp, wavelength1, wavelength2))
            {
                KeyValueDouble wavelength2Value = new KeyValueDouble();
                wavelength2Value.ID = PROP_ID_WAVELENGTH_2;
                wavelength2Value.Value = GetAdjustedWavelengthDual(newMode, lamp, wavelength1);

                IUCResourceResult setValueResult = _methodManager.SetValue(data, wavelength2Value);
                if (setValueResult.ResourceResult != EResourceResult.OK)
                {
                    return setValueResult;
                }

                IUCResourceResult setParamResult = SetMethodParam(wavelength2Value, data);
                if (setParamResult != RCResourceResult.OK)
                {
                    return setParamResult;
                }
            }

            //  設定値をLCComdに反映
            IUCResourceResult result = SetMethodParam(value, data);
            if (result != RCResourceResult.OK)
            {
                return result;
            }

            // ログを出力
            if (NeedsOutoputAuditLog(value.ID))
            {
                OutputAuditLog(GetLabel(), GetEnLabel(), description, oldValue, value);
            }

            return RCResourceResult.OK;
        }

        /// <summary>
        /// Applies only to a change from D1 to DUAL with a lamp other than LAMP_SCN. The
        /// band-pairing rules are then the same as in NeedsAdjustWavelength2ByChangingLamp. For
        /// example, going to DUAL with LAMP_D2 on a non-singled-out model and Wavelength2 at 500
        /// returns true.
        /// </summary>
        private bool NeedsAdjustByChangingMode(int oldMode, int newMode, int lamp, double wavelength1, double wavelength2)
        {
            if (oldMode != WAVELENGTH_MODE_D1)
            {
                return false;
            }

            if (newMode != WAVELENGTH_MODE_DUAL)
            {
                return false;
            }

            if (lamp == LAMP_SCN)
            {
                return false;
            }

            if (lamp == LAMP_D2)
            {
                if (_configData.Model == EnumUvdType.SPD20A)
                {
                    if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, wavelength1))
                    {
                        if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, wavelength2))
                        {
                            return false;

                        }
                        return true;
                    }
                    else if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength1))
                    {
                        if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength2))
                        {
                            return false;

                        }
                        return true;
                    }
                    return true;
                }
                else
                {
                    if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, wavelength2))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            else if (lamp == LAMP_VIS)
            {
                if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength1))
                {
                    if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength2))
                    {
                        return false;

                    }
                    return true;
                }
                else if (IsInRange(VIS_LONG_MIN_WAVELENGTH, VIS_LONG_MAX_WAVELENGTH, wavelength1))
                {
                    if (IsInRange(VIS_LONG_MIN_WAVELENGTH, VIS_LONG_MAX_WAVELENGTH, wavelength2))
                    {
                        return false;

                    }
                    return true;
                }
                return true;
            }
            else if (lamp == LAMP_MIX)
            {
                if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, wavelength1))
                {
                    if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, wavelength2))
                    {
                        return false;

                    }
                    return true;
                }
                else if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength1))
                {
                    if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength2))
                    {
                        return false;

                    }
                    return true;
                }
                else if (IsInRange(VIS_LONG_MIN_WAVELENGTH, VIS_LONG_MAX_WAVELENGTH, wavelength1))
                {
                    if (IsInRange(VIS_LONG_MIN_WAVELENGTH, VIS_LONG_MAX_WAVELENGTH, wavelength2))
                    {
                        return false;

                    }
                    return true;
                }
            }

            return true;
        }

        /// <summary>
        /// Only Wavelength1 and Wavelength2 reach this method, so the partner is whichever one was
        /// not edited. The partner is sent before the new value, and only the edited value is
        /// audit-logged.
        /// </summary>
        private IUCResourceResult SetWavelengthPropertyWithAdjustWavelength(IUCKeyValue oldValue, IUCKeyValue value, MethodData data)
        {
            IUCKeyIdentification description = _methodManager.GetDescription(value.ID);
            int lamp = data.Lamp;
            int mode = data.WavelengthMode;

            double newWavelength = (value as IUCKeyValueDouble).Value;
            double otherWavelength = value.ID == PROP_ID_WAVELENGTH_1 ? data.Wavelength2 : data.Wavelength1;

            // The new value is checked against the partner's value. For example, in dual mode
            // with the D2 lamp, changing Wavelength1 to 500 while Wavelength2 is 254 puts the new
            // value in 371–700 while 254 is not, so the partner is reset to the default that
            // GetAdjustedWavelengthDual picks for 500.
            if (NeedsAdjustByChangingWavelength(newWavelength, mode, lamp, otherWavelength))
            {
                // Despite its name, this variable holds Wavelength1 when Wavelength2 is the value
                // being set.
                KeyValueDouble wavelength2Value = new KeyValueDouble();
                wavelength2Value.ID = value.ID == PROP_ID_WAVELENGTH_1 ? PROP_ID_WAVELENGTH_2 : PROP_ID_WAVELENGTH_1;
                wavelength2Value.Value = GetAdjustedWavelengthDual(mode, lamp, newWavelength);

                IUCResourceResult setValueResult = _methodManager.SetValue(data, wavelength2Value);
                if (setValueResult.ResourceResult != EResourceResult.OK)
                {
                    return setValueResult;
                }

                IUCResourceResult setParamResult = SetMethodParam(wavelength2Value, data);
                if (setParamResult != RCResourceResult.OK)
                {
                    return setParamResult;
                }
            }

            //  設定値をLCComdに反映
            IUCResourceResult result = SetMethodParam(value, data);
            if (result != RCResourceResult.OK)
            {
                return result;
            }

            // ログを出力
            if (NeedsOutoputAuditLog(value.ID))
            {
                OutputAuditLog(GetLabel(), GetEnLabel(), description, oldValue, value);
            }

            return RCResourceResult.OK;
        }

        /// <summary>
        /// The partner must share the new value's band. A value that fits no band returns false.
        /// Because the bounds are inclusive whole numbers, 370.5 lies between the D2 and short
        /// visible bands and triggers no adjustment.
        /// </summary>
        private bool NeedsAdjustByChangingWavelength(double newWavelength, int mode, int lamp, double wavelength1)
        {
            if (lamp == LAMP_SCN)
            {
                return false;
            }

            if (mode == WAVELENGTH_MODE_D1)
            {
                return false;
            }

            if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, newWavelength))
            {
                if (IsInRange(D2_MIN_WAVELENGTH, D2_MAX_WAVELENGTH, wavelength1))
                {
                    return false;
                }
                return true;
            }
            else if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, newWavelength))
            {
                if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength1))
                {
                    return false;
                }
                return true;
            }
            else if (IsInRange(VIS_LONG_MIN_WAVELENGTH, VIS_LONG_MAX_WAVELENGTH, newWavelength))
            {
                if (IsInRange(VIS_LONG_MIN_WAVELENGTH, VIS_LONG_MAX_WAVELENGTH, wavelength1))
                {
                    return false;
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns 500 for LAMP_VIS and 254 for every other lamp code. It is only called when the
        /// new lamp is LAMP_D2 or LAMP_VIS.
        /// </summary>
        private double GetAdjustedWavelength1(int lamp)
        {
            if (lamp == LAMP_VIS)
            {
                return VIS_SHORT_DEFAULT;
            }

            return D2_DEFAULT;
        }

        /// <summary>
        /// Picks the default for the band that the reference wavelength falls in. For LAMP_MIX, 750
        /// gives 800, 450 gives 500 and 300 gives 254. For LAMP_VIS, anything outside 701–900 gives
        /// 500. The mode argument does not affect the result.
        /// </summary>
        private double GetAdjustedWavelengthDual(int mode, int lamp, double wavelength)
        {
            if (lamp == LAMP_D2)
            {
                if ((_configData.Model == EnumUvdType.SPD20A)
                        && IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength))
                {
                    return VIS_SHORT_DEFAULT;
                }

                return D2_DEFAULT;

            }
            else if (lamp == LAMP_VIS)
            {
                if (IsInRange(VIS_LONG_MIN_WAVELENGTH, VIS_LONG_MAX_WAVELENGTH, wavelength))
                {
                    return VIS_LONG_DEFAULT;
                }

                return VIS_SHORT_DEFAULT;
            }
            else if (lamp == LAMP_MIX)
            {
                if (IsInRange(VIS_SHORT_MIN_WAVELENGTH, VIS_SHORT_MAX_WAVELENGTH, wavelength))
                {
                    return VIS_SHORT_DEFAULT;
                }
                else if (IsInRange(VIS_LONG_MIN_WAVELENGTH, VIS_LONG_MAX_WAVELENGTH, wavelength))
                {
                    return VIS_LONG_DEFAULT;
                }

                return D2_DEFAULT;
            }

            return D2_DEFAULT;
        }

        /// <summary>
        /// Band limits in the wavelength property's units, inclusive at both ends. The D2 band is
        /// 190–370, the short visible band 371–700 and the long visible band 701–900.
        /// </summary>
        private static readonly double D2_MIN_WAVELENGTH = 190;
        private static readonly double D2_MAX_WAVELENGTH = 370;
        private static readonly double VIS_SHORT_MIN_WAVELENGTH = 371;
        private static readonly double VIS_SHORT_MAX_WAVELENGTH = 700;
        private static readonly double VIS_LONG_MIN_WAVELENGTH = 701;
        private static readonly double VIS_LONG_MAX_WAVELENGTH = 900;

        /// <summary>
        /// Each band's reset value lies inside its own band, so a reset wavelength always passes
        /// the band checks above.
        /// </summary>
        private static readonly double D2_DEFAULT = 254;
        private static readonly double VIS_SHORT_DEFAULT = 500;
        private static readonly double VIS_LONG_DEFAULT = 800;

        /// <summary>
        /// Both bounds are inclusive, so 370 is in the D2 band and 371 in the short visible band.
        /// </summary>
        private bool IsInRange(double min, double max, double wavelength)
        {
            if (wavelength < min)
            {
                return false;
            }
            if (max < wavelength)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the LCPAR for one property from the given data and sends it as a one-item list.
        /// The sent value is then folded into _methodData. If no parameter exists for the ID,
        /// Unavailable is returned and nothing is sent.
        /// </summary>
        private IUCResourceResult SetMethodParam(IUCKeyValue value, MethodData data)
        {
            //  設定値をLCComdに反映
            LCPAR lcpar = _methodParams.GetLCParam(value.ID, data);
            if (lcpar == null)
            {
                return RCResourceResult.Unavailable;
            }

            List<LCPAR> lcparList = new List<LCPAR>();
            lcparList.Add(lcpar);

            _cbm.SetParameters(lcparList);
            _methodParams.SetLCParams(_methodData, lcparList);

            return RCResourceResult.OK;
        }

        #region audit log
        protected override void OutputAuditLog(string instrumentLabel, string enInstrumentLabel,
                                                IUCKeyIdentification description, IUCKeyValue oldValue, IUCKeyValue newValue)
        {
            // Lamp changes are logged with their named-value strings instead of raw integer codes.
            // LAMP_ID has the same value as PROP_ID_LAMP.
            if (description.ID == LAMP_ID)
            {
                OutputLampAuditLog(instrumentLabel, enInstrumentLabel, description, oldValue, newValue);
                return;
            }

            base.OutputAuditLog(instrumentLabel, enInstrumentLabel, description, oldValue, newValue);
        }

        /// <summary>
        /// Two helpers over the same named-value resources differ only in their flag. The
        /// flag-false helper supplies the strings passed as localized, and the flag-true helper
        /// supplies those passed as neutral. Old and new lamp codes are each looked up in both.
        /// </summary>
        private void OutputLampAuditLog(string instrumentLabel, string enInstrumentLabel,
                                                IUCKeyIdentification description, IUCKeyValue oldValue, IUCKeyValue newValue)
        {
            NamedValueResoucreHelper localizedResource
                = new NamedValueResoucreHelper(Calvetix.BELRARO.CBM20A.UVD.Resources.NamedValues.ResourceManager, null, false);
            NamedValueResoucreHelper neutralResource
                = new NamedValueResoucreHelper(Calvetix.BELRARO.CBM20A.UVD.Resources.NamedValues.ResourceManager, null, true);

            IUCKeyValueInt oldKeyValue = oldValue as IUCKeyValueInt;
            IUCKeyValueInt newKeyValue = newValue as IUCKeyValueInt;

            string oldLocalizedString = localizedResource.GetStringValue(LAMP_ID, oldKeyValue.Value);
            string newLocalizedString = localizedResource.GetStringValue(LAMP_ID, newKeyValue.Value);

            string oldNeutralString = neutralResource.GetStringValue(LAMP_ID, oldKeyValue.Value);
            string newNeutralString = neutralResource.GetStringValue(LAMP_ID, newKeyValue.Value);

            AddAuditLog(instrumentLabel, enInstrumentLabel,
                description.Name, description.ID,
                oldLocalizedString, newLocalizedString,
                oldNeutralString, newNeutralString);
        }

        private static readonly String LAMP_ID = "Lamp";

        /// <summary>
        /// The decision depends only on the connection state and SystemIsReadyForRun; the id
        /// argument does not affect it. _cbm must be non-null here, which every caller in this
        /// class ensures beforehand.
        /// </summary>
        private bool NeedsOutoputAuditLog(String id)
        {
            if (!_cbm.Connected)
            {
                return false;
            }
            if (_statusData.SystemIsReadyForRun)
            {
                return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Direct-control sets run the availability check that the resources would otherwise run,
        /// then follow the normal SetMethodProperty path. resourceID is not consulted.
        /// </summary>
        private IUCResourceResult SetDirectControlProperty(string resourceID, IUCKeyValue value)
        {
            IUCResourceResult result;

            result = CheckMethodPropertyAvailable(value.ID);
            if (result.ResourceResult != EResourceResult.OK)
            {
                return result;
            }

            return SetMethodProperty(value);
        }

        /// <summary>
        /// Only the method resource is readable. An unavailable property returns a null value along
        /// with the check's result, and available ones are read from the live _methodData.
        /// </summary>
        private IUCResourceResult GetDirectControlProperty(string resourceID, string propertyID, out IUCKeyValue value)
        {
            if (resourceID != RESOURCE_METHOD)
            {
                value = null;
                return RCResourceResult.Unavailable;
            }

            IUCResourceResult result;

            result = CheckMethodPropertyAvailable(propertyID);
            if (result.ResourceResult != EResourceResult.OK)
            {
                value = null;
                return result;
            }

            return _methodManager.GetValue(_methodData, propertyID, out value);
        }

        /// <summary>
        /// Zeros the detector on this module's port. The activity log entry is written only when
        /// the connection reports success.
        /// </summary>
        internal bool DetZero()
        {
            if (_cbm.DetZero(GetModulePortNumber()))
            {
                AddActivityLogWithLabel(Calvetix.BELRARO.CBM20A.UVD.Resources.ActivityLog.ResourceManager, GetLabel(), GetEnLabel(), "InstrumentZeroAdjust");
                return true;
            }
            return false;
        }

        #region audit log
        /// <summary>
        /// Builds the localized label from the detector component name followed by the module port
        /// name. It is used in audit and activity logs.
        /// </summary>
        private string GetLabel()
        {
            return string.Format("{0} {1}", Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.DET, _configData.ModulePortName);
        }

        /// <summary>
        /// Builds the same label with the component name looked up under the invariant culture, for
        /// the language-neutral log fields.
        /// </summary>
        private string GetEnLabel()
        {
            return string.Format("{0} {1}", Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.ResourceManager.GetString("DET", System.Globalization.CultureInfo.InvariantCulture), _configData.ModulePortName);
        }
        #endregion

        #region serialization
        /// <summary>
        /// Each data type supplies its own shared serializer to the base.
        /// </summary>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }

        protected override XmlSerializer GetMethodDataSerializer()
        {
            return MethodData.Serializer;
        }

        protected override XmlSerializer GetStatusDataSerializer()
        {
            return StatusData.Serializer;
        }
        #endregion
    }
}

/*
 * Drives an oven module over a CBM-NET connection for one module port, A to D. It turns
 * configuration, method and status data into LC parameters, time programs, monitor buffers and
 * status logs. ControlIF builds its resource objects in the constructor. Configuration changes
 * reload property descriptions and enable monitor buffering. SetCbm connects the module and
 * subscribes to communication-error and monitor events, and method downloads and property writes
 * push parameters to the connection. SetCbm needs configuration data first, because it reads the
 * port number and unit ID. MethodParams turns the oven temperature into one port-specific
 * parameter code, where 0 means temperature control is off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Resources;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CBM20A.Oven.ValDat;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CBM20A.Oven.Properties;

namespace Calvetix.LCDriver.CBM20A.Oven
{
    /// <summary>
    ///  Control IF class.
    /// </summary>
    public class ControlIF : Calvetix.LCDriver.DataHelper.UCControlIFBase<ConfigData, MethodData, StatusData,
             ConfigPropertyManager, MethodPropertyManager, StatusPropertyManager>, ICbmModule
    {
        // Monitoring status area 1 index
        private const int IDX_MON_STATUS1 = 587;

        // Status log area table
        private static readonly int[] STLOGTABLE_A = { 3, 4 };
        /// <summary>
        /// Ports B to D each have one status log entry, while port A has two. GetStatusLogIndex
        /// reads these tables at traceNumber - 1, so for port A trace 1 gives 3 and trace 2 gives
        /// 4.
        /// </summary>
        private static readonly int[] STLOGTABLE_B = { 17 };
        private static readonly int[] STLOGTABLE_C = { 18 };
        private static readonly int[] STLOGTABLE_D = { 19 };

        // Monitoring data buffer table
        private static readonly int[] MONITORTABLE_A =
        { MDBufMon.INDEX_MONITOR_OVENT, MDBufMon.INDEX_MONITOR_ROOMT };
        /// <summary>
        /// As with the status log tables, port A has two monitor buffer entries and ports B to D
        /// one each, read by GetMonitorTraceIndex at traceNumber - 1.
        /// </summary>
        private static readonly int[] MONITORTABLE_B = { MDBufMon.INDEX_MONITOR_BOVENT };
        private static readonly int[] MONITORTABLE_C = { MDBufMon.INDEX_MONITOR_COVENT };
        private static readonly int[] MONITORTABLE_D = { MDBufMon.INDEX_MONITOR_DOVENT };

        // Resource Manager of strings
        private ResourceManager _resourceManger = Resources.NamedStrings.ResourceManager;

        #region private variables

        private ConfigResources _configResources;
        private MethodResources _methodResources;
        private StatusResources _statusResources;
        private Calvetix.LCDriver.LCBase.ResourceRequestHandler _resourceRequestHandler;

        private TraceRunInfo _traceInfo;    // to manage trace properties and run data

        private ICbmConnection _cbm;        // communication object to cbm-net

        private MethodParams _methodParams;     // LC parameter manager for method data
        private StatusParams _statusParams;     // LC parameter manager for status data

        /// <summary>
        /// Holds the value ConnectModule returns in SetCbm; a negative result aborts there.
        /// OnDownloadMethod passes it to SetProgram when sending the time program.
        /// </summary>
        private int _cnfNo;     // LC module index in status data for notification

        #endregion

        #region constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public ControlIF()
        {
            // Each resource object shares the base class's property manager, so descriptions
            // reloaded in OnConfigDataChanged are seen through these resources.
            _configResources = new ConfigResources();
            _configResources.PropertyManager = _configManager;

            _methodResources = new MethodResources();
            _methodResources.PropertyManager = _methodManager;
            // Method property checks and writes go through CheckSetMethodProperty and
            // SetMethodProperty, so a change made through the method resources is sent to the
            // instrument at once rather than waiting for a download.
            _methodResources.CheckSetValueHandle = CheckSetMethodProperty;
            _methodResources.SetValueHandle = SetMethodProperty;

            _statusResources = new StatusResources();
            _statusResources.PropertyManager = _statusManager;
            // Assigned only once, because UpdateStatusData changes the fields of this same object
            // and never replaces it.
            _statusResources.DataSource = _statusData;  // no need to update

            // Get and set requests arriving through OnDoRequestResponse are answered by these two
            // private handlers.
            _resourceRequestHandler = new Calvetix.LCDriver.LCBase.ResourceRequestHandler(SetDirectControlProperty, GetDirectControlProperty);

            _traceInfo = new TraceRunInfo();

            _methodParams = new MethodParams();
            _statusParams = new StatusParams();

            // -1 marks that no module has been connected yet.
            _cnfNo = -1;
        }

        #endregion

        #region configuration override methods

        /// <summary>
        /// Validate config data. Driver doesn't start if this method return false.
        /// </summary>
        /// <param name="configData">configuration data</param>
        /// <returns>true if data is valid</returns>
        protected override bool OnValidateConfigData(ConfigData configData)
        {
            // Having a device configuration is the only condition checked, so the driver starts
            // with any other field values.
            return configData.HasDeviceConfig;
        }

        /// <summary>
        /// Set configuration data. Update if some resources depends on config data.
        /// </summary>
        /// <param name="data">configuration data</param>
        protected override void OnSetConfigData(ConfigData data)
        {
            //update dynamic resources
            if (!_configManager.DescriptionLoaded || data.Model != _configManager.Model)
            {
                // The configuration description is reloaded only when it was never loaded or the
                // model changed, so repeated config sets with the same model skip the reload.
                _configManager.Model = data.Model;
                _configManager.LoadPropertyDescription();
            }

            // The port is assigned before Initialize. MethodParams bases both its parameter map
            // and its oven temperature code on ModulePort.
            _methodParams.ModulePort = _configData.ModulePort;
            _methodParams.Initialize();

            _statusParams.ModulePort = _configData.ModulePort;
            _statusParams.Initialize();
        }

        /// <summary>
        /// Action for configuration data change. Update if some resources depends on config data.
        /// It is call for both 'config(secm)' and 'demo' attribute.
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            // The model, port and valve settings are copied into the method manager before its
            // description is reloaded below, so the method properties reflect the configured
            // hardware.
            _configResources.DataSource = _configData;
            _methodManager.Model = _configData.Model;
            _methodManager.ModulePort = _configData.ModulePort;
            _methodManager.ValveL_Installed = _configData.ValveL_Installed;
            _methodManager.ValveL_Model = _configData.ValveL_Model;
            _methodManager.ValveR_Installed = _configData.ValveR_Installed;
            _methodManager.ValveR_Model = _configData.ValveR_Model;

            _methodManager.LoadPropertyDescription();
            _statusManager.LoadPropertyDescription();

            // SetupMonitorTrace reads NumMonitorTraces from _traceInfo, so the new configuration
            // is handed over and announced first.
            _traceInfo.Config = _configData;
            _traceInfo.NotifyConfigChange();

            SetupMonitorTrace();
        }

        /// <summary>
        /// Setup monitor traces ( Enable monitor data buffer and event are set )
        /// </summary>
        private void SetupMonitorTrace()
        {
            // Before SetCbm there is no connection to set up. SetCbm calls this method again once
            // connected, so buffering is enabled whichever of configuration and connection comes
            // last.
            if (_cbm == null) return;

            // Trace numbers are 1-based and are turned into CBM-NET buffer indices through the
            // port's monitor table.
            for (int trace = 1; trace <= _traceInfo.NumMonitorTraces; trace++)
            {
                _cbm.SetupMonitorBuffering(GetMonitorTraceIndex(trace), true);
            }
        }

        #endregion

        #region method override methods

        #region data

        /// <summary>
        /// Action for method data change. Update if some resources depends on configuration data.
        /// It is call for both 'method' data download or 'demo' attribute.
        /// </summary>
        protected override void OnMethodDataChanged()
        {
            _methodResources.DataSource = _methodData;

            // The trace info is told about the new method so the traces can follow the updated
            // method data.
            _traceInfo.Method = _methodData;
            _traceInfo.NotifyMethodChange();

            // In demo mode a method change also performs the status log setup of OnReadyForRun. It
            // does so only when a connection exists, because OnReadyForRun uses _cbm directly.
            if (DemoMode)
            {
                if (_cbm != null) OnReadyForRun();
            }
        }

        /// <summary>
        /// Check if device can download method.
        /// </summary>
        protected override bool CanDownloadMethod()
        {
            // Demo mode accepts a download whatever the base class would decide.
            if (DemoMode) return true;

            return base.CanDownloadMethod();
        }

        #endregion

        #region download

        /// <summary>
        /// Action on method download. Set parameters to CBM-NET.
        /// </summary>
        /// <param name="data">data to be downloaded</param>
        /// <param name="newMethod">true if 'Create New Method'</param>
        /// <returns>true if download is succeeded</returns>
        protected override bool OnDownloadMethod(MethodData data, bool newMethod)
        {
            // A download is refused without a connection. It is also refused when overlap
            // injection is enabled, unless this is a new method.
            if (_cbm == null || (_cbm.EnableOverlapInjection && !newMethod))
            {
                return false;
            }

            // Set CTOSEL
            _cbm.SetCtoSel(_configData.ModulePortNumber, data.WaitOven);

            // Set LC parameters
            List<LCPAR> pars = _methodParams.GetLCParams(data);
            // After sending, _methodData is filled from pars rather than copied from data. It
            // therefore holds what was actually sent, such as the integer oven temperature built
            // by MethodParams.
            _cbm.SetParameters(pars);
            _methodParams.SetLCParams(_methodData, pars); // update target data with actual value

            //Condition 9900: Setup when CTOSEL download(WaitOven)
            _methodData.WaitOven = data.WaitOven;

            // Set LC programs
            if (data.TimeProgram != null)
            {
                // The time program is sent only when present. A null program leaves the previously
                // held _methodData.TimeProgram unchanged.
                LPRG prog = LPRGHelper.CreateProgram(data.TimeProgram);
                _cbm.SetProgram(_cnfNo, prog);
                _methodData.TimeProgram = data.TimeProgram;
            }

            return true;
        }

        #endregion

        #region run

        /// <summary>
        /// Action for ready for run.
        /// </summary>
        protected override void OnReadyForRun()
        {
            // Setup Status log buffer and event
            for (int trace = 1; trace <= _traceInfo.NumAuxTraces; trace++)
            {
                // Enables one status log per auxiliary trace, using the port's status log table;
                // _cbm must already be set.
                _cbm.SetupStatusLog(GetStatusLogIndex(trace), true);
            }
        }

        #endregion

        #endregion

        #region resource override methods

        #region DirectControl

        /// <summary>
        /// Action for DirectControl.
        /// Driver has to perform action given.
        /// </summary>
        /// <param name="xmlDirectInfo">DirectControl information</param>
        protected override void OnDoDirectControl(string xmlDirectInfo)
        {
        }

        #endregion

        #region Direct Control with response

        /// <summary>
        /// Action for Request.
        /// Driver has to perform action given and respond with xml string.
        /// </summary>
        /// <param name="xmlRequest">Request information</param>
        /// <returns>request response</returns>
        protected override string OnDoRequestResponse(string xmlRequest)
        {
            XmlSerializer xs = ControlRequest.Serializer;
            // CanDeserialize only tests whether the XML fits ControlRequest. Deserialization then
            // reads from a fresh StringReader instead of the XmlReader that CanDeserialize has
            // already read from.
            XmlReader reader = XmlReader.Create(new StringReader(xmlRequest));
            if (!xs.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
            }
            ControlRequest request = xs.Deserialize(new StringReader(xmlRequest)) as ControlRequest;

            // Commands are matched against the enum member names as strings. Any other command
            // gets an UnknownID result string instead of an exception.
            if (request.Command == EnumCommonActionCommand.GetProperty.ToString())
            {
                return _resourceRequestHandler.GetPropertyAction(request.Data);
            }
            else if (request.Command == EnumCommonActionCommand.SetProperty.ToString())
            {
                return _resourceRequestHandler.SetPropertyAction(request.Data);
            }
            else
            {
                ResultData resdata = ResponseStringCreator.CreateResultData(UCResourceResult.UnknownID);
                return ResponseStringCreator.CreateResultString(request.Command, resdata);
            }
        }

        #endregion

        #region Monitor Trace

        protected override int NumMonitorTraces
        {
            get { return _traceInfo.NumMonitorTraces; }
        }

        protected override IUCMonitorTraceDataInfo GetMonitorTraceDataInfo(int traceNumber)
        {
            // Trace numbers are 1-based, so trace 1 reads element 0.
            return _traceInfo.MonitorTraceDataInfo[traceNumber - 1];
        }

        protected override void GetMonitorTraceData(int traceNumber, out double[] time, out double[] monitorData,
                                                    out bool containsStart, out int startIndex)
        {
            // Each trace reads the CBM-NET monitor buffer selected by the port's table, for
            // example port B trace 1 reads MONITORTABLE_B[0].
            _cbm.GetMonitorDataBuffer(GetMonitorTraceIndex(traceNumber)).GetTraceData(
                out time, out monitorData, out containsStart, out startIndex);
        }

        /// <summary>
        /// Returns monitor trace index of CBM-Net from trace number.
        /// </summary>
        /// <param name="traceNumber">trace number</param>
        /// <returns>index</returns>
        private int GetMonitorTraceIndex(int traceNumber)
        {
            // Stays -1 for a port outside A to D. For port A, trace 2 gives MONITORTABLE_A[1],
            // which is MDBufMon.INDEX_MONITOR_ROOMT.
            int idx = -1;
            switch (_configData.ModulePort)
            {
                case EnumModulePort.A:
                    idx = MONITORTABLE_A[traceNumber - 1];
                    break;

                case EnumModulePort.B:
                    idx = MONITORTABLE_B[traceNumber - 1];
                    break;

                case EnumModulePort.C:
                    idx = MONITORTABLE_C[traceNumber - 1];
                    break;

                case EnumModulePort.D:
                    idx = MONITORTABLE_D[traceNumber - 1];
                    break;
            }
            return idx;
        }

        #endregion

        #region Auxiliary Trace ( Status Log Trace )

        protected override int NumAuxTraces
        {
            get { return _traceInfo.NumAuxTraces; }
        }

        protected override void GetAuxTraceData(int traceNumber, out double[] time, out double[] data,
                                                out bool endOfData)
        {
            // Auxiliary traces read the status log buffers that OnReadyForRun enabled, using the
            // same index mapping.
            _cbm.GetStLogBuffer(GetStatusLogIndex(traceNumber)).GetTraceData(out time, out data, out endOfData);
        }

        #endregion

        #endregion

        #region property override methods

        /// <summary>
        /// Gets configuration resources.
        /// </summary>
        protected override Calvetix.UniversalControl.ResourceInterfaces.IUCResources ConfigResources
        {
            get { return _configResources; }
        }

        /// <summary>
        /// Gets method resources.
        /// </summary>
        protected override Calvetix.UniversalControl.ResourceInterfaces.IUCResources MethodResources
        {
            get { return _methodResources; }
        }

        /// <summary>
        /// Gets status resources.
        /// </summary>
        protected override Calvetix.UniversalControl.ResourceInterfaces.IUCResources StatusResources
        {
            get { return _statusResources; }
        }

        #endregion

        #region run override methods

        protected override void OnSystemStopTimeChanged()
        {
            // When the optional settings enable a method stop time, system stop time changes are
            // ignored here.
            if (Calvetix.LCDriver.CommonData.OptionalSettings.Settings.MethodStopTimeEnabled) return;

            // A system stop time equal to zero, within epsilon, means none is set. The stop time
            // is then taken from the time program instead.
            if (Math.Abs(SystemStopTime - 0.0) < LC_Constant.DoubleEpsilon)
            {
                double updatingStopTime = GetUpdatingStopTime();
                // The converted instrument stop time is only raised here, never lowered. If it is
                // already larger, only the trace stop time changes; if it is equal or smaller,
                // both are updated.
                if (UnitConverter.MIN2CMIN(updatingStopTime) < _cbm.StopTime) {
                    _traceInfo.StopTime = updatingStopTime;
                } else {
                    _cbm.StopTime = UnitConverter.MIN2CMIN(updatingStopTime); //for monitor interval = end time
                    _traceInfo.StopTime = updatingStopTime;
                }
            }
            else
            {
                _traceInfo.StopTime = SystemStopTime;
            }
        }

        /// <summary>
        /// Gets stop time regarding Last time event of Time Program.
        /// </summary>
        /// <returns>stop time</returns>
        private double GetUpdatingStopTime()
        {
            // Without a time program the default stop time is used. Otherwise the default is added
            // to the time of the last entry in list order, not to the largest time.
            if (_methodData.TimeProgram == null || _methodData.TimeProgram.Count == 0)
            {
                return LC_Constant.DEFAULT_SYSTEMSTOPTIME;
            }
            return _methodData.TimeProgram.Last().Time + LC_Constant.DEFAULT_SYSTEMSTOPTIME;
        }

        #endregion

        #region driver methods

        /// <summary>
        /// Set CBM-NET to driver.
        /// </summary>
        /// <param name="cbm">CBM-NET</param>
        public void SetCbm(ICbmConnection cbm)
        {
            // Registers the oven with the configured port number and unit ID. This happens before
            // any handler is changed, so a rejected connection leaves the previous _cbm and its
            // subscriptions as they were.
            this._cnfNo = cbm.ConnectModule(EnumComponentID.OVEN, _configData.ModulePortNumber, new string[] { _configData.UnitID });
            if (_cnfNo < 0)
            {
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, MessageString.IllegalConfig, true);
            }

            // Handlers are detached from any earlier connection so a second SetCbm does not
            // deliver events twice.
            if (this._cbm != null)
            {
                this._cbm.CbmCommErrorEvent -= OnCbmCommError;
                this._cbm.MonitorDataReceived -= UpdateStatusData;
            }

            // After the new connection is stored and subscribed, the system check parameters are
            // written and monitor buffering is enabled on it.
            this._cbm = cbm;
            this._cbm.CbmCommErrorEvent += OnCbmCommError;
            this._cbm.MonitorDataReceived += UpdateStatusData;

            // Set SystemCheck parameters
            SetSystemCheckParameters();

            // Setup monitor trace after cbm is set
            SetupMonitorTrace();
        }
        #endregion

        #region ICbmModule implement

        /// <summary>
        /// Gets whether the control IF is a control interface for CDD unit.
        /// </summary>
        public bool IsSyscon
        {
            // This module is never the system controller.
            get { return false; }
        }
        /// <summary>
        /// Gets the address of the CDD unit to which this control IF is connected.
        /// </summary>
        public string Address
        {
            // Address, SubAddress and ConnectionType all return null when there is no
            // configuration or no connection info, instead of throwing.
            get { return _configData == null || _configData.ConnectionInfo == null ? null : _configData.ConnectionInfo.Address; }
        }
        /// <summary>
        /// Gets the sub address of the CDD unit to which this control IF is connected.
        /// </summary>
        public string SubAddress
        {
            get { return _configData == null || _configData.ConnectionInfo == null ? null : _configData.ConnectionInfo.SubAddress; }
        }
        /// <summary>
        /// Gets the connection type of the CDD unit to which this control IF is connected.
        /// </summary>
        public string ConnectionType
        {
            get { return _configData == null || _configData.ConnectionInfo == null ? null : _configData.ConnectionInfo.Type; }
        }
        /// <summary>
        /// Gets whether this control IF performs just simulation.
        /// </summary>
        public bool DemoMode
        {
            // Without configuration data the driver is treated as not in demo mode.
            get { return _configData == null ? false : _configData.DemoMode; }
        }

        #endregion

        #region private methods

        /// <summary>
        /// The error code is not inspected; any communication error takes the device offline.
        /// </summary>
        private void OnCbmCommError(int code)
        {
            OfflineDevice();
        }

        private void UpdateStatusData()
        {
            // Monitor updates are ignored until the base class reports the device as initialized.
            if (!DeviceInitialized) return;

            // Normal1
            DeviceConnectionState = EDeviceConnectionStates.eOnline;
            // Each accepted monitor update marks the device online and ready; only the error and
            // run states depend on the status word.
            DeviceReadyState = EDeviceReadyStates.eReady;
            // Bit 0x40 of the status word gives the error state and bit 0x04 the run state. For
            // example 0x44 yields both error and running, while 0x04 yields running with no error.
            uint stat101 = _cbm.Mon.GetUI4(IDX_MON_STATUS1);
            DeviceErrorState = (stat101 & 0x00000040) != 0 ? EDeviceErrorStates.eError : EDeviceErrorStates.eNoError;
            DeviceRunState = (stat101 & 0x00000004) != 0 ? EDeviceRunStates.eRRun : EDeviceRunStates.eRIdle;

            // Normal2
            _statusParams.UpdateValues(_statusData, _cbm);

            //other
            _statusData.IsReady = _cbm.IsReady;
            // These flags are copied from the connection's own state on every update rather than
            // derived from the status word.
            _statusData.IsBusy = _cbm.IsBusy;
            _statusData.IsError = _cbm.IsError;
            _statusData.KeyLock = _cbm.KeyLock;
        }

        /// <summary>
        /// Returns status log trace index of CBM-Net from trace number.
        /// </summary>
        /// <param name="traceNumber">trace number</param>
        /// <returns>index</returns>
        private int GetStatusLogIndex(int traceNumber)
        {
            // Stays -1 for a port outside A to D. Port A with trace 2 gives STLOGTABLE_A[1], which
            // is 4.
            int idx = -1;
            switch (_configData.ModulePort)
            {
                case EnumModulePort.A:
                    idx = STLOGTABLE_A[traceNumber - 1];
                    break;

                case EnumModulePort.B:
                    idx = STLOGTABLE_B[traceNumber - 1];
                    break;

                case EnumModulePort.C:
                    idx = STLOGTABLE_C[traceNumber - 1];
                    break;

                case EnumModulePort.D:
                    idx = STLOGTABLE_D[traceNumber - 1];
                    break;
            }
            return idx;
        }

        /// <summary>
        /// Writes the left and right rotary valve rotation counts into the check-parameter fields
        /// of the configured port only. The fields of other ports are left untouched, and each
        /// count is cast to uint.
        /// </summary>
        private void SetSystemCheckParameters()
        {
            // Rotary valve rotations
            switch (_configData.ModulePort)
            {
                case EnumModulePort.A:
                    _cbm.ChkPar.ACTOLVLV = (uint)_configData.SystemCheck_RotaryValveL_Rotations;
                    _cbm.ChkPar.ACTORVLV = (uint)_configData.SystemCheck_RotaryValveR_Rotations;
                    break;

                case EnumModulePort.B:
                    _cbm.ChkPar.BCTOLVLV = (uint)_configData.SystemCheck_RotaryValveL_Rotations;
                    _cbm.ChkPar.BCTORVLV = (uint)_configData.SystemCheck_RotaryValveR_Rotations;
                    break;

                case EnumModulePort.C:
                    _cbm.ChkPar.CCTOLVLV = (uint)_configData.SystemCheck_RotaryValveL_Rotations;
                    _cbm.ChkPar.CCTORVLV = (uint)_configData.SystemCheck_RotaryValveR_Rotations;
                    break;

                case EnumModulePort.D:
                    _cbm.ChkPar.DCTOLVLV = (uint)_configData.SystemCheck_RotaryValveL_Rotations;
                    _cbm.ChkPar.DCTORVLV = (uint)_configData.SystemCheck_RotaryValveR_Rotations;
                    break;
            }
        }

        #region SetMethodProperty

        /// <summary>
        /// Only the property ID is checked; the value itself is validated later by the method
        /// manager in SetMethodProperty.
        /// </summary>
        private IUCResourceResult CheckSetMethodProperty(IUCKeyValue value)
        {
            return CheckMethodPropertyAvailable(value.ID);
        }

        /// <summary>
        /// Temperature cannot be changed while temperature control is off. Any ID that MethodParams
        /// cannot turn into an LC parameter is also rejected.
        /// </summary>
        private IUCResourceResult CheckMethodPropertyAvailable(string id)
        {
            //special check for some parameters
            if (id == "Temperature" && !_methodData.UseTemperatureControl)
            {
                return UCResourceResult.Unavailable;
            }

            //The parameter that doesn't correspond cannot be accepted.
            if (_methodParams.GetLCParam(id, _methodData) == null)
            {
                return UCResourceResult.Unavailable;
            }

            return UCResourceResult.OK;
        }

        /// <summary>
        /// Writes one method property to the instrument immediately. It is rejected when
        /// disconnected or when the instrument's key lock is on.
        /// </summary>
        private IUCResourceResult SetMethodProperty(IUCKeyValue value)
        {
            if (!_cbm.Connected)
            {
                return UCResourceResult.Unavailable;
            }
            if (_cbm.KeyLock)
            {
                return UCResourceResult.AccessDenied;
            }

            // The change is made on a clone, so a value that the manager rejects, or that has no
            // LC parameter, leaves _methodData untouched.
            MethodData newdata = (MethodData)_methodData.Clone();

            IUCKeyValue oldval;
            IUCKeyIdentification desc = _methodManager.GetDescription(value.ID);
            // The old value is read from the clone before SetValue, so it equals the current held
            // value for the audit log.
            _methodManager.GetValue(newdata, value.ID, out oldval);
            IUCResourceResult ret = _methodManager.SetValue(newdata, value);
            if (ret.ResourceResult != EResourceResult.OK)
            {
                return ret;
            }
            // The parameter is rebuilt from the changed clone. Setting UseTemperatureControl to
            // false, for example, yields the oven code with value 0.
            LCPAR par = _methodParams.GetLCParam(value.ID, newdata);
            if (par == null)
            {
                return UCResourceResult.Unavailable;
            }
            List<LCPAR> pars = new List<LCPAR>();
            pars.Add(par);
            _cbm.SetParameters(pars);

            //hold parameters into _methodData
            _methodParams.SetLCParams(_methodData, pars);   //don't set directly because CbmPar reports overflow and underlow

            //output audit log
            if (NeedsOutoputAuditLog(value.ID))
            {
                // The audit entry carries both the localized and the invariant-culture label
                // together with the old and new values.
                OutputAuditLog(GetLabel(), GetEnLabel(), desc, oldval, value, _resourceManger);
            }

            return UCResourceResult.OK;
        }

        /// <summary>
        /// An audit entry is written only while connected and while the status reports the system
        /// ready for run.
        /// </summary>
        private bool NeedsOutoputAuditLog(string id)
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

        #region DirectControl and RequestResponse

        /// <summary>
        /// Set direct control property
        /// </summary>
        /// <param name="resourceID">resource ID</param>
        /// <param name="value">value</param>
        private IUCResourceResult SetDirectControlProperty(string resourceID, IUCKeyValue value)
        {
            // The resourceID argument is not used. Availability is checked first, and
            // SetMethodProperty then applies its own connection and key lock checks.
            IUCResourceResult ret = CheckMethodPropertyAvailable(value.ID);    //check property availability
            if (ret.ResourceResult != EResourceResult.OK)
            {
                return ret;
            }

            return SetMethodProperty(value);
        }

        /// <summary>
        /// Get direct control property
        /// </summary>
        /// <param name="resourceID">resource ID</param>
        /// <param name="propertyID">property ID</param>
        /// <param name="value">value</param>
        private IUCResourceResult GetDirectControlProperty(string resourceID, string propertyID, out IUCKeyValue value)
        {
            // Only the "method" resource can be read; any other resource gives Unavailable with a
            // null value.
            if (resourceID != "method")
            {
                value = null;
                return UCResourceResult.Unavailable;
            }

            IUCResourceResult ret = CheckMethodPropertyAvailable(propertyID);    //check property availability
            if (ret.ResourceResult != EResourceResult.OK)
            {
                value = null;
                return ret;
            }

            // Returns the held method values, which reflect the last download or direct set rather
            // than a fresh read from the instrument.
            return _methodManager.GetValue(_methodData, propertyID, out value);
        }

        #endregion

        #region Label for AuditLog

        /// <summary>
        /// Port A uses the plain component name, while other ports format it together with the port
        /// name.
        /// </summary>
        private string GetLabel()
        {
            string label = string.Empty;

            // check module port
            if (_configData.ModulePort == EnumModulePort.A)
            {
                label = ComponentName.OVEN;
            }
            else
            {
                label = string.Format(Properties.Resources.TabLabel_Format, ComponentName.OVEN, _configData.ModulePortName);
            }

            return label;
        }

        private string GetEnLabel()
        {
            string label = string.Empty;

            // The invariant-culture strings give a label independent of the UI language, which
            // goes to the audit log next to the localized one.
            string enOVEN = ComponentName.ResourceManager.GetString("OVEN", System.Globalization.CultureInfo.InvariantCulture);

            // check module port
            if (_configData.ModulePort == EnumModulePort.A)
            {
                label = enOVEN;
            }
            else
            {
                label = string.Format(Properties.Resources.ResourceManager.GetString("TabLabel_Format", System.Globalization.CultureInfo.InvariantCulture),
                    enOVEN, _configData.ModulePortName);
            }

            return label;
        }

        #endregion

        #region Serializer overrided methods

        /// <summary>
        /// Get Configuration data serializer
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }

        /// <summary>
        /// Get Method data serializer
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializer GetMethodDataSerializer()
        {
            return MethodData.Serializer;
        }

        /// <summary>
        /// Get Status data serializer
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializer GetStatusDataSerializer()
        {
            return StatusData.Serializer;
        }

        #endregion

        /// <summary>
        /// Detaches the event handlers and drops the connection reference before base disposal, so
        /// later CBM-NET events no longer reach this object.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_cbm != null)
            {
                this._cbm.CbmCommErrorEvent -= OnCbmCommError;
                this._cbm.MonitorDataReceived -= UpdateStatusData;
                _cbm = null;
            }

            base.Dispose(disposing);
        }

        #endregion
    }

    /// <summary>
    /// Maps method data onto CBM-NET parameters for one oven port. The temperature setting is
    /// handled here as a complex parameter, with 0 meaning control is off.
    /// </summary>
    class MethodParams : CbmParamManager<MethodData>
    {
        /// <summary>
        /// Oven temperature parameter codes for ports A to D; LoadParameterMap picks one of them.
        /// </summary>
        private const int IDX_OVENT = 49;
        private const int IDX_BOVENT = 176;
        private const int IDX_COVENT = 177;
        private const int IDX_DOVENT = 178;
        private const int IDX_CTOSEL = 277;

        /// <summary>
        /// Starts with the port A code until LoadParameterMap selects the code for the configured
        /// port.
        /// </summary>
        private short _idxOVENT = IDX_OVENT;

        private EnumModulePort _modulePort;

        /// <summary>
        /// Loads the parameter map resource and the temperature code that belong to ModulePort. A
        /// port outside A to D loads nothing and keeps the previous code.
        /// </summary>
        protected override void LoadParameterMap()
        {
            switch (this.ModulePort)
            {
                case EnumModulePort.A:
                    this.LoadParameterMap(OvenA_MethodParamMap.ResourceManager);
                    _idxOVENT = IDX_OVENT;
                    break;
                case EnumModulePort.B:
                    this.LoadParameterMap(OvenB_MethodParamMap.ResourceManager);
                    _idxOVENT = IDX_BOVENT;
                    break;
                case EnumModulePort.C:
                    this.LoadParameterMap(OvenC_MethodParamMap.ResourceManager);
                    _idxOVENT = IDX_COVENT;
                    break;
                case EnumModulePort.D:
                    this.LoadParameterMap(OvenD_MethodParamMap.ResourceManager);
                    _idxOVENT = IDX_DOVENT;
                    break;
            }
        }

        /// <summary>
        /// Both temperature IDs map to the same oven parameter. With control on and a temperature
        /// of 40.7, the value becomes 40, because the cast truncates; with control off it becomes
        /// 0.
        /// </summary>
        protected override LCPAR GetComplexParam(string id, MethodData src)
        {
            if (id == "Temperature" ||
                id == "UseTemperatureControl")
            {
                LCPAR par = new LCPAR();
                par.Code = _idxOVENT;

                if (src.UseTemperatureControl)
                {
                    par.Value = (int)src.Temperature; //oven require integer values
                }
                else
                {
                    par.Value = 0;
                }
                return par;
            }
            return null;
        }

        /// <summary>
        /// Adds exactly one oven parameter to the list, built with the same rules as
        /// GetComplexParam.
        /// </summary>
        protected override void GetComplexParams(MethodData src, List<LCPAR> lcparams)
        {
            LCPAR param = new LCPAR();
            param.Code = _idxOVENT;

            if (src.UseTemperatureControl)
            {
                param.Value = (int)src.Temperature; //oven require integer values
            }
            else
            {
                param.Value = 0;
            }
            lcparams.Add(param);
        }

        /// <summary>
        /// Reverses GetComplexParam. A value of 0 turns control off and keeps the old Temperature,
        /// while any other value turns it on and stores that value. It returns false for any other
        /// code.
        /// </summary>
        protected override bool SetComplexParam(MethodData dst, LCPAR param)
        {
            if (param.Code == _idxOVENT)
            {
                if (param.Value == 0)
                {
                    dst.UseTemperatureControl = false;
                }
                else
                {
                    dst.UseTemperatureControl = true;
                    dst.Temperature = param.Value;
                }
                return true;
            }
            return false;
        }

        protected override void UpdateComplexValues(MethodData dst, ICbmConnection cbm)
        {
            // Reads the live oven value from the connection's parameters and applies the same
            // rule: 0 means off, anything else means on at that temperature.
            float val = cbm.Par.GetValue(_idxOVENT);
            if (val == 0)
            {
                dst.UseTemperatureControl = false;
            }
            else
            {
                dst.UseTemperatureControl = true;
                dst.Temperature = val;
            }
        }

        /// <summary>
        /// Must be set before the parameter map is loaded, since LoadParameterMap switches on it.
        /// </summary>
        public EnumModulePort ModulePort
        {
            get { return _modulePort; }
            set { _modulePort = value; }
        }
    }
}

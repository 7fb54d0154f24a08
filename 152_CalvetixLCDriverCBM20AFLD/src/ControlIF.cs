/*
 * Drives one fluorescence detector channel (port A or B) through a shared controller connection,
 * and exposes its config, method and status data as resources. The host first sets config data,
 * which loads the property descriptions and the per-port parameter maps. SetCbm then registers the
 * module, which yields the configuration number used for time programs, and subscribes to monitor
 * and error events. Method downloads and single-property writes turn method values into LCPAR
 * lists, send them to the device and copy them back into the local method data. During runs, fixed
 * per-port tables map 1-based trace numbers to device buffer indexes for chromatogram, status-log
 * and monitor data. Monitor events refresh the device state flags and the status data.
 */
using System;
using System.Xml;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Xml.Serialization;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CbmNet;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.LCDriver.CBM20A.FLD
{
    /// <summary>
    /// FLD制御クラス
    /// </summary>
    public class ControlIF : UCControlIFBase<ConfigData, MethodData, StatusData, ConfigPropertyManager, MethodPropertyManager, StatusPropertyManager>, ICbmModule
    {
        /// <summary>
        /// Word index in the monitor block that UpdateStatusData reads; it is tested against the
        /// LMON.STATUS1_ERROR and LMON.STATUS1_RUN bits.
        /// </summary>
        private const int IDX_MON_STATUS1 = 587;

        /// <summary>
        /// Chromatogram buffer indexes for port A, looked up by trace number minus one, so traces 1
        /// to 4 are valid. For example, trace 3 on port A uses buffer 7.
        /// </summary>
        private static readonly int[] BUFFERTABLE_A = new int[] { 0, 1, 7, 8 };
        private static readonly int[] BUFFERTABLE_B = new int[] { 2, 3, 9, 10 };
        /// <summary>
        /// Monitor buffer indexes for port A, looked up by trace number minus one: four detector
        /// channels and then the cell temperature entry, so traces 1 to 5 are valid.
        /// </summary>
        private static readonly int[] MONITORTABLE_A = new int[]
        { 
            MDBufMon.INDEX_MONITOR_DET1_CH1, 
            MDBufMon.INDEX_MONITOR_DET1_CH2,
            MDBufMon.INDEX_MONITOR_DET1_CH3,
            MDBufMon.INDEX_MONITOR_DET1_CH4,
            MDBufMon.INDEX_MONITOR_ACELLT,
        };
        private static readonly int[] MONITORTABLE_B = new int[] 
        { 
            MDBufMon.INDEX_MONITOR_DET2_CH1,
            MDBufMon.INDEX_MONITOR_DET2_CH2,
            MDBufMon.INDEX_MONITOR_DET2_CH3,
            MDBufMon.INDEX_MONITOR_DET2_CH4,
            MDBufMon.INDEX_MONITOR_BCELLT,
        };
        /// <summary>
        /// Description ID whose audit log entries are routed to OutputLampAuditLog rather than to
        /// the base formatter.
        /// </summary>
        private static readonly string LAMP_ID = "Lamp";

        #region Fields

        /// <summary>
        /// Resource objects handed out by the ConfigResources, MethodResources and StatusResources
        /// overrides; the constructor wires each one to its property manager.
        /// </summary>
        private ConfigResources _configResources;
        private MethodResources _methodResources;
        private StatusResources _statusResources;

        private ResourceRequestHandler _resourceRequestHandler;
        private ActionRequestHandler _actionRequestHandler;

        /// <summary>
        /// Trace layout shared by the run setup, the trace data getters and the stop time logic. It
        /// must receive config and method data (Notify*Change) before its trace counts are
        /// meaningful.
        /// </summary>
        private TraceRunInfo _traceInfo;

        /// <summary>
        /// Controller connection. It stays null until SetCbm, so most device calls assume SetCbm
        /// has already run.
        /// </summary>
        private ICbmConnection _cbm;

        /// <summary>
        /// Parameter mappers for the configured port. OnSetConfigData sets their ModulePort and
        /// initializes them, so they are usable only after config data has been applied.
        /// </summary>
        private MethodParams _methodParams;
        private StatusParams _statusParams;

        /// <summary>
        /// Configuration number returned by ConnectModule in SetCbm and passed to SetProgram. It
        /// stays -1 until a connection succeeds.
        /// </summary>
        private int _cnfNo = -1;

        /// <summary>
        /// Localized strings passed to the audit log formatter for property labels.
        /// </summary>
        private ResourceManager _resourceManger = Resources.NamedStrings.ResourceManager;

        #endregion

        #region Properties

        /// <summary>
        /// Gives the action handler in this assembly access to the live connection; this can be
        /// null before SetCbm.
        /// </summary>
        internal ICbmConnection CbmConnection
        {
            get { return this._cbm; }
        }

        /// <summary>
        /// Run length in minutes used for buffer setup. It is the method's own acquisition stop
        /// time when the method enables it, and otherwise the system stop time.
        /// </summary>
        private double AcquisitionStopTime
        {
            get
            {
                if (this._methodData.UseAcquisitionStopTime)
                {
                    return this._methodData.AcquisitionStopTime;
                }
                return SystemStopTime;
            }
        }

        #endregion

        #region Initialize/Dispose

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ControlIF()
        {
            // Each resource object reads descriptions from the manager owned by the base class;
            // _configResources and _methodResources get their DataSource later, in the *Changed
            // handlers.
            this._configResources = new ConfigResources();
            this._configResources.PropertyManager = this._configManager;

            this._methodResources = new MethodResources();
            this._methodResources.PropertyManager = this._methodManager;
            // Method writes from the host go through CheckSetMethodProperty and SetMethodProperty,
            // so every write is validated and then sent to the device.
            this._methodResources.CheckSetValueHandle = new UCResourcesCheckSetValueDelegate(CheckSetMethodProperty);
            this._methodResources.SetValueHandle = new UCResourcesSetValueDelegate(SetMethodProperty);

            this._statusResources = new StatusResources();
            this._statusResources.PropertyManager = this._statusManager;
            this._statusResources.DataSource = this._statusData;

            // Direct get/set requests in OnDoRequestResponse are served by these two callbacks,
            // which apply the same availability checks as ordinary method writes.
            this._resourceRequestHandler = new ResourceRequestHandler(
                SetDirectControlProperty,
                GetDirectControlProperty);
            // Receives this instance so that wavelength and other action commands can call back
            // into SetWavelength and DetZero.
            this._actionRequestHandler = new ActionRequestHandler(this);

            this._traceInfo = new TraceRunInfo();

            this._methodParams = new MethodParams();
            this._statusParams = new StatusParams();
        }

        #endregion

        #region UC Interface

        /// <summary>
        /// Reads the current method values from the device into _methodData, then runs the
        /// method-changed handling so that resources, trace info and descriptions match what was
        /// read. This needs _cbm to be set.
        /// </summary>
        protected override void OnInitializeDevice()
        {
            UploadMethodData();
            OnMethodDataChanged();
        }

        /// <summary>
        /// Config data without a device config section is rejected.
        /// </summary>
        protected override bool OnValidateConfigData(ConfigData configData)
        {
            return configData.HasDeviceConfig;
        }

        protected override void OnSetConfigData(ConfigData data)
        {
            // The property description is reloaded only on first use or when the model changes;
            // applying the same model again keeps the loaded description.
            if (!this._configManager.DescriptionLoaded ||
                data.Model != this._configManager.Model)
            {
                this._configManager.Model = data.Model;
                this._configManager.LoadPropertyDescription();
            }

            // Reads ModulePort from _configData and not from the data argument, so it relies on
            // the base class having already stored the new config.
            this._methodParams.ModulePort = this._configData.ModulePort;
            this._methodParams.Initialize();

            this._statusParams.ModulePort = this._configData.ModulePort;
            this._statusParams.Initialize();
        }

        protected override void OnConfigDataChanged()
        {
            // Resourceオブジェクト更新
            this._configResources.DataSource = this._configData;

            // TelegramParam初期化
            this._methodManager.Model = this._configData.Model;
            // The method description depends on model, port, cell temperature option and
            // wavelength mode, so all of them are set before LoadPropertyDescription.
            // WavelengthMode is skipped when no method is loaded yet.
            this._methodManager.ModulePort = this._configData.ModulePort;
            this._methodManager.CellTemperatureControlInstalled = this._configData.Attribute_CellTemperatureControlInstalled;
            if (this._methodData != null)
            {
                this._methodManager.WavelengthMode = this._methodData.WavelengthMode;
            }
            this._methodManager.LoadPropertyDescription();
            this._statusManager.LoadPropertyDescription();

            // A config change can change the trace counts, so monitor buffering is set up again
            // afterwards.
            this._traceInfo.Config = this._configData;
            this._traceInfo.NotifyConfigChange();

            SetupMonitorTrace();
        }

        /// <summary>
        /// Turns on monitor buffering for every monitor trace of this port. Before SetCbm it does
        /// nothing, and SetCbm calls it again once the connection exists.
        /// </summary>
        private void SetupMonitorTrace()
        {
            if (this._cbm == null)
            {
                return;
            }

            for (int i = 1; i <= this._traceInfo.NumMonitorTraces; i++)
            {
                this._cbm.SetupMonitorBuffering(GetMonitorTraceIndex(i), true);
            }
        }

        protected override void OnMethodDataChanged()
        {
            // Resourceオブジェクト更新
            this._methodResources.DataSource = this._methodData;
            // The wavelength mode decides which properties are described, for example whether the
            // zero-order flag applies, so the description is refreshed from the new method.
            this._methodManager.WavelengthMode = this._methodData.WavelengthMode;
            this._methodManager.UpdatePropertyDescription();

            this._traceInfo.Method = this._methodData;
            this._traceInfo.NotifyMethodChange();

            // Copies the method's acquisition setting into status data so status consumers can see
            // it.
            this._statusData.DataAcquisition = this._methodData.DataAcquisition;

            // In demo mode with a connection, buffers are set up again right after each method
            // change, using the new sampling rate and stop time.
            if (this.DemoMode && this._cbm != null)
            {
                OnReadyForRun();
            }
        }

        protected override void OnNotfyMethodPropertyChanged(String id)
        {
            this._methodManager.UpdatePropertyDescription(id);
        }

        /// <summary>
        /// Demo mode always allows a download; otherwise the base class decides.
        /// </summary>
        protected override bool CanDownloadMethod()
        {
            if (this.DemoMode)
            {
                return true;
            }
            return base.CanDownloadMethod();
        }

        protected override bool OnDownloadMethod(MethodData data, bool newMethod)
        {
            // With overlap injection enabled, only a new method is sent; re-downloading the
            // current method returns false and changes nothing.
            if (this._cbm.EnableOverlapInjection && !newMethod)
            {
                return false;
            }

            // Auto-zero is set through its own call and is not part of the LCPAR list.
            this._cbm.EnableAutoZero(this._configData.ModulePortNumber, data.AutoZero);

            List<LCPAR> lcpars = this._methodParams.GetLCParams(data);
            this._cbm.SetParameters(lcpars);
            // ※このパラメータは、メソッドデータ取得にすでに含まれているが、取得には時差(通常は1秒)あり。
            // なので、即反映させるために、ローカルデータもここで更新する。
            this._methodParams.SetLCParams(this._methodData, lcpars);
            // AutoZeroもメソッド通知になるので、ここでUI上も反映させる。通知が遅れるとUIがメソッド未通知状態になるため。
            this._methodData.AutoZero = data.AutoZero;

            // These acquisition settings are copied locally only; no device parameter is sent for
            // them in this method.
            this._methodData.DataAcquisition = data.DataAcquisition;
            this._methodData.UseAcquisitionStopTime = data.UseAcquisitionStopTime;
            this._methodData.AcquisitionStopTime = data.AcquisitionStopTime;
            this._methodData.SamplingRateSelectMode = data.SamplingRateSelectMode;
            this._methodData.SamplingRate = data.SamplingRate;

            // A null time program leaves the device program and the local TimeProgram as they
            // were. A non-null one is sent under the configuration number from SetCbm.
            if (data.TimeProgram != null)
            {
                LPRG prog = LPRGHelper.CreateProgram(data.TimeProgram);
                this._cbm.SetProgram(this._cnfNo, prog);

                this._methodData.TimeProgram = data.TimeProgram;
            }
            return true;
        }

        /// <summary>
        /// Sets up one chromatogram buffer per trace, with the sampling period and the stop time
        /// converted by MIN2CMIN. Traces that are not acquired are still passed along with their
        /// acquire flag set to false.
        /// </summary>
        protected override void OnReadyForRun()
        {
            for (int i = 1; i <= this._traceInfo.NumChromTraces; i++)
            {
                this._cbm.SetupBuffering(
                    GetDataBufferIndex(i), 
                    this._traceInfo.GetChromTraceAcquire(i),
                    SamplingRate.GetPeriod(this._methodData.SamplingRate), 
                    UnitConverter.MIN2CMIN(this.AcquisitionStopTime));
            }
            // GetStatusLogIndex ignores the trace number, so every aux trace of a port uses the
            // same status log (6 for A, 7 for B).
            for (int i = 1; i <= this._traceInfo.NumAuxTraces; i++)
            {
                this._cbm.SetupStatusLog(GetStatusLogIndex(i), true);
            }
        }

        protected override void OnDoDirectControl(String xmlDirectInfo)
        {
            // 未実装
        }

        /// <summary>
        /// Dispatches on the Command string: GetProperty and SetProperty go to the resource
        /// handler, SetWavelength gets a second XML payload from request.Data, and any other
        /// command goes to ExecuteAction.
        /// </summary>
        protected override string OnDoRequestResponse(string xmlRequest)
        {
            XmlSerializer ser = ControlRequest.Serializer;
            XmlReader reader = XmlReader.Create(new StringReader(xmlRequest));
            // CanDeserialize consumes the reader, so the actual deserialization below reads from a
            // new StringReader over the same text.
            if (!ser.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
            }
            ControlRequest request = ser.Deserialize(new StringReader(xmlRequest)) as ControlRequest;
            if (request.Command == EnumCommonActionCommand.GetProperty.ToString())
            {
                return this._resourceRequestHandler.GetPropertyAction(request.Data);
            }
            else if (request.Command == EnumCommonActionCommand.SetProperty.ToString())
            {
                return this._resourceRequestHandler.SetPropertyAction(request.Data);
            }
            else if (request.Command == EnumActionCommand.SetWavelength.ToString())
            {
                // SetWavelength needs its own payload; an empty Data field raises the same
                // invalid-XML exception as a malformed request.
                if (String.IsNullOrEmpty(request.Data))
                {
                    throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
                }

                XmlSerializer serializer = SetWavelengthRequest.Serializer;
                XmlReader reader2 = XmlReader.Create(new StringReader(request.Data));
                if (!serializer.CanDeserialize(reader2))
                {
                    throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
                }
                SetWavelengthRequest wavelengthRequest = serializer.Deserialize(reader2) as SetWavelengthRequest;

                return this._actionRequestHandler.SetWavelength(wavelengthRequest);
            }
            else
            {
                return this._actionRequestHandler.ExecuteAction(request.Command);
            }
        }

        protected override int NumChromTraces
        {
            get { return this._traceInfo.NumChromTraces; }
        }

        protected override int NumAuxTraces
        {
            get { return this._traceInfo.NumAuxTraces; }
        }

        /// <summary>
        /// For a trace that is not acquired, it returns null arrays with endOfData set to true, so
        /// the caller treats the trace as already finished rather than waiting for data.
        /// </summary>
        protected override void GetChromTraceData(int traceNumber, out double[] time, out double[] chromData, out bool endOfData)
        {
            time = null;
            chromData = null;
            endOfData = false;

            if (this._traceInfo.GetChromTraceAcquire(traceNumber))
            {
                this._cbm.GetDataBuffer(GetDataBufferIndex(traceNumber)).GetTraceData(out time, out chromData, out endOfData);
            }
            else
            {
                endOfData = true;
            }
        }

        /// <summary>
        /// Data comes directly from the status log buffer; the out parameters are set only by
        /// GetTraceData.
        /// </summary>
        protected override void GetAuxTraceData(int traceNumber, out double[] time, out double[] data, out bool endOfData)
        {
            // no init.
            this._cbm.GetStLogBuffer(GetStatusLogIndex(traceNumber)).GetTraceData(out time, out data, out endOfData);
        }

        /// <summary>
        /// Decides the trace stop time. With MethodStopTimeEnabled the system stop time is used as
        /// is. A system stop time of zero counts as unset; the stop time is then derived from the
        /// method time program and may also raise the device stop time.
        /// </summary>
        protected override void OnSystemStopTimeChanged()
        {
            if (OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                this._traceInfo.StopTime = SystemStopTime;
                return;
            }

            if (Math.Abs(SystemStopTime - 0.0d) < LC_Constant.DoubleEpsilon)
            {
                // システムストップタイムがデフォルト値なら、更新予定メソッドのストップタイムを見に行く
                double updatingStopTime = GetUpdatingStopTime();
                // The device stop time is only ever raised here. For example, with a last program
                // step at 10 min the value is 10 + DEFAULT_SYSTEMSTOPTIME; if MIN2CMIN of that is
                // below _cbm.StopTime, the device keeps its longer stop time and only the trace
                // uses the new one.
                if (UnitConverter.MIN2CMIN(updatingStopTime) < this._cbm.StopTime)
                {
                    this._traceInfo.StopTime = updatingStopTime;
                    return;
                }
                else
                {
                    this._cbm.StopTime = UnitConverter.MIN2CMIN(updatingStopTime);
                    this._traceInfo.StopTime = updatingStopTime;
                }
            }
            else
            {
                this._traceInfo.StopTime = SystemStopTime;
            }
        }

        /// <summary>
        /// With no time program, or an empty one, the result is DEFAULT_SYSTEMSTOPTIME. Otherwise
        /// it is the last step's Time plus that default, which assumes the steps are in time order.
        /// </summary>
        private double GetUpdatingStopTime()
        {
            if (this._methodData.TimeProgram == null ||
                this._methodData.TimeProgram.Count == 0)
            {
                return LC_Constant.DEFAULT_SYSTEMSTOPTIME;
            }

            return this._methodData.TimeProgram.Last().Time + LC_Constant.DEFAULT_SYSTEMSTOPTIME;
        }

        protected override int NumMonitorTraces => this._traceInfo.NumMonitorTraces;

        /// <summary>
        /// Trace names are refreshed from the current status on every call, so names that depend on
        /// status are up to date. traceNumber is 1-based.
        /// </summary>
        protected override IUCMonitorTraceDataInfo GetMonitorTraceDataInfo(int traceNumber)
        {
            this._traceInfo.UpdateMonitorTraceName(this._statusData);

            int index = traceNumber - 1;
            return this._traceInfo.MonitorTraceDataInfo[index];
        }

        protected override void GetMonitorTraceData(int traceNumber, out double[] time, out double[] monitorData, out bool containsStart, out int startIndex)
        {
            this._cbm.GetMonitorDataBuffer(GetMonitorTraceIndex(traceNumber)).GetTraceData(out time, out monitorData, out containsStart, out startIndex);
        }

        /// <summary>
        /// Maps a 1-based monitor trace number to a device index. Port B trace 5, for example,
        /// gives INDEX_MONITOR_BCELLT. A port other than A or B gives -1, and a number outside 1 to
        /// 5 goes out of the array bounds.
        /// </summary>
        private int GetMonitorTraceIndex(int traceNumber)
        {
            int index = -1;

            switch (this._configData.ModulePort)
            {
                case EnumModulePort.A: index = MONITORTABLE_A[traceNumber - 1]; break;
                case EnumModulePort.B: index = MONITORTABLE_B[traceNumber - 1]; break;
            }

            return index;
        }

        /// <summary>
        /// A null or empty identifier returns null here instead of being passed to the base lookup.
        /// </summary>
        protected override IUCResources GetResources(string identifier)
        {
            if (String.IsNullOrEmpty(identifier))
            {
                return null;
            }
            return base.GetResources(identifier);
        }

        protected override IUCResources ConfigResources => this._configResources;

        protected override IUCResources MethodResources => this._methodResources;

        protected override IUCResources StatusResources => this._statusResources;

        #endregion

        #region ICbmModule Members

        /// <summary>
        /// ConnectModule runs before anything else changes. If it fails, the exception leaves the
        /// previous connection and its handlers in place, although _cnfNo has already been
        /// overwritten.
        /// </summary>
        public void SetCbm(ICbmConnection cbm)
        {
            this._cnfNo = cbm.ConnectModule(EnumComponentID.RF, this._configData.ModulePortNumber, new string[] { this._configData.UnitID });
            if (this._cnfNo < 0)
            {
                throw ExceptionHelper.CreateUCControlException(
                    UCControlException.UCActions.LogAndAbortSequence,
                    MessageString.IllegalConfig, true);
            }

            // Handlers are removed from the previous connection so that switching connections does
            // not leave events firing into this module twice.
            if (this._cbm != null)
            {
                this._cbm.CbmCommErrorEvent -= OnCbmCommError;
                this._cbm.MonitorDataReceived -= UpdateStatusData;
            }
            this._cbm = cbm;
            this._cbm.CbmCommErrorEvent += OnCbmCommError;
            this._cbm.MonitorDataReceived += UpdateStatusData;

            // The Xe lamp interval must be written after _cbm is assigned, because
            // SetSystemCheckParameters writes through _cbm.ChkPar.
            SetSystemCheckParameters(); 

            SetupMonitorTrace();
        }

        public Boolean IsSyscon => false;

        /// <summary>
        /// The connection properties return null until config data with ConnectionInfo is present.
        /// </summary>
        public String Address
        {
            get
            {
                if (this._configData != null &&
                    this._configData.ConnectionInfo != null)
                {
                    return this._configData.ConnectionInfo.Address;
                }
                else
                {
                    return null;
                }
            }
        }

        public String SubAddress
        {
            get
            {
                if (this._configData != null &&
                    this._configData.ConnectionInfo != null)
                {
                    return this._configData.ConnectionInfo.SubAddress;
                }
                else
                {
                    return null;
                }
            }
        }

        public String ConnectionType
        {
            get
            {
                if (this._configData != null &&
                    this._configData.ConnectionInfo != null)
                {
                    return this._configData.ConnectionInfo.Type;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Reports false before any config is set, so CanDownloadMethod and OnMethodDataChanged use
        /// the normal path in that case.
        /// </summary>
        public bool DemoMode
        {
            get
            {
                if (this._configData == null)
                {
                    return false;
                }

                return this._configData.DemoMode;
            }
        }
        #endregion ICbmModule Members

        #region Events

        /// <summary>
        /// Any communication error code takes the device offline; the code value is not inspected.
        /// </summary>
        private void OnCbmCommError(int code)
        {
            OfflineDevice();
        }

        #endregion

        #region Private Methods

        private void UploadMethodData()
        {
            this._methodParams.UpdateValues(this._methodData, this._cbm);
        }

        /// <summary>
        /// Monitor event handler. It is ignored until the device has been initialized. After that,
        /// every event marks the device online and ready, and the error and run states are taken
        /// from the status word bits.
        /// </summary>
        private void UpdateStatusData()
        {
            if (!this.DeviceInitialized)
            {
                return;
            }

            // CBM通信できているので、想定上接続済にする
            DeviceConnectionState = EDeviceConnectionStates.eOnline;
            DeviceReadyState = EDeviceReadyStates.eReady;

            uint status = this._cbm.Mon.GetUI4(IDX_MON_STATUS1);
            DeviceErrorState = ((status & LMON.STATUS1_ERROR) != 0) ? EDeviceErrorStates.eError : EDeviceErrorStates.eNoError;
            DeviceRunState = ((status & LMON.STATUS1_RUN) != 0) ? EDeviceRunStates.eRRun : EDeviceRunStates.eRIdle;

            // The detailed status values come from the parameter map for this port; the
            // connection-level flags are copied afterwards.
            this._statusParams.UpdateValues(this._statusData, this._cbm);
            this._statusData.IsBusy = this._cbm.IsBusy;
            this._statusData.IsReady = this._cbm.IsReady;
            this._statusData.IsError = this._cbm.IsError;
            this._statusData.KeyLock = this._cbm.KeyLock;
        }

        internal int GetModulePortNumber()
        {
            return this._configData.ModulePortNumber;
        }

        /// <summary>
        /// Maps a 1-based chromatogram trace number to a buffer index through the port table. Port
        /// A trace 4 gives 8 and port B trace 1 gives 2; other ports give -1.
        /// </summary>
        private int GetDataBufferIndex(int traceNumber)
        {
            int index = -1;

            switch (this._configData.ModulePort)
            {
                case EnumModulePort.A: index = BUFFERTABLE_A[traceNumber - 1]; break;
                case EnumModulePort.B: index = BUFFERTABLE_B[traceNumber - 1]; break;
            }

            return index;
        }

        private int GetStatusLogIndex(int traceNumber)
        {
            int index = -1;
            switch (this._configData.ModulePort)
            {
                case EnumModulePort.A:
                    index = 6;
                    break;
                case EnumModulePort.B:
                    index = 7;
                    break;
            }
            return index;
        }

        /// <summary>
        /// Writes the configured Xe lamp change interval, cast to uint, into the system-check field
        /// for this module's port; other ports write nothing.
        /// </summary>
        private void SetSystemCheckParameters()
        {
            switch (this._configData.ModulePort)
            {
                case EnumModulePort.A:
                    this._cbm.ChkPar.ARFXeOT = (uint)this._configData.SystemCheck_XeLampChangeInterval;
                    break;
                case EnumModulePort.B:
                    this._cbm.ChkPar.BRFXeOT = (uint)this._configData.SystemCheck_XeLampChangeInterval;
                    break;
            }
        }

        #region リソースI/F

        private IUCResourceResult CheckSetMethodProperty(IUCKeyValue value)
        {
            return CheckMethodPropertyAvailable(value.ID);
        }

        /// <summary>
        /// Rules are applied in order: CellTemperature needs temperature control on, and the
        /// zero-order flag needs wavelength mode 1. After that, any property that has no LCPAR
        /// mapping for the current method is unavailable.
        /// </summary>
        private IUCResourceResult CheckMethodPropertyAvailable(String id)
        {

            switch (id)
            {
                case "CellTemperature":
                    if (this._methodData.UseTemperatureControl == false)
                    {
                        return UCResourceResult.Unavailable;
                    }
                    break;
                case "EmissionWavelength1_ZeroOrder":
                    if (this._methodData.WavelengthMode != 1)
                    {
                        return UCResourceResult.Unavailable;
                    }
                    break;
            }

            if (this._methodParams.GetLCParam(id, this._methodData) == null)
            {
                return UCResourceResult.Unavailable;
            }

            return UCResourceResult.OK;
        }

        /// <summary>
        /// Requires a connection and no key lock. The change is tried on a clone of the method, so
        /// a rejected value never reaches _methodData. The old value is read before SetValue so the
        /// audit log can show before and after.
        /// </summary>
        private IUCResourceResult SetMethodProperty(IUCKeyValue value)
        {
            if (!this._cbm.Connected)
            {
                return UCResourceResult.Unavailable;
            }
            if (this._cbm.KeyLock)
            {
                return UCResourceResult.AccessDenied;
            }

            var method = (MethodData)this._methodData.Clone();

            IUCKeyIdentification description = this._methodManager.GetDescription(value.ID);
            IUCKeyValue oldValue ;
            this._methodManager.GetValue(method, value.ID, out oldValue);
            IUCResourceResult result = this._methodManager.SetValue(method, value);
            if (result.ResourceResult != EResourceResult.OK)
            {
                return result;
            }

            // The zero-order flag and the wavelength mode also affect the emission wavelength, so
            // they go to helpers that send the related parameters in order. Other properties send
            // one parameter.
            switch (value.ID)
            {
                case "EmissionWavelength1_ZeroOrder":
                    return SetZeroOrderPropertyWithAdjustWavelength(oldValue, value, method);
 
                case "WavelengthMode":
                    return SetModePropertyWithAdjustWavelength(oldValue, value, method);

                default:
                    IUCResourceResult valueResult = SetMethodParam(value, method);
                    if (valueResult != UCResourceResult.OK)
                    {
                        return valueResult;
                    }
                    break;
            }

            // The audit entry is written only after the device accepted the parameter, and only
            // while connected and ready for run.
            if (NeedsOutoputAuditLog(value.ID))
            {
                OutputAuditLog(GetLabel(), GetEnLabel(), description, oldValue, value, this._resourceManger);
            }
            return UCResourceResult.OK;
        }

        /// <summary>
        /// Switching zero order from off to on first resets EmissionWavelength1 to its default on
        /// the device and logs that wavelength change, then sends the zero-order flag. Other
        /// transitions only send the flag.
        /// </summary>
        private IUCResourceResult SetZeroOrderPropertyWithAdjustWavelength(IUCKeyValue oldValue, IUCKeyValue value, MethodData data)
        {
            IUCKeyIdentification description = this._methodManager.GetDescription(value.ID);

            bool isOldValue = ((IUCKeyValueBool)oldValue).Value;
            bool isValue = ((IUCKeyValueBool)value).Value;

            if (isOldValue == false && isValue == true)
            {
                // 波長をデフォルト値に戻して本パラメータを設定する
                IUCKeyValue emissionWavelenth;
                this._methodManager.GetValue(this._methodData, "EmissionWavelength1", out emissionWavelenth);

                // The clone briefly has zero order off again, so the default wavelength is
                // accepted as a normal value. Every exit path below sets the flag back to the
                // requested value.
                IUCResourceResult result = this._methodManager.SetValue(data, oldValue);  // 0次光パラメータを戻しておき、波長変更ログをハンドルしやすくする
                IUCKeyIdentification IUCWl = this._methodManager.GetDescription("EmissionWavelength1");
                IUCKeyValue defaultValue = ((IUCKeyIdentificationDefault)IUCWl).CreateDefaultValue();
                result = this._methodManager.SetValue(data, defaultValue);
                if (result.ResourceResult != EResourceResult.OK)
                {
                    this._methodManager.SetValue(data, value);
                    return result;
                }
                IUCResourceResult defaultResult = SetMethodParam(defaultValue, data);
                if (defaultResult != UCResourceResult.OK)
                {
                    this._methodManager.SetValue(data, value);
                    return defaultResult;
                }
                this._methodManager.SetValue(data, value);  // やっと０次光パラメータを戻す

                // This wavelength log entry is written whenever the reset succeeds, without the
                // ready-for-run check that NeedsOutoputAuditLog applies.
                OutputAuditLog(GetLabel(), GetEnLabel(), IUCWl, emissionWavelenth, defaultValue, this._resourceManger);
            }

            IUCResourceResult zeroOrderPropertyResult = SetMethodParam(value, data);
            if (zeroOrderPropertyResult != UCResourceResult.OK)
            {
                return zeroOrderPropertyResult;
            }

            if (NeedsOutoputAuditLog(value.ID))
            {
                OutputAuditLog(GetLabel(), GetEnLabel(), description, oldValue, value, this._resourceManger);
            }
            return UCResourceResult.OK;
        }

        /// <summary>
        /// When the mode leaves 1 for a higher mode while zero order is on, zero order is switched
        /// off on the device first, then the mode is sent. For example, mode 1 to 2 with zero order
        /// on sends ZeroOrder=false and then WavelengthMode=2.
        /// </summary>
        private IUCResourceResult SetModePropertyWithAdjustWavelength(IUCKeyValue oldValue, IUCKeyValue value, MethodData data)
        {
            IUCKeyIdentification description = this._methodManager.GetDescription(value.ID);

            // Read from the clone, which already holds the new mode but still has the zero-order
            // value from before this change.
            bool zeroOrder = data.EmissionWavelength1_ZeroOrder;
            int oldMode = ((IUCKeyValueInt)oldValue).Value;
            int mode = ((IUCKeyValueInt)value).Value;

            if (oldMode == 1 && 1 < mode && zeroOrder)
            {
                // ０次光設定を元に戻して本パラメータを設定する
                KeyValueBool zeroOrderOldValue = new KeyValueBool(); 
                zeroOrderOldValue.ID = "EmissionWavelength1_ZeroOrder";
                zeroOrderOldValue.Value = false;

                IUCResourceResult result = this._methodManager.SetValue(data, zeroOrderOldValue);
                if (result.ResourceResult != EResourceResult.OK)
                {
                    return result;
                }
                IUCResourceResult zeroOrderResult = SetMethodParam(zeroOrderOldValue, data);
                if (zeroOrderResult != UCResourceResult.OK)
                {
                    return zeroOrderResult;
                }
            }

            IUCResourceResult modePropertyResult = SetMethodParam(value, data);
            if (modePropertyResult != UCResourceResult.OK)
            {
                return modePropertyResult;
            }

            if (NeedsOutoputAuditLog(value.ID))
            {
                OutputAuditLog(GetLabel(), GetEnLabel(), description, oldValue, value, this._resourceManger);
            }
            return UCResourceResult.OK;
        }

        /// <summary>
        /// Builds the LCPAR from the given method copy, sends it alone, and then applies it to the
        /// live _methodData, so the local method updates at once without waiting for the next
        /// upload. It returns Unavailable if there is no mapping.
        /// </summary>
        private IUCResourceResult SetMethodParam(IUCKeyValue value, MethodData data)
        {
            LCPAR lcpar = this._methodParams.GetLCParam(value.ID, data);
            if (null == lcpar)
            {
                return UCResourceResult.Unavailable;
            }

            List<LCPAR> lcpars = new List<LCPAR>();
            lcpars.Add(lcpar);
            this._cbm.SetParameters(lcpars);
            this._methodParams.SetLCParams(this._methodData, lcpars);
            return UCResourceResult.OK;
        }

        /// <summary>
        /// The id argument is not used; logging depends only on being connected and on the status
        /// saying the system is ready for run.
        /// </summary>
        private Boolean NeedsOutoputAuditLog(string id)
        {
            if (!this._cbm.Connected)
            {
                return false;
            }
            else if (this._statusData.SystemIsReadyForRun)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Direct set requests are refused while the device is busy, then go through the same
        /// availability check and SetMethodProperty path as a resource write.
        /// </summary>
        private IUCResourceResult SetDirectControlProperty(String resourceID, IUCKeyValue value)
        {
            if (this._cbm.IsBusy)
            {
                return UCResourceResult.AccessDenied;
            }

            IUCResourceResult availableResult = CheckMethodPropertyAvailable(value.ID);
            if (availableResult.ResourceResult != EResourceResult.OK)
            {
                return availableResult;
            }
            return SetMethodProperty(value);
        }

        /// <summary>
        /// Only the "method" resource can be read; other resource IDs and unavailable properties
        /// return a null value.
        /// </summary>
        private IUCResourceResult GetDirectControlProperty(String resourceID, String propertyID, out IUCKeyValue value)
        {
            if (resourceID != "method")
            {
                value = null;
                return UCResourceResult.Unavailable;
            }

            IUCResourceResult availableResult = CheckMethodPropertyAvailable(propertyID);
            if (availableResult.ResourceResult != EResourceResult.OK)
            {
                value = null;
                return availableResult;
            }
            return this._methodManager.GetValue(this._methodData, propertyID, out value);
        }
        #endregion

        /// <summary>
        /// Returns whether the detector zero command succeeded for this port; an activity log entry
        /// is added only when it succeeded.
        /// </summary>
        internal Boolean DetZero()
        {
            if (this._cbm.DetZero(GetModulePortNumber()))
            {
                AddActivityLogWithLabel(Resources.ActivityLog.ResourceManager, GetLabel(), GetEnLabel(), "InstrumentZeroAdjust");
                return true;
            }
            else
            {
                return false;
            }
        }


        protected override void OutputAuditLog(
            string instrumentLabel,  
            string enInstrumentLabel,  
            IUCKeyIdentification description, 
            IUCKeyValue oldValue,
            IUCKeyValue newValue,
            ResourceManager resourceManger)
        {
            // Lamp values are integers and get their own on/off wording; every other property uses
            // the base formatter with this module's string resources.
            if (description.ID == LAMP_ID)
            {
                OutputLampAuditLog(instrumentLabel, enInstrumentLabel, description, oldValue, newValue);
            }
            else
            {
                base.OutputAuditLog(instrumentLabel, enInstrumentLabel, description, oldValue, newValue, this._resourceManger);
            }

        }

        /// <summary>
        /// Shows the lamp value as the false label when it is 0 and as the true label for any other
        /// value. The label text comes from "DESC_" + ID, looked up in the current culture and in
        /// the invariant culture.
        /// </summary>
        private void OutputLampAuditLog(
            string instrumentLabel,  
            string enInstrumentLabel,  
            IUCKeyIdentification description, 
            IUCKeyValue oldValue,
            IUCKeyValue newValue)
        {
            NamedValueResoucreHelper namedValueHelper 
                = new NamedValueResoucreHelper(Resources.NamedValues.ResourceManager, null, false);
            NamedValueResoucreHelper namedValueHelperInv
                = new NamedValueResoucreHelper(Resources.NamedValues.ResourceManager, null, true);

            IUCKeyValueInt oldIuc = oldValue as IUCKeyValueInt;
            IUCKeyValueInt Iuc = newValue as IUCKeyValueInt;

            string oldVal = (oldIuc.Value == 0) ? Properties.Resources.AuditLog_FalseLabel : Properties.Resources.AuditLog_TrueLabel;
            string val = (Iuc.Value == 0) ? Properties.Resources.AuditLog_FalseLabel : Properties.Resources.AuditLog_TrueLabel;

            string label = Resources.NamedStrings.ResourceManager.GetString("DESC_" + description.ID);
            string enLabel = Resources.NamedStrings.ResourceManager.GetString("DESC_" + description.ID,  CultureInfo.InvariantCulture);

            base.AddAuditLog(instrumentLabel,  enInstrumentLabel, label, enLabel, oldVal, val, oldVal, val);
        }

        /// <summary>
        /// In external detector mode the plain tab label is used; otherwise the DET component name
        /// is combined with the port name through TabLabel_Format. GetEnLabel builds the same text
        /// from invariant-culture resources.
        /// </summary>
        private String GetLabel()
        {
            if (this._configData.ExternalDetectorMode)
            {
                return Properties.Resources.TabLabel;
            }
            else
            {
                return String.Format(Properties.Resources.TabLabel_Format,
                     Calvetix.LCDriver.CommonData.Resources.ComponentName.DET, this._configData.ModulePortName);
            }
        }

        private String GetEnLabel()
        {
            if (this._configData.ExternalDetectorMode)
            {
                return Properties.Resources.ResourceManager.GetString("TabLabel", CultureInfo.InvariantCulture);
            }
            else
            {
                return String.Format(Properties.Resources.TabLabel_Format,
                     Calvetix.LCDriver.CommonData.Resources.ComponentName.ResourceManager.GetString("DET", CultureInfo.InvariantCulture),
                    this._configData.ModulePortName);
            }
        }        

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

        #region SetWavelength実行メソッド
        /// <summary>
        /// Runs each sub-step even if an earlier one failed. Any failure returns one Unavailable
        /// result with a generic message, and the individual results are discarded.
        /// </summary>
        internal IUCResourceResult SetWavelength(SetWavelengthRequest wavelengthRequest)
        {
            List<IUCResourceResult> results = new List<IUCResourceResult>();

            // 励起波長
            results.Add(SetExcitationWavelength(wavelengthRequest));

            // 蛍光波長
            if (wavelengthRequest.ChannelNumber == 1)
            {
                // 0次光の設定
                if (this._methodData.WavelengthMode == 1)
                {
                    results.Add(SetEmissionWavelengthZeroOrder(
                        wavelengthRequest.EmissionWavelength_ZeroOrder));
                }

                // 蛍光波長派0次光設定時に指定しても無視されるため、以下の条件のときのみ送信
                if (wavelengthRequest.EmissionWavelength_ZeroOrder == false)
                {
                    results.Add(SetEmissionWavelength(wavelengthRequest));
                }
            }
            else
            {
                results.Add(SetEmissionWavelength(wavelengthRequest));
            }

            // 結果
            IUCResourceResult result = UCResourceResult.OK;
            if (results.Count(x => x.ResourceResult != EResourceResult.OK) > 0)
            {
                string message = String.Format(
                    MessageString.DirectCommand_Failed_FailedToExecute,
                    EnumActionCommand.SetWavelength.ToString());
                result = UCResourceResult.Create(EResourceResult.Unavailable, message);
            }

            return result;
        }

        /// <summary>
        /// The channel number picks the property; channel 3, for example, targets
        /// "ExcitationWavelength3". It is checked for availability and then written through
        /// SetMethodProperty, so the key lock and the audit log rules apply.
        /// </summary>
        private IUCResourceResult SetExcitationWavelength(SetWavelengthRequest wavelengthRequest)
        {
            // 励起波長設定
            string propertyName = String.Format(
                "ExcitationWavelength{0}",
                wavelengthRequest.ChannelNumber);
            KeyValueDouble excitationWavelength = new KeyValueDouble();
            excitationWavelength.ID = propertyName;
            excitationWavelength.Value = wavelengthRequest.ExcitationWavelength;

            IUCResourceResult result = CheckMethodPropertyAvailable(excitationWavelength.ID);
            if (result.ResourceResult != EResourceResult.OK)
            {
                return result;
            }

            return SetMethodProperty(excitationWavelength);
        }

        /// <summary>
        /// The requested flag goes through SetMethodProperty, so switching from off to on also
        /// resets the emission wavelength to its default.
        /// </summary>
        private IUCResourceResult SetEmissionWavelengthZeroOrder(bool zeroOrder)
        {
            // 0次光設定
            KeyValueBool emissionWavelengthZeroOrder = new KeyValueBool();
            emissionWavelengthZeroOrder.ID = "EmissionWavelength1_ZeroOrder";
            emissionWavelengthZeroOrder.Value = zeroOrder;

            IUCResourceResult result = CheckMethodPropertyAvailable(emissionWavelengthZeroOrder.ID);
            if (result.ResourceResult != EResourceResult.OK)
            {
                return result;
            }

            return SetMethodProperty(emissionWavelengthZeroOrder);
        }

        /// <summary>
        /// This builds "EmissionWavelength{n}" from the channel number and writes it with the same
        /// availability check and write path as the excitation wavelength.
        /// </summary>
        private IUCResourceResult SetEmissionWavelength(SetWavelengthRequest wavelengthRequest)
        {
            // 蛍光波長
            string propertyName = String.Format(
                "EmissionWavelength{0}",
                wavelengthRequest.ChannelNumber);
            KeyValueDouble emissionWavelength = new KeyValueDouble();
            emissionWavelength.ID = propertyName;
            emissionWavelength.Value = wavelengthRequest.EmissionWavelength;

            IUCResourceResult result = CheckMethodPropertyAvailable(emissionWavelength.ID);
            if (result.ResourceResult != EResourceResult.OK)
            {
                return result;
            }

            return SetMethodProperty(emissionWavelength);
        }
        #endregion

        /// <summary>
        /// リソース終了処理
        /// </summary>
        /// <param name="disposing">リソースを破棄するかどうか</param>
        protected override void Dispose(bool disposing)
        {
            // The handlers are detached and the connection reference cleared before base disposal,
            // so no more monitor or error events reach this instance.
            if (this._cbm != null)
            {
                this._cbm.CbmCommErrorEvent -= OnCbmCommError;
                this._cbm.MonitorDataReceived -= UpdateStatusData;
                this._cbm = null;
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Drives one analog input channel of a CBM-connected LC system for the universal control
 * framework, as either channel AD1 or AD2 according to the configured model. The model alone sets
 * the module port, the data and monitor buffer indexes and the labels. SetCbm attaches a CBM
 * connection, and its monitor callbacks then update the device states and status data. The config,
 * method and stop time hooks prepare the trace information and buffering that the chromatogram and
 * monitor trace readers use later. Requests arriving as XML are handed to an ActionRequestHandler.
 */
namespace Calvetix.LCDriver.CBM20A.Analog
{
    using Calvetix.LCDriver.CBM20A.CommonData;
    using Calvetix.LCDriver.CbmNet;
    using Calvetix.LCDriver.CommonData;
    using Calvetix.LCDriver.CommonData.Resources;
    using Calvetix.LCDriver.DataHelper;
    using Calvetix.UniversalControl.DataInterfaces;
    using Calvetix.UniversalControl.ResourceInterfaces;
    using Calvetix.UniversalControl.Types;
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using System.Xml.Serialization;

    public class ControlIF : UCControlIFBase<ConfigData, MethodData, StatusData, ConfigPropertyManager, MethodPropertyManager, StatusPropertyManager>, ICbmModule
    {
        private ConfigResources _configResources;
        private MethodResources _methodResources;
        private StatusResources _statusResources;
        private ActionRequestHandler _actionRequestHandler;
        private TraceRunInfo _traceInfo;
        private ICbmConnection _cbm;
        private StatusParams _statusParams;
        /// <summary>
        /// Holds the number returned by ConnectModule; it stays -1 until SetCbm succeeds.
        /// </summary>
        private int _cnfNo;
        /// <summary>
        /// Position in the monitor data that UpdateStatusData reads as a 32-bit value to get its
        /// status flags.
        /// </summary>
        private const int IDX_MON_STATUS1 = 0x24b;

        public ControlIF()
        {
            this._configResources = new ConfigResources();
            this._configResources.PropertyManager = this._configManager;
            this._methodResources = new MethodResources();
            this._methodResources.PropertyManager = this._methodManager;
            this._statusResources = new StatusResources();
            this._statusResources.PropertyManager = this._statusManager;
            this._statusResources.DataSource = this._statusData;
            this._actionRequestHandler = new ActionRequestHandler(this);
            this._traceInfo = new TraceRunInfo();
            this._statusParams = new StatusParams();
            this._cnfNo = -1;
        }

        /// <summary>
        /// The activity log entry is written only when the connection reports success; a failure
        /// just returns false.
        /// </summary>
        internal bool ADFree()
        {
            if (this._cbm.ADFree(this.GetModulePortNumber()))
            {
                base.AddActivityLogWithLabel(Resources.ActivityLog.ResourceManager, this.GetLabel(), this.GetEnLabel(), "InstrumentZeroFree");
                return true;
            }
            return false;
        }

        internal bool ADZero()
        {
            if (this._cbm.ADZero(this.GetModulePortNumber()))
            {
                base.AddActivityLogWithLabel(Resources.ActivityLog.ResourceManager, this.GetLabel(), this.GetEnLabel(), "InstrumentZeroAdjust");
                return true;
            }
            return false;
        }

        protected override bool CanDownloadMethod()
        {
            if (this.DemoMode)
            {
                return true;
            }
            return base.CanDownloadMethod();
        }

        /// <summary>
        /// Detaching both handlers stops the connection from calling back into this instance after
        /// it is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this._cbm != null)
            {
                this._cbm.CbmCommErrorEvent -= new CbmCommErrorEventHandler(this.OnCbmCommError);
                this._cbm.MonitorDataReceived -= new MonitorDataReceivedEventHandler(this.UpdateStatusData);
                this._cbm = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Unlike GetLabel, this reads the "AD" name with the invariant culture, so the English log
        /// text is the same on every system. A model that is neither case falls back to index 1.
        /// </summary>
        private string GetEnLabel()
        {
            int index = 1;
            switch (this._configData.Model)
            {
                case EnumAnalogType.AD1:
                    index = 1;
                    break;

                case EnumAnalogType.AD2:
                    index = 2;
                    break;
            }
            return $"{ComponentName.ResourceManager.GetString("AD", CultureInfo.InvariantCulture)}{index}";
        }

        /// <summary>
        /// The trace number is not used: each model has a single monitor buffer. Any other model
        /// gives -1.
        /// </summary>
        private int GetMonitorTraceIndex(int traceNumber)
        {
            int monitorIndex = -1;
            switch (this._configData.Model)
            {
                case EnumAnalogType.AD1:
                    monitorIndex = MDBufMon.INDEX_MONITOR_AD1;
                    break;

                case EnumAnalogType.AD2:
                    monitorIndex = MDBufMon.INDEX_MONITOR_AD2;
                    break;
            }
            return monitorIndex;
        }

        /// <summary>
        /// AD1 maps to port 0 and AD2 to port 1; any other model also gives 0.
        /// </summary>
        internal int GetModulePortNumber()
        {
            int result = 0;
            switch (this._configData.Model)
            {
                case EnumAnalogType.AD1:
                    result = 0;
                    break;

                case EnumAnalogType.AD2:
                    result = 1;
                    break;
            }
            return result;
        }

        protected override void GetMonitorTraceData(int traceNumber, out double[] time, out double[] monitorData, out bool containsStart, out int startIndex)
        {
            this._cbm.GetMonitorDataBuffer(this.GetMonitorTraceIndex(traceNumber)).GetTraceData(out time, out monitorData, out containsStart, out startIndex);
        }

        /// <summary>
        /// Trace numbers start at 1, so trace 1 reads element 0.
        /// </summary>
        protected override IUCMonitorTraceDataInfo GetMonitorTraceDataInfo(int traceNumber)
        {
            return this._traceInfo.MonitorTraceDataInfo[traceNumber - 1];
        }

        /// <summary>
        /// The request is parsed again from a new StringReader, so deserialization starts at the
        /// beginning of the text rather than where CanDeserialize left the reader.
        /// </summary>
        protected override string OnDoRequestResponse(string xmlRequest)
        {
            XmlSerializer ser = ControlRequest.Serializer;
            XmlReader reader = XmlReader.Create(new StringReader(xmlRequest));
            if (!ser.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
            }
            ControlRequest request = ser.Deserialize(new StringReader(xmlRequest)) as ControlRequest;
            return this._actionRequestHandler.ExecuteAction(request.Command);
        }

        /// <summary>
        /// When overlap injection is on for a connected CBM and the method is not new, nothing is
        /// copied and false is returned. Otherwise only the five acquisition settings replace those
        /// in the current method.
        /// </summary>
        protected override bool OnDownloadMethod(MethodData data, bool newMethod)
        {
            if (!(this._cbm != null && this._cbm.EnableOverlapInjection && !newMethod))
            {
                this._methodData.DataAcquisition = data.DataAcquisition;
                this._methodData.UseAcquisitionStopTime = data.UseAcquisitionStopTime;
                this._methodData.AcquisitionStopTime = data.AcquisitionStopTime;
                this._methodData.SamplingRateSelectMode = data.SamplingRateSelectMode;
                this._methodData.SamplingRate = data.SamplingRate;
                return true;
            }
            return false;
        }

        protected override void OnDoDirectControl(string xmlDirectInfo)
        {
        }

        /// <summary>
        /// Changing the config updates the resources, reloads the method and status descriptions
        /// for the model, refreshes the trace information and then sets up the monitor buffers
        /// again.
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            this._configResources.DataSource = this._configData;
            this._methodManager.Model = this._configData.Model;
            this._methodManager.LoadPropertyDescription();
            this._statusManager.LoadPropertyDescription();
            this._traceInfo.Config = this._configData;
            this._traceInfo.NotifyConfigChange();
            this.SetupMonitorTrace();
        }

        protected override void OnMethodDataChanged()
        {
            this._methodResources.DataSource = this._methodData;
            this._traceInfo.Method = this._methodData;
            this._traceInfo.NotifyMethodChange();
            // In demo mode there may be no real run start, so buffering is set up as soon as a
            // method arrives.
            if (this.DemoMode && (this._cbm != null))
            {
                this.OnReadyForRun();
            }
        }

        /// <summary>
        /// Sets up one data buffer per chromatogram trace. Each gets the trace's acquire flag, the
        /// sampling period for the method's rate, and the acquisition stop time after MIN2CMIN
        /// conversion.
        /// </summary>
        protected override void OnReadyForRun()
        {
            for (int i = 1; i <= this._traceInfo.NumChromTraces; i++)
            {
                this._cbm.SetupBuffering(this.GetDataBufferIndex(i), this._traceInfo.GetChromTraceAcquire(i), SamplingRate.GetPeriod(this._methodData.SamplingRate), UnitConverter.MIN2CMIN(this.AcquisitionStopTime));
            }
        }

        protected override void OnSetConfigData(ConfigData data)
        {
            // The property description is loaded again only when none is loaded yet or the model
            // has changed.
            if (!this._configManager.DescriptionLoaded || (data.Model != this._configManager.Model))
            {
                this._configManager.Model = data.Model;
                this._configManager.LoadPropertyDescription();
            }
            this._statusParams.Model = this._configData.Model;
            this._statusParams.Initialize();
        }

        /// <summary>
        /// With method stop times enabled, or with a system stop time other than zero, the trace
        /// stop time follows the system stop time. At zero it becomes the time of the last
        /// time-program entry plus DEFAULT_SYSTEMSTOPTIME. The CBM stop time is only raised, never
        /// lowered. For example, with the last entry at 10 minutes, the CBM is set to 10 +
        /// DEFAULT_SYSTEMSTOPTIME only when that converted value is not below its current stop
        /// time.
        /// </summary>
        protected override void OnSystemStopTimeChanged()
        {
            if (OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                this._traceInfo.StopTime = base.SystemStopTime;
            }
            else if (Math.Abs(base.SystemStopTime - 0.0) < LC_Constant.DoubleEpsilon)
            {
                double updatingStopTime = this.GetUpdatingStopTime();
                if (UnitConverter.MIN2CMIN(updatingStopTime) < this._cbm.StopTime)
                {
                    this._traceInfo.StopTime = updatingStopTime;
                }
                else
                {
                    this._cbm.StopTime = UnitConverter.MIN2CMIN(updatingStopTime);
                    this._traceInfo.StopTime = updatingStopTime;
                }
            }
            else
            {
                this._traceInfo.StopTime = base.SystemStopTime;
            }
        }

        protected override bool OnValidateConfigData(ConfigData configData)
        {
            return configData.HasDeviceConfig;
        }

        /// <summary>
        /// Any CBM communication error takes the device offline; the error code is not examined.
        /// </summary>
        private void OnCbmCommError(int code)
        {
            base.OfflineDevice();
        }

        private void SetupMonitorTrace()
        {
            if (this._cbm != null)
            {
                for (int i = 1; i <= this._traceInfo.NumMonitorTraces; i++)
                {
                    this._cbm.SetupMonitorBuffering(this.GetMonitorTraceIndex(i), true);
                }
            }
        }

        /// <summary>
        /// ConnectModule runs first. A negative result throws before any handlers are moved, so a
        /// connection that was already attached stays in place. On success the handlers move from
        /// the old connection to the new one and the monitor buffers are set up on it.
        /// </summary>
        public void SetCbm(ICbmConnection cbm)
        {
            this._cnfNo = cbm.ConnectModule(EnumComponentID.AD, this.GetModulePortNumber(), new string[] { this._configData.UnitID });
            if (this._cnfNo < 0)
            {
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence, MessageString.IllegalConfig, true);
            }
            if (this._cbm != null)
            {
                this._cbm.CbmCommErrorEvent -= new CbmCommErrorEventHandler(this.OnCbmCommError);
                this._cbm.MonitorDataReceived -= new MonitorDataReceivedEventHandler(this.UpdateStatusData);
            }
            this._cbm = cbm;
            this._cbm.CbmCommErrorEvent += new CbmCommErrorEventHandler(this.OnCbmCommError);
            this._cbm.MonitorDataReceived += new MonitorDataReceivedEventHandler(this.UpdateStatusData);
            this.SetupMonitorTrace();
        }

        /// <summary>
        /// Runs on each monitor update once the device is initialized, and marks it online and
        /// ready. In the status word, bit 0x40 sets the error state and bit 4 sets the run state.
        /// For example, a value of 0x44 gives eError and eRRun.
        /// </summary>
        private void UpdateStatusData()
        {
            int mon;
            if (base.DeviceInitialized)
            {
                base.DeviceConnectionState = EDeviceConnectionStates.eOnline;
                base.DeviceReadyState = EDeviceReadyStates.eReady;
                mon = (int) this._cbm.Mon.GetUI4(IDX_MON_STATUS1);
                if ((mon & 0x40) == 0)
                {
                    base.DeviceErrorState = EDeviceErrorStates.eNoError;
                }
                else
                {
                    base.DeviceErrorState = EDeviceErrorStates.eError;
                }
                if ((mon & 4) != 0)
                {
                    base.DeviceRunState = EDeviceRunStates.eRRun;
                }
                else
                {
                    base.DeviceRunState = EDeviceRunStates.eRIdle;
                }
                this._statusParams.UpdateValues(this._statusData, this._cbm);
                this._statusData.IsReady = this._cbm.IsReady;
                this._statusData.IsBusy = this._cbm.IsBusy;
                this._statusData.IsError = this._cbm.IsError;
                this._statusData.KeyLock = this._cbm.KeyLock;
            }
        }

        /// <summary>
        /// The buffer comes from the model only: 4 for AD1, 5 for AD2 and -1 for any other model.
        /// </summary>
        private int GetDataBufferIndex(int traceNumber)
        {
            int bufferIndex = -1;
            switch (this._configData.Model)
            {
                case EnumAnalogType.AD1:
                    bufferIndex = 4;
                    break;

                case EnumAnalogType.AD2:
                    bufferIndex = 5;
                    break;
            }
            return bufferIndex;
        }

        /// <summary>
        /// A trace that is not acquired returns null arrays with endOfData true, so a caller
        /// reading it stops at once.
        /// </summary>
        protected override void GetChromTraceData(int traceNumber, out double[] time, out double[] chromData, out bool endOfData)
        {
            time = null;
            chromData = null;
            endOfData = false;
            if (this._traceInfo.GetChromTraceAcquire(traceNumber))
            {
                var buf = this._cbm.GetDataBuffer(this.GetDataBufferIndex(traceNumber));
                buf.GetTraceData(out time, out chromData, out endOfData);
            }
            else
            {
                endOfData = true;
            }
        }

        private string GetLabel()
        {
            int index = 1;
            switch (this._configData.Model)
            {
                case EnumAnalogType.AD1:
                    index = 1;
                    break;

                case EnumAnalogType.AD2:
                    index = 2;
                    break;
            }
            return $"{ComponentName.AD}{index}";
        }

        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }

        /// <summary>
        /// With no time program this is just DEFAULT_SYSTEMSTOPTIME; otherwise it is that value
        /// added to the time of the last entry.
        /// </summary>
        private double GetUpdatingStopTime()
        {
            if ((this._methodData.TimeProgram == null) || (this._methodData.TimeProgram.Count == 0))
            {
                return LC_Constant.DEFAULT_SYSTEMSTOPTIME;
            }
            return (this._methodData.TimeProgram.Last<TimeProgramData>().Time + LC_Constant.DEFAULT_SYSTEMSTOPTIME);
        }

        /// <summary>
        /// A null or empty identifier gives null rather than being passed to the base lookup.
        /// </summary>
        protected override IUCResources GetResources(string identifier)
        {
            if (string.IsNullOrEmpty(identifier))
            {
                return null;
            }
            return base.GetResources(identifier);
        }

        protected override XmlSerializer GetMethodDataSerializer()
        {
            return MethodData.Serializer;
        }

        protected override XmlSerializer GetStatusDataSerializer()
        {
            return StatusData.Serializer;
        }

        internal ICbmConnection CbmConnection
        {
            get
            {
                return this._cbm;
            }
        }

        /// <summary>
        /// Uses the method's own acquisition stop time when that is enabled, and otherwise the
        /// system stop time.
        /// </summary>
        private double AcquisitionStopTime
        {
            get
            {
                return (this._methodData.UseAcquisitionStopTime ? this._methodData.AcquisitionStopTime : base.SystemStopTime);
            }
        }

        protected override IUCResources ConfigResources
        {
            get
            {
                return this._configResources;
            }
        }

        protected override IUCResources MethodResources
        {
            get
            {
                return this._methodResources;
            }
        }

        protected override int NumChromTraces
        {
            get
            {
                return this._traceInfo.NumChromTraces;
            }
        }

        protected override int NumMonitorTraces
        {
            get
            {
                return this._traceInfo.NumMonitorTraces;
            }
        }

        protected override IUCResources StatusResources
        {
            get
            {
                return this._statusResources;
            }
        }

        public bool IsSyscon
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// This property, SubAddress and ConnectionType return null when there is no config or no
        /// connection info.
        /// </summary>
        public string Address
        {
            get
            {
                if ((this._configData != null) && (((Calvetix.UniversalControl.DataInterfaces.IUCConnectionInfo) this._configData.ConnectionInfo) != null))
                {
                    return this._configData.ConnectionInfo.Address;
                }
                return null;
            }
        }

        public string SubAddress
        {
            get
            {
                if ((this._configData != null) && (((Calvetix.UniversalControl.DataInterfaces.IUCConnectionInfo) this._configData.ConnectionInfo) != null))
                {
                    return this._configData.ConnectionInfo.SubAddress;
                }
                return null;
            }
        }

        public string ConnectionType
        {
            get
            {
                if ((this._configData != null) && (((Calvetix.UniversalControl.DataInterfaces.IUCConnectionInfo) this._configData.ConnectionInfo) != null))
                {
                    return this._configData.ConnectionInfo.Type;
                }
                return null;
            }
        }

        /// <summary>
        /// Reports false until config data exists.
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
    }
}

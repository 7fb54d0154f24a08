///////////////////////////////////////////////////////
//   Class Name : Calvetix.BELRARO.CBM20A.Analog.ControlIF
//   Notes : This class is an implementation of RCControlIFBase class for the analog device.
//-----------------------------------------------------------------------------
//   Version : 1.0.0
///////////////////////////////////////////////////////
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Analog
{
    /// <summary>
    /// Implementation of RCControlIFBase class for the analog device.
    /// </summary>
    public class ControlIF : RCControlIFBase<ConfigData, MethodData, StatusData, ConfigPropertyManager, MethodPropertyManager, StatusPropertyManager>, ICbmModule
    {
        /// <summary>
        /// Word index into the monitor data block that holds the status word decoded in
        /// UpdateStatusData.
        /// </summary>
        private const int IDX_MON_STATUS1 = 587;

        // Resources interfaces
        private ConfigResources _configResources;
        private MethodResources _methodResources;
        private StatusResources _statusResources;

        private ActionRequestHandler _actionRequestHandler;
        private TraceRunInfo _traceInfo;

        private ICbmConnection _cbm;
        private StatusParams _statusParams;

        /// <summary>
        /// システムとの接続番号
        /// </summary>
        private int _cnfNo;

        internal ICbmConnection CbmConnection {
            get { return _cbm; }
        }

        /// <summary>アクイジション時間</summary>
        private double AcquisitionStopTime
        {
            get
            {
                if (_methodData.UseAcquisitionStopTime)
                {
                    return _methodData.AcquisitionStopTime;
                }
                else
                {
                    return this.SystemStopTime;
                }
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ControlIF()
            : base()
        {
            // create resources objects
            _configResources = new ConfigResources();
            _configResources.PropertyManager = _configManager;
            _methodResources = new MethodResources();
            _methodResources.PropertyManager = _methodManager;
            _statusResources = new StatusResources();
            _statusResources.PropertyManager = _statusManager;
            _statusResources.DataSource = _statusData;

            _actionRequestHandler = new ActionRequestHandler(this);

            // Trace info is kept in a separate object, and Config and Method are pushed into it
            // explicitly on each change.
            _traceInfo = new TraceRunInfo(); // Do not use RCTraceInfo (Config is changed in reentrant mode)

			// for StatusParams
			_statusParams = new StatusParams();

            _cnfNo = -1;
        }

        #region RCDAControlIF abstract methods

        /// <summary>
        /// Validate the device config data specified.
        /// </summary>
        /// <param name="configData">config data indended to validate.</param>
        /// <returns>True if the config data are valid, otherwise false.</returns>
        protected override bool OnValidateConfigData(ConfigData configData)
        {
            return configData.HasDeviceConfig;
        }

        protected override void OnSetConfigData(ConfigData data)
        {
            // The property description is reloaded only on first use or when the model changes,
            // which avoids a reload on every config set.
            if (!_configManager.DescriptionLoaded || data.Model != _configManager.Model)
            {
                _configManager.Model = data.Model;
                _configManager.LoadPropertyDescription();
            }
            // This reads the stored _configData rather than the data argument, so it reflects the
            // config currently held by the base class.
            _statusParams.Model = this._configData.Model;
            _statusParams.Initialize();
        }

        /// <summary>
        /// Notify configuration data changed assuming config resources are deallocated and reallocated immediately.
        /// </summary>
        protected override void OnConfigDataChanged()
        {

            _configResources.DataSource = this._configData; // update DataSource to reflect changes

            _methodManager.Model = _configData.Model;
            _methodManager.LoadPropertyDescription();
            _statusManager.LoadPropertyDescription();

            // update trace info
            _traceInfo.Config = this._configData; // update DataSource to reflect changes
            _traceInfo.NotifyConfigChange();

            // The monitor buffer index depends on the model chosen in the config, so buffering is
            // set up again once the config is final.
            SetupMonitorTrace();    // Monitor信号はConfig毎に出力先モジュールが変化するのでConfig確定後に設定する
        }

        private void SetupMonitorTrace() {
            // Before SetCbm has run there is no connection; SetCbm performs this setup itself
            // later.
            if(_cbm == null) return;
            for (int i = 1; i <= _traceInfo.NumMonitorTraces; i++)
            {
                _cbm.SetupMonitorBuffering(GetMonitorTraceIndex(i), true);
            }
        }

        /// <summary>
        /// Notify method data changed assuming method resources are deallocated and reallocated immediately.
        /// </summary>
        protected override void OnMethodDataChanged()
        {
            _methodResources.DataSource = this._methodData; // update DataSource to reflect changes

            _traceInfo.Method = this._methodData; // update DataSource to reflect changes
            _traceInfo.NotifyMethodChange();

            if (this.DemoMode && _cbm != null)
            {
                // In demo mode there is no ready signal from the device, so buffering is armed
                // directly on every method change.
                this.OnReadyForRun();
            }
        }

        //--------------------------------------------------
        // Monitor Trace

        /// <summary>number of monitor traces</summary>
        protected override int NumMonitorTraces
        {
            get
            {
                return _traceInfo.NumMonitorTraces;
            }
        }

        /// <summary>monitor trace info</summary>
        protected override IUCMonitorTraceDataInfo GetMonitorTraceDataInfo(int traceNumber)
        {
            // Trace numbers are 1-origin, while the array is 0-origin.
            return _traceInfo.MonitorTraceDataInfo[traceNumber - 1];
        }

        /// <summary>get monitor trace data</summary>
        /// <param name="traceNumber">1-origin trace number</param>
        /// <param name="time">time pulses</param>
        /// <param name="monitorData">monitor data</param>
        /// <param name="containsStart">true if the set of calibration includes the start point</param>
        /// <param name="startIndex">0-origin index into time and monitorData that specifies monitor data taken at time==0</param>
        protected override void GetMonitorTraceData(int traceNumber, out double[] time, out double[] monitorData, out bool containsStart, out int startIndex)
        {
            _cbm.GetMonitorDataBuffer(GetMonitorTraceIndex(traceNumber)).GetTraceData(out time, out monitorData, out containsStart, out startIndex);
        }

        private int GetMonitorTraceIndex(int traceNumber) {
            int index=-1;
            // The trace number is ignored; each model has exactly one monitor channel. An unknown
            // model yields -1.
            switch (this._configData.Model) {
                case EnumAnalogType.AD1:
                    index = MDBufMon.INDEX_MONITOR_AD1;
                    break;
                case EnumAnalogType.AD2:
                    index = MDBufMon.INDEX_MONITOR_AD2;
                    break;
            }
            return index;
        }

        // End of Monitor Trace
        //--------------------------------------------------


        /// <summary>
        /// DL可能になったらtrue
        /// </summary>
        /// <returns></returns>
        protected override bool CanDownloadMethod()
        {
            if (this.DemoMode) return true;
            return base.CanDownloadMethod();
        }


        /// <summary>call back to download method</summary>
        /// <param name="data">method data to be downloaded</param>
        /// <param name="newMethod">true if method was created or selected (i.e. not entered interactively)</param>
        /// <returns>true if sucessfull, false if CanDownloadMethod returned false</returns>
        /// <remarks>implement to download method parameter to device, if method download is required for <see cref="OnReadyForRun"/></remarks>
        protected override bool OnDownloadMethod(MethodData data, bool newMethod)
        {
            // InjOvl-ON時はTargetモードの変更を受け付けない
            if (_cbm == null || (_cbm.EnableOverlapInjection && !newMethod)) return false;

            // Only the acquisition fields are copied; other members of data are not applied.
            _methodData.DataAcquisition = data.DataAcquisition;
            _methodData.UseAcquisitionStopTime = data.UseAcquisitionStopTime;
            _methodData.AcquisitionStopTime = data.AcquisitionStopTime;
            _methodData.SamplingRateSelectMode = data.SamplingRateSelectMode;
            _methodData.SamplingRate = data.SamplingRate;

            return true;
        }

        /// <summary>
        /// <para>Prepare to run.</para>
        /// </summary>
        /// <param name="flags"></param>
        /// <returns></returns>
        protected override bool PrepareRun(IUCInitializeDeviceFlags flags)
        {
            return true;
        }


        /// <summary>
        /// <para>Start run process.</para>
        /// </summary>
        protected override void OnStartRun()
        {
        }

        /// <summary>
        /// <para>Called when the system gets ready to run (Capturing phase).</para>
        /// </summary>
        protected override void OnReadyForRun()
        {
            for (int i = 1; i <= _traceInfo.NumChromTraces; i++)
            {
                // The stop time is converted from minutes to the unit the connection expects
                // before buffering starts.
                this._cbm.SetupBuffering(GetDataBufferIndex(i), _traceInfo.GetChromTraceAcquire(i),
                    SamplingRate.GetPeriod(_methodData.SamplingRate),
                    UnitConverter.MIN2CMIN(AcquisitionStopTime));
            }
        }

        /// <summary>call back for direct control</summary>
        /// <param name="xmlDirectInfo">xml indicating direct control parameters</param>
        /// <remarks>implement to handle direct control</remarks>
        /// <exception cref="InvalidOperationException">if not initialized or defining direct control in current state is not supported</exception>
        /// <exception cref="ArgumentException">if <paramref name="xmlDirectInfo"/> is invalid</exception>
        protected override void OnDoDirectControl(string xmlDirectInfo)
        {
        }

        /// <summary>call back for request-response type control</summary>
        /// <param name="xmlRequest">xml indicating request parameters</param>
        /// <returns>xml indicating response to the request</returns>
        /// <remarks>implement to for request-response type control</remarks>
        protected override string OnDoRequestResponse(string xmlRequest)
        {
            XmlSerializer serializer = ControlRequest.Serializer;
            XmlReader reader = XmlReader.Create(new StringReader(xmlRequest));
            // CanDeserialize consumes the reader, so a fresh StringReader is used for the actual
            // Deserialize.
            if (!serializer.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
            }
            ControlRequest request = serializer.Deserialize(new StringReader(xmlRequest)) as ControlRequest;
            return _actionRequestHandler.ExecuteAction(request.Command);

        }

        //--------------------------------------------------
        // Chrom Trace

        /// <summary>number of traces</summary>
        protected override int NumChromTraces
        {
            get
            {
                return _traceInfo.NumChromTraces;
            }
        }

        /// <summary>get trace data</summary>
        /// <param name="traceNumber">1-origin trace number</param>
        /// <param name="time">time pulses</param>
        /// <param name="chromData">chromatogram data</param>
        /// <param name="endOfData">data has ended</param>
        protected override void GetChromTraceData(int traceNumber, out double[] time, out double[] chromData, out bool endOfData)
        {
            time = null;
            chromData = null;
            endOfData = false;

            // A trace that is not acquired reports end of data at once, so the caller stops
            // polling it and receives null arrays.
            if (_traceInfo.GetChromTraceAcquire(traceNumber))
            {
                this._cbm.GetDataBuffer(GetDataBufferIndex(traceNumber)).GetTraceData(out time, out chromData, out endOfData);
            }
            else
            {
                endOfData = true;
            }

        }

        // End of Chrom Trace
        //--------------------------------------------------

        /// <summary>notify that system stop time was changed</summary>
        /// <remarks>implement to handle accordingly (e.g. updaet trace info)</remarks>
        protected override void OnSystemStopTimeChanged()
        {
            _traceInfo.StopTime = this.SystemStopTime;
        }

        #endregion    // RCControlIFBase abstract methods

        #region RCControlIFBase/RCResourceIFBaseV5 optional methods

        protected override IUCResources GetResources(string identifier)
        {
            // An empty identifier gets no resources; any other is looked up by the base, so
            // cross-module configuration reaches module-specific callbacks.
            if (String.IsNullOrEmpty(identifier))
            {
                return null;
            }
            return base.GetResources(identifier);
        }

        #endregion    // RCControlIFBase/RCResourceIFBaseV5 optional methods

        #region implements abstract properties

        protected override IUCResources ConfigResources
        {
            get
            {
                return _configResources;
            }
        }

        protected override IUCResources MethodResources
        {
            get
            {
                return _methodResources;
            }
        }

        protected override IUCResources StatusResources
        {
            get
            {
                return _statusResources;
            }
        }

        #endregion    // implements abstract properties

        #region ICbmModule メンバ

        public void SetCbm(ICbmConnection cbm)
        {
            // Port and unit ID come from the config, so config data must be set before SetCbm. A
            // negative number means the module was refused.
            this._cnfNo = cbm.ConnectModule(EnumComponentID.AD, GetModulePortNumber(), new string[] { _configData.UnitID });
            if (_cnfNo < 0)
            {
                throw ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogAndAbortSequence, CommonData.Resources.MessageString.IllegalConfig, true);
            }

            // The connection is stored only after a successful connect, so a failure leaves _cbm
            // unchanged.
            _cbm = cbm;
            _cbm.CbmCommErrorEvent += new CbmCommErrorEventHandler(this.OnCbmCommError);
            // Handlers are added on every call, so calling SetCbm twice on the same connection
            // would deliver each event twice.
            _cbm.MonitorDataReceived += new MonitorDataReceivedEventHandler(this.UpdateStatusData);

            SetupMonitorTrace();    // Monitorモジュールが変化したら、signalの再設定が必要
        }

        #endregion    // ICbmModule メンバ

        #region ICbmModule Properties

        public bool IsSyscon
        {
            get { return false; }
        }

        /// <summary>Address for Communication.</summary>
        public string Address
        {
            get
            {
                if (_configData != null && _configData.ConnectionInfo != null)
                {
                    return _configData.ConnectionInfo.Address;
                }
                return null;
            }
        }
        /// <summary>SubAddress for Communication.</summary>
        public string SubAddress
        {
            get
            {
                if (_configData != null && _configData.ConnectionInfo != null)
                {
                    return _configData.ConnectionInfo.SubAddress;
                }
                return null;
            }
        }
        /// <summary>Connection type(TCP/RS232).</summary>
        public string ConnectionType
        {
            get
            {
                if (_configData != null && _configData.ConnectionInfo != null)
                {
                    return _configData.ConnectionInfo.Type;
                }
                return null;
            }
        }

        public bool DemoMode
        {
            get
            {
                if (_configData == null) return false;
                return _configData.DemoMode;
            }
        }

        #endregion    // ICbmModule Properties

        #region private functions

        private void OnCbmCommError(int code)
        {
            OfflineDevice();
        }

        /// <summary>
        /// Handler of monitor data received notification.
        /// </summary>
        private void UpdateStatusData()
        {
            // Monitor data received before device initialization is ignored, so the states keep
            // their previous values.
            if (!this.DeviceInitialized)
            {
                return;
            }


            // デバイスは初期化済
            this.DeviceConnectionState = EDeviceConnectionStates.eOnline;
            this.DeviceReadyState = EDeviceReadyStates.eReady;
            UInt32 status1 = _cbm.Mon.GetUI4(IDX_MON_STATUS1);
            // Bit 0x40 set means no error and clear means error; bit 0x04 set means running.
            this.DeviceErrorState = ((status1 & 0x40) != 0) ? EDeviceErrorStates.eNoError : EDeviceErrorStates.eError;
            this.DeviceRunState = ((status1 & 0x04) != 0) ? EDeviceRunStates.eRRun : EDeviceRunStates.eRIdle;


            //----
            //ステータスパラメータ更新
            _statusParams.UpdateValues(_statusData, _cbm);
            //keylock情報
            _statusData.KeyLock = _cbm.KeyLock;
        }

        /// <summary>
        /// ポート番号（0/1）
        /// </summary>
        /// <returns></returns>
        internal int GetModulePortNumber()
        {
            // An unknown model falls back to port 0, the same port as AD1.
            int modulePortNumber = 0;
            switch (_configData.Model)
            {
                case EnumAnalogType.AD1:
                    modulePortNumber = 0;
                    break;
                case EnumAnalogType.AD2:
                    modulePortNumber = 1;
                    break;
            }
            return modulePortNumber;
        }

        private int GetDataBufferIndex(int traceNumber)
        {
            // Buffer 4 serves AD1 and buffer 5 serves AD2; any other model gives -1.
            int bufferIndex = -1;
            switch (_configData.Model)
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

        // HTMLコントロールからのAD0呼出し
        internal bool ADZero()
        {
            if (_cbm.ADZero(GetModulePortNumber()))
            {
                AddActivityLogWithLabel(Calvetix.BELRARO.CBM20A.Analog.Resources.ActivityLog.ResourceManager, GetLabel(), GetEnLabel(), "InstrumentZeroAdjust");
                return true;
            }
            return false;
        }

        // HTMLコントロールからのAD取消し
        internal bool ADFree()
        {
            if (_cbm.ADFree(GetModulePortNumber()))
            {
                AddActivityLogWithLabel(Calvetix.BELRARO.CBM20A.Analog.Resources.ActivityLog.ResourceManager, GetLabel(), GetEnLabel(), "InstrumentZeroFree");
                return true;
            }
            return false;
        }

        private string GetLabel()
        {
            string label = string.Empty;
            int adNumber = 1;
            switch (_configData.Model)
            {
                case EnumAnalogType.AD1:
                    adNumber = 1;
                    break;
                case EnumAnalogType.AD2:
                    adNumber = 2;
                    break;
            }
            // The localized component name is used here; GetEnLabel builds the invariant-culture
            // label for the activity log.
            label = string.Format("{0}{1}", CommonData.Resources.ComponentName.AD, adNumber);
            return label;
        }

        private string GetEnLabel()
        {
            string label = string.Empty;
            int adNumber = 1;
            switch (_configData.Model)
            {
                case EnumAnalogType.AD1:
                    adNumber = 1;
                    break;
                case EnumAnalogType.AD2:
                    adNumber = 2;
                    break;
            }
            // With invariant culture the label is language independent, for example the AD name
            // followed by 2 for AD2.
            label = string.Format("{0}{1}", CommonData.Resources.ComponentName.ResourceManager.GetString("AD", System.Globalization.CultureInfo.InvariantCulture), adNumber);
            return label;
        }
        #endregion

        #region RCControlIFBase method overrides

        /// <summary>
        /// Create config data XmlSerializer with customized constructor
        /// </summary>
        /// <returns>XmlSerializer</returns>
        protected override System.Xml.Serialization.XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }

        /// <summary>
        /// Create method data XmlSerializer with customized constructor
        /// </summary>
        /// <returns>XmlSerializer</returns>
        protected override System.Xml.Serialization.XmlSerializer GetMethodDataSerializer()
        {
            return MethodData.Serializer;
        }

        /// <summary>
        /// Create status data XmlSerializer with customized constructor
        /// </summary>
        /// <returns>XmlSerializer</returns>
        protected override System.Xml.Serialization.XmlSerializer GetStatusDataSerializer()
        {
            return StatusData.Serializer;
        }
        #endregion


    }
}

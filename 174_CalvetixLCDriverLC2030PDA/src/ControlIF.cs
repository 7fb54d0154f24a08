using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Resources;
using System.Xml;
using System.IO;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.LCDriver.LC2030.PDA.Properties;

namespace Calvetix.LCDriver.LC2030.PDA
{
    public class ControlIF : 
        UCControlIFBase<ConfigData, MethodData, StatusData,
                        ConfigPropertyManager, MethodPropertyManager, StatusPropertyManager>,
        IUCControlUVSpectrumTraces, IUCControlSpectraMonitorTrace, IPdaModule, ICbmModule
    {
        #region C0 Constructor
        /// <summary>
        /// Passed to OutputAuditLog when SetMethodProperty writes an audit entry.
        /// </summary>
        ResourceManager _resourceManager = Resources.NamedStrings.ResourceManager;

        /// <summary>
        /// Wires each resource object to its property manager. Method resources route checks to
        /// CheckSetMethodProperty and writes to SetMethodProperty, and status resources read
        /// straight from _statusData. Direct-control requests handled by _resourceRequestHandler go
        /// through SetDirectControlProperty and GetDirectControlProperty. _configResources gets its
        /// data source later, in OnConfigDataChanged, and _methodResources gets its data source in
        /// OnMethodDataChanged.
        /// </summary>
        public ControlIF()
            : base()
        {
            _configResources = new ConfigResources();
            _configResources.PropertyManager = _configManager;

            _methodResources = new MethodResources();
            _methodResources.PropertyManager = _methodManager;
            _methodResources.CheckSetValueHandle = new UCResourcesCheckSetValueDelegate(CheckSetMethodProperty);
            _methodResources.SetValueHandle = new UCResourcesSetValueDelegate(SetMethodProperty);

            _statusResources = new StatusResources();
            _statusResources.PropertyManager = _statusManager;
            _statusResources.DataSource = _statusData;

            _traceInfo = new TraceRunInfo();
            _methodParams = new MethodParams();
            _statusParams = new StatusParams();

            _previewRun = false;

            _resourceRequestHandler = new ResourceRequestHandler(
                new UCDirectControlSetValueDelegate(SetDirectControlProperty), 
                new UCDirectControlGetValueDelegate(GetDirectControlProperty));

            // -1 means no CBM configuration number has been assigned yet; ICbmModule.SetCbm
            // replaces it with the value returned by ConnectModule.
            _cnfNo = -1;
        }
        #endregion

        #region PV Resources
        private ConfigResources _configResources;
        private MethodResources _methodResources;
        private StatusResources _statusResources;
        #endregion
                
        #region PV traceInfo
        /// <summary>
        /// Holds the current config, method and stop time, and answers the trace counts and
        /// per-trace acquire flags used by every trace getter below. It must be notified after each
        /// config or method change, or those answers go stale.
        /// </summary>
        private TraceRunInfo _traceInfo;
        #endregion
        
        #region PV ユニット接続用のIntarnce
        /// <summary>
        /// Null until SetPda runs. Nearly every device call below dereferences it without a check,
        /// so SetPda must run before initialization, method download or any run step.
        /// </summary>
        protected IPdaConnection _pda;
        /// <summary>
        /// Stays null unless ICbmModule.SetCbm succeeds. When set, OnSetPda passes it the PDA
        /// connection, and OnDownloadMethod reads its overlap-injection flag.
        /// </summary>
        private ICbmConnection _cbm;
        #endregion

        #region PV Class Methodの送受信用
        private MethodParams _methodParams;
        private StatusParams _statusParams;
        #endregion

        /// <summary>
        /// Set from the initialize flags in PrepareRun, then read by PrepareInjection to skip the
        /// key lock and by OnReadyForRun for standby.
        /// </summary>
        private bool _previewRun; // Preview Run の場合 true

        private ResourceRequestHandler _resourceRequestHandler;

        private int _cnfNo;


        #region I IPdaModuleの実装
        /// <summary>PDACLOで使用するIPdaConnectionのGetter</summary>
        internal IPdaConnection PdaConnection { get { return _pda; } }

        /// <summary>注入後に取得するクロマトの終了時刻を返します。</summary>
        private double AcquisitionStopTime
        {
            get 
            {
                // Uses the method's own acquisition stop time only when it is enabled, and
                // otherwise the system stop time. For example, with UseAcquisitionStopTime false
                // and a system stop time of 10, the result is 10.
                if (_methodData.UseAcquisitionStopTime)
                    return _methodData.AcquisitionStopTime;
                else
                    return base.SystemStopTime;
            }
        }
        #endregion

        #region IUCControlIFBase の実装

        #region * GetUVSpectrumRunTraceData()

        /// <summary>スペクトルデータの取得を行います</summary>
        /// <param name="traceNumber">スペクトルトレース番号(1,2,3,,,)</param>
        /// <param name="UVSpectraArray">取得したスペクトルデータ</param>
        /// <param name="traceDataInfo">取得したスペクトルトレースのプロパティ</param>
        public void GetUVSpectrumRunTraceData(int traceNumber,
                                              out IUCUVSpectra[] UVSpectraArray,
                                              out IUCUVSpectrumTraceDataInfo traceDataInfo)
        {
            // Trace numbers are 1-based, so valid values run from 1 to NumSpectrumTraces. Zero,
            // negative or larger numbers throw before any output is assigned.
            if (traceNumber <= 0 || this.NumSpectrumTraces < traceNumber)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }
            UVSpectraArray = null;
            // A new info object is created on each call; only its EndOfData is filled, from the
            // buffer read below.
            traceDataInfo = DataFactory.CreateUVSpectrumTraceDataInfo();

            bool endOfData;
            GetSpectrumTraceData(traceNumber, out UVSpectraArray, out endOfData);
            traceDataInfo.EndOfData = endOfData;
        }
        #endregion

        #region * GetUVSpectrumRunTraceDataStartOffset()
        public void GetUVSpectrumRunTraceDataStartOffset(int traceNumber,
                                                         out double offSetTime)
        {
            if (traceNumber <= 0 || this.NumSpectrumTraces < traceNumber)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            // The result is 0 when the trace is not being acquired (see
            // GetSpectrumTraceDataStartOffset).
            offSetTime = this.GetSpectrumTraceDataStartOffset(traceNumber);
        }
        #endregion

        #region * GetSpectraMonitorTraceData()
        /// <summary>スペクトルのモニタデータの取得を行います</summary>
        /// <param name="traceNumber">スペクトルモニタトレース番号(1,2,3,,,)</param>
        /// <param name="signalInfo">スペクトルモニタトレースのプロパティ</param>
        /// <param name="data">データ格納をする配列</param>
        public void GetSpectraMonitorTraceData(int traceNumber, 
                                               out IUCMonitorTraceDataInfo signalInfo, 
                                               out IUCMonitoringSpectra[] data)
        {
            // The same 1-based range check, this time against the spectrum monitor trace count.
            if (traceNumber <= 0 || this.NumSpectrumMonitorTraces < traceNumber)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            // signalInfo is taken from _traceInfo's SpectrumMonitorTraceDataInfo array, and the
            // lines below write ContainsStart and StartIndex into it.
            signalInfo = this.GetSpectraMonitorTraceDataInfo(traceNumber);

            bool containsStart;
            int startIndex;
            // The private overload of the same name does the buffer read; its extra out parameters
            // select it.
            this.GetSpectraMonitorTraceData(traceNumber, out data, out containsStart, out startIndex);
            signalInfo.ContainsStart = containsStart;
            signalInfo.StartIndex = startIndex;
        }
        #endregion

        #endregion

        #region IPdaModule の実装

        public void SetPda(IPdaConnection pda)
        {
            this.OnSetPda(pda);
        }

        /// <summary>
        /// Detaches the handlers from any previous connection first, so a replaced PDA stops
        /// calling back and the new one is not subscribed twice. C# delegates built from the same
        /// method and target compare equal, so removing a freshly created delegate removes the
        /// earlier subscription. pda must not be null, because the subscriptions below dereference
        /// it.
        /// </summary>
        protected virtual void OnSetPda(IPdaConnection pda)
        {
            if (_pda != null)
            {
                _pda.CommErrorEvent -= new PdaCommErrorEventHandler(OnPdaCommError);
                _pda.MonitorDataReceived -= new MonitorDataReceivedEventHandler(UpdateStatusData);
            }
            _pda = pda;

            _pda.CommErrorEvent += new PdaCommErrorEventHandler(OnPdaCommError);
            _pda.MonitorDataReceived += new MonitorDataReceivedEventHandler(UpdateStatusData);

            // If the CBM was set before the PDA, it is handed the new connection here.
            if (_cbm != null)
            {
                _cbm.SetPda(_pda);
            }
               
            // Reads lamp change intervals from _configData, so config data must already be present
            // when SetPda runs.
            this.SetSystemCheckParameters();
        }

        /// <summary>
        /// Address, SubAddress and ConnectionType each return null while the config data or its
        /// ConnectionInfo is missing.
        /// </summary>
        public string Address
        {
            get { return (_configData != null && _configData.ConnectionInfo != null ? 
                          _configData.ConnectionInfo.Address : null); }

        }
        
        public string SubAddress 
        {
            get { return (_configData != null && _configData.ConnectionInfo != null ?
                          _configData.ConnectionInfo.SubAddress : null); }
        }
        
        public string ConnectionType 
        {
            get { return (_configData != null && _configData.ConnectionInfo != null ? 
                          _configData.ConnectionInfo.Type : null); }
        }
        
        /// <summary>
        /// Always false, so the demo shortcut in CanDownloadMethod is never taken.
        /// </summary>
        public bool DemoMode { get { return false; } } // Not Support
        
        public EnumPDAType Model { get { return EnumPDAType.LC2030; } }

        #endregion

        #region ICbmModule の実装
        void ICbmModule.SetCbm(ICbmConnection cbm)
        {
            // Registers this module with the CBM as the PDA component. A negative configuration
            // number is treated as an illegal configuration.
            _cnfNo = cbm.ConnectModule(EnumComponentID.PDA, 0, new string[]{string.Empty});
            if (_cnfNo < 0)
            {
                // The throw happens before _cbm is assigned, so a failed registration leaves any
                // earlier CBM in place while _cnfNo keeps the negative value.
                throw ExceptionHelper.CreateUCControlException(UCControlException.UCActions.LogAndAbortSequence,
                                                               MessageString.IllegalConfig, true);
            }
            _cbm = cbm; 
        }

        /// <summary>Not Support</summary>
        bool ICbmModule.IsSyscon { get { return false; } }

        /// <summary>CbmModuleのアドレスを返します</summary>
        string ICbmModule.Address
        {
            // The explicit ICbmModule properties read the same ConnectionInfo fields as the
            // IPdaModule properties above, with the same null fallback.
            get { return (_configData != null && _configData.ConnectionInfo != null ? 
                          _configData.ConnectionInfo.Address : null); }
        }

        /// <summary>CbmModuleのSubアドレスを返します</summary>
        string ICbmModule.SubAddress
        {
            get { return (_configData != null && _configData.ConnectionInfo != null ? 
                          _configData.ConnectionInfo.SubAddress : null); }
        }

        /// <summary>CbmModuleのタイプを返します</summary>
        string ICbmModule.ConnectionType
        {
            get { return (_configData != null && _configData.ConnectionInfo != null ? 
                          _configData.ConnectionInfo.Type : null); }
        }

        /// <summary>Not Support</summary>
        bool ICbmModule.DemoMode { get { return false; } }

        #endregion

        #region プロパティの初期化
        /// <summary>
        /// Runs when the device is initialized, and Signal2DList gets eight zero entries, one per
        /// chromatogram channel.
        /// </summary>
        protected override void OnInitializeDevice()
        {
            _statusData.Signal2DList = new List<double>(new double[8]);
            // _methodData and the device are first passed to _methodParams. Buffers are then set
            // up from _methodData, and the method resources and trace info are rebound last, so
            // both see the values present after this step.
            UploadMethodData();
            this.SetupMonitorTrace();
            this.OnMethodDataChanged();
        }

        /// <summary>
        /// The property description is reloaded only when none is loaded yet or the model has
        /// changed, so repeated config sets for the same model skip the reload. The two parameter
        /// helpers are reset on every call.
        /// </summary>
        protected override void OnSetConfigData(ConfigData data)
        {
            if (!_configManager.DescriptionLoaded ||
                data.Model != _configManager.Model)
            {
                _configManager .Model = data.Model;
                _configManager.LoadPropertyDescription();
            }
            _methodParams.Initialize();
            _statusParams.Initialize();

        }

        /// <summary>
        /// Reloads the method and status property descriptions for the configured model; the method
        /// description also depends on whether a W lamp is installed. Trace info is told about the
        /// new config so its trace counts follow it.
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            _configResources.DataSource = _configData;

            _methodManager .Model = _configData.Model;
            _methodManager.WLampInstalled = _configData.WLampInstalled;
            _methodManager.LoadPropertyDescription();

            _statusManager.Model = _configData.Model;
            _statusManager.LoadPropertyDescription();

            _traceInfo.Config = _configData;
            _traceInfo.NotifyConfigChange();
        }

        /// <summary>
        /// Rebinds the method resources to the current _methodData object, refreshes all method
        /// property descriptions, and recomputes trace info for the method.
        /// </summary>
        protected override void OnMethodDataChanged()
        {
            _methodResources.DataSource = _methodData;

            _methodManager.UpdatePropertyDescription();

            _traceInfo.Method = _methodData;
            _traceInfo.NotifyMethodChange();
        }

        /// <summary>
        /// Refreshes only the description of the one property that changed.
        /// </summary>
        protected override void OnNotfyMethodPropertyChanged(string id)
        {
            _methodManager.UpdatePropertyDescription(id);
        }
        #endregion

        #region Method のダウンロード
        /// <summary>
        /// Because DemoMode is fixed at false, this always defers to the base check.
        /// </summary>
        protected override bool CanDownloadMethod()
        {
            if (this.DemoMode)
                return true;
            return base.CanDownloadMethod();
        }

        /// <summary>
        /// Returns false without touching the device when the CBM runs overlapped injection and
        /// this is not a new method. Otherwise the device is configured and the method always
        /// returns true.
        /// </summary>
        protected override bool OnDownloadMethod(MethodData data,
                                                 bool newMethod)
        {
            if (_cbm != null && _cbm.EnableOverlapInjection &&
                !newMethod)
                return false;

            // 本来２つあるのだが、M30pluesでは、AnalogChannelを
            // ２個に分けるだけなので、１つでもはいいと判断なった。 2006.12.06
            IPdaConnection_BELRARO pdaBELRARO = _pda as IPdaConnection_BELRARO;
            // Fetches the device's method object, which _methodParams.GetPdaMethod fills from data
            // below.
            PdaMethod_BELRARO method = pdaBELRARO.GetMethod();

            // Capsule Method からPDAMehtprt に変換
            _methodParams.GetPdaMethod(data, ref method);

            // StopTimeの指定
            method.StopTime =
                (data.UseAcquisitionStopTime) ?
                UnitConverter.MIN2MSEC(data.AcquisitionStopTime) / 10 :
                -1;

            // The stop time set just above is MIN2MSEC of the acquisition stop time divided by 10,
            // or -1 when the method does not use one. For example, if MIN2MSEC yields 60000, the
            // device receives 6000.
            pdaBELRARO.SetMethod(method);

            // Internal Timerの指定
            int stopTime = UnitConverter.MIN2CMIN(data.UseAcquisitionStopTime ?
                                                  data.AcquisitionStopTime :
                                                  base.SystemStopTime);

            // ベースラインの指定
            for (int ch = 0; ch < 8; ch++)
            {
                // The buffers use stopTime from above, which falls back to the system stop time
                // instead of -1. data.WavelengthSetting2DList must hold at least eight entries,
                // for channel indexes 0 through 7.
                MethodWavelengthSetting2D setting = data.WavelengthSetting2DList[ch];
                // An acquired channel gets a chromatogram definition built from its type, and both
                // run and monitor buffering are switched on. The types are a single wavelength
                // with bandwidth, an average over a wavelength range, or a max plot over a range.
                // A channel that is not acquired only has both buffers switched off.
                if (setting.Acquire)
                {
                    IPdaMultiChromatogram tmpMt = null;
                    switch (setting.ChromatogramType)
                    {
                        case MethodData.EnumChromatogramType.Absorbance:
                            // The int casts truncate wavelengths and bandwidths; for example,
                            // 254.9 becomes 254.
                            tmpMt = PDAMultiChromatogram.CreateAbsorbance((int)setting.Wavelength,
                                                                          (int)setting.Bandwidth,
                                                                          setting.UseReference);
                            break;
                        case MethodData.EnumChromatogramType.Average:
                            tmpMt = PDAMultiChromatogram.CreateAverage((int)setting.FromWavelength,
                                                                       (int)setting.ToWavelength,
                                                                       setting.UseReference);
                            break;
                        case MethodData.EnumChromatogramType.MaxPlot:
                            tmpMt = PDAMultiChromatogram.CreateMaxPlot((int)setting.FromWavelength,
                                                                       (int)setting.ToWavelength,
                                                                       (int)setting.Bandwidth,
                                                                       setting.UseReference);
                            break;

                    }   // switch (setting.ChromatogramType)
                                                                
                    _pda.SetMultiChromatogram(ch, tmpMt);
                    _pda.SetupBuffering(ch, true, data.SamplingPeriod, stopTime);
                    _pda.SetupMonitorBuffering(ch, true);
                }
                else
                {
                    _pda.SetupBuffering(ch, false, data.SamplingPeriod, stopTime);
                    _pda.SetupMonitorBuffering(ch, false);
                }
            }

            // The reference channel always gets its definition at ADBufPDA.INDEX_REFERENCE.
            // Whether that channel is buffered and monitored follows OutputReferenceChannel.
            IPdaMultiChromatogram refMt =
                PDAMultiChromatogram.CreateReference((int)data.ReferenceWavelength,
                                                     (int)data.ReferenceBandwidth);
            _pda.SetMultiChromatogram(ADBufPDA.INDEX_REFERENCE, refMt);
            _pda.SetupBuffering(ADBufPDA.INDEX_REFERENCE,
                                data.OutputReferenceChannel,
                                data.SamplingPeriod, stopTime);
            _pda.SetupMonitorBuffering(ADBufPDA.INDEX_REFERENCE,
                                       data.OutputReferenceChannel);

            // Spectrum (3D) data uses buffer index 0 only. Acquire3D switches both the run buffer
            // and the monitor buffer, over the From/To wavelength range at the given step.
            _pda.SetupSpectrumBuffering(0, data.Acquire3D, data.SamplingPeriod, stopTime,
                                    data.FromWavelength3D, data.ToWavelength3D, data.Step);
            _pda.SetupSpectrumMonitorBuffering(0, data.Acquire3D, data.FromWavelength3D, 
                                               data.ToWavelength3D, data.Step);


            // The lines that follow copy the downloaded values into _methodData field by field.
            // Later monitor setup, status updates and AcquisitionStopTime then read the downloaded
            // method.
            _methodParams.SetPdaMethod(_methodData, method);
            
            _methodData.UseAcquisitionStopTime = data.UseAcquisitionStopTime;
            _methodData.AcquisitionStopTime = data.AcquisitionStopTime;
            _methodData.WavelengthSetting2DList = data.WavelengthSetting2DList;
            _methodData.SamplingRateSelectMode = data.SamplingRateSelectMode;
            _methodData.TimeConstant_NoFilter = data.TimeConstant_NoFilter;
            _methodData.TimeConstantType = data.TimeConstantType;
            _methodData.Acquire3D = data.Acquire3D;
            _methodData.FromWavelength3D = data.FromWavelength3D;
            _methodData.ToWavelength3D = data.ToWavelength3D;
            _methodData.Step = data.Step;
            _methodData.ReferenceWavelength = data.ReferenceWavelength;
            _methodData.ReferenceBandwidth = data.ReferenceBandwidth;
            _methodData.OutputReferenceChannel = data.OutputReferenceChannel;     

            // Method Sendは失敗しない
            return true;
        }

        #endregion

        /// <summary>
        /// Tells the device that acquisition has ended. The key lock is released here only outside
        /// a sequence; for a sequence, OnEndSequenceRun releases it.
        /// </summary>
        protected override void OnEndAcquisition()
        {
            _pda.AcquisitionIsComplete();

            if (!base.SequenceRunning)
                _pda.KeyLock = false;
        }

        /// <summary>
        /// Remembers whether this run is a preview before the device is prepared for the run.
        /// </summary>
        protected override void PrepareRun(IUCInitializeDeviceFlags flags)
        {
            _previewRun = flags.Preview;
            _pda.InitializeForRun();
        }

        /// <summary>
        /// Locks the device keys only for a single run that is not a preview. Sequence runs are
        /// locked by InitializeForPreSequencePhase, and preview runs stay unlocked.
        /// </summary>
        protected override void PrepareInjection()
        {
            if (!base.SequenceRunning && !this._previewRun)
            {
                _pda.KeyLock = true;
            }
        }


        protected override bool IsWaitingStatus()
        {
            if (_pda.IsWaitingStatus) // Lampが点滅している状態
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// No device command is sent here; entering the run state is detected in UpdateStatusData
        /// instead.
        /// </summary>
        protected override void OnStartRun()
        {
        }

        /// <summary>
        /// Puts the device in standby with the preview flag. RunHasBeenStarted is cleared so that
        /// the next change into the running state sets it again through OnEnterRunState.
        /// </summary>
        protected override void OnReadyForRun()
        {
            _pda.Standby(_previewRun);
            _statusData.RunHasBeenStarted = false;
        }

        #region Chromトレース取得系

        protected override int NumChromTraces
        {
            get { return _traceInfo.NumChromTraces; }
        }
        protected override int NumAuxTraces
        {
            get { return _traceInfo.NumAuxTraces; }
        }

        /// <summary>
        /// A trace that is not being acquired returns empty arrays with endOfData true, and no
        /// buffer is read.
        /// </summary>
        protected override void GetChromTraceData(int traceNumber,
                                                  out double[] time,
                                                  out double[] chromData,
                                                  out bool endOfData)
        {
            if (_traceInfo.GetChromTraceAcquire(traceNumber))
            {
                // Trace 1 reads data buffer 0, trace 2 reads buffer 1, and so on.
                _pda.GetDataBuffer(GetDataBufferIndex(traceNumber))
                    .GetTraceData(out time, out chromData, out endOfData);
            }
            else
            {
                time = new double[0];
                chromData = new double[0];
                endOfData = true;
            }
        }

        /// <summary>
        /// The result stays 0 when the trace is not being acquired.
        /// </summary>
        protected override double GetChromTraceDataStartOffset(int traceNumber)
        {
            double offset = 0;
            if (_traceInfo.GetChromTraceAcquire(traceNumber))
            {
                offset = _pda.GetDataBuffer(GetDataBufferIndex(traceNumber)).StartOffset;
            }

            return offset;
        }

        /// <summary>データバッファの配列番号を取得</summary>
        private int GetDataBufferIndex(int traceNumber)
        {
            return traceNumber - 1;
        }
        #endregion

        #region スペクトルトレース取得系
        private int NumSpectrumTraces
        {
            get { return _traceInfo.NumSpectrumTraces; }
        }

        #region * GetSpectrumTraceData()
        /// <summary>
        /// The wavelength start, end and step are read once from the buffer and stamped on every
        /// spectrum returned, so all spectra from one call share them.
        /// </summary>
        private void GetSpectrumTraceData(int traceNumber,
                                          out IUCUVSpectra[] spectraArray,
                                          out bool endOfData)
        {
            if (_traceInfo.GetSpectrumTraceAcquire(traceNumber))
            {
                ISpectrumTraceDataBuffer sdb =
                    _pda.GetSpectrumDataBuffer(GetSpectrumDataBufferIndex(traceNumber));
                double start_wavelength = sdb.WavelengthStart;
                double end_wavelength = sdb.WavelengthTo;
                double wavelengthStep = sdb.WavelengthStep;

                List<ISpectrumData> spectraList;
                _pda.GetSpectrumDataBuffer(GetSpectrumDataBufferIndex(traceNumber)).GetTraceData(out spectraList, out endOfData);

                List<IUCUVSpectra> outputList = new List<IUCUVSpectra>();
                foreach (ISpectrumData spData in spectraList)
                {
                    IUCUVSpectra output = DataFactory.CreateUVSpectra();
                    output.SpectrumWavelengthStart = start_wavelength;
                    output.SpectrumWavelengthTo = end_wavelength;
                    output.SpectrumWavelengthStep = wavelengthStep;
                    // Buffer times are passed on unchanged as milliseconds since the start of the
                    // run, whereas the spectrum monitor path divides them by 1000.
                    output.MillisecondsSinceStartOfRun = spData.Time;
                    output.DataStream = spData.Data;
                    outputList.Add(output);
                }
                spectraArray = outputList.ToArray();
            }
            else
            {
                // For a trace that is not being acquired, the result is an empty array with
                // endOfData true.
                spectraArray = new IUCUVSpectra[0];
                endOfData = true;
            }
        }
        #endregion

        #region * GetSpectrumTraceDataStartOffset()
        private double GetSpectrumTraceDataStartOffset(int traceNumber)
        {
            double offset = 0;
            if (_traceInfo.GetSpectrumTraceAcquire(traceNumber))
            {
                offset = _pda.GetSpectrumDataBuffer(GetSpectrumDataBufferIndex(traceNumber)).StartOffset;
            }

            return offset;
        }
        #endregion

        #region * GetSpectrumDataBufferIndex()
        /// <summary>スペクトルデータバッファの配列番号を取得</summary>
        private int GetSpectrumDataBufferIndex(int traceNumber)
        {
            return traceNumber - 1;
        }
        #endregion

        #endregion

        #region Monitor取得系

        /// <summary>モニタトレース数</summary>
        protected override int NumMonitorTraces
        {
            get { return _traceInfo.NumMonitorTraces; }
        }

        /// <summary>
        /// Trace number 1 maps to element 0 of MonitorTraceDataInfo, and a number outside the array
        /// makes the indexer throw.
        /// </summary>
        protected override IUCMonitorTraceDataInfo GetMonitorTraceDataInfo(int traceNumber)
        {
            return _traceInfo.MonitorTraceDataInfo[traceNumber - 1];
        }

        /// <summary>
        /// Reads monitor buffer traceNumber - 1. Unlike GetChromTraceData, there is no acquire
        /// check on this path.
        /// </summary>
        protected override void GetMonitorTraceData(int traceNumber,
                                                  out double[] time,
                                                  out double[] monitorData,
                                                  out bool containsStart,
                                                  out int startIndex)
        {
            _pda.GetMonitorDataBuffer(GetMonitorTraceIndex(traceNumber))
                .GetTraceData(out time, out monitorData, out containsStart, out startIndex);
        }

        /// <summary>モニタデータバッファの配列番号を取得</summary>
        private int GetMonitorTraceIndex(int traceNumber)
        {
            return traceNumber - 1;
        }

        #endregion

        #region スペクトルモニタ取得系

        private int NumSpectrumMonitorTraces
        {
            get { return _traceInfo.NumSpectrumMonitorTraces; }
        }

        #region * GetSpectraMonitorTraceDataInfo()
        private IUCMonitorTraceDataInfo GetSpectraMonitorTraceDataInfo(int traceNumber)
        {
            return _traceInfo.SpectrumMonitorTraceDataInfo[traceNumber - 1];
        }
        #endregion

        #region * GetSpectraMonitorTraceData()
        /// <summary>
        /// The wavelength range comes from spectrum data buffer traceNumber - 1, while the spectra
        /// themselves come from spectrum monitor buffer traceNumber - 1.
        /// </summary>
        private void GetSpectraMonitorTraceData(int traceNumber, 
                                               out IUCMonitoringSpectra[] spectraArray, 
                                               out bool containsStart, 
                                               out int startIndex)
        {
            ISpectrumTraceDataBuffer sdb =
                _pda.GetSpectrumDataBuffer(GetSpectrumDataBufferIndex(traceNumber));
            double start_wavelength = sdb.WavelengthStart;
            double end_wavelength = sdb.WavelengthTo;
            double wavelengthStep = sdb.WavelengthStep;

            List<ISpectrumData> spectraList;
            _pda.GetSpectrumMonitorDataBuffer(GetSpectrumMonitorTraceIndex(traceNumber)).GetTraceData(out spectraList, out containsStart, out startIndex);

            List<IUCMonitoringSpectra> outputList = new List<IUCMonitoringSpectra>();
            foreach (ISpectrumData spData in spectraList)
            {
                IUCMonitoringUVSpectra output = DataFactory.CreateMonitoringUVSpectra();
                output.SpectrumWavelengthStart = start_wavelength;
                output.SpectrumWavelengthTo = end_wavelength;
                output.SpectrumWavelengthStep = wavelengthStep;
                // Times are divided by 1000 here; for example, 2500 becomes 2.5.
                output.Time = spData.Time / 1000d;
                output.DataStream = spData.Data;
                outputList.Add(output);
            }
            spectraArray = outputList.ToArray();
            containsStart = false;
            startIndex = 0;
        }
        #endregion

        #region *GetSpectrumMonitorTraceIndex()
        /// <summary>スペクトルモニタデータバッファの配列番号を取得</summary>
        private int GetSpectrumMonitorTraceIndex(int traceNumber)
        {
            return traceNumber - 1;
        }
        #endregion

        #endregion
        #region StopTime 関連
        /// <summary>
        /// For example, if MIN2CMIN returns 5, trace info gets CMIN2MIN(5) and the device gets 300.
        /// A result below 1, such as a zero stop time, sets trace info to
        /// LC_Constant.DEFAULT_SYSTEMSTOPTIME and the device to -1.
        /// </summary>
        protected override void OnSystemStopTimeChanged()
        {
            int stopTime = UnitConverter.MIN2CMIN(this.SystemStopTime);

            if (stopTime < 1)
            {
                _traceInfo.StopTime = LC_Constant.DEFAULT_SYSTEMSTOPTIME;
                _pda.StopTime = -1;
            }
            else
            {
                _traceInfo.StopTime =
                    UnitConverter.CMIN2MIN(stopTime);
                _pda.StopTime = stopTime * 60;
            }
        }
        #endregion

        #region SSequenceRun関連
        /// <summary>
        /// Locks the keys and marks a sequence as running on the device before the sequence starts;
        /// OnEndSequenceRun undoes both.
        /// </summary>
        protected override void InitializeForPreSequencePhase()
        {
            _pda.KeyLock = true;
            _pda.SequenceRunning = true;
        }

        /// <summary>
        /// The post-sequence phase counts as initialized as soon as the device is no longer busy.
        /// </summary>
        protected override bool IsInitializedForPostSequencePhase()
        {
            if (_pda.IsBusy)
                return false;
            return true;
        }

        protected override void OnEndSequenceRun()
        {
            _pda.KeyLock = false;
            _pda.SequenceRunning = false;
        }
        #endregion
        #region Dispose
        /// <summary>
        /// Both events are unsubscribed before the references are dropped, so the connection no
        /// longer calls into this object. _cbm is cleared only when a PDA had been set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_pda != null)
            {
                _pda.CommErrorEvent -= new PdaCommErrorEventHandler(OnPdaCommError);
                _pda.MonitorDataReceived -= new MonitorDataReceivedEventHandler(UpdateStatusData);

                _pda = null;
                _cbm = null;
            }

            base.Dispose(disposing);
        }
        #endregion

        #region 通信コマンドでのGetResourcesを無効化は対応
        /// <summary>
        /// A null or empty identifier yields null instead of reaching the base lookup.
        /// </summary>
        protected override IUCResources GetResources(string identifier)
        {
            return string.IsNullOrEmpty(identifier) ? null : base.GetResources(identifier);
        }
        #endregion

        #region GetResources 関係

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

        /// <summary>
        /// Direct-control XML is accepted and ignored; property reads and writes arrive through
        /// OnDoRequestResponse instead.
        /// </summary>
        protected override void OnDoDirectControl(string xmlDirectInfo)
        {
        }

        /// <summary>
        /// Deserializes a ControlRequest and dispatches on its Command string, compared with the
        /// names of the GetProperty and SetProperty enum members. XML that the serializer cannot
        /// read throws an argument exception, while any other command string returns an UnknownID
        /// result string.
        /// </summary>
        protected override string OnDoRequestResponse(string xmlRequest)
        {
            XmlSerializer serializer = ControlRequest.Serializer;
            //xmlからデータをデシリアライズする
            StringReader sr = new StringReader(xmlRequest);
            XmlReader reader = XmlReader.Create(sr);
            if (!serializer.CanDeserialize(reader))
            {
                throw
                    ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
            }

            ControlRequest req =
                serializer.Deserialize(reader) as ControlRequest;

            // リソースの取得・変更コマンド
            if (req.Command == EnumCommonActionCommand.GetProperty.ToString())
            {
                // The handler was given GetDirectControlProperty and SetDirectControlProperty as
                // its get and set delegates in the constructor.
                return _resourceRequestHandler.GetPropertyAction(req.Data);
            }
            else if (req.Command == EnumCommonActionCommand.SetProperty.ToString())
            {
                return _resourceRequestHandler.SetPropertyAction(req.Data);
            }
            else
            {
                ResultData result = ResponseStringCreator.CreateResultData(UCResourceResult.UnknownID);
                return ResponseStringCreator.CreateResultString(req.Command, result);
            }
        }
        #endregion

        #region Serializer 関係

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

        #region _methodData を元にして PDA Device にアップロードする
        private void UploadMethodData()
        {
            // The as cast yields null when _pda does not implement IPdaConnection_BELRARO.
            _methodParams.UpdateValues(_methodData, _pda as IPdaConnection_BELRARO);
        }
        #endregion

        #region _statusData を更新する
        /// <summary>
        /// Called on each MonitorDataReceived event from the PDA and does nothing until the device
        /// is initialized. Each call marks the device online and maps the device's ready, error and
        /// running flags to framework states.
        /// </summary>
        protected virtual void UpdateStatusData()
        {
            if (!DeviceInitialized)
                return;

            DeviceConnectionState = EDeviceConnectionStates.eOnline;
            
            DeviceReadyState = (_pda.IsReady) ? EDeviceReadyStates.eReady : EDeviceReadyStates.eNotReady;
            DeviceErrorState = (_pda.IsError) ? EDeviceErrorStates.eError : EDeviceErrorStates.eNoError;

            // The previous run state is kept so that OnEnterRunState fires only on a change into
            // eRRun. For example, events reading idle, run, run call it once.
            EDeviceRunStates prevRunState = DeviceRunState;
            DeviceRunState = (_pda.IsRunning) ? EDeviceRunStates.eRRun : EDeviceRunStates.eRIdle;
            if (DeviceRunState != prevRunState &&
                DeviceRunState == EDeviceRunStates.eRRun)
                this.OnEnterRunState();

            _statusParams.UpdateValues(_statusData, _pda as IPdaConnection_BELRARO); 

            _statusData.IsBusy = _pda.IsBusy;
            _statusData.IsReady = _pda.IsReady;
            _statusData.IsError = _pda.IsError;
            _statusData.KeyLock = _pda.KeyLock;
            // The 3D range and the 2D channel settings in status mirror the current method, not
            // readings from the device.
            _statusData.Acquire3D = _methodData.Acquire3D;
            _statusData.FromWavelength3D = _methodData.FromWavelength3D;
            _statusData.ToWavelength3D = _methodData.ToWavelength3D;
            _statusData.WavelengthSetting2DList = _methodData.WavelengthSetting2DList;
        }
        #endregion

        #region Method の Resource 処理

        /// <summary>
        /// Every check made through the method resources' check handle is denied, whatever the
        /// value.
        /// </summary>
        private IUCResourceResult CheckSetMethodProperty(IUCKeyValue value)
        {
            return UCResourceResult.AccessDenied;
        }

        /// <summary>
        /// Checks run in this order: a missing or disconnected device gives Unavailable, a key lock
        /// or running device gives AccessDenied, then the ID picks the device command. Any ID other
        /// than the three handled below is Unavailable. The previous value is read before the
        /// device changes, for the audit entry.
        /// </summary>
        private IUCResourceResult SetMethodProperty(IUCKeyValue value)
        {
            if (_pda == null || !_pda.Connected)
                return UCResourceResult.Unavailable;

            if (_pda.KeyLock || _pda.IsRunning)
                return UCResourceResult.AccessDenied;

            IUCKeyIdentification key = _methodManager.GetDescription(value.ID);
            IUCKeyValue prevValue;
            // 旧成分を正確に記録するためにコピーしたインスタンスを使用している
            // コピーをしていない _methodData をそのまま利用すると、値が変更に対応できていないが、
            // 旧成分としても最新値がセットされてしまう
            MethodData copyOfMethodData = (MethodData)_methodData.Clone();
            _methodManager.GetValue(copyOfMethodData, value.ID, out prevValue);

            // Lamp accepts either an int or one of the strings Off, D2, W and D2_W, which map to
            // 0, 1, 2 and 3.
            if (value.ID == "Lamp")
            {
                IUCKeyValueInt vInt = value as IUCKeyValueInt;
                IUCKeyValueString vStr = value as IUCKeyValueString;
                int intValue = 0;

                if (vInt == null && vStr == null)
                    return UCResourceResult.InvalidType;

                if (vInt != null)
                {
                    intValue = vInt.Value;
                }
                else if (vStr != null)
                {
                    switch (vStr.Value)
                    {
                        case "Off": intValue = 0; break;
                        case "D2": intValue = 1; break;
                        case "W": intValue = 2; break;
                        case "D2_W": intValue = 3; break;
                    }
                }
                    
                // A device command that is refused is reported as AccessDenied, and no audit entry
                // is written.
                if (! _pda.SetLamp(intValue))
                    return UCResourceResult.AccessDenied;
            }
            else if (value.ID == "UseTemperatureControl")
            {
                IUCKeyValueBool vBool = value as IUCKeyValueBool;
                if (vBool == null)
                    return UCResourceResult.InvalidType;

                // Turning temperature control on sends nothing to the device and still returns OK;
                // turning it off sends a cell temperature of 0.
                if (vBool.Value == false)
                {
                    // 「温度制御させない」状態にする場合は温度制御を止めておく
                    if (!_pda.SetCellTemp(0))
                        return UCResourceResult.AccessDenied;
                }
            }
            else if (value.ID == "CellTemperature")
            {
                IUCKeyValueDouble vDouble = value as IUCKeyValueDouble;

                if (vDouble == null)
                    return UCResourceResult.InvalidType;

                // The value is truncated to an int; for example, 35.7 sends 35.
                if (!_pda.SetCellTemp((int)(vDouble.Value)))
                    return UCResourceResult.AccessDenied;
            }
            else
            {
                return UCResourceResult.Unavailable;
            }

            // The audit entry is written only after a successful change, with the label, the
            // property description, and the old and new values.
            if (NeedsOutoputAuditLog(value.ID))
            {
                OutputAuditLog(GetLabel(), GetEnLabel(), key, prevValue, value, _resourceManager);
            }

            return UCResourceResult.OK;
        }

        /// <summary>
        /// Returns true only when the device is connected and the status reports that the system is
        /// ready for run.
        /// </summary>
        private bool NeedsOutoputAuditLog(string id)
        {
            if (!_pda.Connected)
            {
                return false;
            }
            if (this._statusData.SystemIsReadyForRun)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region Monitor Trace の PDA Device へのアップロード

        /// <summary>
        /// Performs the same channel, reference and spectrum setup as OnDownloadMethod, but reads
        /// from the stored _methodData and takes the buffer stop time from AcquisitionStopTime. It
        /// is called from OnInitializeDevice, so buffers exist before any method download.
        /// </summary>
        private void SetupMonitorTrace()
        {
            int stopTime = UnitConverter.MIN2CMIN(this.AcquisitionStopTime);

            // Baselineの指定
            for (int ch = 0; ch < 8; ch++)
            {
                // _methodData.WavelengthSetting2DList must hold at least eight entries, one for
                // each channel index.
                MethodWavelengthSetting2D setting = _methodData.WavelengthSetting2DList[ch];
                if (setting.Acquire)
                {
                    IPdaMultiChromatogram tmpMt = null;
                    switch (setting.ChromatogramType)
                    {
                        case MethodData.EnumChromatogramType.Absorbance:
                            tmpMt = PDAMultiChromatogram.CreateAbsorbance((int)setting.Wavelength,
                                                                          (int)setting.Bandwidth,
                                                                          setting.UseReference);
                            break;
                        case MethodData.EnumChromatogramType.Average:
                            tmpMt = PDAMultiChromatogram.CreateAverage((int)setting.FromWavelength,
                                                                       (int)setting.ToWavelength,
                                                                       setting.UseReference);
                            break;
                        case MethodData.EnumChromatogramType.MaxPlot:
                            tmpMt = PDAMultiChromatogram.CreateMaxPlot((int)setting.FromWavelength,
                                                                       (int)setting.ToWavelength,
                                                                       (int)setting.Bandwidth,
                                                                       setting.UseReference);
                            break;

                    }
                                                                
                    _pda.SetMultiChromatogram(ch, tmpMt);
                    _pda.SetupBuffering(ch, true, _methodData.SamplingPeriod, stopTime);
                    _pda.SetupMonitorBuffering(ch, true);
                }
                else
                {
                    _pda.SetupBuffering(ch, false, _methodData.SamplingPeriod, stopTime);
                    _pda.SetupMonitorBuffering(ch, false);
                }
            }

            IPdaMultiChromatogram refMt =
                PDAMultiChromatogram.CreateReference((int)_methodData.ReferenceWavelength,
                                                     (int)_methodData.ReferenceBandwidth);
            _pda.SetMultiChromatogram(ADBufPDA.INDEX_REFERENCE, refMt);
            _pda.SetupBuffering(ADBufPDA.INDEX_REFERENCE,
                                _methodData.OutputReferenceChannel,
                                _methodData.SamplingPeriod, stopTime);
            _pda.SetupMonitorBuffering(ADBufPDA.INDEX_REFERENCE,
                                       _methodData.OutputReferenceChannel);

            _pda.SetupSpectrumBuffering(0, _methodData.Acquire3D, _methodData.SamplingPeriod, stopTime,
                                        _methodData.FromWavelength3D, _methodData.ToWavelength3D, _methodData.Step);
            _pda.SetupSpectrumMonitorBuffering(0, _methodData.Acquire3D, _methodData.FromWavelength3D, 
                                               _methodData.ToWavelength3D, _methodData.Step);
        }
        #endregion

        #region private Method (Pda Comm，AuditTrail，ResourceRequest関連) 

        private void OnPdaCommError(int code)
        {
            // Every error code is handled the same way: the error is logged with abort-sequence,
            // and the device is then taken offline.
            string entexLabel = MessageString.PDA_NoConnect;
            // This is the invariant-culture text for the same resource key, passed alongside the
            // localized text.
            string localizedLabel = MessageString.ResourceManager.GetString("PDA_NoConnect", System.Globalization.CultureInfo.InvariantCulture);
            NotifyControlError(ELogErrorCodes.eLogAndAbortSequence, entexLabel, localizedLabel);
            // 通信失敗の状態を作らないと、オンライン状態では、TraceGetedSignalなどでLCMessageExceptionが発行される。
            OfflineDevice();
        }

        /// <summary>分析開始時の対応で実行する</summary>
        private void OnEnterRunState()
        {
            // The audit entries are written first, then the flag is set.
            OutputDataAuditTrail();
            _statusData.RunHasBeenStarted = true;
        }

        /// <summary>オンライン後の最初のRun開始直後に監査ログを出力する</summary>
        private void OutputDataAuditTrail()
        {
            // - %1 [inst info] (D2lamp operating time 60 hr, W lamp operating time 30 hours) ：
            //  DataAuditTrailFormat_InstInfo [label] (DataAuditTrailFormat_D2OperatingTime)  (DataAuditTrailFormat_WOperatingTime) ：
            string instInfo = string.Format(Properties.Resources.DataAuditTrailFormat_InstInfo, GetLabel());
            // Each entry pairs a localized text with an invariant-culture text, and both begin
            // with the instrument info built from the PDA label.
            string enstInfo = string.Format(GetEnString("DataAuditTrailFormat_InstInfo"), GetEnLabel());

            // Lamp operating times from the monitor use integer division by 10; for example, 605
            // becomes 60.
            int d2OperatingTime = _pda.Monitor.D2LampOperatingTime / 10;
            string d2Message = instInfo + string.Format(Properties.Resources.DataAuditTrailFormat_D2OperatingTime, d2OperatingTime);
            string enD2Message = enstInfo + string.Format(GetEnString("DataAuditTrailFormat_D2OperatingTime"), d2OperatingTime);

            int wOperatingTime = _pda.Monitor.WLampOperatingTime / 10;
            string wMessage = instInfo + string.Format(Properties.Resources.DataAuditTrailFormat_WOperatingTime, wOperatingTime);
            string enWMessage = enstInfo + string.Format(GetEnString("DataAuditTrailFormat_WOperatingTime"), wOperatingTime);

            // The D2 and W entries are written as two separate data audit trail entries.
            NotifyControlError(ELogErrorCodes.eLogDataAuditTrailEntry, d2Message, enD2Message);
            NotifyControlError(ELogErrorCodes.eLogDataAuditTrailEntry, wMessage, enWMessage);
        }

        /// <summary>指定した文字列の英語の表示メッセージを返す</summary>
        private string GetEnString(string name)
        {
            return GetEnString(name, null);
        }
        /// <summary>
        /// A null manager means the project's own Properties resources, and lookups use the
        /// invariant culture.
        /// </summary>
        private string GetEnString(string name, ResourceManager manager)
        {
            if (manager == null)
                manager = Properties.Resources.ResourceManager;

            return manager.GetString(name, System.Globalization.CultureInfo.InvariantCulture);
        }

        private IUCResourceResult SetDirectControlProperty(string resourceID, 
                                                           IUCKeyValue value)
        {
            // Only the three run-time properties pass this gate; any other ID returns Unavailable
            // before SetMethodProperty is reached.
            IUCResourceResult result = CheckMethodPropertyAvailable(value.ID);
            if (result.ResourceResult != EResourceResult.OK)
                return result;

            return SetMethodProperty(value);
        }

        private IUCResourceResult CheckMethodPropertyAvailable(string id)
        {
            // These three IDs are the whole set readable and writable through direct control, and
            // they match the branches in SetMethodProperty.
            switch (id)
            {
                case "Lamp":
                case "UseTemperatureControl":
                case "CellTemperature":
                    return UCResourceResult.OK;
                default:
                    return UCResourceResult.Unavailable;
            }
        }

        protected virtual IUCResourceResult GetDirectControlProperty(string resourceID,
                                                                     string propertyID,
                                                                     out IUCKeyValue value)
        {
            // Only the "method" resource is answered; any other resource ID gets a null value and
            // Unavailable.
            if (resourceID == "method")
            {
                return GetMethodProperty(propertyID, out value);
            }
            value = null;
            return UCResourceResult.Unavailable;
        }

        private IUCResourceResult GetMethodProperty(string propertyID,
                                                   out IUCKeyValue value)
        {
            IUCResourceResult res = CheckMethodPropertyAvailable(propertyID);
            if (res.ResourceResult != EResourceResult.OK)
            {
                value = null;
                return res;
            }
            else
            {
                // The value is read from the live _methodData, not from a copy.
                return _methodManager.GetValue(_methodData, propertyID, out value);
            }
        }

        private string GetLabel()
        {
            // GetLabel gives the localized component name, while GetEnLabel looks up the "PDA" key
            // in the invariant culture.
            return ComponentName.PDA;
        }

        private string GetEnLabel()
        {
            return ComponentName.ResourceManager.GetString("PDA", System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion

        #region System Check 関係
        private void SetSystemCheckParameters()
        {
            // Runs on every SetPda and copies the D2 and W lamp change intervals from config into
            // the device's check parameters.
            _pda.ChkPar.D2LampChangeInterval = _configData.SystemCheck_D2LampChangeInterval;
            _pda.ChkPar.WLampChangeInterval = _configData.SystemCheck_WLampChangeInterval;
        }
        #endregion

    }
}

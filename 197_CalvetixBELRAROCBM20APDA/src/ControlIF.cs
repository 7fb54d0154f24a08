/*
 * Adapts a photodiode-array detector, reached through an IPdaConnection and optionally a CBM
 * controller, to the universal control framework supplied by RCControlIFBase. Configuration,
 * method and status data flow through property managers and resource objects built in the
 * constructor, while TraceRunInfo tracks which chromatogram, spectrum and monitor traces exist. A
 * method download pushes wavelength channels and buffering to the device. During a run the
 * device's MonitorDataReceived events drive UpdateStatusData, which updates status and writes
 * audit-trail entries when the device enters its run state. The PDA and CBM connections may be
 * attached in either order, and whichever arrives second links the two.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;
using ADBUF_PDA = Calvetix.BELRARO.CBM20A.CbmNet.ADBufPDA;

using RLL = Calvetix.BELRARO.CBM20A.PDA.Resources.ActivityLog;
using PDARES = Calvetix.BELRARO.CBM20A.PDA.Properties.Resources;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    /// <summary>
    /// Framework-facing controller for one PDA module. It also serves as an IPdaModule/ICbmModule
    /// so the CBM layer can register it and read its connection settings.
    /// </summary>
    public class ControlIF
        : RCControlIFBase<ConfigData, MethodData, StatusData, ConfigPropertyManager, MethodPropertyManager, StatusPropertyManager>,
          Calvetix.UniversalControl.ControlInterfaces.IUCControlUVSpectrumTraces, IPdaModule, ICbmModule
    {
        /// <summary>
        /// Separator placed between cell-function names in the audit text; it is also trimmed, as a
        /// set of characters, from the end of the joined result.
        /// </summary>
        static readonly string FunctionDelimiter = ", ";

        // 装置構成異常・通信異常のエラーコード
        private const int ControlErrorCode = unchecked((int)0x8A001001);
        // データ監査証跡のエラーコード
        private const int DataAuditTrailCode = unchecked((int)0x8A001006);

        ConfigResources _configResources;
        MethodResources _methodResources;
        StatusResources _statusResources;
        /// <summary>
        /// Holds the current config, method and stop time so the trace counts and per-trace acquire
        /// flags can be queried during trace and spectrum reads.
        /// </summary>
        TraceRunInfo _traceInfo;
        
        protected IPdaConnection _pda;
        private ICbmConnection _cbm;
        private MethodParams _methodParams;
        private StatusParams _statusParams;
        /// <summary>
        /// Set from the preparation flags in PrepareRun and read again in OnReadyForRun, so a
        /// preview never takes the key lock and Standby is told it is a preview.
        /// </summary>
        private bool _previewRun = false;

        /// <summary>
        /// Both handlers are created in the constructor and used by OnDoRequestResponse: property
        /// get/set commands go to the resource handler, and every other command goes to the action
        /// handler.
        /// </summary>
        private ResourceRequestHandler _resourceRequestHandler;
        private ActionRequestHandler _actionRequestHandler;

        /// <summary>
        /// Module number returned by the CBM when this unit registers; it stays -1 until
        /// ICbmModule.SetCbm succeeds.
        /// </summary>
        private int _cnfNo = -1; 
                
        internal IPdaConnection PdaConnection
        { get { return this._pda; } }
        
        // AcquisitionStopTime - only used by 2D PDA.
        private double AcquisitionStopTime
        {
            get
            {
                // When the method's own acquisition stop time is turned off, this falls back to
                // the stop time set for the whole system.
                return (_methodData.UseAcquisitionStopTime) ? _methodData.AcquisitionStopTime : this.SystemStopTime;
            }
        }

        #region IUCControlUVSpectrumTraces Members
        /// <summary>
        /// Wraps the spectrum buffer read for the framework. Trace numbers start at 1, and any
        /// number outside 1..NumSpectrumTraces throws before either out value is assigned.
        /// </summary>
        public void GetUVSpectrumRunTraceData(int traceNumber, out Calvetix.UniversalControl.DataInterfaces.IUCUVSpectra[] UVSpectraArray, out IUCUVSpectrumTraceDataInfo traceDataInfo)
        {
            if((traceNumber <= 0) || (this.NumSpectrumTraces < traceNumber))
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            UVSpectraArray = null;
            traceDataInfo = DataFactory.CreateUVSpectrumTraceDataInfo();

            bool endOfData;

            // For a trace that is not acquired, this returns an empty array with EndOfData set to
            // true, so the caller sees a finished, empty trace rather than an error.
            GetSpectrumTraceData(traceNumber, out UVSpectraArray, out endOfData);

            traceDataInfo.EndOfData = endOfData;
        }

        /// <summary>
        /// Same 1-based range check as GetUVSpectrumRunTraceData. An unacquired trace reports an
        /// offset of 0.0.
        /// </summary>
        public void GetUVSpectrumRunTraceDataStartOffset(int traceNumber, out double offSetTime)
        {
            if((traceNumber <= 0) || (this.NumSpectrumTraces < traceNumber))
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }

            offSetTime = GetSpectrumTraceDataStartOffset(traceNumber);
        }
        #endregion IUCControlUVSpectrumTraces Members



        public void SetPda(IPdaConnection pda)
        {
            this.OnSetPda(pda);
        }
        /// <summary>
        /// Virtual hook so derived controllers can extend how the connection is attached. Both
        /// event subscriptions are added on every call, so attaching the same connection twice
        /// would subscribe twice.
        /// </summary>
        protected virtual void OnSetPda(IPdaConnection pda)
        {
            this._pda = pda;
            this._pda.CommErrorEvent += OnPdaCommError;
            this._pda.MonitorDataReceived += this.UpdateStatusData;

            // The CBM may have been set before the PDA. In that case it is linked here; otherwise
            // ICbmModule.SetCbm links it later.
            if(this._cbm != null)
            {
                this._cbm.SetPda(this._pda);
            }

            // Reads lamp check limits from _configData, so configuration must already be set
            // before a PDA is attached.
            this.SetSystemCheckParameters();
        }

        /// <summary>
        /// Returns null instead of throwing while no configuration or connection info is present.
        /// The explicit ICbmModule members below return the same values.
        /// </summary>
        public string Address
        {
            get
            {
                if(_configData == null || _configData.ConnectionInfo == null)
                {
                    return null;
                }

                return _configData.ConnectionInfo.Address;
            }

        }

        public string SubAddress
        {
            get
            {
                if(_configData == null || _configData.ConnectionInfo == null)
                {
                    return null;
                }
                return _configData.ConnectionInfo.SubAddress;
            }
        }
        
        public string ConnectionType
        {
            get
            {
                if(_configData == null || _configData.ConnectionInfo == null)
                {
                    return null;
                }

                return _configData.ConnectionInfo.Type;
            }

        }

        public bool DemoMode
        {
            get
            {
                if(_configData == null)
                {
                    return false;
                }
                return _configData.DemoMode;
            }
        }

        #region IPdaModule

        /// <summary>
        /// Registers this unit with the CBM under its configured UnitID. On a negative module
        /// number it throws without storing the CBM, so _cbm stays unset and no PDA link is made.
        /// </summary>
        void ICbmModule.SetCbm(ICbmConnection cbm)
        {
            this._cnfNo = cbm.ConnectModule(EnumComponentID.PDA, 0, new string[] { _configData.UnitID });

            // 接続確認
            if(this._cnfNo < 0)
            {
                // 装置構成が正しくありません。
                throw ExceptionHelper.CreateRCControlException((UCControlException.UCActions)ControlErrorCode, CommonData.Resources.MessageString.IllegalConfig, true);
            }

            this._cbm = cbm;

            // Covers the case where the PDA was attached first; OnSetPda handles the opposite
            // order.
            if(this._pda != null)
            {
                this._cbm.SetPda(this._pda);
            }
        }

        /// <summary>
        /// This module never reports itself as the system controller to the CBM.
        /// </summary>
        bool ICbmModule.IsSyscon { get { return false; } }
        
        string ICbmModule.Address
        {
            get
            {
                if(_configData == null || _configData.ConnectionInfo == null)
                {
                    return null;
                }
                return _configData.ConnectionInfo.Address;
            }
        }

        string ICbmModule.SubAddress
        {
            get
            {
                if (_configData == null || _configData.ConnectionInfo == null)
                {
                    return null;
                }
                return _configData.ConnectionInfo.SubAddress;
            }
        }

        string ICbmModule.ConnectionType
        {
            get
            {
                if (_configData == null || _configData.ConnectionInfo == null)
                {
                    return null;
                }
                return _configData.ConnectionInfo.Type;
            }
        }

        bool ICbmModule.DemoMode
        {
            get
            {
                if (_configData == null)
                {
                    return false;
                }
                return _configData.DemoMode;
            }
        }

        #endregion IPdaModule

        #region RCControlIFBase Override

        #region Access Control

        /// <summary>
        /// Runs when the framework initializes the device. The eight zero entries give the status
        /// data a fixed-size list of 2D signal values before any monitor data arrives.
        /// </summary>
        protected override void OnInitializeDevice()
        {
            // adwordsの初期化
            _statusData.Signal2DList = new List<double>(new double[8]);

            // The order matters: the method is first read back from the device, the monitor
            // channels are then configured from that method, and only then are resources and trace
            // info refreshed from it.
            this.UploadMethodData();
            this.SetupMonitorTrace();

            this.OnMethodDataChanged();
        }

        #endregion

        #region Config
        /// <summary>
        /// Configuration is accepted only when it carries device configuration; the framework
        /// decides what happens on rejection.
        /// </summary>
        protected override bool OnValidateConfigData(ConfigData configData)
        {
            return configData.HasDeviceConfig;
        }

        protected override void OnSetConfigData(ConfigData data)
        {
            // Property descriptions are reloaded only on first use or when the model changes, so
            // repeated config sets with the same model keep the loaded description.
            if (!this._configManager.DescriptionLoaded ||
                data.Model != this._configManager.Model)
            {
                // モデルが違う場合はプロパティ記述を読み込む
                this._configManager.Model = data.Model;
                this._configManager.LoadPropertyDescription();
            }

            // メソッドと装置状態のプロパティ情報はコンフィグ設定でモデルが決定した時にロードする
            this._methodParams.Initialize();
            // Method and status parameter maps are reinitialized on every config set, because the
            // set of properties depends on the model just chosen.
            this._statusParams.Initialize();
        }

        protected override void OnConfigDataChanged()
        {
            _configResources.DataSource = this._configData;

            // Installed options and standalone mode are copied to the method manager before its
            // description is loaded, so the loaded description reflects this hardware.
            _methodManager.Model = _configData.Model;
            _methodManager.CellTemperatureControlInstalled = _configData.Attribute_CellTemperatureControlInstalled;
            _methodManager.UVCutFilterInstalled = _configData.Attribute_UVCutFilterInstalled;
            _methodManager.IsStandAlone = _configData.IsStandAlone;
            _methodManager.LoadPropertyDescription();

            _statusManager.Model = _configData.Model;
            _statusManager.IsStandAlone = _configData.IsStandAlone;
            _statusManager.LoadPropertyDescription();

            // Trace info gets the new configuration and is then told about the change, so trace
            // counts are recomputed from it.
            _traceInfo.Config = _configData;

            _traceInfo.NotifyConfigChange();
        }

        #endregion

        #region Method
        
        /// <summary>
        /// Called after any method change, including from OnInitializeDevice. It points method
        /// resources at the current data, refreshes the descriptions, and makes trace info recount
        /// acquired traces.
        /// </summary>
        protected override void OnMethodDataChanged()
        {
            _methodResources.DataSource = _methodData;

            _methodManager.UpdatePropertyDescription();

            _traceInfo.Method = _methodData;   // method変更通知
            _traceInfo.NotifyMethodChange();
        }

        /// <summary>
        /// Refreshes only the description of the one property that changed.
        /// </summary>
        protected override void OnNotfyMethodPropertyChanged(string id)
        {
            _methodManager.UpdatePropertyDescription(id);
        }

        /// <summary>
        /// In demo mode a download is always allowed, even where the base checks would refuse it.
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

            // With overlapped injection enabled on the CBM, only a new method is sent; re-sending
            // the current method is refused by returning false.
            if (_cbm != null && _cbm.EnableOverlapInjection && !newMethod)
            {
                return false;
            }

            // Starts from the method currently held by the PDA and overlays the parameters from
            // data, so fields not covered by the parameter map keep their device values.
            var method = _pda.GetMethod();

            _methodParams.GetPdaMethod(data, ref method);

            // A stop time of -1 means no acquisition stop time. Otherwise the minutes are
            // converted with MIN2MSEC and then divided by 10; for example, if MIN2MSEC gives
            // 150000 for 2.5, the value sent is 15000.
            method.StopTime = data.UseAcquisitionStopTime ? (UnitConverter.MIN2MSEC(data.AcquisitionStopTime) / 10) : -1;

            _pda.SetMethod(method);

            // Each 2D channel index maps to one data buffer. A channel with Acquire set gets its
            // chromatogram definition and both run and monitor buffering; a channel without it has
            // both turned off.
            for (var i = 0; i < ADBUF_PDA.MAX2DCHANNEL; i++)
            {
                var setting = data.WavelengthSetting2DList[i];
                if (setting.Acquire)
                {
                    IPdaMultiChromatogram multiChrom = null;
                    switch (setting.ChromatogramType)
                    {
                        case MethodData.EnumChromatogramType.Absorbance:
                            multiChrom = CbmNet.PDAMultiChromatogram.CreateAbsorbance((int)setting.Wavelength, (int)setting.Bandwidth, setting.UseReference);
                            break;
                        case MethodData.EnumChromatogramType.Average:
                            multiChrom = CbmNet.PDAMultiChromatogram.CreateAverage((int)setting.FromWavelength, (int)setting.ToWavelength, setting.UseReference);
                            break;
                        case MethodData.EnumChromatogramType.MaxPlot:
                            multiChrom = CbmNet.PDAMultiChromatogram.CreateMaxPlot((int)setting.FromWavelength, (int)setting.ToWavelength, (int)setting.Bandwidth, setting.UseReference);
                            break;
                    }
                    // The same index i is used for the chromatogram, run buffering and monitor
                    // buffering, so trace number i+1 later reads buffer i.
                    _pda.SetMultiChromatogram(i, multiChrom);
                    _pda.SetupBuffering(i, true);
                    _pda.SetupMonitorBuffering(i, true);
                }
                else
                {
                    _pda.SetupBuffering(i, false);
                    _pda.SetupMonitorBuffering(i, false);
                }
            }

            // The reference channel is always defined, but it is only buffered when
            // OutputReferenceChannel is set.
            var reference = CbmNet.PDAMultiChromatogram.CreateReference((int)data.ReferenceWavelength, (int)data.ReferenceBandwidth);
            _pda.SetMultiChromatogram(ADBUF_PDA.INDEX_REFERENCE, reference);
            _pda.SetupBuffering(ADBUF_PDA.INDEX_REFERENCE, data.OutputReferenceChannel);
            _pda.SetupMonitorBuffering(ADBUF_PDA.INDEX_REFERENCE, data.OutputReferenceChannel);

            // Spectrum buffer 0 carries the 3D acquisition, which is enabled or disabled together
            // with its wavelength range and step.
            _pda.SetupSpectrumBuffering(0, data.Acquire3D, data.FromWavelength3D, data.ToWavelength3D, data.Step);

            // The stored method is updated only after the device has accepted everything above. It
            // first takes the hardware method's values, then the fields below that come directly
            // from data.
            _methodParams.SetPdaMethod(_methodData, method);
            _methodData.UseAcquisitionStopTime = data.UseAcquisitionStopTime;
            _methodData.AcquisitionStopTime = data.AcquisitionStopTime;
            _methodData.WavelengthSetting2DList = data.WavelengthSetting2DList;
            _methodData.SamplingRateSelectMode = data.SamplingRateSelectMode;
            _methodData.TimeConstant_NoFilter = data.TimeConstant_NoFilter;
            _methodData.TimeConstantMode = data.TimeConstantMode;

            _methodData.Acquire3D = data.Acquire3D;
            _methodData.FromWavelength3D = data.FromWavelength3D;
            _methodData.ToWavelength3D = data.ToWavelength3D;
            _methodData.Step = data.Step;
            _methodData.ReferenceWavelength = data.ReferenceWavelength;
            _methodData.ReferenceBandwidth = data.ReferenceBandwidth;
            _methodData.OutputReferenceChannel = data.OutputReferenceChannel;
            
            // Returning true tells the base class the download was applied.
            return true;
        }

        /// <summary>
        /// Tells the PDA the acquisition has finished. The key lock is kept while a sequence runs,
        /// because OnEndSequenceRun releases it.
        /// </summary>
        protected override void OnEndAcquisition()
        {
            _pda.AcquisitionIsComplete();

            if(!base.SequenceRunning)
            {
                _pda.KeyLock = false;
            }
        }

        #endregion
        
        #region Run

        /// <summary>
        /// Runs before each run. Single non-preview runs lock the device keys here; within a
        /// sequence the lock was already taken in InitializeForPreSequencePhase.
        /// </summary>
        protected override bool PrepareRun(IUCInitializeDeviceFlags flags)
        {
            _previewRun = flags.Preview;

            if(!base.SequenceRunning && !_previewRun)
            {
                _pda.KeyLock = true;
            }

            // Must be called during preparation so the device is reset for the coming run before
            // OnReadyForRun puts it in standby.
            _pda.InitializeForRun();         // Prepare実行時に呼ぶ
            return true;
        }

        protected override bool IsWaitingStatus()
        {
            if (_pda.IsWaitingStatus)
            {
                return true;
            }

            return false;
        }

        protected override void OnStartRun()
        {
        }

        /// <summary>
        /// Clears RunHasBeenStarted, which OnEnterRunState sets again once the device reports
        /// running.
        /// </summary>
        protected override void OnReadyForRun()
        {
            _pda.Standby(_previewRun);
            _statusData.RunHasBeenStarted = false;
        }

        #endregion

        #region TraceData
                
        protected override int NumChromTraces { get { return _traceInfo.NumChromTraces; } }
        protected override int NumAuxTraces { get { return _traceInfo.NumAuxTraces; } }

        /// <summary>
        /// Trace numbers are 1-based and map to buffer traceNumber-1, for example trace 1 to buffer
        /// 0. An unacquired trace returns empty arrays with endOfData true, so the caller stops
        /// reading it.
        /// </summary>
        protected override void GetChromTraceData(int traceNumber, out double[] time, out double[] chromData, out bool endOfData)
        {
            if (_traceInfo.GetChromTraceAcquire(traceNumber))
            {
                _pda.GetDataBuffer(GetDataBufferIndex(traceNumber)).GetTraceData(out time, out chromData, out endOfData);
            }
            else
            {
                // An unacquired trace reports an offset of 0.0 in GetChromTraceDataStartOffset.
                time = new double[0];
                chromData = new double[0];
                endOfData = true;
            }
        }

        protected override double GetChromTraceDataStartOffset(int traceNumber)
        {
            double startOffset = 0.0;

            if (_traceInfo.GetChromTraceAcquire(traceNumber))
            {
                startOffset = _pda.GetDataBuffer(GetDataBufferIndex(traceNumber)).StartOffset;
            }

            return startOffset;
        }

        /// <summary>
        /// Chromatogram traces follow the channel index used in OnDownloadMethod, which is
        /// traceNumber minus one.
        /// </summary>
        private int GetDataBufferIndex(int traceNumber)
        {
            return traceNumber - 1;
        }

        #endregion Trace Data

        #region Spectrum Data

        private int NumSpectrumTraces { get { return _traceInfo.NumSpectrumTraces; } }

        /// <summary>
        /// The wavelength range is read once from the buffer and copied into every spectrum, so all
        /// spectra in one call share the same start, end and step.
        /// </summary>
        private void GetSpectrumTraceData(int traceNumber, out IUCUVSpectra[] spectraArray, out bool endOfData)
        {
            if (_traceInfo.GetSpectrumTraceAcquire(traceNumber))
            {
                var buffer = _pda.GetSpectrumDataBuffer(GetSpectrumDataBufferIndex(traceNumber));
                var wavelengthStart = buffer.WavelengthStart;
                var wavelengthTo = buffer.WavelengthTo;
                var wavelengthStep = buffer.WavelengthStep;
                
                List<ISpectrumData> spectralData;
                _pda.GetSpectrumDataBuffer(GetSpectrumDataBufferIndex(traceNumber)).GetTraceData(out spectralData, out endOfData);

                var data = new List<IUCUVSpectra>();
                // Each buffered record becomes one spectrum whose time is the record's time since
                // the start of the run and whose data is the raw record data.
                foreach (var r in spectralData)
                {
                    var spectrum = DataFactory.CreateUVSpectra();
                    spectrum.SpectrumWavelengthStart = wavelengthStart;
                    spectrum.SpectrumWavelengthTo = wavelengthTo;
                    spectrum.SpectrumWavelengthStep = wavelengthStep;
                    spectrum.MillisecondsSinceStartOfRun = r.Time;
                    spectrum.DataStream = r.Data;

                    data.Add(spectrum);
                }
                spectraArray = data.ToArray();
            }
            else
            {
                spectraArray = new IUCUVSpectra[0];
                endOfData = true;
            }
        }

        private double GetSpectrumTraceDataStartOffset(int traceNumber)
        {
            double startOffset = 0.0;

            if (_traceInfo.GetSpectrumTraceAcquire(traceNumber))
            {
                startOffset = _pda.GetSpectrumDataBuffer(GetSpectrumDataBufferIndex(traceNumber)).StartOffset;
            }

            return startOffset;
        }

        private int GetSpectrumDataBufferIndex(int traceNumber)
        {
            return traceNumber - 1;
        }

        #endregion Spectrum Data

        #region Monitor Data

        protected override int NumMonitorTraces { get { return _traceInfo.NumMonitorTraces; } }

        protected override IUCMonitorTraceDataInfo GetMonitorTraceDataInfo(int traceNumber)
        {
            // Trace numbers are 1-based here too; there is no range check, so the list indexer
            // decides what happens for an out-of-range trace number.
            return _traceInfo.MonitorTraceDataInfo[traceNumber - 1];
        }

        /// <summary>
        /// Monitor traces share the traceNumber-1 mapping. containsStart and startIndex come
        /// straight from the monitor buffer.
        /// </summary>
        protected override void GetMonitorTraceData(int traceNumber, out double[] time, out double[] monitorData, out bool containsStart, out int startIndex)
        {
            _pda.GetMonitorDataBuffer(GetMonitorTraceIndex(traceNumber)).GetTraceData(out time, out monitorData, out containsStart, out startIndex);
        }

        private int GetMonitorTraceIndex(int traceNumber)
        {
            return traceNumber - 1;
        }

        #endregion Monitor Data

        #region SystemStopTime

        /// <summary>
        /// Keeps trace info and the PDA stop time in line with the system stop time, using the same
        /// MIN2MSEC then divide-by-10 scaling as OnDownloadMethod.
        /// </summary>
        protected override void OnSystemStopTimeChanged()
        {
            // While an injection overlaps the current run, the stop time change is ignored so the
            // running acquisition keeps its stop time.
            if(_cbm != null && _cbm.InjectionOverlapped)
            {
                return;
            }

            _traceInfo.StopTime = base.SystemStopTime;
            _pda.StopTime = UnitConverter.MIN2MSEC(base.SystemStopTime) / 10;
        }

        #endregion SystemStopTime

        #region Sequence
        /// <summary>
        /// For a whole sequence the keys stay locked. PrepareRun and OnEndAcquisition check
        /// SequenceRunning so they neither take nor release the lock per run.
        /// </summary>
        protected override void InitializeForPreSequencePhase()
        {
            _pda.KeyLock = true;
            _pda.SequenceRunning = true;
        }

        protected override bool IsInitializedForPostSequencePhase()
        {
            if (!_pda.IsBusy)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Releases the lock and the sequence flag that InitializeForPreSequencePhase set.
        /// </summary>
        protected override void OnEndSequenceRun()
        {
            _pda.KeyLock = false;
            _pda.SequenceRunning = false;
        }
        #endregion

        #region Resource
        /// <summary>
        /// Identifiers can arrive null or empty when other units call in; these return null instead
        /// of reaching the base lookup.
        /// </summary>
        protected override IUCResources GetResources(string identifier)
        {
            // 他のユニットから呼ばれるときにidentifierが空(null)でくることがあるので、ここでチェック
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

        #endregion

        protected override void OnDoDirectControl(string xmlDirectInfo)
        {
            // do nothing
        }


        /// <summary>
        /// Parses an XML request into a ControlRequest. An unreadable request throws an argument
        /// exception instead of being dispatched.
        /// </summary>
        protected override string OnDoRequestResponse(string xmlRequest)
        {
            var serializer = ControlRequest.Serializer;

            var reader = XmlReader.Create(new StringReader(xmlRequest));
            if (!serializer.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
            }

            var request = serializer.Deserialize(reader) as ControlRequest;

            // Commands are matched against the enum names as text. Get and set go through the
            // direct-control property callbacks, and any other command is passed on as an action.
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
                return _actionRequestHandler.ExecuteAction(request.Command);
            }
        }

        #endregion
                
        /// <summary>
        /// The resource objects are tied to the base class property managers here. Method writes go
        /// through CheckSetMethodProperty and SetMethodProperty, and status resources read
        /// _statusData directly.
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

            _traceInfo = new TraceRunInfo();

            _methodParams = new MethodParams();
            _statusParams = new StatusParams();

            _previewRun = false;

            // Direct-control get and set are routed back into this class through the two
            // delegates.
            _resourceRequestHandler = new ResourceRequestHandler(SetDirectControlProperty, GetDirectControlProperty);
            _actionRequestHandler = new ActionRequestHandler(this);

            _cnfNo = -1;
        }

        #region SerializerBase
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

        #region Pda Control

        /// <summary>
        /// Reads the method values currently in the device into _methodData through the parameter
        /// map.
        /// </summary>
        private void UploadMethodData()
        {
            _methodParams.UpdateValues(_methodData, _pda);
        }

        /// <summary>
        /// 装置のステータスを取得しプロパティ変数を更新する。
        /// </summary>
        protected virtual void UpdateStatusData()
        {
            // Called for each MonitorDataReceived event from the PDA. Updates are skipped until
            // the base class marks the device initialized, so monitor data arriving earlier is
            // ignored.
            if (!base.DeviceInitialized)
            {
                return;
            }

            // 装置の接続状態
            this.DeviceConnectionState = EDeviceConnectionStates.eOnline;
            // 装置のレディ状態
            this.DeviceReadyState = (_pda.IsReady) ? EDeviceReadyStates.eReady : EDeviceReadyStates.eNotReady;
            // 装置の異常状態
            this.DeviceErrorState = _pda.IsError ? EDeviceErrorStates.eError : EDeviceErrorStates.eNoError;
            // 装置の分析状態
            var oldRunState = DeviceRunState;
            // The previous run state is saved first so that only an idle-to-run change is
            // detected; repeated running updates do not trigger it again.
            DeviceRunState = _pda.IsRunning ? EDeviceRunStates.eRRun : EDeviceRunStates.eRIdle;

            //プレビュー中 or Run中に切り替わった時に実行
            if (DeviceRunState != oldRunState && DeviceRunState == EDeviceRunStates.eRRun)
            {
                // Runs on every switch into the run state, whether for a preview or a real run,
                // and writes the cell and lamp audit entries.
                OnEnterRunState();
            }

            // Device status values are copied first; the key lock and the 2D/3D wavelength
            // settings are then mirrored from the device and the stored method.
            _statusParams.UpdateValues(_statusData, _pda);

            _statusData.KeyLock = _pda.KeyLock;

            _statusData.Acquire3D = _methodData.Acquire3D;
            _statusData.FromWavelength3D = _methodData.FromWavelength3D;
            _statusData.ToWavelength3D = _methodData.ToWavelength3D;

            _statusData.WavelengthSetting2DList = _methodData.WavelengthSetting2DList;

        }

        /// <summary>
        /// プロパティ設定のチェック処理
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private IUCResourceResult CheckSetMethodProperty(IUCKeyValue value)
        {
            // Used by method resources before a set. It only checks whether the ID is one of the
            // writable properties.
            return CheckMethodPropertyAvailable(value.ID);
        }

        /// <summary>
        /// プロパティ設定。
        /// プロパティー情報はResources.ConfigProperty.xml等とコードの両方で管理しているので、
        /// 変更時には気をつけること。
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private IUCResourceResult SetMethodProperty(IUCKeyValue value)
        {
            // 未接続
            if (_pda == null || !_pda.Connected)
            {
                return RCResourceResult.Unavailable;
            }

            // Run中はメソッド編集不可。	
            if (_pda.KeyLock || _pda.IsRunning)
            {
                return RCResourceResult.AccessDenied;
            }

            // Checks are made in order: connection, then key lock or running state. The old
            // description and value are captured from a clone of the method before anything
            // changes, so the audit entry can show the before and after values.
            IUCKeyValue oldValue;

            var oldDescrption = _methodManager.GetDescription(value.ID);
            var newData = (MethodData)_methodData.Clone();
            _methodManager.GetValue(newData, value.ID, out oldValue);

            // Lamp is the only writable property. It must be an integer key value; a wrong type
            // returns InvalidType, and a refused device command returns AccessDenied.
            switch (value.ID)
            {
                case "Lamp":
                    {
                        IUCKeyValueInt val = value as IUCKeyValueInt;
                        if (val == null)
                        {
                            return RCResourceResult.InvalidType;
                        }
                        if (!_pda.SetLamp(val.Value))
                        {
                            return RCResourceResult.AccessDenied;
                        }
                        break;
                    }
                default:
                    {
                        return RCResourceResult.Unavailable;
                    }
            }                    

            // The audit entry is written only after the device accepted the change, and only when
            // NeedsOutoputAuditLog allows it.
            if (this.NeedsOutoputAuditLog(value.ID))
            {
                OutputAuditLog(this.GetLabel(), this.GetEnLabel(), oldDescrption, oldValue, value);
            }

            return RCResourceResult.OK;
        }

        /// <summary>
        /// PDAは接続していてもRun中でなければ監査ログの対象としない
        /// </summary>
        /// <param name="id">Method Resource Property ID</param>
        /// <returns></returns>
        private bool NeedsOutoputAuditLog(string id)
        {
            // 接続していなければ監査ログ出さない
            if (!_pda.Connected)
            {
                // Only reached from SetMethodProperty after _pda has been checked for null. A
                // disconnected device produces no audit entry.
                return false;
            }

            // RUN中以外の変更は出力しない
            // Abort、Stop時は出力しない
            if (_statusData.SystemIsReadyForRun)
            {
                // Changes are logged only while the system reports ready for run; at any other
                // time, including after an abort or stop, nothing is logged.
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sets up channels and buffering from the stored _methodData, using the same steps as
        /// OnDownloadMethod. It is called during device initialization, so monitor traces are
        /// available before any download.
        /// </summary>
        private void SetupMonitorTrace()
        {
            for (var i = 0; i < ADBUF_PDA.MAX2DCHANNEL; i++)
            {
                var setting = _methodData.WavelengthSetting2DList[i];
                if (setting.Acquire)
                {
                    IPdaMultiChromatogram multiChrom = null;
                    switch (setting.ChromatogramType)
                    {
                        case MethodData.EnumChromatogramType.Absorbance:
                            multiChrom = CbmNet.PDAMultiChromatogram.CreateAbsorbance((int)setting.Wavelength, (int)setting.Bandwidth, setting.UseReference);
                            break;
                        case MethodData.EnumChromatogramType.Average:
                            multiChrom = CbmNet.PDAMultiChromatogram.CreateAverage((int)setting.FromWavelength, (int)setting.ToWavelength, setting.UseReference);
                            break;
                        case MethodData.EnumChromatogramType.MaxPlot:
                            multiChrom = CbmNet.PDAMultiChromatogram.CreateMaxPlot((int)setting.FromWavelength, (int)setting.ToWavelength, (int)setting.Bandwidth, setting.UseReference);
                            break;
                    }
                    _pda.SetMultiChromatogram(i, multiChrom);
                    _pda.SetupBuffering(i, true);
                    _pda.SetupMonitorBuffering(i, true);
                }
                else
                {
                    _pda.SetupBuffering(i, false);
                    _pda.SetupMonitorBuffering(i, false);
                }
            }

            // As in OnDownloadMethod, the reference channel is defined each time but only buffered
            // when OutputReferenceChannel is set.
            var reference = CbmNet.PDAMultiChromatogram.CreateReference((int)_methodData.ReferenceWavelength, (int)_methodData.ReferenceBandwidth);
            _pda.SetMultiChromatogram(ADBUF_PDA.INDEX_REFERENCE, reference);
            _pda.SetupBuffering(ADBUF_PDA.INDEX_REFERENCE, _methodData.OutputReferenceChannel);
            _pda.SetupMonitorBuffering(ADBUF_PDA.INDEX_REFERENCE, _methodData.OutputReferenceChannel);

            _pda.SetupSpectrumBuffering(0, _methodData.Acquire3D, _methodData.FromWavelength3D, _methodData.ToWavelength3D, _methodData.Step);

        }

        /// <summary>
        /// Handler for the PDA CommErrorEvent. It reports a connection error using the shared
        /// control error code and then takes the device offline.
        /// </summary>
        private void OnPdaCommError(int code)
        {
            var message = CommonData.Resources.MessageString.PDA_NoConnect;

            // The first text is localized for display, while the label is read with the invariant
            // culture so the log also carries a language-neutral copy.
            var label = CommonData.Resources.MessageString.ResourceManager.GetString("PDA_NoConnect", CultureInfo.InvariantCulture);

            // 装置との通信が出来ません。
            NotifyControlError((ELogErrorCodes)ControlErrorCode, message, label);

            OfflineDevice();
        }

        private void OnEnterRunState()
        {
            // Acqusition運転を開始した時にやること

            // 監査ログ 運転を初めて行った場合のみ登録する
            OutputDataAuditTrail();

            // Marks that the run has started; OnReadyForRun clears it for the next run.
            this._statusData.RunHasBeenStarted = true;
        }

        /// <summary>
        /// Builds six audit entries: cell model and type, cell ID, cell functions, optical path
        /// length, cell volume and D2 lamp operating time. Each entry is a localized and an
        /// invariant-culture string, both prefixed with the unit label, and each is sent through
        /// NotifyControlError with the audit-trail code.
        /// </summary>
        private void OutputDataAuditTrail()
        {
            // 装置情報

            //装置情報:{0}        PDA,binary_SO14_Vis
            var instInfo = string.Format(PDARES.DataAuditTrailFormat_InstInfo, GetLabel());
            // The invariant-culture variants come from GetEnString, so the English log text does
            // not depend on the UI culture.
            var enInstInfo = string.Format(GetEnString("DataAuditTrailFormat_InstInfo"), GetEnLabel());

            // 装置情報;セル（ランプ）種類
            var cellType = _pda.CellInfo.ModelName;
            var cellOpticsType = _pda.CellInfo.Type;
            var displayCellModelType = instInfo + string.Format(PDARES.DataAuditTrailFormat_CellType, cellType, cellOpticsType);
            var displayEnCellModelType = enInstInfo + string.Format(GetEnString("DataAuditTrailFormat_CellType"), cellType, cellOpticsType);

            // 装置情報;セルシリアル番号
            var cellUsageNumber = _pda.CellInfo.ID;
            var displayCellUsageNumber = instInfo + string.Format(PDARES.DataAuditTrailFormat_CellSerialNo, cellUsageNumber);
            var displayEnCellUsageNumber = enInstInfo + string.Format(GetEnString("DataAuditTrailFormat_CellSerialNo"), cellUsageNumber);

            // 装置情報;セル機能
            var cellFunction = GetCellFunctionString((int)_pda.CellInfo.Function);
            var enCellFunction = GetCellFunctionString((int)_pda.CellInfo.Function, true);
            var displayCellFunction = instInfo + string.Format(PDARES.DataAuditTrailFormat_CellFunction, cellFunction);
            var displayEnCellFunction = enInstInfo + string.Format(GetEnString("DataAuditTrailFormat_CellFunction"), enCellFunction);

            // 装置情報;セル有効光路長
            var cellEffectiveLength = _pda.CellInfo.OptLength / 1000; /* 単位調整 -> mmへ */
            var displayCellEffectiveLength = instInfo + string.Format(PDARES.DataAuditTrailFormat_CellOptLength, cellEffectiveLength);
            var displayEnCellEffectiveLength = enInstInfo + string.Format(GetEnString("DataAuditTrailFormat_CellOptLength"), cellEffectiveLength);

            // 装置情報;セル容量（nL）
            var cellVolume = _pda.CellInfo.Volume;
            string displayCellVolume;
            string displayEnCellVolume;
            // Volumes under 1000 use the nL format unchanged. Larger values are divided by 1000
            // and use the μL format; for example, 12000 is shown as 12.
            if (cellVolume < 1000)
            {
                // 装置情報:{0}セル容量(nL)： {1}
                displayCellVolume = instInfo + string.Format(PDARES.DataAuditTrailFormat_CellVolume_nL, cellVolume);
                displayEnCellVolume = enInstInfo + string.Format(GetEnString("DataAuditTrailFormat_CellVolume_nL"), cellVolume);

            }
            else
            {
                cellVolume = cellVolume / 1000; /* 単位調整 -> μLへ */
                // 装置情報:{0}セル容量(μL)： {1}
                displayCellVolume = instInfo + string.Format(PDARES.DataAuditTrailFormat_CellVolume, cellVolume);
                displayEnCellVolume = enInstInfo + string.Format(GetEnString("DataAuditTrailFormat_CellVolume"), cellVolume);
            }

            // 装置情報;D2ランプ点灯時間
            var lampOperatingTime = _pda.Monitor.D2LampOperatingTime / 10; /* 単位調整 -> hr */
            var displayLampOperatingTime = instInfo + string.Format(PDARES.DataAuditTrailFormat_D2OperatingTime, lampOperatingTime);
            var displayEnLampOperatingTime = enInstInfo + string.Format(GetEnString("DataAuditTrailFormat_D2OperatingTime"), lampOperatingTime);


            
            // The six entries are sent in a fixed order, each as its own log event.
            NotifyControlError((ELogErrorCodes)DataAuditTrailCode, displayCellModelType, displayEnCellModelType);
            NotifyControlError((ELogErrorCodes)DataAuditTrailCode, displayCellUsageNumber, displayEnCellUsageNumber);
            NotifyControlError((ELogErrorCodes)DataAuditTrailCode, displayCellFunction, displayEnCellFunction);
            NotifyControlError((ELogErrorCodes)DataAuditTrailCode, displayCellEffectiveLength, displayEnCellEffectiveLength);
            NotifyControlError((ELogErrorCodes)DataAuditTrailCode, displayCellVolume, displayEnCellVolume);
            NotifyControlError((ELogErrorCodes)DataAuditTrailCode, displayLampOperatingTime, displayEnLampOperatingTime);

        }

        /// <summary>
        /// Reads a resource string with the invariant culture. When no manager is given, the PDA
        /// resource set is used.
        /// </summary>
        private string GetEnString(string name, ResourceManager manager = null)
        {
            if (manager == null)
            {
                manager = PDARES.ResourceManager;
            }
            return manager.GetString(name, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Turns a bit mask into a list of function names. Zero gives the none string; otherwise
        /// each set bit adds its name and a delimiter. For example, 5 is "101" in binary, so bits 0
        /// and 2 are set and the result is the temperature-control name, a comma and space, then
        /// the extra-function text for bit 2.
        /// </summary>
        private string GetCellFunctionString(int cellFunction, bool en = false)
        {
            if (cellFunction == 0)
            {
                if (!en)
                {
                    return PDARES.CellFunctionString_None;
                }
                else
                {
                    return GetEnString("CellFunctionString_None");
                }
            }

            // Reversing the binary digits makes list index i equal to bit i. A negative value
            // gives its 32-bit two's-complement digits, so bit 31 is included.
            var str = Convert.ToString(cellFunction, 2);
            var list = str.Reverse().Select(bitString => bitString == '1').ToList();

            var funcs = new StringBuilder();
            for (var i = 0; i < list.Count(); i++)
            {
                if (list[i])
                {
                    funcs.Append(GetCellFunctionName(i, en));
                    funcs.Append(FunctionDelimiter);
                }
            }
            // TrimEnd uses the delimiter as a character set, so it removes any trailing commas and
            // spaces, including any that end the last name itself.
            return funcs.ToString().TrimEnd(FunctionDelimiter.ToArray());
        }

        /// <summary>
        /// Bit 0 and bit 1 have fixed localized names, and any higher bit is formatted with its bit
        /// number.
        /// </summary>
        private string GetCellFunctionName(int bit, bool en = false)
        {
            string name = string.Empty;
            if (!en)
            {
                switch (bit)
                {
                    case 0:
                        name = PDARES.CellFunctionString_TemperatureControl;
                        break;
                    case 1:
                        name = PDARES.CellFunctionString_VariableOpticalPathLength;
                        break;
                    default:
                        name = string.Format(PDARES.CellFunctionFormat_Extra, bit);
                        break;
                }
            }
            else
            {
                switch (bit)
                {
                    case 0:
                        name = GetEnString("CellFunctionString_TemperatureControl");
                        break;
                    case 1:
                        //↓は非表示になっている(非表示変更しなければ日本語出力されるはず)
                        name = GetEnString("");
                        break;

                    default:
                        //↓は非表示になっている(非表示変更しなければ日本語出力されるはず)
                        name = string.Format(GetEnString(""), bit);
                        break;
                }
            }
            return name;
        }

        internal bool ClearError()
        {
            return this._pda.ClearError();
        }

        /// <summary>
        /// Adds an activity-log entry only when the connection succeeds; a failure just returns
        /// false.
        /// </summary>
        internal bool Connect()
        {
            if (_pda.ConnectInstrument())
            {
                this.AddActivityLog(RLL.ResourceManager, "InstrumentConnected");
                return true;
            }
            return false;
        }

        internal bool Disconnect()
        {
            if (_pda.DisconnectInstrument())
            {
                this.AddActivityLog(RLL.ResourceManager, "InstrumentDisconnected");
                return true;
            }
            return false;
        }

        /// <summary>
        /// ダイレクトコントロールによるプロパティ変更
        /// </summary>
        /// <param name="resourceID"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private IUCResourceResult SetDirectControlProperty(string resourceID, IUCKeyValue value)
        {
            // The resource ID is not used; only the property ID is checked before handing the set
            // to SetMethodProperty, which repeats the same availability check.
            var result = CheckMethodPropertyAvailable(value.ID);
            if (result.ResourceResult != RCResourceResult.OK.ResourceResult)
            {
                return result;
            }

            return SetMethodProperty(value);
        }

        /// <summary>
        /// プロパティ設定可能チェック
        /// </summary>
        /// <returns></returns>
        private IUCResourceResult CheckMethodPropertyAvailable(string id)
        {
            // The list of writable and readable properties for direct control; it currently holds
            // only Lamp.
            switch (id)
            {
                case "Lamp":
                    return RCResourceResult.OK;
            }

            return RCResourceResult.Unavailable;
        }

        /// <summary>
        /// ダイレクトコントロールによるプロパティ取得
        /// </summary>
        /// <param name="resourceID"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        protected virtual IUCResourceResult GetDirectControlProperty(string resourceID, string propertyID, out IUCKeyValue value)
        {
            // Only the method resource can be read through direct control. Any other resource sets
            // value to null and returns Unavailable.
            switch (resourceID)
            {
                case "method":
                    {
                        return this.GetMethodProperty(propertyID, out value);
                    }
                default:
                    {
                        // Resource IDが正しくない
                        value = null;
                        return RCResourceResult.Unavailable;
                    }
            }
        }

        /// <summary>
        /// Unavailable IDs return null without touching the manager. Available ones are read from
        /// the stored method data, not queried from the device.
        /// </summary>
        private IUCResourceResult GetMethodProperty(string propertyID, out IUCKeyValue value)
        {
            var result = CheckMethodPropertyAvailable(propertyID);

            if (result.ResourceResult != RCResourceResult.OK.ResourceResult)
            {
                value = null;
                return result;
            }

            // 該当するID判定、値返し
            return this._methodManager.GetValue(this._methodData, propertyID, out value);
        }

        private string GetLabel()
        {
            // A standalone unit with a detector name uses that name for both the localized and the
            // invariant label; otherwise the component name is used.
            if (_configData.IsStandAlone && !string.IsNullOrEmpty(_configData.DetectorName))
            {
                return _configData.DetectorName;
            }
            return CommonData.Resources.ComponentName.PDA;
        }

        private string GetEnLabel()
        {
            if (_configData.IsStandAlone && !string.IsNullOrEmpty(_configData.DetectorName))
            {
                return _configData.DetectorName;
            }
            // Same rule as GetLabel, except that the default name is read with the invariant
            // culture.
            return CommonData.Resources.ComponentName.ResourceManager.GetString("PDA", CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// Copies the D2 lamp replacement interval and minimum energy limits from configuration to
        /// the PDA check parameters.
        /// </summary>
        private void SetSystemCheckParameters()
        {
            this._pda.ChkPar.D2LampChangeInterval = this._configData.SystemCheck_D2LampChangeInterval;
            this._pda.ChkPar.MinimumD2LampEnergy = this._configData.SystemCheck_MinimumD2LampEnergy;
        }

        #endregion

        #region モジュール状態取得
        /// <summary>
        /// The tile status is worked out from the current status data alone, without querying the
        /// device.
        /// </summary>
        public EnumPdaStatus GetStatusType()
        {
            return TileData.GetPdaStatus(this._statusData);
        }
        #endregion モジュール状態取得

    }
}

using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.CBM20A.RID
{
    /// <summary>
    /// 取得波形の実行情報。One chromatogram trace (the refractive index, acquired while
    /// DataAcquisition is on, at the method's sampling rate), one aux trace (cell temperature,
    /// 1 Hz) and the monitor traces of the configuration.
    /// </summary>
    public class TraceRunInfo : UCTraceRunInfo<ConfigTraceInfo, ConfigData, MethodData>
    {
        public override void NotifyConfigChange()
        {
            base.NotifyConfigChange();
            // The arrays are rebuilt, because the trace counts come from the configuration.
            _chromTraceRunInfo = new IUCChromTraceRunInfo[_traceInfo.NumChromTraces];
            for (int i = 0; i < _chromTraceRunInfo.Length; i++)
            {
                // Not acquired until a method says so; 10 Hz until the method's rate applies.
                IUCChromTraceRunInfo p = DataFactory.CreateChromTraceRunInfo(_traceInfo.ChromTraceInfo[i]);
                p.Acquire = false;
                p.RunDelayTime = 0.0;
                p.RunTime = 0.0;
                p.SampleFreq = 10.0;
                _chromTraceRunInfo[i] = p;
            }
            _auxTraceRunInfo = new IUCAuxTraceRunInfo[_traceInfo.NumAuxTraces];
            for (int i = 0; i < _auxTraceRunInfo.Length; i++)
            {
                IUCAuxTraceRunInfo p = DataFactory.CreateAuxTraceRunInfo(_traceInfo.AuxTraceInfo[i]);
                p.AdjustRunTime = true;
                p.RunTime = 0.0;
                p.SampleFreq = 1.0;
                _auxTraceRunInfo[i] = p;
            }
            _monitorTraceDataInfo = new IUCMonitorTraceDataInfo[_traceInfo.NumMonitorTraces];
            for (int i = 0; i < _monitorTraceDataInfo.Length; i++)
            {
                IUCMonitorTraceInfo info = _traceInfo.MonitorTraceInfo[i];
                IUCMonitorTraceDataInfo p = DataFactory.CreateMonitorTraceDataInfo();
                p.YAxisMult = info.YAxisMult;
                p.YAxisTitle = info.YAxisTitle;
                _monitorTraceDataInfo[i] = p;
            }
            UpdateMonitorTraceName(null);
        }

        public override void NotifyMethodChange()
        {
            if (_methodData == null || _chromTraceRunInfo == null)
            {
                return;
            }
            foreach (IUCChromTraceRunInfo p in _chromTraceRunInfo)
            {
                p.Acquire = _methodData.DataAcquisition;
                p.SampleFreq = SamplingRate.GetFrequency(_methodData.SamplingRate);
            }
            UpdateRunTime();
        }

        protected override void OnStopTimeChanged()
        {
            if (_methodData != null && _chromTraceRunInfo != null)
            {
                UpdateRunTime();
            }
        }

        /// <summary>
        /// モニタトレース名: the trace name with its unit, e.g. "Detector A Signal 1 (µRIU)". The
        /// status does not change the name of a refractive index detector's traces.
        /// </summary>
        public void UpdateMonitorTraceName(StatusData status)
        {
            for (int i = 0; i < _monitorTraceDataInfo.Length; i++)
            {
                IUCMonitorTraceInfo info = _traceInfo.MonitorTraceInfo[i];
                _monitorTraceDataInfo[i].TraceName = string.Format("{0} ({1})", info.TraceName, info.YAxisTitle);
            }
        }

        /// <summary>
        /// Run time in seconds: the method's acquisition stop time when it is used, else the run
        /// stop time (both in minutes). The cell temperature runs to the run stop time.
        /// </summary>
        private void UpdateRunTime()
        {
            foreach (IUCChromTraceRunInfo p in _chromTraceRunInfo)
            {
                p.RunTime = (_methodData.UseAcquisitionStopTime ? _methodData.AcquisitionStopTime : _stopTime) * 60.0;
            }
            foreach (IUCAuxTraceRunInfo p in _auxTraceRunInfo)
            {
                p.RunTime = _stopTime * 60.0;
            }
        }
    }
}

using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.CBM20A.Analog
{
    /// <summary>
    /// 取得波形の実行情報。One chromatogram trace (acquired while DataAcquisition is on, at the
    /// method's sampling rate) and one monitor trace.
    /// </summary>
    public class TraceRunInfo : UCTraceRunInfo<ConfigTraceInfo, ConfigData, MethodData>
    {
        public override void NotifyConfigChange()
        {
            base.NotifyConfigChange();
            // The arrays are rebuilt, because the trace counts come from the configuration.
            _chromTraceRunInfo = null;
            _monitorTraceDataInfo = null;
            CreateTraceRunInfo();
        }

        public override void NotifyMethodChange()
        {
            if (_methodData == null || _chromTraceRunInfo == null)
            {
                return;
            }
            _chromTraceRunInfo[0].Acquire = _methodData.DataAcquisition;
            _chromTraceRunInfo[0].SampleFreq = SamplingRate.GetFrequency(_methodData.SamplingRate);
            UpdateRunTime();
        }

        protected override void OnStopTimeChanged()
        {
            if (_methodData != null && _chromTraceRunInfo != null)
            {
                UpdateRunTime();
            }
        }

        private void CreateTraceRunInfo()
        {
            if (_traceInfo.NumChromTraces > 0)
            {
                _chromTraceRunInfo = new IUCChromTraceRunInfo[_traceInfo.NumChromTraces];
                for (int i = 0; i < _chromTraceRunInfo.Length; i++)
                {
                    // Not acquired until a method says so; 10 Hz until the method's rate applies.
                    IUCChromTraceRunInfo runInfo = DataFactory.CreateChromTraceRunInfo(_traceInfo.ChromTraceInfo[i]);
                    runInfo.Acquire = false;
                    runInfo.RunDelayTime = 0.0;
                    runInfo.RunTime = 0.0;
                    runInfo.SampleFreq = 10.0;
                    _chromTraceRunInfo[i] = runInfo;
                }
            }

            if (_traceInfo.NumMonitorTraces > 0)
            {
                _monitorTraceDataInfo = new IUCMonitorTraceDataInfo[_traceInfo.NumMonitorTraces];
                for (int i = 0; i < _monitorTraceDataInfo.Length; i++)
                {
                    IUCMonitorTraceInfo info = _traceInfo.MonitorTraceInfo[i];
                    IUCMonitorTraceDataInfo dataInfo = DataFactory.CreateMonitorTraceDataInfo();
                    // トレース名に単位を加える （例）Signal_AD1 (mV)
                    dataInfo.TraceName = string.Format("{0} ({1})", info.TraceName, info.YAxisTitle);
                    dataInfo.YAxisMult = info.YAxisMult;
                    dataInfo.YAxisTitle = info.YAxisTitle;
                    _monitorTraceDataInfo[i] = dataInfo;
                }
            }
        }

        /// <summary>
        /// Run time in seconds: the method's acquisition stop time when it is used, else the run
        /// stop time (both in minutes).
        /// </summary>
        private void UpdateRunTime()
        {
            _chromTraceRunInfo[0].RunTime = (_methodData.UseAcquisitionStopTime ? _methodData.AcquisitionStopTime : _stopTime) * 60.0;
        }
    }
}

/*
 * Keeps the auxiliary and monitor trace descriptions for the current configuration, along with the
 * run time of each auxiliary trace. A configuration change first calls the base handler, then
 * clears and drops both arrays, rebuilds them from `_traceInfo` and sets run times. Method changes
 * and stop-time changes only refresh the run times. Each auxiliary trace's run time is `_stopTime`
 * multiplied by 60.
 */
using System;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.LCDriver.CBM20A.CommonData;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    public class TraceRunInfo : UCTraceRunInfo<ConfigTraceInfo, ConfigData, MethodData>
    {
        public TraceRunInfo()
            : base()
        {
        }

        public override void NotifyConfigChange()
        {
            //メモリ開放
            base.NotifyConfigChange();
            if (this._auxTraceRunInfo != null)
            {
                Array.Clear(_auxTraceRunInfo, 0, _auxTraceRunInfo.Length);
                this._auxTraceRunInfo = null;
            }
            if (this._monitorTraceDataInfo != null)
            {
                Array.Clear(_monitorTraceDataInfo, 0, _monitorTraceDataInfo.Length);
                this._monitorTraceDataInfo = null;
            }

            // The arrays are rebuilt before run times are set, so the new auxiliary entries
            // receive the current stop time.
            CreateTraceRunInfo();
            UpdateRunTime();
        }

        public override void NotifyMethodChange()
        {
            UpdateRunTime();
        }

        protected override void OnStopTimeChanged()
        {
            UpdateRunTime();
        }

        private void CreateTraceRunInfo()
        {
            // An array is only created when its count is positive; with a zero count it stays null
            // after the clearing above.
            if (this._traceInfo.NumAuxTraces > 0)
            {
                _auxTraceRunInfo = new IUCAuxTraceRunInfo[_traceInfo.NumAuxTraces];

                for (int i = 0; i < _auxTraceRunInfo.Length; i++)
                {
                    IUCAuxTraceRunInfo auxTraceData = DataFactory.CreateAuxTraceRunInfo(_traceInfo.AuxTraceInfo[i]);
                    // Run time starts at 0 and is filled by `UpdateRunTime` right after creation.
                    // The sample frequency is fixed at 1.0.
                    auxTraceData.AdjustRunTime = true;
                    auxTraceData.RunTime = 0.0d;
                    auxTraceData.SampleFreq = 1.0d;

                    _auxTraceRunInfo[i] = auxTraceData;
                }
            }

            if (this._traceInfo.NumMonitorTraces > 0)
            {
                _monitorTraceDataInfo = new IUCMonitorTraceDataInfo[_traceInfo.NumMonitorTraces];

                for (int i = 0; i < _monitorTraceDataInfo.Length; i++)
                {
                    IUCMonitorTraceDataInfo monitorTraceData = DataFactory.CreateMonitorTraceDataInfo();
                    IUCMonitorTraceInfo traceInfo = _traceInfo.MonitorTraceInfo[i];

                    // The trace name combines name and axis title, e.g. TraceName "A" with
                    // YAxisTitle "B" gives "A (B)".
                    monitorTraceData.TraceName = string.Format("{0} ({1})",traceInfo.TraceName , traceInfo.YAxisTitle);
                    monitorTraceData.YAxisMult = _traceInfo.MonitorTraceInfo[i].YAxisMult;
                    monitorTraceData.YAxisTitle = _traceInfo.MonitorTraceInfo[i].YAxisTitle;

                    _monitorTraceDataInfo[i] = monitorTraceData;
                }
            }
        }

        private void UpdateRunTime()
        {
            // The loop bound is the `NumAuxTraces` property rather than the array length.
            for (int i = 0; i < NumAuxTraces; i++)
            {
                // For example, a `_stopTime` of 10 gives a run time of 600.
                _auxTraceRunInfo[i].RunTime = _stopTime * 60;
            }
        }
    }
}

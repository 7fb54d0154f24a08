/*
 * Supplies the common GUI with the auxiliary and monitor trace layout used during a run.
 * NotifyConfigChange rebuilds both arrays from _traceInfo once the base handling has run; after
 * that, method changes and stop time changes only refresh the run time held in each auxiliary
 * trace.
 */
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.LC2030.Oven
{
    /// <summary>
    /// 分析実行中に共通GUIへ提供するデータの特性を保持するクラス
    /// </summary>
    internal class TraceRunInfo : UCTraceRunInfo<ConfigTraceInfo, ConfigData, MethodData>
    {
        public override void NotifyConfigChange()
        {
            base.NotifyConfigChange();

            // The trace arrays are rebuilt, since the counts may change with the configuration.
            _auxTraceRunInfo = new IUCAuxTraceRunInfo[_traceInfo.NumAuxTraces];
            // Each auxiliary trace is sampled once per unit time and allowed to adjust its run
            // time; RunTime 0 is replaced by UpdateRunTime at the end of this method.
            for (int i = 0; i < _auxTraceRunInfo.Length; i++)
            {
                IUCAuxTraceRunInfo auxTraceInfo = DataFactory.CreateAuxTraceRunInfo(_traceInfo.AuxTraceInfo[i]);
                auxTraceInfo.AdjustRunTime = true;
                auxTraceInfo.RunTime = 0;
                auxTraceInfo.SampleFreq = 1;
                _auxTraceRunInfo[i] = auxTraceInfo;
            }

            _monitorTraceDataInfo = new IUCMonitorTraceDataInfo[_traceInfo.NumMonitorTraces];
            for (int i = 0; i < _monitorTraceDataInfo.Length; i++)
            {
                IUCMonitorTraceDataInfo monTrace = DataFactory.CreateMonitorTraceDataInfo();
                // The displayed name adds the axis title in brackets; a trace "Oven" with axis
                // title "C" becomes "Oven (C)".
                monTrace.TraceName = string.Format("{0} ({1})", _traceInfo.MonitorTraceInfo[i].TraceName, _traceInfo.MonitorTraceInfo[i].YAxisTitle);
                monTrace.YAxisMult = _traceInfo.MonitorTraceInfo[i].YAxisMult;
                monTrace.YAxisTitle = _traceInfo.MonitorTraceInfo[i].YAxisTitle;
                _monitorTraceDataInfo[i] = monTrace;
            }
            UpdateRunTime();
        }

        /// <summary>
        /// A method change does not rebuild the arrays; it only rewrites the run time on the ones
        /// NotifyConfigChange built.
        /// </summary>
        public override void NotifyMethodChange()
        {
            UpdateRunTime();
        }

        protected override void OnStopTimeChanged()
        {
            UpdateRunTime();
        }

        /// <summary>
        /// 分析時間（分）を秒で各Auxトレースに反映する
        /// </summary>
        private void UpdateRunTime()
        {
            for (int i = 0; i < this.NumAuxTraces; i++)
            {
                // _stopTime is in minutes and RunTime in seconds, so a stop time of 15 gives 900.
                _auxTraceRunInfo[i].RunTime = _stopTime * 60d;
            }
        }
    }
}

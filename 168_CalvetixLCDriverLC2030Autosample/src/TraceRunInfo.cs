/*
 * Keeps the auxiliary and monitor trace descriptors in step with configuration and method changes.
 * A configuration change clears and rebuilds both arrays from the current trace information, then
 * sets the run times. A method change or a stop-time change only recomputes each auxiliary trace's
 * run time from the stop time.
 */
using System;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
    public class TraceRunInfo : UCTraceRunInfo<ConfigTraceInfo, ConfigData, MethodData>
    {
        public TraceRunInfo()
        {

        }

        #region パブリックメソッド
        /// <summary>
        /// Base processing runs first, so the rebuild below reads the trace information as the base
        /// leaves it. Clearing each array before dropping it also releases the element references.
        /// </summary>
        public override void NotifyConfigChange()
        {
            base.NotifyConfigChange();
            if (this._auxTraceRunInfo != null)
            {
                Array.Clear(this._auxTraceRunInfo, 0, this._auxTraceRunInfo.Length);
                this._auxTraceRunInfo = null;
            }
            if (this._monitorTraceDataInfo != null)
            {
                Array.Clear(this._monitorTraceDataInfo, 0, this._monitorTraceDataInfo.Length);
                this._monitorTraceDataInfo = null;
            }
            this.CreateTraceRunInfo();
            this.UpdateRunTime();
        }

        public override void NotifyMethodChange()
        {
            this.UpdateRunTime();
        }
        #endregion

        #region プライベートメソッド
        protected override void OnStopTimeChanged()
        {
            this.UpdateRunTime();
        }

        /// <summary>
        /// TraceRunInfoクラスを生成
        /// </summary>
        private void CreateTraceRunInfo()
        {
            // With a count of zero the array stays null, as NotifyConfigChange left it.
            if (this._traceInfo.NumAuxTraces > 0)
            {
                this._auxTraceRunInfo = new IUCAuxTraceRunInfo[this._traceInfo.NumAuxTraces];
                for (int i = 0; i < this._auxTraceRunInfo.Length; i++)
                {
                    IUCAuxTraceRunInfo auxTrace = DataFactory.CreateAuxTraceRunInfo(this._traceInfo.AuxTraceInfo[i]);
                    // Each auxiliary trace starts with run time 0 and sample frequency 1;
                    // UpdateRunTime sets the real run time right after creation.
                    auxTrace.AdjustRunTime = true;
                    auxTrace.RunTime = 0.0;
                    auxTrace.SampleFreq = 1.0;
                    this._auxTraceRunInfo[i] = auxTrace;
                }
            }

            if (this._traceInfo.NumMonitorTraces > 0)
            {
                this._monitorTraceDataInfo = new IUCMonitorTraceDataInfo[this._traceInfo.NumMonitorTraces];
                for (int i = 0; i < this._monitorTraceDataInfo.Length; i++)
                {
                    IUCMonitorTraceDataInfo monitorTraceData = DataFactory.CreateMonitorTraceDataInfo();
                    IUCMonitorTraceInfo monitorInfo = this._traceInfo.MonitorTraceInfo[i];
                    // The display name joins the trace name and the axis title; for example, name
                    // X with title Y gives "X (Y)".
                    monitorTraceData.TraceName = string.Format("{0} ({1})"
                                                               , monitorInfo.TraceName
                                                               , monitorInfo.YAxisTitle);
                    monitorTraceData.YAxisMult = this._traceInfo.MonitorTraceInfo[i].YAxisMult;
                    monitorTraceData.YAxisTitle = this._traceInfo.MonitorTraceInfo[i].YAxisTitle;
                    this._monitorTraceDataInfo[i] = monitorTraceData;
                }
            }
        }

        /// <summary>
        /// サンプリング時間を更新
        /// </summary>
        private void UpdateRunTime()
        {
            // Loops up to NumAuxTraces from the base rather than the array length, and multiplies
            // the stop time by 60; for example, a stop time of 5 gives a run time of 300.
            for (int i = 0; i < this.NumAuxTraces; i++)
            {
                this._auxTraceRunInfo[i].RunTime = this._stopTime * 60;
            }
        }
        #endregion
    }
}

/*
 * Keeps the pump's run-time trace entries in step with config and method changes. On a config
 * change the base class runs first, then the auxiliary and monitor entries are rebuilt from the
 * trace info, and finally every aux entry's run time is set from the stop time. Method and
 * stop-time changes only refresh run times.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Infragistics.Win.UltraWinChart;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// Add traceinfo.
    /// </summary>
    internal class TraceRunInfo : UCTraceRunInfo<ConfigTraceInfo, ConfigData, MethodData>
    {
        #region constructor

        /// <summary>
        ///Constructor
        /// </summary>
        public TraceRunInfo() : base() { }

        #endregion 

        #region Method
        /// <summary>
        /// Notification of a config change.
        /// </summary>
        public override void NotifyConfigChange()
        {
            base.NotifyConfigChange();
            // The arrays must be rebuilt before UpdateRunTime writes run times into them.
            this.CreateTraceRunInfo();
            this.UpdateRunTime();
        }

        /// <summary>
        /// Notification of a method change.
        /// </summary>
        public override void NotifyMethodChange()
        {
            this.UpdateRunTime();
        }

        #endregion 

        #region Protected Method
        /// <summary>
        /// Run timeChange.
        /// </summary>
        protected override void OnStopTimeChanged()
        {
            this.UpdateRunTime();
        }
        #endregion 

        #region Private Method
        /// <summary>
        /// Generation of trace-related information.
        /// </summary>
        private void CreateTraceRunInfo()
        {
            // Create aux trace run info.
            if (this._traceInfo.NumAuxTraces > 0)
            {
                // Aux entries start with run time 0 and a sample frequency of 1; UpdateRunTime
                // sets the real run time afterwards.
                this._auxTraceRunInfo = new IUCAuxTraceRunInfo[this._traceInfo.NumAuxTraces];

                for (int i = 0; i < this._auxTraceRunInfo.Length; i++)
                {
                    IUCAuxTraceRunInfo runInfo = DataFactory.CreateAuxTraceRunInfo(this._traceInfo.AuxTraceInfo[i]);
                    runInfo.AdjustRunTime = true;
                    runInfo.RunTime = 0;
                    runInfo.SampleFreq = 1;
                    this._auxTraceRunInfo[i] = runInfo;
                }
            }

            // Create monitor trace data info.
            if (this._traceInfo.NumMonitorTraces > 0)
            {
                this._monitorTraceDataInfo = new IUCMonitorTraceDataInfo[this._traceInfo.NumMonitorTraces];

                for (int i = 0; i < this._monitorTraceDataInfo.Length; i++)
                {
                    IUCMonitorTraceDataInfo dataInfo = DataFactory.CreateMonitorTraceDataInfo();
                    IUCMonitorTraceInfo info = this._traceInfo.MonitorTraceInfo[i];
                    // Name and axis title are combined, so a trace X with title Y is shown as X
                    // (Y).
                    dataInfo.TraceName = string.Format("{0} ({1})", info.TraceName, info.YAxisTitle); // Axis label
                    dataInfo.YAxisMult = this._traceInfo.MonitorTraceInfo[i].YAxisMult;
                    dataInfo.YAxisTitle = this._traceInfo.MonitorTraceInfo[i].YAxisTitle;
                    this._monitorTraceDataInfo[i] = dataInfo;
                }
            }
        }

        /// <summary>
        /// Changing the runtime .
        /// </summary>
        private void UpdateRunTime()
        {
            for (int i = 0; i < this.NumAuxTraces; i++)
            {
                // Run time is the stop time multiplied by 60; a stop time of 2.5 gives 150.
                this._auxTraceRunInfo[i].RunTime = this._stopTime * 60.0;
            }
        }
        #endregion 
    }
}

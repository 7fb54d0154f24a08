/*
 * Builds the auxiliary and monitor trace descriptors for the current configuration and keeps the
 * auxiliary run times in step with the stop time. A configuration change discards both arrays and
 * rebuilds them from _traceInfo through DataFactory. Method changes and stop-time changes only
 * rewrite RunTime on the auxiliary entries that already exist, so a configuration change has to
 * come first.
 */
using System;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    public class TraceRunInfo : RCTraceRunInfo<ConfigTraceInfo, ConfigData, MethodData>
    {
        public TraceRunInfo()
        {
        }

        #region RCTraceRunInfo member

        public override void NotifyConfigChange()
        {
            // Base class handlings....
            base.NotifyConfigChange();

            // clear the array and recreate
            if(_auxTraceRunInfo != null)
            {
                Array.Clear(_auxTraceRunInfo, 0, _auxTraceRunInfo.Length);
                // Setting the field to null matters because CreateTraceRunInfo only assigns the
                // array when the new count is above zero. A configuration with no auxiliary traces
                // therefore leaves the field null rather than holding old entries.
                _auxTraceRunInfo = null;
            }

            if(_monitorTraceDataInfo != null)
            {
                // Same discard step as for the auxiliary traces, so a configuration with zero
                // monitor traces leaves this field null.
                Array.Clear(_monitorTraceDataInfo, 0, _monitorTraceDataInfo.Length);
                _monitorTraceDataInfo = null;
            }

            // create the array
            CreateTraceRunInfo();
        }

        public override void NotifyMethodChange()
        {
            UpdateRunTime();
        }

        protected override void OnStopTimeChanged()
        {
            UpdateRunTime();
        }
        #endregion // RCTraceRunInfo member

        #region Private Methods
        private void CreateTraceRunInfo()
        {
            #region AuxTrace
            // Creaet AuxTraceRunInfo
            if (_traceInfo.NumAuxTraces > 0)
            {
                _auxTraceRunInfo = new IUCAuxTraceRunInfo[_traceInfo.NumAuxTraces];
                for (int i = 0; i < _auxTraceRunInfo.Length; ++i)
                {
                    IUCAuxTraceRunInfo info = DataFactory.CreateAuxTraceRunInfo();

                    // Settings created TraceRunInfo
                    info.AdjustRunTime = true;                            // default value
                    // RunTime stays 0 until UpdateRunTime runs on a method change or a stop-time
                    // change.
                    info.RunTime = 0;                                     // Do need to update at start
                    info.SampleFreq = 1;                                  // default value
                    info.TraceName = _traceInfo.AuxTraceInfo[i].TraceName;
                    info.YAxisMult = _traceInfo.AuxTraceInfo[i].YAxisMult;
                    info.YAxisTitle = _traceInfo.AuxTraceInfo[i].YAxisTitle;

                    _auxTraceRunInfo[i] = info;

                }
            }
            #endregion

            #region MonitorTrace
            // Create MonitorTraceDataInfo
            if (_traceInfo.NumMonitorTraces > 0)
            {
                _monitorTraceDataInfo = 
                    new IUCMonitorTraceDataInfo[_traceInfo.NumMonitorTraces];

                for (int i = 0; i < _monitorTraceDataInfo.Length; ++i)
                {
                    IUCMonitorTraceDataInfo info = DataFactory.CreateMonitorTraceDataInfo();

                    // The display name joins the trace name and its axis title; for example
                    // "Pressure" and "MPa" give "Pressure (MPa)".
                    info.TraceName = String.Format("{0} ({1})",
                                _traceInfo.MonitorTraceInfo[i].TraceName,
                                _traceInfo.MonitorTraceInfo[i].YAxisTitle);

                    info.YAxisMult = _traceInfo.MonitorTraceInfo[i].YAxisMult;
                    info.YAxisTitle = _traceInfo.MonitorTraceInfo[i].YAxisTitle;

                    _monitorTraceDataInfo[i] = info;
                }
            }
            #endregion
        }

        private void UpdateRunTime()
        {
            // Update the run time of each auxiliary trace
            for (int i = 0; i < NumAuxTraces; ++i)
            {
                // The loop is bounded by NumAuxTraces rather than the array length, so the array
                // must already hold that many entries. For example, a _stopTime of 10 gives a
                // RunTime of 600.
                _auxTraceRunInfo[i].RunTime = _stopTime * 60;
            }
        }
        #endregion
    }
}

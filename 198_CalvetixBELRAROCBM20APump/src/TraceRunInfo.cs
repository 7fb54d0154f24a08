using System;
using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.DataInterfaces;


namespace Calvetix.BELRARO.CBM20A.Pump
{
	public class TraceRunInfo : RCTraceRunInfo<ConfigTraceInfo, ConfigData, MethodData>
	{
		private const int MAX_AUX_TRACES = 6;

		public TraceRunInfo ()
		{
		}


		/// <summary>
		/// Perform any operations required after the configuration has changed. This method must be called after 
		/// any changes to the configuration parameters.
		/// </summary>
		public override void NotifyConfigChange ()
		{
			base.NotifyConfigChange();
			if (_auxTraceRunInfo != null) {
				Array.Clear (_auxTraceRunInfo, 0, _auxTraceRunInfo.Length);
				_auxTraceRunInfo = null;
			}
			if (_monitorTraceDataInfo != null) {
				Array.Clear (_monitorTraceDataInfo, 0, _monitorTraceDataInfo.Length);
				_monitorTraceDataInfo = null;
			}
			// The base call comes first so the arrays are rebuilt from the new configuration. When
			// a trace count is zero, its array stays null.
			this.CreateTraceRunInfo ();
		}


		/// <summary>
		/// Perform any operations required after the method parameters have changed. This method must be called after 
		/// any changes to the method values.
		/// </summary>
		public override void NotifyMethodChange ()
		{
			// Method changes only refresh the run times. The trace arrays are rebuilt only on a
			// configuration change.
			this.UpdateRunTime ();
		}


		/// <summary>
		/// Perform any operations required after the stop time has changed.
		/// </summary>
		protected override void OnStopTimeChanged ()
		{
			this.UpdateRunTime ();
		}


		private void CreateTraceRunInfo ()
		{
			if (_traceInfo.NumAuxTraces > 0) {
				_auxTraceRunInfo = new IUCAuxTraceRunInfo[_traceInfo.NumAuxTraces];
				for (int j = 0; j < _auxTraceRunInfo.Length; j++)	{
					IUCAuxTraceRunInfo traceInfo = DataFactory.CreateAuxTraceRunInfo ();
					traceInfo.AdjustRunTime = true;
					// The run time is set from the stop time here and again when the
					// method or the stop time changes.
					traceInfo.RunTime = _stopTime * 60.0;
					traceInfo.SampleFreq = 1.0;
					traceInfo.TraceName = _traceInfo.AuxTraceInfo[j].TraceName;
					traceInfo.YAxisMult = _traceInfo.AuxTraceInfo[j].YAxisMult;
					traceInfo.YAxisTitle = _traceInfo.AuxTraceInfo[j].YAxisTitle;

					_auxTraceRunInfo[j] = traceInfo;
				}
			}

			if (_traceInfo.NumMonitorTraces > 0) {
				_monitorTraceDataInfo = new IUCMonitorTraceDataInfo[_traceInfo.NumMonitorTraces];

				for (int j = 0; j < _monitorTraceDataInfo.Length; j++) {
					IUCMonitorTraceDataInfo dataInfo = DataFactory.CreateMonitorTraceDataInfo ();
					IUCMonitorTraceInfo traceInfo = _traceInfo.MonitorTraceInfo [j];
					// The monitor trace name includes its axis title in brackets, for example
					// "Pressure (MPa)".
					dataInfo.TraceName = string.Format ("{0} ({1})",traceInfo.TraceName, traceInfo.YAxisTitle);
					dataInfo.YAxisMult = _traceInfo.MonitorTraceInfo[j].YAxisMult;
					dataInfo.YAxisTitle = _traceInfo.MonitorTraceInfo[j].YAxisTitle;

					_monitorTraceDataInfo [j] = dataInfo;
				}
			}
		}


		private void UpdateRunTime ()
		{
			for (int j = 0; j < NumAuxTraces; j++) {
				// The stop time is held in minutes and the aux trace run time is in seconds, so a
				// 2.5 minute stop time gives 150.0.
				_auxTraceRunInfo[j].RunTime = _stopTime * 60.0;
			}
		}
	}
}

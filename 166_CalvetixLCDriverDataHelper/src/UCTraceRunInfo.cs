/*
 * Run-time trace state layered over a UCTraceInfo. It creates its own TTraceInfo, forwards config
 * to it, holds the method data and the stop time, and exposes trace counts and descriptions by
 * delegating to it. The run-info and monitor data-info arrays stay null here; only derived classes
 * can set them. Setting StopTime calls the OnStopTimeChanged hook, and NotifyConfigChange passes
 * through to the trace info.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// The new() constraint is what lets the constructor create the trace info; both data types
    /// must be reference types.
    /// </summary>
    public class UCTraceRunInfo<TTraceInfo, TConfigData, TMethodData> where TTraceInfo : UCTraceInfo<TConfigData>, new()
        where TConfigData : class
        where TMethodData : class
    {
        protected TTraceInfo _traceInfo;
        protected TConfigData _configData;
        protected TMethodData _methodData;

        protected double _stopTime;

        protected IUCMonitorTraceDataInfo[] _monitorTraceDataInfo;
        protected IUCUVSpectraMonitorTraceDataInfo[] _spectrumMonitorTraceDataInfo;
        protected IUCChromTraceRunInfo[] _chromTraceRunInfo;
        protected IUCUVSpectrumTraceRunInfo[] _spectrumTraceRunInfo;
        protected IUCAuxTraceRunInfo[] _auxTraceRunInfo;

        /// <summary>
        /// Stores the config and hands it to the trace info, so both objects hold the same
        /// instance.
        /// </summary>
        public TConfigData Config
        {
            set
            {
                _configData = value;
                _traceInfo.Config = _configData;
            }
        }

        public TMethodData Method
        {
            set { _methodData = value; }
        }

        /// <summary>
        /// The hook runs after the field is stored, so an override sees the new value.
        /// </summary>
        public double StopTime
        {
            set
            {
                _stopTime = value;

                OnStopTimeChanged();
            }
        }

        /// <summary>
        /// Counts and descriptions are read live from the trace info, so they reflect whatever its
        /// derived class last set.
        /// </summary>
        public int NumChromTraces { get { return _traceInfo.NumChromTraces; } }
        public int NumSpectrumTraces { get { return _traceInfo.NumSpectrumTraces; } }
        public int NumAuxTraces { get { return _traceInfo.NumAuxTraces; } }
        public int NumMonitorTraces { get { return _traceInfo.NumMonitorTraces; } }
        public int NumSpectrumMonitorTraces { get { return _traceInfo.NumSpectrumMonitorTraces; } }
        public int NumExpectedTraces { get { return _traceInfo.NumExpectedTraces; } }
        public IUCChromTraceInfo[] ChromTraceInfo { get { return _traceInfo.ChromTraceInfo; } }
        public IUCUVSpectrumTraceInfo[] SpectrumTraceInfo { get { return _traceInfo.SpectrumTraceInfo; } }
        public IUCAuxTraceInfo[] AuxTraceInfo { get { return _traceInfo.AuxTraceInfo; } }
        public IUCMonitorTraceInfo[] MonitorTraceInfo { get { return _traceInfo.MonitorTraceInfo; } }
        public IUCExpectedTraceInfo[] ExpectedTraceInfo { get { return _traceInfo.ExpectedTraceInfo; } }
        public IUCMonitorTraceDataInfo[] MonitorTraceDataInfo { get { return _monitorTraceDataInfo; } }
        public IUCMonitorTraceDataInfo[] SpectrumMonitorTraceDataInfo { get { return _spectrumMonitorTraceDataInfo; } }
        public IUCChromTraceRunInfo[] ChromTraceRunInfo { get { return _chromTraceRunInfo; } }
        public IUCUVSpectrumTraceRunInfo[] SpectrumTraceRunInfo { get { return _spectrumTraceRunInfo; } }
        public IUCAuxTraceRunInfo[] AuxTraceRunInfo { get { return _auxTraceRunInfo; } }

        /// <summary>
        /// _traceInfo is created here, so the Config setter and the delegating properties can use
        /// it without a null check.
        /// </summary>
        public UCTraceRunInfo()
        {
            _traceInfo = new TTraceInfo();
        }

        public virtual void NotifyConfigChange()
        {
            _traceInfo.NotifyConfigChange();
        }

        public virtual void NotifyMethodChange()
        {

        }

        /// <summary>
        /// One-based like the other getters: 1 reads index 0, and out-of-range numbers or null
        /// arrays throw.
        /// </summary>
        public IUCChromTraceRunInfo GetChromTraceRunInfo(int traceNumber)
        {
            return DataFactory.CreateChromTraceRunInfo(_chromTraceRunInfo[traceNumber - 1]);
        }

        public IUCUVSpectrumTraceRunInfo GetSpectrumTraceRunInfo(int traceNumber)
        {
            return DataFactory.CreateSpectrumTraceRunInfo(_spectrumTraceRunInfo[traceNumber - 1]);
        }

        public IUCAuxTraceRunInfo GetAuxTraceRunInfo(int traceNumber)
        {
            return DataFactory.CreateAuxTraceRunInfo(_auxTraceRunInfo[traceNumber - 1]);
        }

        /// <summary>
        /// The Acquire accessors read and write the stored run-info entries directly rather than
        /// going through DataFactory.
        /// </summary>
        public bool GetChromTraceAcquire(int traceNumber)
        {
            return _chromTraceRunInfo[traceNumber - 1].Acquire;
        }

        public void SetChromTraceAcquire(int traceNumber, bool acquire)
        {
            _chromTraceRunInfo[traceNumber - 1].Acquire = acquire;
        }

        public bool GetSpectrumTraceAcquire(int traceNumber)
        {
            return _spectrumTraceRunInfo[traceNumber - 1].Acquire;
        }

        public void SetSpectrumTraceAcquire(int traceNumber, bool acquire)
        {
            _spectrumTraceRunInfo[traceNumber - 1].Acquire = acquire;
        }

        /// <summary>
        /// Empty hook for derived classes, called on every StopTime assignment, including one with
        /// an unchanged value.
        /// </summary>
        protected virtual void OnStopTimeChanged()
        {
        }
    }
}

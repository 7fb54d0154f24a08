/*
 * Generic holder for an instrument's trace descriptions under config type TConfigData. It keeps
 * counts and arrays for chromatogram, UV spectrum, auxiliary, monitor, spectrum-monitor and
 * expected traces. The base class zeroes the counts and leaves every array null; only derived
 * classes can set the protected fields, and NotifyConfigChange is an empty virtual hook. The
 * getters take one-based trace numbers and return whatever DataFactory creates from the stored
 * entry.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    public class UCTraceInfo<TConfigData>
    {
        /// <summary>
        /// Write-only here through Config; kept for derived classes to read.
        /// </summary>
        protected TConfigData _configData;

        /// <summary>
        /// The counts are stored separately from the arrays, and nothing in this class keeps them
        /// in step with array lengths.
        /// </summary>
        protected int _numChromTraces;
        protected int _numSpectrumTraces;
        protected int _numAuxTraces;
        protected int _numMonitorTraces;
        protected int _numSpectrumMonitorTraces;
        protected int _numExpectedTraces;

        protected IUCChromTraceInfo[] _chromTraceInfo;
        protected IUCUVSpectrumTraceInfo[] _spectrumTraceInfo;
        protected IUCAuxTraceInfo[] _auxTraceInfo;
        protected IUCMonitorTraceInfo[] _monitorTraceInfo;
        protected IUCUVSpectrumMonitorTraceInfo[] _spectrumMonitorTraceInfo;
        protected IUCExpectedTraceInfo[] _expectedTraceInfo;

        public TConfigData Config
        {
            set { _configData = value; }
        }

        public int NumChromTraces { get { return _numChromTraces; } }
        public int NumSpectrumTraces { get { return _numSpectrumTraces; } }
        public int NumAuxTraces { get { return _numAuxTraces; } }
        public int NumMonitorTraces { get { return _numMonitorTraces; } }
        public int NumSpectrumMonitorTraces { get { return _numSpectrumMonitorTraces; } }
        public int NumExpectedTraces { get { return _numExpectedTraces; } }
        /// <summary>
        /// These properties return the stored arrays themselves, so callers can change their
        /// entries.
        /// </summary>
        public IUCChromTraceInfo[] ChromTraceInfo { get { return _chromTraceInfo; } }
        public IUCUVSpectrumTraceInfo[] SpectrumTraceInfo { get { return _spectrumTraceInfo; } }
        public IUCAuxTraceInfo[] AuxTraceInfo { get { return _auxTraceInfo; } }
        public IUCMonitorTraceInfo[] MonitorTraceInfo { get { return _monitorTraceInfo; } }
        public IUCUVSpectrumMonitorTraceInfo[] SpectrumMonitorTraceInfo { get { return _spectrumMonitorTraceInfo; } }
        public IUCExpectedTraceInfo[] ExpectedTraceInfo { get { return _expectedTraceInfo; } }

        public UCTraceInfo()
        {
            _numChromTraces = 0;
            _numSpectrumTraces = 0;
            _numAuxTraces = 0;
            _numMonitorTraces = 0;
            _numSpectrumMonitorTraces = 0;
            _numExpectedTraces = 0;
        }

        public virtual void NotifyConfigChange()
        { }

        /// <summary>
        /// traceNumber is one-based, so 1 reads index 0. Passing 0 or a number past the end throws
        /// IndexOutOfRangeException, and a null array throws NullReferenceException. The other
        /// getters follow the same rule.
        /// </summary>
        public IUCChromTraceInfo GetChromTraceInfo(int traceNumber)
        {
            return DataFactory.CreateChromTraceInfo(_chromTraceInfo[traceNumber - 1]);
        }

        public IUCUVSpectrumTraceInfo GetSpectrumTraceInfo(int traceNumber)
        {
            return DataFactory.CreateSpectrumTraceInfo(_spectrumTraceInfo[traceNumber - 1]);
        }

        public IUCAuxTraceInfo GetAuxTraceInfo(int traceNumber)
        {
            return DataFactory.CreateAuxTraceInfo(_auxTraceInfo[traceNumber - 1]);
        }

        public IUCMonitorTraceInfo GetMonitorTraceInfo(int traceNumber)
        {
            return DataFactory.CreateMonitorTraceInfo(_monitorTraceInfo[traceNumber - 1]);
        }

        public IUCUVSpectrumMonitorTraceInfo GetSpectrumMonitorTraceInfo(int traceNumber)
        {
            return DataFactory.CreateSpectrumMonitorTraceInfo(_spectrumMonitorTraceInfo[traceNumber - 1]);
        }

        public IUCExpectedTraceInfo GetExpectedTraceInfo(int traceNumber)
        {
            return DataFactory.CreateExpectedTraceInfo(_expectedTraceInfo[traceNumber - 1]);
        }
    }
}

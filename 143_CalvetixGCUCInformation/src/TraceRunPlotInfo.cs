using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCInformation
{
    /// <summary>
    /// Represents a connection between a trace and the elements of the IUCTraceRunInfoBase which are relevant for
    /// GC Postrun.
    /// </summary>
    public class TraceRunPlotInfo
    {
        private double _runTime;
        private double _sampleFreq;

        /// <summary>
        /// Instance constructor.
        /// </summary>
        /// <param name="runTime">On level of method for data acquisition.</param>
        /// <param name="sampleFreq">On level of method for data acquisition.</param>
        public TraceRunPlotInfo(double runTime, double sampleFreq)
        {
            _runTime = runTime;
            _sampleFreq = sampleFreq;
        }

        /// <summary>
        /// Constructor which creates an instance without parameters.
        /// </summary>
        public TraceRunPlotInfo() { }

        /// <summary>
        /// Outputs information into the given run time information interface.
        /// </summary>
        /// <param name="traceRunInfo">Information interface (will be filled).</param>
        public void OutTo(IUCTraceRunInfoBase traceRunInfo)
        {
            traceRunInfo.RunTime = _runTime;
            traceRunInfo.SampleFreq = _sampleFreq;
        }

    }
}

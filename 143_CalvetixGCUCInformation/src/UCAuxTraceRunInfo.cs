using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCInformation
{
    /// <summary>
    /// Auxiliary trace run settings. Both constructors fill every property, so no string is null
    /// and neither sub-object is null.
    /// </summary>
    public class UCAuxTraceRunInfo : IUCAuxTraceRunInfo, IUCTraceInfoEx
    {
        public bool AdjustRunTime       { get; set; }
        public IUCTraceRunInfoPostRunACQ PostRunACQ  { get; set; }
        public IUCTraceRunInfoScaling Scaling      { get; set; }
        public double RunTime           { get; set; }
        public double SampleFreq        { get; set; }
        public string TraceName         { get; set; }
        public double YAxisMult         { get; set; }
        public string YAxisTitle        { get; set; }
        public string DetectorPositionID { get; set; }
        public string DeviceShortName   { get; set; }
        public string SignalID          { get; set; }
        public int SignalIndex          { get; set; }
        public UCAuxTraceRunInfo()
        {
            AdjustRunTime = false;
            // New sub-objects are created for each instance so that two traces never share
            // post-run or scaling settings.
            PostRunACQ = new UCTraceRunInfoPostRunACQ();
            Scaling = new UCTraceRunInfoScaling();
            RunTime = 0.0;
            SampleFreq = 0.0;
            TraceName = string.Empty;
            YAxisMult = 1.0;
            YAxisTitle = string.Empty;
            DetectorPositionID = string.Empty;
            DeviceShortName = string.Empty;
            SignalID = string.Empty;
            SignalIndex = 0;
        }

        /// <summary>
        /// Sets only the timing and naming values. The identity strings stay empty and the signal
        /// index stays 0, as in the default constructor.
        /// </summary>
        public UCAuxTraceRunInfo(double runTime, double sampleFreq, string traceName, string yAxisTitle)
        {
            AdjustRunTime = false;
            PostRunACQ = new UCTraceRunInfoPostRunACQ();
            Scaling = new UCTraceRunInfoScaling();
            RunTime = runTime;
            SampleFreq = sampleFreq;
            TraceName = traceName;
            YAxisMult = 1.0;
            YAxisTitle = yAxisTitle;
            DetectorPositionID = string.Empty;
            DeviceShortName = string.Empty;
            SignalID = string.Empty;
            SignalIndex = 0;
        }
    }

    /// <summary>
    /// Represents a connection between a trace and the elements of the IUCTraceRunInfoBase which are relevant for
    /// GC Postrun.
    /// </summary>
    public class TraceRunAuxInfo
    {
        private bool _adjustRunTime;
        private IUCTraceRunInfoPostRunACQ _postRunACQ;
        public IUCTraceRunInfoScaling _scaling;

        /// <summary>
        /// Instance constructor.
        /// </summary>
        /// <param name="adjustRunTime">Rather static: on level of trace generation</param>
        /// <param name="postRunACQ">On level of method for data acquisition</param>
        /// <param name="scaling">Rather static: on level of trace generation</param>
        public TraceRunAuxInfo(bool adjustRunTime, IUCTraceRunInfoPostRunACQ postRunACQ, IUCTraceRunInfoScaling scaling)
        {
            _adjustRunTime = adjustRunTime;
            _postRunACQ = postRunACQ;
            _scaling = scaling;
        }

        /// <summary>
        /// Constructor which creates an instance without parameters.
        /// </summary>
        public TraceRunAuxInfo()
        {
            _adjustRunTime = false;
            _postRunACQ = new UCTraceRunInfoPostRunACQ();
            _scaling = new UCTraceRunInfoScaling();
        }

        /// <summary>
        /// Outputs information into the given run time information interface.
        /// </summary>
        /// <param name="traceRunInfo">Information interface (will be filled).</param>
        public void OutTo(IUCAuxTraceRunInfo traceRunInfo)
        {
            traceRunInfo.AdjustRunTime = _adjustRunTime;
            traceRunInfo.PostRunACQ = _postRunACQ;
            traceRunInfo.Scaling = _scaling;
        }

    }
}

using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCInformation
{
    /// <summary>
    /// Represents a connection between a trace and the elements of the IUCTraceInfoBase which are relevant for
    /// GC Postrun.
    /// </summary>
    public class TracePlotInfo
    {
        /// <summary>
        /// The Y axis multiplier is 0.0 when the parameterless constructor is used. Set it
        /// explicitly if a 1.0 scale is wanted.
        /// </summary>
        private double _yAxisMult;
        private string _detectorName = string.Empty;
        private string _traceName = string.Empty;
        private string _yAxisTitle = string.Empty;

        /// <summary>
        /// Instance constructor.
        /// </summary>
        /// <param name="detectorName">Name of the device/module which was detected for the trace.</param>
        /// <param name="traceName">Name of the trace</param>
        /// <param name="yAxisMult">Scaling factor of the Y axis</param>
        /// <param name="yAxisTitle">Title (unit string) of the Y axis</param>
        public TracePlotInfo(string detectorName, string traceName, double yAxisMult, string yAxisTitle)
        {
            _detectorName = detectorName;
            _traceName = traceName;
            _yAxisMult = yAxisMult;
            _yAxisTitle = yAxisTitle;
        }

        /// <summary>
        /// Constructor which creates an instance without parameters.
        /// </summary>
        public TracePlotInfo() { }

        /// <summary>
        /// Outputs information into the given information interface.
        /// </summary>
        /// <param name="traceInfo">Information interface (will be filled).</param>
        public void OutTo(IUCTraceInfoBase traceInfo)
        {
            traceInfo.DetectorName = _detectorName;
            traceInfo.TraceName = _traceName;
            traceInfo.YAxisMult = _yAxisMult;
            traceInfo.YAxisTitle = _yAxisTitle;
        }

        /// <summary>
        /// Outputs information into the given run time information interface.
        /// </summary>
        /// <param name="traceRunInfo">Information interface (will be filled).</param>
        public void OutTo(IUCTraceRunInfoBase traceRunInfo)
        {
            traceRunInfo.TraceName = _traceName;
            traceRunInfo.YAxisMult = _yAxisMult;
            traceRunInfo.YAxisTitle = _yAxisTitle;
        }

    }
}

using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCInformation
{
    /// <summary>
    /// Represents a connection between a trace and the elements of the IUCTraceInfoEx which are relevant for
    /// GC Postrun.
    /// </summary>
    public class TraceIdInfo
    {
        private int _signalIndex;
        private string _detectorPositionID = string.Empty;
        private string _deviceShortName = string.Empty;
        private string _signalID = string.Empty;

        /// <summary>
        /// Constructor which creates an instance without parameters.
        /// </summary>
        public TraceIdInfo() { }

        /// <summary>
        /// Instance constructor.
        /// </summary>
        /// <param name="detectorPositionID">Not used for GCPostRun</param>
        /// <param name="deviceShortName">Not used for GCPostRun</param>
        /// <param name="signalID">Not used for GCPostRun</param>
        /// <param name="signalIndex">Not used for GCPostRun</param>
        public TraceIdInfo(string detectorPositionID, string deviceShortName, string signalID, int signalIndex)
        {
            _detectorPositionID = detectorPositionID;
            _deviceShortName = deviceShortName;
            _signalID = signalID;
            _signalIndex = signalIndex;
        }

        /// <summary>
        /// Outputs information into the given information interface.
        /// </summary>
        /// <param name="traceInfo">Information interface (will be filled).</param>
        public void OutTo(IUCTraceInfoEx traceInfo)
        {
            traceInfo.DetectorPositionID = _detectorPositionID;
            traceInfo.DeviceShortName = _deviceShortName;
            traceInfo.SignalID = _signalID;
            traceInfo.SignalIndex = _signalIndex;
        }
    }
}

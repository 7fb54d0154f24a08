using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCUCInformation
{
    /// <summary>
    /// Represents a connection between a trace and the elements of the IUCTraceRunInfoBase which are relevant for
    /// GC Postrun.
    /// </summary>
    public class TraceRunChromInfo
    {
        private bool _acquire;
        private IUCTraceRunInfoPostRunACQ _postRunACQ;
        private double _runDelayTime;
        private IUCChromTraceRunInfoSignalAssociation _signalAssociation;

        /// <summary>
        /// Instance constructor.
        /// </summary>
        /// <param name="acquire">On level of method for data acquisition.</param>
        /// <param name="postRunACQ">On level of method for data acquisition.</param>
        /// <param name="runDelayTime">On level of method for data acquisition.</param>
        /// <param name="signalAssociation">On level of method for data acquisition.</param>
        public TraceRunChromInfo(bool acquire, IUCTraceRunInfoPostRunACQ postRunACQ, double runDelayTime, IUCChromTraceRunInfoSignalAssociation signalAssociation)
        {
            _acquire = acquire;
            _postRunACQ = postRunACQ;
            _runDelayTime = runDelayTime;
            _signalAssociation = signalAssociation;
        }

        /// <summary>
        /// Constructor which creates an instance without parameters.
        /// </summary>
        public TraceRunChromInfo()
        {
            _acquire = false;
            _postRunACQ = new UCTraceRunInfoPostRunACQ();
            _runDelayTime = 0.0;
            _signalAssociation = new UCSignalAssociation();
        }

        /// <summary>
        /// Outputs information into the given information interface.
        /// </summary>
        /// <param name="traceRunInfo">Run time information interface (will be filled).</param>
        public void OutTo(IUCChromTraceRunInfo traceRunInfo)
        {
            traceRunInfo.Acquire = _acquire;
            traceRunInfo.PostRunACQ = _postRunACQ;
            traceRunInfo.RunDelayTime = _runDelayTime;
            traceRunInfo.SignalAssociation = _signalAssociation;
        }

    }
}

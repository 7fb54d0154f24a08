using Calvetix.UniversalControl.DataInterfaces;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    /// <summary>
    /// Specifies control channel's acquisition stop timing.
    /// </summary>
    public enum ESequenceEndReson
    {
        /// <summary>
        /// This sample run is completed at the specified run time.
        /// </summary>
        NormalCompletion,

        /// <summary>
        /// This sample run is aborted by user.
        /// </summary>
        SequenceStopped,

        /// <summary>
        /// This sample run is canceled by device error.
        /// </summary>
        SequenceAborted,
    }

    /// <summary>
    /// Tracks one control channel's acquisition flag and whether its trace data has ended, so that
    /// stopping acquisition can wait until the trace ends.
    /// </summary>
    public class AcquisitionInfo
    {
        private ControlChannelID _id;
        private bool _acquisitionFlag;
        private bool _isEndOnTraceData;
        private IUCTraceRunInfoBase _runInfo;
        private bool _requestAcqEnd;

        public AcquisitionInfo(ControlChannelID id, bool flag, IUCTraceRunInfoBase runInfo)
        {
            _id = id;
            _acquisitionFlag = flag;
            // A channel created with acquisition off counts as already at end of trace, so a later
            // RequestEndAcq clears the flag at once.
            if (!_acquisitionFlag)
            {
                _isEndOnTraceData = true;
            }
            _runInfo = runInfo;
        }

        /// <summary>
        /// Updates the value of runInfo property
        /// </summary>
        /// <param name="runInfo">Run information.</param>
        public void UpdateRunInfo(IUCTraceRunInfoBase runInfo)
        {
            _runInfo = runInfo;
        }

        /// <summary>
        /// Create a shallow copy of object.
        /// </summary>
        /// <returns>A copy of this object. </returns>
        public AcquisitionInfo Clone()
        {
            var res = new AcquisitionInfo(_id, _acquisitionFlag, _runInfo);
            // The end-of-trace state is copied by hand because the constructor sets it only from
            // the flag; a pending end request is not carried over to the copy.
            res._isEndOnTraceData = _isEndOnTraceData;
            return res;
        }

        /// <summary>
        /// Gets a control channel id
        /// </summary>
        public ControlChannelID ID
        {
            get { return _id; }
        }

        /// <summary>
        /// Gets or sets a acquisition flag for this <see cref="_id" />.
        /// When true is specified, acquire data from <see cref="_id" />.
        /// </summary>
        public bool AcquisitionFlag
        {
            get { return _acquisitionFlag; }
            set { _acquisitionFlag = value; }
        }

        /// <summary>
        /// Gets true if the end of the trace data has been reached.
        /// </summary>
        public bool IsEndOfTraceData
        {
            get
            {
                return _isEndOnTraceData;
            }
        }

        /// <summary>
        /// Marks the trace as ended and carries out any end request that arrived earlier; calling
        /// it again does nothing more.
        /// </summary>
        public void SetEndOfTraceData()
        {
            _isEndOnTraceData = true;
            if (_requestAcqEnd)
            { // 中止要求を受けている場合は中止する。
                // The request is cleared here so it cannot fire again.
                _requestAcqEnd = false;
                _acquisitionFlag = false;
            }
        }

        /// <summary>
        /// Stops acquisition now if the trace has already ended; otherwise it waits and
        /// SetEndOfTraceData clears the flag later.
        /// </summary>
        public void RequestEndAcq()
        {
            if (_isEndOnTraceData)
            {
                _acquisitionFlag = false;
                return;
            }
            _requestAcqEnd = true;
        }

        /// <summary>
        /// Gets a run information for this <see cref="_id" />.
        /// </summary>
        public IUCTraceRunInfoBase RunInfo
        {
            get { return _runInfo; }
        }
    }
}

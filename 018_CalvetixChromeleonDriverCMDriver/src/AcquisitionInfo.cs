using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonDriver.CMDriver
{
    /// <summary>
    /// This class has the information of acquisition.
    /// </summary>
    public class AcquisitionInfo
    {
        private AcquisitionInfo() { }

        /// <summary>
        /// A run that is not acquiring starts with its trace data already ended, so it never holds
        /// up an end-of-all-trace-data check.
        /// </summary>
        public AcquisitionInfo(bool flag, IUCTraceRunInfoBase runInfo)
        {
            _acquisitionFlag = flag;
            if (!_acquisitionFlag)
            {
                _isEndOnTraceData = true;
            }
            _runInfo = runInfo;
        }

        private bool _acquisitionFlag;
        /// <summary>
        /// Gets or sets a value indicating whether this instance is acquiring.
        /// </summary>
        public bool AcquisitionFlag
        {
            get { return _acquisitionFlag; }
            set { _acquisitionFlag = value; }
        }

        private bool _isEndOnTraceData;
        /// <summary>
        /// Gets a value indicating whether this instance is end on trace data.
        /// </summary>
        public bool IsEndOfTraceData { get { return _isEndOnTraceData; } }

        /// <summary>
        /// Sets the end of trace data.
        /// </summary>
        public void SetEndOfTraceData()
        {
            // One-way: nothing in this class clears the flag once set.
            _isEndOnTraceData = true;
        }

        /// <summary>
        /// Shared by reference; the copy constructor of MethodInfo passes the same run info object
        /// on.
        /// </summary>
        private IUCTraceRunInfoBase _runInfo;
        /// <summary>
        /// Gets or sets the run information.
        /// </summary>
        /// <value>
        /// The run information.
        /// </value>
        public IUCTraceRunInfoBase RunInfo
        {
            get { return _runInfo; }
            set { _runInfo = value; }
        }
    }
}

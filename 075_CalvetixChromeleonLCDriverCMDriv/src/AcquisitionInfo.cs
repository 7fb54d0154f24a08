using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// Measurement status management
    /// </summary>
    public class AcquisitionInfo
    {
        /// <summary>
        /// True while a measurement is running; channels drop incoming trace data when it is false.
        /// </summary>
        private bool _acquisitionFlag;
        /// <summary>
        /// Once set, this never returns to false in this class; a new instance is needed for a new
        /// run.
        /// </summary>
        private bool _isEndOnTraceData;
        private IUCTraceRunInfoBase _runInfo;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="flag"></param>
        /// <param name="runInfo"></param>
        public AcquisitionInfo(bool flag, IUCTraceRunInfoBase runInfo) 
        {
            _acquisitionFlag = flag;

            // If no measurement, all data has been received.
            if(!_acquisitionFlag)
            {
                // With the flag true, end of data stays false until SetEndOfTraceData is called.
                _isEndOnTraceData = true;
            }

            _runInfo = runInfo;
        }

        /// <summary>
        /// Get / set the measurement state.
        /// </summary>
        public bool AcquisitionFlag
        {
            get
            {
                return _acquisitionFlag;
            }
            set
            {
                _acquisitionFlag = value;
            }
        }

        /// <summary>
        /// Acquire all data received
        /// </summary>
        public bool IsEndOfTraceData
        {
            get
            {
                return _isEndOnTraceData;
            }
        }

        /// <summary>
        /// Set the acquisition of all data to true
        /// </summary>
        public void SetEndOfTraceData()
        {
            _isEndOnTraceData = true;
        }

        /// <summary>
        /// Gets or sets the method information at the start of measurement.
        /// </summary>
        public IUCTraceRunInfoBase RunInfo
        {
            get
            {
                return _runInfo;
            }
            set
            {
                _runInfo = value;
            }
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        public AcquisitionInfo Clone()
        {
            // Shallow copy: RunInfo is shared by reference, so changes through either copy's
            // RunInfo object are seen by both.
            return new AcquisitionInfo(this);
        }

        /// <summary>
        /// Method to clone
        /// </summary>
        /// <param name="srcCommand"></param>
        protected AcquisitionInfo(AcquisitionInfo srcCommand)
        {
            _acquisitionFlag = srcCommand.AcquisitionFlag;
            // Copies the field directly, so a clone of a finished run stays finished even if its
            // flag is later set to true.
            _isEndOnTraceData = srcCommand.IsEndOfTraceData;
            _runInfo = srcCommand.RunInfo;
        }
    }
}

/*
 * Holds the state of one acquisition: whether acquisition is on, whether trace data has ended, and
 * the run info it belongs to. Building it with the flag false marks the end of trace data at once.
 * Otherwise that end is set later through SetEndOfTraceData, and no member clears it again. Clone
 * copies all three fields through the protected constructor and keeps the same run info reference.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class AcquisitionInfo
    {
        private bool _acquisitionFlag;
        private bool _isEndOnTraceData;
        private IUCTraceRunInfoBase _runInfo;

        public AcquisitionInfo(bool flag, IUCTraceRunInfoBase runInfo)
        {
            this._acquisitionFlag = flag;

            // With flag false, IsEndOfTraceData reads true from the start. With true, it stays
            // false until SetEndOfTraceData is called.
            if (!this._acquisitionFlag)
            {
                this._isEndOnTraceData = true;
            }

            this._runInfo = runInfo;
        }

        public bool AcquisitionFlag
        {
            get { return _acquisitionFlag; }
            set { _acquisitionFlag = value; }
        }

        public bool IsEndOfTraceData
        {
            get { return _isEndOnTraceData; }
        }

        public void SetEndOfTraceData()
        {
            _isEndOnTraceData = true;
        }

        public IUCTraceRunInfoBase RunInfo
        {
            get { return _runInfo; }
            set { _runInfo = value; }
        }

        public AcquisitionInfo Clone()
        {
            return new AcquisitionInfo(this);
        }

        protected AcquisitionInfo(AcquisitionInfo srcCommand)
        {
            this._acquisitionFlag = srcCommand.AcquisitionFlag;
            this._isEndOnTraceData = srcCommand.IsEndOfTraceData;
            this._runInfo = srcCommand.RunInfo;
        }

    }
}

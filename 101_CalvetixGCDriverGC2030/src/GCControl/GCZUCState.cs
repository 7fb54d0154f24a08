/*
 * Holds the device's ready, run, connection and error states for the universal control layer.
 * Ready and run states are derived from the raw GC status, the system-on flag and the pseudo-run
 * flag. Updating the GC status or the system-on flag recomputes both. The pseudo-run and direct
 * Update overloads overwrite the run state, so whichever call comes last decides it.
 */
using Calvetix.UniversalControl.Types;
using Calvetix.TalleDex.GC2Def;
namespace Calvetix.GCDriver.GC2030.GCControl
{
    public class GCZUCState
    {
        private EDeviceReadyStates _readyState;
        private EDeviceRunStates _runState;
        private EDeviceConnectionStates _connectionStatus;
        private EDeviceErrorStates _errorStatus;
        private bool _isInPseudoRunning;
        private GCStatus _gcStatus;
        private bool _isSystemOn;

        public GCStatus GetCurrentGCStatus()
        {
            return _gcStatus;
        }

        public void Update(GCStatus status)
        {
            // Recomputing the run state here overwrites any run state set earlier by pseudo run.
            _gcStatus = status;
            UpdateReadyState();
            UpdateRunState();
        }

        public void Update(bool isSystemOn)
        {
            _isSystemOn = isSystemOn;
            UpdateReadyState();
            UpdateRunState();
        }

        public void UpdatePseudoRun(bool isInPseudoRun)
        {
            // The order matters: UpdatePseudoRunState compares the new value with the old flag
            // before it is stored. Leaving pseudo run (true then false) sets idle, while false
            // followed by false leaves the run state alone.
            UpdatePseudoRunState(isInPseudoRun);
            _isInPseudoRunning = isInPseudoRun;
        }
        private void UpdatePseudoRunState(bool isInPseudoRun)
        {
            if (isInPseudoRun)
            {
                _runState = EDeviceRunStates.eRRun;
            }
            else if (_isInPseudoRunning && !isInPseudoRun)
            {
                _runState = EDeviceRunStates.eRIdle;
            }
        }
        public bool IsInPseudoRunning()
        {
            return _isInPseudoRunning;
        }

        /// <summary>
        /// Only GCStatus.Ready gives eReady. SleepTime and every other status give eNotReady.
        /// </summary>
        private void UpdateReadyState()
        {
            if (_gcStatus == GCStatus.SleepTime)
            {
                _readyState = EDeviceReadyStates.eNotReady;
            }
            else if (_gcStatus == GCStatus.Ready)
            {
                _readyState = EDeviceReadyStates.eReady;
            }
            else
            {
                _readyState = EDeviceReadyStates.eNotReady;
            }
        }
        /// <summary>
        /// Example: NotReady or SystemCheck with the system on gives eRIdle, but with the system
        /// off gives eUnknown. Preparing counts as a run, and the sleep and power statuses give
        /// standby.
        /// </summary>
        private void UpdateRunState()
        {
            if (_gcStatus == GCStatus.SleepTime || _gcStatus == GCStatus.Power_Off || _gcStatus == GCStatus.Power_ReadyStarting
                 )
            {
                _runState = EDeviceRunStates.eRStandby;
            }
            else if (_gcStatus == GCStatus.Prerun)
            {
                _runState = EDeviceRunStates.eRPrerun;
            }
            else if ((_gcStatus == GCStatus.Run) || (_gcStatus == GCStatus.Preparing))
            {
                _runState = EDeviceRunStates.eRRun;
            }
            else if ((_gcStatus == GCStatus.Ready) || (_isSystemOn &&
                (_gcStatus == GCStatus.NotReady || _gcStatus == GCStatus.SystemCheck)))
            {
                _runState = EDeviceRunStates.eRIdle;
            }
            else
            {
                _runState = EDeviceRunStates.eUnknown;
            }
        }

        public EDeviceReadyStates Ready
        {
            get
            {
                return _readyState;
            }
        }

        public EDeviceRunStates Run
        {
            get
            {
                return _runState;
            }
        }

        public EDeviceConnectionStates Connection
        {
            get
            {
                return _connectionStatus;
            }
        }

        public EDeviceErrorStates Error
        {
            get
            {
                return _errorStatus;
            }
        }

        public bool CanInitializeDeviceForRun()
        {
            // Requires online, no error, and an idle or unknown run state. Connection and error
            // change only through their Update overloads, so until those are called the fields
            // hold their enum defaults.
            return (_connectionStatus == EDeviceConnectionStates.eOnline
                && _errorStatus == EDeviceErrorStates.eNoError
                && (_runState == EDeviceRunStates.eRIdle || _runState == EDeviceRunStates.eUnknown));
        }

        /// <summary>
        /// The direct setters overwrite without touching the raw status. The next Update(GCStatus)
        /// or Update(bool) recomputes ready and run state from scratch.
        /// </summary>
        public void Update(EDeviceReadyStates readyState)
        {
            _readyState = readyState;
        }

        public void Update(EDeviceRunStates runState)
        {
            _runState = runState;
        }

        public void Update(EDeviceConnectionStates connectionState)
        {
            _connectionStatus = connectionState;
        }

        public void Update(EDeviceErrorStates errorStatus)
        {
            _errorStatus = errorStatus;
        }


    }
}

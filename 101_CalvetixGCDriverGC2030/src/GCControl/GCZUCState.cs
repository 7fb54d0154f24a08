using Calvetix.UniversalControl.Types;
using Calvetix.TalleDex.GC2Def;
namespace Calvetix.GCDriver.GC2030.GCControl
{
    /// <summary>
    /// Holds the driver's view of the instrument; the raw GC status and system-on flag are mapped
    /// to ready and run states, which other callers may also overwrite directly.
    /// </summary>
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
            _gcStatus = status;
            UpdateReadyState();
            UpdateRunState();
        }

        /// <summary>
        /// Both states are recomputed because Executing and SystemCheck only count as Ready while
        /// the system is on.
        /// </summary>
        public void Update(bool isSystemOn)
        {
            _isSystemOn = isSystemOn;
            UpdateReadyState();
            UpdateRunState();
        }

        public void UpdatePseudoRun(bool isInPseudoRun)
        {
            // Must run before the flag is stored, because leaving pseudo-run is detected by
            // comparing the stored flag with the new value.
            UpdatePseudoRunState(isInPseudoRun);
            _isInPseudoRunning = isInPseudoRun;
        }
        private void UpdatePseudoRunState(bool isInPseudoRun)
        {
            // Only the true-to-false transition resets the run state to Ready; repeated false
            // calls leave it untouched.
            if (isInPseudoRun)
            {
                _runState = EDeviceRunStates.PseudoRun;
            }
            else if (_isInPseudoRunning && !isInPseudoRun)
            {
                _runState = EDeviceRunStates.Ready;
            }
        }
        public bool IsInPseudoRunning()
        {
            return _isInPseudoRunning;
        }

        private void UpdateReadyState()
        {
            if (_gcStatus == GCStatus.Standby)
            {
                _readyState = EDeviceReadyStates.Standby;
            }
            else if (_gcStatus == GCStatus.Ready)
            {
                _readyState = EDeviceReadyStates.Ready;
            }
            else
            {
                _readyState = EDeviceReadyStates.NotReady;
            }
        }
        /// <summary>
        /// Order matters: the first matching branch wins, so a status listed in two branches would
        /// take the earlier state.
        /// </summary>
        private void UpdateRunState()
        {
            if (_gcStatus == GCStatus.Standby || _gcStatus == GCStatus.SystemCheckEnd || _gcStatus == GCStatus.PreparationDone
                 )
            {
                _runState = EDeviceRunStates.Standby;
            }
            else if (_gcStatus == GCStatus.ExtendingRun)
            {
                _runState = EDeviceRunStates.PreparingRun;
            }
            else if ((_gcStatus == GCStatus.ExecutingFirstStep) || (_gcStatus == GCStatus.PreparingRun))
            {
                _runState = EDeviceRunStates.PseudoRun;
            }
            else if ((_gcStatus == GCStatus.Ready) || (_isSystemOn &&
                (_gcStatus == GCStatus.Executing || _gcStatus == GCStatus.SystemCheck)))
            {
                _runState = EDeviceRunStates.Ready;
            }
            else
            {
                _runState = EDeviceRunStates.NonReady;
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

        /// <summary>
        /// A run can only be prepared when online, error-free and not already in Standby,
        /// PreparingRun or PseudoRun.
        /// </summary>
        public bool CanInitializeDeviceForRun()
        {
            return (_connectionStatus == EDeviceConnectionStates.Online
                && _errorStatus == EDeviceErrorStates.NoError
                && (_runState == EDeviceRunStates.Ready || _runState == EDeviceRunStates.NonReady));
        }

        /// <summary>
        /// These setters overwrite the derived state until the next status or system-on update
        /// recomputes it.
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

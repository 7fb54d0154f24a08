/*
 * Tracks a GC device's state under a lock on the instance, combining a coarse EGCZState with the
 * finer ready, run, connection and error record held in GCZUCState. Device status reaches the
 * class through the Update overloads, which refresh _ucState and then let UpdateFlags forward the
 * ready and run states to the ICDSStateSender and derive _systemState from them. The Can* and Is*
 * queries read _systemState and _ucState together to decide whether downloads, commands,
 * initialisation or injection may proceed. System-check progress is tracked in separate flags that
 * are set when a check is triggered and cleared when it is stopped, reset, or reaches 100% in
 * silent mode. SetDeviceName should be called before CanDownloadMethod so its messages name the
 * device.
 */
using System;
using System.Text;
using Calvetix.UniversalControl.Types;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCDriver.GC2030Definitions;

namespace Calvetix.GCDriver.GC2030.GCControl
{
    public class GCZControlStatus
    {
        /// <summary>
        /// Coarse device state; RunTriggered means the ready-to-run flag was reported while the run
        /// state was idle or prerun.
        /// </summary>
        public enum EGCZState
        {
            Disconnected = 0,
            RunTriggered = 1,
            Running = 2,
            Idle = 3,
            SystemCheckRuninng = 4
        };
        private ILogger _logger;
        private IControlExceptionFactory _ctrlExFactory;
        /// <summary>
        /// Set only through SetDemoMode and read only by CanUploadMethod.
        /// </summary>
        private bool _isDemoMode;
        private ICDSStateSender _sender;
        private EGCZState _systemState = EGCZState.Disconnected;
        /// <summary>
        /// Only while this is true does UpdateSilentSystemCheckState act on progress reports.
        /// </summary>
        private bool _isSilentSystemCheck = false;
        /// <summary>
        /// Stored and returned as is; nothing in this class acts on it.
        /// </summary>
        private bool _systemOffAfterRun = false;
        private bool _isSystemCheckRunning = false;
        /// <summary>
        /// Detailed ready, run, connection, error and pseudo-run record that most queries read
        /// alongside _systemState.
        /// </summary>
        private GCZUCState _ucState = new GCZUCState();
        private string _deviceName = string.Empty;
        private GCZSystemCheckResourceData _systemCheckResource = null;

        public GCZControlStatus(ILogger logger, IControlExceptionFactory ctrlExFactory, ICDSStateSender sender, GCZSystemCheckResourceData systemCheckResource)
        {
            _sender = sender;
            _logger = logger;
            _ctrlExFactory = ctrlExFactory;
            _systemCheckResource = systemCheckResource;
        }

        public void SetDeviceName(string deviceName)
        {
            _deviceName = deviceName;
        }

        public void SetDemoMode(bool demomode)
        {
            _isDemoMode = demomode;
        }

        /// <summary>
        /// Only moves between Disconnected and Idle: connecting from any other state (for example
        /// Running) changes nothing, while disconnecting from any state drops to Disconnected.
        /// </summary>
        public void UpdateByConnected(bool isConnected)
        {
            lock (this)
            {
                if (isConnected && _systemState == EGCZState.Disconnected)
                {
                    _systemState = EGCZState.Idle;
                    return;
                }
                if (!isConnected && _systemState != EGCZState.Disconnected)
                {
                    _systemState = EGCZState.Disconnected;
                    return;
                }
            }
        }

        /// <summary>
        /// Download is refused when disconnected, running a system check or running a batch;
        /// RunTriggered and Idle both pass. Only the Running case uses eLogAndAbortCurrentRunOnly,
        /// while the other refusals abort the whole sequence. msg comes from the generated resource
        /// property and invariantMsg from the same key read through the ResourceManager.
        /// </summary>
        public bool CanDownloadMethod(out ELogErrorCodes code, out string msg, out string invariantMsg)
        {
            lock (this)
            {
                if (_systemState == EGCZState.Disconnected)
                {
                    msg = string.Format(ErrorMessage.NotConnected_Format, this._deviceName);
                    invariantMsg = string.Format(ErrorMessage.ResourceManager.GetString("NotConnected_Format"), this._deviceName);
                    code = ELogErrorCodes.eLogAndAbortSequence;
                    _logger.LogMessage(ELogLevel.Error, "Called DownloadSetting (not connected)");
                    return false;
                }
                if (_systemState == EGCZState.SystemCheckRuninng)
                {
                    msg = string.Format(ErrorMessage.FailedToDownload_Format, this._deviceName);
                    invariantMsg = string.Format(ErrorMessage.ResourceManager.GetString("FailedToDownload_Format"), this._deviceName);
                    code = ELogErrorCodes.eLogAndAbortSequence;
                    _logger.LogMessage(ELogLevel.Error, "Called DownloadSetting during System check running");
                    return false;
                }
                if (_systemState == EGCZState.Running)
                {
                    msg = string.Format(ErrorMessage.FailedToDownload_Format, this._deviceName);
                    invariantMsg = string.Format(ErrorMessage.ResourceManager.GetString("FailedToDownload_Format"), this._deviceName);
                    code = ELogErrorCodes.eLogAndAbortCurrentRunOnly;
                    _logger.LogMessage(ELogLevel.Error, "Called DownloadSetting during Running Batch");
                    return false;
                }

                // On success the out values are empty strings and eUnknown.
                msg = String.Empty;
                invariantMsg = string.Empty;
                code = ELogErrorCodes.eUnknown;
                return true;
            }
        }

        /// <summary>
        /// Requires a connection and neither the stored optional setting's DemoMode nor the flag
        /// set through SetDemoMode; a new settings object is built on each call.
        /// </summary>
        public bool CanUploadMethod()
        {
            GC2030OptionalSettings setting = new GC2030OptionalSettings();
            bool res = false;
            lock (this)
            {
                res = ((_systemState != EGCZState.Disconnected) && (setting.DemoMode == false) && (_isDemoMode == false));
            }
            return res;
        }

        /// <summary>
        /// Blocks commands only while a run is triggered or running, so a disconnected device still
        /// reports true.
        /// </summary>
        public bool CanPerformCommand()
        {
            lock (this)
            {
                return (_systemState != EGCZState.RunTriggered && _systemState != EGCZState.Running);
            }
        }

        /// <summary>
        /// Only undoes RunTriggered; any other state is left unchanged.
        /// </summary>
        public void ResetReadyToRun()
        {
            lock (this)
            {
                if (_systemState == EGCZState.RunTriggered)
                    _systemState = EGCZState.Idle;
            }
        }

        /// <summary>
        /// Callers hold the lock. The checks run in priority order, and the first match ends the
        /// method: NotConnected wins, an eRRun run state beats a SystemCheck status, and so on.
        /// Example: status SystemCheck with run eRIdle gives SystemCheckRuninng; a later update
        /// with a normal status, run eRIdle and isReadyToRun false reaches the last branch and
        /// gives Idle. If no branch matches (Disconnected with NoStatus), _systemState stays as it
        /// was.
        /// </summary>
        private void UpdateFlags(bool isReadyToRun)
        {
            // The sender is notified from the already-updated _ucState before _systemState is
            // derived.
            _sender.NotifyDeviceReadyState(_ucState.Ready);
            _sender.NotifyDeviceRunState(_ucState.Run);
            var status = _ucState.GetCurrentGCStatus();
            if (status == Calvetix.TalleDex.GC2Def.GCStatus.NotConnected)
            {
                _systemState = EGCZState.Disconnected;
                _isSystemCheckRunning = false;
                return;
            }
            if (_ucState.Run == EDeviceRunStates.eRRun)
            {
                _systemState = EGCZState.Running;
                return;
            }
            if (status == Calvetix.TalleDex.GC2Def.GCStatus.SystemCheck)
            {
                _systemState = EGCZState.SystemCheckRuninng;
                _isSystemCheckRunning = true;
                return;
            }
            // Leaves Disconnected only once a real status, neither NotConnected nor NoStatus, has
            // arrived.
            if (_systemState == EGCZState.Disconnected &&
                (status != Calvetix.TalleDex.GC2Def.GCStatus.NotConnected && status != Calvetix.TalleDex.GC2Def.GCStatus.NoStatus))
            {
                _systemState = EGCZState.Idle;
                _isSystemCheckRunning = false;
                return;
            }
            if (_ucState.Run == EDeviceRunStates.eRIdle || _ucState.Run == EDeviceRunStates.eRPrerun)
            {
                // This branch leaves _isSystemCheckRunning unchanged.
                _systemState = isReadyToRun ? EGCZState.RunTriggered : EGCZState.Idle;
            }
        }
        /// <summary>
        /// The status overload and the power-state overload below share the same derivation in
        /// UpdateFlags.
        /// </summary>
        public void Update(Calvetix.TalleDex.GC2Def.GCStatus status, bool isReadyToRun)
        {
            lock (this)
            {
                this._ucState.Update(status);
                this.UpdateFlags(isReadyToRun);
            }
        }

        public void Update(bool isSystemOn, bool isReadyToRun)
        {
            lock (this)
            {
                this._ucState.Update(isSystemOn);
                this.UpdateFlags(isReadyToRun);
            }
        }

        /// <summary>
        /// Ignored unless a silent check is running. Progress of 100 or more clears both flags and
        /// refreshes the stored result, but _systemState is left for the next status update to
        /// change.
        /// </summary>
        public void UpdateSilentSystemCheckState(int progress)
        {
            if (!_isSilentSystemCheck || !_isSystemCheckRunning)
                return;
            if (100 <= progress)
            {
                _isSystemCheckRunning = false;
                _isSilentSystemCheck = false;
                _systemCheckResource.UpdateResult();
            }
        }

        /// <summary>
        /// Forces SystemCheckRuninng at once, without waiting for the device to report the
        /// SystemCheck status.
        /// </summary>
        public void SetSystemCheckTriggered(bool isSilentMode)
        {
            lock (this)
            {
                _isSilentSystemCheck = isSilentMode;
                _systemState = EGCZState.SystemCheckRuninng;
                _isSystemCheckRunning = true;
            }
        }

        /// <summary>
        /// Clears only the running flag; _systemState and the silent flag keep their values.
        /// </summary>
        public void ResetSystemCheckCounter()
        {
            lock (this)
            {
                _isSystemCheckRunning = false;
            }
        }

        public void SetSystemCheckStopped()
        {
            lock (this)
            {
                _isSystemCheckRunning = false;
                _systemState = EGCZState.Idle;
            }
        }

        /// <summary>
        /// Needs a connection and the detailed state's own initialisation check.
        /// </summary>
        public bool CanInitializeDeviceForRun()
        {
            lock (this)
            {
                return (_systemState != EGCZState.Disconnected && _ucState.CanInitializeDeviceForRun());
            }
        }

        public void SetAfterRunFlag(bool systemOff)
        {
            lock (this)
            {
                _systemOffAfterRun = systemOff;
            }
        }

        public bool IsSystemOffAfterRunMode()
        {
            lock (this)
            {
                return _systemOffAfterRun;
            }
        }

        /// <summary>
        /// These four setters update _ucState and notify the sender directly, without re-deriving
        /// _systemState.
        /// </summary>
        public void UpdateReadyState(EDeviceReadyStates readyState)
        {
            lock (this)
            {
                _ucState.Update(readyState);
                _sender.NotifyDeviceReadyState(readyState);
            }
        }

        public void UpdateRunState(EDeviceRunStates runState)
        {
            lock (this)
            {
                _ucState.Update(runState);
                _sender.NotifyDeviceRunState(runState);
            }
        }

        public void UpdateConnectionState(EDeviceConnectionStates connectionState)
        {
            lock (this)
            {
                _ucState.Update(connectionState);
                _sender.NotifyDeviceConnectionState(connectionState);
            }
        }

        public void UpdateErrorState(EDeviceErrorStates errorStatus)
        {
            lock (this)
            {
                _ucState.Update(errorStatus);
                _sender.NotifyDeviceErrorState(errorStatus);
            }
        }

        /// <summary>
        /// A pseudo-run always reports incomplete. Otherwise the run is complete unless a run is
        /// triggered, with run states idle, unknown or prerun counting as done; Disconnected with
        /// eUnknown therefore returns true.
        /// </summary>
        public bool IsDeviceRunComplete()
        {
            lock (this)
            {
                if (_ucState.IsInPseudoRunning())
                {
                    return false;
                }
                return (_systemState != EGCZState.RunTriggered &&
                    (_ucState.Run == EDeviceRunStates.eRIdle || _ucState.Run == EDeviceRunStates.eUnknown || _ucState.Run == EDeviceRunStates.eRPrerun));
            }
        }

        /// <summary>
        /// Both eReady and eNotReady are accepted, so only other ready values block injection;
        /// connection must be online, with no error and the run idle or prerun.
        /// </summary>
        public bool IsDeviceReadyForInjection()
        {
            lock (this)
            {
                return (_systemState != EGCZState.Disconnected && _ucState.Connection == EDeviceConnectionStates.eOnline &&
                    _ucState.Error == EDeviceErrorStates.eNoError &&
                    ((_ucState.Ready == EDeviceReadyStates.eReady || _ucState.Ready == EDeviceReadyStates.eNotReady) &&
                    (_ucState.Run == EDeviceRunStates.eRIdle || _ucState.Run == EDeviceRunStates.eRPrerun)));
            }
        }

        /// <summary>
        /// Same conditions as injection readiness, without the ready-state check.
        /// </summary>
        public bool IsDeviceInitializedforRun()
        {
            lock (this)
            {
                return (_systemState != EGCZState.Disconnected && _ucState.Connection == EDeviceConnectionStates.eOnline &&
                     _ucState.Error == EDeviceErrorStates.eNoError &&
                    (_ucState.Run == EDeviceRunStates.eRPrerun || _ucState.Run == EDeviceRunStates.eRIdle));
            }
        }

        public bool IsConnected()
        {
            lock (this)
            {
                return (_systemState != EGCZState.Disconnected);
            }
        }

        /// <summary>
        /// Ignores _systemState; an unknown or prerun run state, or eNotReady, keeps this false.
        /// </summary>
        public bool IsPreSequencePhaseComplete()
        {
            lock (this)
            {
                return (_ucState.Connection == EDeviceConnectionStates.eOnline &&
                     _ucState.Ready != EDeviceReadyStates.eNotReady &&
                    (_ucState.Run != EDeviceRunStates.eUnknown && _ucState.Run != EDeviceRunStates.eRPrerun));
            }
        }

        /// <summary>
        /// The pseudo-run methods below and this flag read skip the lock.
        /// </summary>
        public bool IsSystemCheckRunning()
        {
            return _isSystemCheckRunning;
        }

        public void StartPseudoRunning()
        {
            _ucState.UpdatePseudoRun(true);
        }

        public void EndPseudoRun()
        {
            _ucState.UpdatePseudoRun(false);
        }

        public bool IsInPseudoRunning()
        {
            return _ucState.IsInPseudoRunning();
        }
    }
}

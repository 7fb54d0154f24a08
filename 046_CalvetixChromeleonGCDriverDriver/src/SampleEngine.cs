/*
 * Runs one sample at a time on a background thread as a polling state machine: Idle waits for a
 * sample handed in by SetRunSample, RunTriggered prepares the device, waits for injection
 * readiness and for Chromeleon, starts the run and waits for pre-run, and Running polls
 * acquisition results until the sample finishes. Other threads steer it only through flags and the
 * _nextSample slot: AbortRun and StopEngine set _abortSample or _terminateThread, which every wait
 * loop checks, and OnAbortRun drains remaining signals and returns to Idle. Each ThreadState
 * change is reported to the control object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.UniversalControl.Types;

namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    public class SampleEngine
    {
        /// <summary>
        /// Milliseconds StopEngine waits for the sample thread to leave its loop before aborting
        /// it.
        /// </summary>
        private static readonly int THREAD_TIMEOUT = 10000;

        /// <summary>
        /// Polling interval in milliseconds for the Idle wait and for the acquisition loops.
        /// </summary>
        private static readonly int THREAD_SLEEP_TIME_ACQUIRE_SIGNAL = 1000;

        /// <summary>
        /// Polling interval in milliseconds for device-state waits and the abort loops;
        /// ABORT_TIMEOUT divided by it gives 60000 / 100 = 600 polls.
        /// </summary>
        private static readonly int THREAD_SLEEP_TIME_DEVICE_INITIALIZED = 100;

        private static readonly int ABORT_TIMEOUT = 60 * 1000; // 1 min
        
        /// <summary>
        /// Turns the seconds in _initializeDeviceForRunTimeout into milliseconds.
        /// </summary>
        private static readonly int COEFFICIENT_MILI = 1000;

        /// <summary>
        /// While true, SyncWithChromeleon keeps the sample thread waiting; this class never sets
        /// it, so the run goes on only after a caller sets it to false.
        /// </summary>
        public bool WaitForChromeleon { get; set; }

        /// <summary>
        /// True only when there is neither a running nor a queued sample and the thread is Idle.
        /// </summary>
        public bool CanRunSample
        {
            get
            {
                if (_currentSample != null || _nextSample != null) return false;

                if (_threadState != DDKRunState.Idle) return false;

                return true;
            }
        }

        public bool HasSample
        {
            get { return (_currentSample == null ? false : true); }
        }

        /// <summary>
        /// Every assignment, including the one in InitEngineState, is passed on to the control
        /// through UpdateDDKRunState.
        /// </summary>
        public DDKRunState ThreadState
        {
            get { return _threadState; }
            set
            {
                _threadState = value;
                _control.UpdateDDKRunState(value);
            }
        }

        public bool IsSimultaneousRun
        {
            get
            {
                return (_currentSample != null && _currentSample.SystemMethodInfo.IsMerged);
            }
        }

        /// <summary>
        /// Seconds allowed to WaitForDeviceInitializedForRun; the constructor replaces this
        /// default.
        /// </summary>
        private readonly int _initializeDeviceForRunTimeout = 60; // sec

        /// <summary>
        /// Passed to SetDelayTermination at the start of each run; the constructor also replaces
        /// this default.
        /// </summary>
        private readonly bool _needDelayTermination = true;

        /// <summary>
        /// Does not start the thread; StartEngine has to be called before samples are processed.
        /// </summary>
        public SampleEngine(IControlEngineSample control, ISystemDeviceControl systemDelaySettings, int initializeDeviceForRunTimeout, bool needDelayTermination, DriverLogger logger)
        {
            _control = control;
            _deviceSymbol = systemDelaySettings;
            _logger = logger;

            _terminateThread = false;
            _abortSample = false;

            _initializeDeviceForRunTimeout = initializeDeviceForRunTimeout;
            _needDelayTermination = needDelayTermination;
        }

        public void Dispose()
        {
            StopEngine();
        }

        public void StartEngine()
        {
            // Flags and sample slots are reset before the thread is created, so a restarted engine
            // begins in Idle with nothing queued.
            InitEngineState();

            _sampleThread = new Thread(new ThreadStart(this.SampleThread));
            _sampleThread.Name = "SampleThread";
            _sampleThread.Start();

            _logger.Trace("Sample engine is started.");
        }

        private void InitEngineState()
        {
            lock(this)
            {
                _terminateThread = false;
                _abortSample = false;
                _currentSample = null;
                _nextSample = null;

                ThreadState = DDKRunState.Idle;
            }
        }

        /// <summary>
        /// Sets _terminateThread, gives the thread up to 10 s to end and otherwise calls
        /// Thread.Abort; afterwards it aborts the device run and runs OnAbortRun on the calling
        /// thread to drain signals and clear both sample slots.
        /// </summary>
        public void StopEngine()
        {
            if (_sampleThread != null)
            {
                _logger.Trace("Stop sample engine.");

                _terminateThread = true;

                if (!_sampleThread.Join(THREAD_TIMEOUT))
                {
                    _sampleThread.Abort();

                    _logger.Trace("stopped sample engine is time out. thread is aborted.");
                }

                _control.AbortRun();
                OnAbortRun();

                _sampleThread = null;
            }

            _logger.Trace("Sample engine is stopped.");
        }

        /// <summary>
        /// Sends the device abort once per abort cycle, since _abortSample guards repeats, and then
        /// blocks until the sample thread's OnAbortRun clears the flag. With no sample thread,
        /// OnAbortRun runs here directly, the flag is already cleared and the wait ends at once.
        /// </summary>
        public void AbortRun()
        {
            if (!_abortSample)
            {
                _control.AbortRun();
                _abortSample = true;
            }

            if (_sampleThread == null)
            {
                // sample thread no running.
                OnAbortRun();
            }

            // 60000 / 100 = 600 polls of 100 ms give the sample thread about 60 s; after that
            // OnAbortRun is run on this thread instead.
            int waitRejectTime = ABORT_TIMEOUT / THREAD_SLEEP_TIME_DEVICE_INITIALIZED;
            while (_abortSample)
            {
                if (waitRejectTime == 0)
                {
                    OnAbortRun();
                    return;
                }

                Thread.Sleep(THREAD_SLEEP_TIME_DEVICE_INITIALIZED);
                waitRejectTime--;
            }
        }

        public bool IsCurrentSampleMerged()
        {
            if (_currentSample == null)
            {
                return false;
            }

            bool result;
            // Locks on the sample object itself, not on the engine.
            lock(_currentSample)
            {
                result = _currentSample.SystemMethodInfo.IsMerged;
            }
            return result;
        }

        public void SetRunSample(SampleEntry sampleEntry)
        {
            // Only one queued sample is allowed; a second call before the thread has taken the
            // first is logged as an error and ignored.
            if (_nextSample != null)
            {
                _logger.LogMessage(EAuditLevel.Error, Messages.ERROR_RunIsInProgress);
                return;
            }

            // 지정한 sample entry 정보를 기반으로 드라이버 running 정보를 성형한다.
            UpdateRunInfo(sampleEntry);

            // Run info is sent to the control before the entry is published, so the thread never
            // picks up a sample whose run info is not yet set.
            _logger.Trace("add sample entry information.");

            _logger.Trace("lock saqmpler engine at SetRunSample.");
            lock(this)
            {
                _nextSample = sampleEntry;
            }
            _logger.Trace("unlock saqmpler engine at SetRunSample.");
        }

        private void UpdateRunInfo(SampleEntry sampleEntry)
        {
            _control.UpdateRunInfo(_deviceSymbol, sampleEntry);
        }

        private IControlEngineSample _control;

        private ISystemDeviceControl _deviceSymbol;

        private readonly DriverLogger _logger;

        /// <summary>
        /// _terminateThread ends the thread loop and every wait loop; _abortSample makes the loop
        /// run OnAbortRun and also breaks the waits.
        /// </summary>
        private bool _terminateThread;

        private bool _abortSample;

        private Thread _sampleThread;

        /// <summary>
        /// Written by SetRunSample and moved into _currentSample by the thread in RunTriggered;
        /// every write to either slot is made under lock(this).
        /// </summary>
        private SampleEntry _nextSample;

        private SampleEntry _currentSample;

        private IInputPortList _inputPortList;

        private void SampleThread()
        {
            _logger.Trace("Start sample engine thread.");

            try
            {
                while (!_terminateThread)
                {
                    // An abort request takes priority over the current state; OnAbortRun sets
                    // Idle, so the loop resumes from there.
                    if (_abortSample)
                    {
                        OnAbortRun();
                        continue;
                    }

                    switch (_threadState)
                    {
                        case DDKRunState.Idle:
                            // Sample operation does not ready
                            if (_nextSample == null)
                            {
                                // Sample triger is not received.
                                System.Threading.Thread.Sleep(THREAD_SLEEP_TIME_ACQUIRE_SIGNAL);
                                continue;
                            }

                            // The sample stays in _nextSample here; the RunTriggered case moves it
                            // into _currentSample on the next pass.
                            ThreadState = DDKRunState.RunTriggered;

                            break;

                        case DDKRunState.RunTriggered:
                            TraceEngineInfos("at SampleThread RunTriggered state.");

                            _logger.Trace("lock sample engine at SampleThread in case run triggered.");
                            lock(this)
                            {
                                // set to the next sample
                                _currentSample = _nextSample;

                                _nextSample = null;

                                if (_currentSample != null)
                                {
                                    _logger.Trace("trigger run sample. _currentSample.ID:" + _currentSample.ID);
                                }
                            }
                            _logger.Trace("unlock sample engine at SampleThread in case run triggered.");

                            // Signal the AcquisitionComplete message at the beginning of the next run.

                            _deviceSymbol.SetDelayTermination(false);

                            // StartSampleRun turns delay termination back on according to
                            // _needDelayTermination, then prepares the device, starts the run and
                            // waits until the device reports it has started.
                            if (StartSampleRun())
                            {
                                _logger.Trace("Finished StartSampleRun. Thread state:RunTriggered -> Running");

                                // WaitForPreRun fails only when abort or terminate is set;
                                // breaking without a state change leaves it to the next pass,
                                // either through OnAbortRun or by leaving the loop.
                                if (!WaitForPreRun())
                                {
                                    break;
                                }

                                var ids = (_currentSample != null) ? _currentSample.GetTargetInjectorTypeIDs() : new List<string>();
                                _deviceSymbol.NotifyInjected(ids);

                                // The sample was Preparing until now; IsRunningSample reports true
                                // only from this point.
                                ThreadState = DDKRunState.Running;
                                _currentSample.State = SampleState.Running;
                            }
                            else
                            {
                                _logger.Trace("Failed StartSampleRun. Thread state:RunTriggered -> Idel");

                                _logger.LogMessage(EAuditLevel.Warning, Messages.ERROR_FailedToStartSampleRun);

                                OnAbortRun();
                            }
                            break;

                        case DDKRunState.Running:
                            // AcquireSample returns true only after it has seen Finishing and a
                            // completed device run, so normally the else branch ends the sample
                            // and returns to Idle.
                            if (AcquireSample())
                            {
                                if (_currentSample.State == SampleState.Preparing || _currentSample.State == SampleState.Running)
                                {
                                    // Continue acquireing
                                    System.Threading.Thread.Sleep(THREAD_SLEEP_TIME_ACQUIRE_SIGNAL);
                                }
                                else
                                {
                                    // End of acquiring
                                    _logger.Trace("lock sample engine at AcquireSample.");
                                    lock(this)
                                    {
                                        _currentSample = null;
                                    }
                                    _logger.Trace("unlock sample engine at AcquireSample.");

                                    _deviceSymbol.SetDelayTermination(false);

                                    _logger.Trace("Finishe sample run. Thread state:Running -> Idel");
                                    TraceEngineInfos("at end of SampleThread Running state.");

                                    ThreadState = DDKRunState.Idle;
                                }
                            }
                            else
                            {
                                _logger.Trace("Failed sample run. Thread state:Running -> Idel");
                                TraceEngineInfos("at SampleThread Running state.");

                                _logger.LogMessage(EAuditLevel.Warning, Messages.ERROR_AbortedToAcquireSample);
                                
                                OnAbortRun();
                            }
                            break;

                        default:
                            break;
                    }                    
                }
            }
            catch(Exception ex)
            {
                // Any exception not handled further down ends the thread after the device run is
                // aborted and the error logged; the state and the sample slots are not reset here.
                _control.AbortRun();
                _logger.LogMessage(EAuditLevel.Error, Messages.ERROR_Fatal);
                _logger.LogMessage(EAuditLevel.Error, ex.Message, ex);
            }

            _logger.Trace("Sample engine thread is stopped.");
        }

        /// <summary>
        /// Polls AcquireSignalsForAbort every 100 ms so the data of an armed run is collected
        /// before cleanup. The counter starts at 600 and drops before the check, allowing 601 calls
        /// and 600 sleeps, about 60 s; then the failure is logged and cleanup goes on anyway.
        /// Cleanup clears both slots and the abort flag, turns delay termination off and sets Idle.
        /// </summary>
        private void OnAbortRun()
        {
            // reset the sample state
            int isTimeOut = ABORT_TIMEOUT / THREAD_SLEEP_TIME_DEVICE_INITIALIZED;
            while (!AcquireSignalsForAbort())
            {
                isTimeOut--;
                if (isTimeOut < 0)
                {
                    _logger.LogMessage(EAuditLevel.Error, Messages.ERROR_FailedToAbortRun);
                    break;
                }

                System.Threading.Thread.Sleep(THREAD_SLEEP_TIME_DEVICE_INITIALIZED);
            }

            TraceEngineInfos("On finish AcquireSignalsForAbort");

            if (_currentSample != null || _nextSample != null)
            {
                _logger.Trace("lock sample engine at OnAbortRun.");

                lock(this)
                {
                    _currentSample = null;
                    _nextSample = null;
                }

                _logger.Trace("unlock sample engine at OnAbortRun.");
            }

            // Clearing this ends the wait loop in AbortRun.
            _abortSample = false;

            _deviceSymbol.SetDelayTermination(false);

            TraceEngineInfos("at SampleThread Aborted state.");
            _logger.Trace("Aborted sample run. Thread state:Aborted -> Idel");
            ThreadState = DDKRunState.Idle;
        }

        /// <summary>
        /// Returns true when collection is done: with no sample or method info, when the run was
        /// never armed, or when every result of one Acquire call reports end of data. All is also
        /// true for an empty result list, so no results counts as complete.
        /// </summary>
        private bool AcquireSignalsForAbort()
        {
            if (_currentSample == null || _currentSample.SystemMethodInfo == null)
            {
                return true;
            }

            _logger.Trace("AcquireSignalsForAbort...");

            if (!_currentSample.IsSystemIsReadyForRunTriggered)
            {
                // Acquirer didn't arm when abort was sent.
                OnFinishAbortSample(_currentSample);
                return true;
            }

            // abort run action
            var ids = _deviceSymbol.GetControlChannelIDs();
            // One Acquire call per invocation; the loop in OnAbortRun repeats it.
            List<AcquireResult> acqResults = _control.Acquire(_currentSample, ids);

            // Acquisitions Complete
            bool isAllComplete = acqResults.All(one => one.IsEndOfData());

            // Set end of data.
            foreach (var one in acqResults.Where(one => one.IsEndOfData()))
            {
                _deviceSymbol.SetEndOfTraceData(one.ID);
            }

            if (isAllComplete)
            {
                OnFinishAbortSample(_currentSample);
            }

            return isAllComplete;
        }

        /// <summary>
        /// Clears _currentSample when a sample is given, then tells both the control and the device
        /// symbol that no more data follows.
        /// </summary>
        private void OnFinishAbortSample(SampleEntry sample)
        {
            if (sample != null)
            {
                _logger.Trace("lock sample engine at AcquireSignals.");
                lock (this)
                {
                    _currentSample = null;
                }
                _logger.Trace("unlock sample engine at AcquireSignals.");
            }

            _control.AcquisitionIsComplete();
            _deviceSymbol.SendNoMoreData();

            _logger.Trace("AcquisitionForAbort is complete.");
        }

        /// <summary>
        /// Logs a multi-line snapshot of the state, both flags and both sample slots, reading them
        /// without taking the lock.
        /// </summary>
        public void TraceEngineInfos(string message)
        {
            var sb = new StringBuilder();

            sb.AppendLine(message);

            sb.AppendLine("-------Start: Sample Engine Info------");
            sb.AppendLine(string.Format("Thread State: {0}", _threadState));
            sb.AppendLine(string.Format("Terminate Thread flag: {0}", _terminateThread));
            sb.AppendLine(string.Format("Abort Sample flag: {0}", _abortSample));

            if (_currentSample == null)
            {
                sb.AppendLine("Current sample is null");
            }
            else
            {
                sb.AppendLine("Start: Current sample Info");
                sb.AppendLine(string.Format("ID: {0}", (string.IsNullOrEmpty(_currentSample.ID) ? "null or empty" : _currentSample.ID)));
                sb.AppendLine(string.Format("Sample State: {0}", _currentSample.State));
                sb.AppendLine(string.Format("AcquisitionComplete flag: {0}", _currentSample.IsAcquisitionForChromeleonComplete()));
                sb.AppendLine("End: Current sample Info");
            }

            if (_nextSample == null)
            {
                sb.AppendLine("Next sample is null");
            }
            else
            {
                sb.AppendLine("Start: Next sample Info");
                sb.AppendLine(string.Format("ID: {0}", (string.IsNullOrEmpty(_nextSample.ID) ? "null or empty" : _nextSample.ID)));
                sb.AppendLine(string.Format("Sample State: {0}", _nextSample.State));
                sb.AppendLine("End: Next sample Info");
            }

            sb.AppendLine("-------End: Sample Engine Info------");

            _logger.Trace(sb.ToString());
        }

        /// <summary>
        /// One polling pass: reads current results, marks channels whose data ended, forwards all
        /// results, and when all trace data has ended and acquisition is idle moves the sample to
        /// Finishing, which AcquireSample's loop then uses to wait for the device run to complete.
        /// </summary>
        private void AcquireSignals()
        {
            if (_currentSample == null)
            {
                _logger.Trace("AcquireSignals current sample is null.");
                return;
            }

            var ids = _deviceSymbol.GetControlChannelIDs();
            List<AcquireResult> acqResults = _control.Acquire(_currentSample, ids);

            // Sets the AcquisitionIsComplete message in the ControlChannel
            foreach (var one in acqResults.Where(one => one.IsEndOfData()))
            {
                _deviceSymbol.SetEndOfTraceData(one.ID);
            }

            // Send AcquisitionComplete message to Chromeleon
            _deviceSymbol.NotifyAcqResults(acqResults);

            // Acquisitions Complete
            if (_currentSample.IsEndOfAllTraceData() == true && _deviceSymbol.IsAcquisitionIdle() == true)
            {
                _logger.Trace("lock sample engine at AcquireSignals.");
                lock(this)
                {
                    _currentSample.State = SampleState.Finishing;
                }
                _logger.Trace("unlock sample engine at AcquireSignals.");

                _control.AcquisitionIsComplete();
                _deviceSymbol.SendNoMoreData();

                _logger.Trace("Acquisition is complete. sample.ID:" + _currentSample.ID);
            }
        }

        /// <summary>
        /// Each step returns false on failure and the later steps are skipped; SampleThread then
        /// runs OnAbortRun.
        /// </summary>
        private bool StartSampleRun()
        {
            if (_currentSample == null)
            {
                _logger.Trace("Current sample is null in run sample.");
                return false;
            }

            _deviceSymbol.SetDelayTermination(_needDelayTermination);

            TraceEngineInfos("Before PrepareSample.");

            // UC device setting
            if (!PrepareSample())
            {
                return false;
            }

            TraceEngineInfos("Before ExecuteSample.");

            // DDK ready => Chromeleon start injection => DDK receives => UC device run
            if (!ExecuteSample())
            {
                return false;
            }

            TraceEngineInfos("Before WaitForDeviceIsRunning.");
            if (!WaitForDeviceIsRunning())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Polls every 1 ms with no time limit; only abort or terminate ends the wait early.
        /// </summary>
        private bool WaitForDeviceIsRunning()
        {
            _logger.Trace("Waiting for 'WaitForDeviceIsRunning()' ... _currentSample.ID:" + _currentSample.ID);

            while (!_control.IsUCDeviceRunStatusStarted())
            {
                if (_abortSample || _terminateThread)
                {
                    return false;
                }

                System.Threading.Thread.Sleep(1);
            }

            return true;
        }

        /// <summary>
        /// The same unbounded 1 ms poll, here for the device's run state; on success the sample's
        /// remote-start ports are notified.
        /// </summary>
        private bool WaitForPreRun()
        {
            _logger.Trace("Waiting for 'WaitForPrerun()' ... _currentSample.ID:" + _currentSample.ID);

            while (!_control.IsUCDeviceRunStateRun())
            {
                if (_abortSample || _terminateThread)
                {
                    return false;
                }

                System.Threading.Thread.Sleep(1);
            }

            // pre-run success.
            _inputPortList.NotifyRemoteStart(_currentSample.RemotePortList);
            return true;
        }

        /// <summary>
        /// Only UCControlException turns into false; any other exception reaches the catch in
        /// SampleThread and ends the thread.
        /// </summary>
        private bool PrepareSample()
        {
            try
            {
                _logger.Trace("Start Preparing sample. _currentSample.ID:" + _currentSample.ID);

                _currentSample.State = SampleState.Preparing;
                // Clears the remote-start notice that WaitForPreRun sets again for the same port
                // list once pre-run succeeds.
                _inputPortList.NotifyClearRemoteStart(_currentSample.RemotePortList);

                if (!WaitForDeviceInitializedForRun())
                {
                    return false;
                }

                _control.Download(_currentSample.SystemMethodInfo, UCDownloadInformarion.ForNormalRun());
                _control.SetDeviceRuntime(_currentSample);
            }
            catch(UCControlException ex)
            {
                _logger.LogMessage(EAuditLevel.Error, ex.Message, ex);
                return false;
            }

            return true;
        }

        private bool WaitForDeviceInitializedForRun()
        {
            _logger.Trace("Start initializing device for run.");

            _control.InitializeDeviceForRun(_currentSample.InitializedDeviceFlag);
            _logger.LogMessage(EAuditLevel.Error, "Initializing Run ...");

            _logger.Trace("Waiting for 'IsDeviceInitializedForRun()' ... _currentSample.ID:" + _currentSample.ID);

            TraceEngineInfos("Start WaitForDeviceInitializedForRun.");

            // With the default 60 s: 60 * 1000 / 100 = 600. The counter drops before the check, so
            // the wait fails on the 600th unsuccessful poll, after 599 sleeps of 100 ms; a timeout
            // of 0 fails on the first unsuccessful poll.
            int sleepCount = _initializeDeviceForRunTimeout * COEFFICIENT_MILI / THREAD_SLEEP_TIME_DEVICE_INITIALIZED;
            while (!_control.IsDeviceInitializedForRun())
            {
                if (_terminateThread || _abortSample)
                {
                    return false;
                }

                sleepCount--;
                if (sleepCount <= 0)
                {
                    string reason = string.Format("Error starting run (IsDeviceInitializedForRun() returned false for more than {0} sec)", _initializeDeviceForRunTimeout);
                    _logger.LogMessage(EAuditLevel.Error, reason);
                    _logger.LogMessage(EAuditLevel.Error, Messages.ERROR_FailedToDeviceInitializedForRun);
                    return false;
                }

                System.Threading.Thread.Sleep(THREAD_SLEEP_TIME_DEVICE_INITIALIZED);
            }

            return true;
        }

        /// <summary>
        /// Polls every 100 ms with no time limit; only abort or terminate ends it early.
        /// </summary>
        private bool WaitForDeviceReadyForInjection()
        {
            _logger.Trace("Waiting for 'WaitForDeviceReadyForInjection()' ... _currentSample.ID:" + _currentSample.ID);

            while (!_control.IsReadyForInjection())
            {
                if (_terminateThread || _abortSample)
                {
                    return false;
                }

                System.Threading.Thread.Sleep(THREAD_SLEEP_TIME_DEVICE_INITIALIZED);
                continue;
            }

            return true;
        }

        /// <summary>
        /// The order depends on IsThisInjection: such samples signal readiness and sync with
        /// Chromeleon before Start, others only after Start.
        /// </summary>
        private bool ExecuteSample()
        {
            try
            {
                // An instrument ready for run was not sufficient in order to add a injection.
                if (!WaitForDeviceReadyForInjection())
                {
                    return false;
                }

                // Signal the 'IsReadyForInjection' message to Chromeleon
                // before enabling 'This injection' settings.
                if (_currentSample.IsThisInjection())
                {
                    // Chromeleon starts the injection for the "This Injection" spec instrument.
                    _deviceSymbol.UpdateReadyProperty(true);
                    if (!SyncWithChromeleon())
                    {
                        return false;
                    }
                }

                TraceSample();

                // After this call the sample is marked armed, and AcquireSignalsForAbort uses that
                // mark to decide whether an abort still has data to collect.
                _control.SystemIsReadyForRun();

                // Rather than SystemIsReadyForRun, Use a flag as to whether Acquisition is being received
                _currentSample.IsSystemIsReadyForRunTriggered = true;

                _logger.Trace("StartRun _currentSample.ID:" + _currentSample.ID);

                _control.Start(_currentSample);

                // Signal the 'IsReadyForInjection' message to chromelon
                // at the end of the method execution for the "Next Injection" spec instrument.
                if (!_currentSample.IsThisInjection())
                {
                    // Chromeleon starts the injection for the "Next Injection" spec instrument.
                    _deviceSymbol.UpdateReadyProperty(true);
                    if (!SyncWithChromeleon())
                    {
                        return false;
                    }
                }
            }
            catch (UCControlException ex)
            {
                _logger.LogMessage(EAuditLevel.Error, "control exception is occured in cbm driver when executing sample.", ex);
                return false;
            }

            return true;
        }

        private void TraceSample()
        {
            if (_currentSample == null)
            {
                _logger.Trace("Current sample is null");
                return;
            }

            _logger.Trace("Start Executing sample. _currentSample.ID:" + _currentSample.ID);

            // Only injection samples log vial and volume, both taken from the first injector.
            if (_currentSample.SampleType == SampleType.Injection)
            {
                _logger.Trace("Executing sample-> Vial: " + _currentSample.InjectionInfo.Injectors[0].Injection.InjectionVial + 
                    "Volume: " + _currentSample.InjectionInfo.Injectors[0].Injection.InjectionVolume);
            }
        }

        /// <summary>
        /// Waits in 100 ms steps while WaitForChromeleon is true and returns at once if it is
        /// already false.
        /// </summary>
        private bool SyncWithChromeleon()
        {
            // Chromeleon starts the injection for the set injector.
            _logger.Trace("Synchronized with Chromeleon. _currentSample.ID:" + _currentSample.ID);

            TraceEngineInfos("Start SyncWithChromeleon.");

            while (WaitForChromeleon)
            {
                if (_terminateThread || _abortSample)
                {
                    return false;
                }

                System.Threading.Thread.Sleep(THREAD_SLEEP_TIME_DEVICE_INITIALIZED);
                continue;
            }

            return true;
        }

        /// <summary>
        /// Returns false only when terminate or abort is set, which SampleThread treats as a failed
        /// run and aborts; it returns true once the sample is Finishing and the device reports its
        /// run complete.
        /// </summary>
        private bool AcquireSample()
        {
            if (_terminateThread || _abortSample)
            {
                _logger.Trace("Terminate thread in waiting IsDeviceRunComplete.");
                return false;
            }

            _logger.Trace("Waiting for 'IsRunComplete()' ... _currentSample.ID:" + _currentSample.ID);

            _deviceSymbol.SetDataAcquisitionInfos(_currentSample.SystemMethodInfo);

            // This wait also returns early on abort or terminate; the first check in the loop
            // below then returns false.
            WaitForAllAcqOnCommand();

            bool isAcqCompleteForChromeleon = false;
            while (true)
            {
                if (_terminateThread || _abortSample)
                {
                    _logger.Trace("Terminate thread in waiting IsDeviceRunComplete.");
                    return false;
                }

                if (_currentSample.State == SampleState.Finishing)
                {
                    if (_control.IsDeviceRunComplete())
                    {
                        _logger.Trace("Received 'IsDeviceRunComplete()'");
                        TraceEngineInfos("After IsDeviceRunComplete received.");
                        return true;
                    }

                    // Wait for "IsDeviceRunComplete" again after a while
                    System.Threading.Thread.Sleep(THREAD_SLEEP_TIME_ACQUIRE_SIGNAL);
                }
                else
                {
                    // For a manual run, once Chromeleon's acquisition is complete the device run
                    // is aborted a single time; the local flag stops the abort from repeating
                    // while signals are still collected until Finishing.
                    if (_currentSample.IsManualRun && isAcqCompleteForChromeleon == false &&
                        _currentSample.IsAcquisitionForChromeleonComplete() == true)
                    {
                        _logger.Trace("Finishing manual acquisition.'");
                        _control.AbortRun();
                        TraceEngineInfos("After Manual acquisition finished.'");
                        isAcqCompleteForChromeleon = true;
                    }

                    AcquireSignals();

                    // Every acq_intervals
                    System.Threading.Thread.Sleep(THREAD_SLEEP_TIME_ACQUIRE_SIGNAL);
                }
            }
        }

        /// <summary>
        /// Blocks in 100 ms steps, with no time limit, until the device symbol can update channel
        /// data for the sample's method.
        /// </summary>
        private void WaitForAllAcqOnCommand()
        {
            while (true)
            {
                // Next sample cleared.
                // 'abort' was asked.
                if (_terminateThread || _abortSample)
                {
                    _logger.Trace("Terminate thread in WaitForAllAcqOnCommand.");
                    return;
                }

                if (_deviceSymbol.CanUpdateChannelData(_currentSample.SystemMethodInfo))
                {
                    // sucess	
                    return;
                }

                System.Threading.Thread.Sleep(THREAD_SLEEP_TIME_DEVICE_INITIALIZED);
            }
        }

        /// <summary>
        /// Preparing and Finishing both count as not running.
        /// </summary>
        public bool IsRunningSample()
        {
            if (_currentSample == null)
            {
                return false;
            }

            // check running by sample state.
            if (_currentSample.State != SampleState.Running)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Acts only while the sample is still Preparing; AbortRun then blocks this caller until
        /// the sample thread has handled the abort, for up to about 60 s.
        /// </summary>
        public void OnSampleEndorClockStop()
        {
            if (_currentSample == null)
            {
                return;
            }

            TraceEngineInfos("at OnSampleEndorClockStop");

            if (_currentSample.State == SampleState.Preparing)
            {
                _logger.LogMessage(EAuditLevel.Warning, Messages.ERROR_OnSampleEndDuringPrepareDeviceRun);
                AbortRun();
            }
        }

        /// <summary>
        /// Starts as Idle; SampleEngine changes it through the ThreadState property, so the control
        /// sees each change.
        /// </summary>
        private DDKRunState _threadState = DDKRunState.Idle;

        /// <summary>
        /// 入力ポートを制御する。
        /// </summary>
        public void SetInputPorts(IInputPortList inputPortList)
        {
            // PrepareSample and WaitForPreRun call into this list, so it has to be set before a
            // sample reaches RunTriggered.
            _inputPortList = inputPortList;
        }
    }
}

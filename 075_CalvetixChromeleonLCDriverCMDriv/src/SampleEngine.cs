/*
 * Runs samples one at a time on a background thread that moves through Idle, RunTriggered, Running
 * and back to Idle. Callers queue a sample with SetRunSample into _nextSample. The worker moves it
 * into _currentSample, prepares and initializes the device, waits for injection readiness and for
 * WaitForChromeleon to clear, starts the run, then pumps acquisition until the device reports the
 * run complete. Aborts are signalled through the _abortSample flag, and OnAbortRun flushes data,
 * empties both sample slots and returns to Idle. The flags and the two sample slots are shared
 * between caller threads and the worker; only swaps of the sample slots take lock(this).
 * StartEngine must run before any queued sample is processed.
 */
using System.Text;
using System.Threading;
using System;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.CMDriver.Resources;
using Calvetix.UniversalControl.Types;
namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    public class SampleEngine
    {
        /// <summary>
        /// Milliseconds StopEngine waits in Join for the worker to exit before aborting it.
        /// </summary>
        private static readonly int THREAD_TIMEOUT = 10000;
        /// <summary>
        /// Poll interval, in milliseconds, for the Idle loop and for acquisition in the Running
        /// state.
        /// </summary>
        private static readonly int THREAD_SLEEP_TIME_ACQUIRE_SIGNAL = 1000;
        /// <summary>
        /// Poll interval, in milliseconds, for the device-state waits and for both abort wait
        /// loops.
        /// </summary>
        private static readonly int THREAD_SLEEP_TIME_DEVICE_INITIALIZED = 100;
        /// <summary>
        /// Expressed in seconds: 60 * COEFFICIENT_MILI / 100 gives 600 polls of 100 ms, about one
        /// minute.
        /// </summary>
        private static readonly int TIME_OUT_LIMIT_DEVICE_INITIALIZED = 60;
        /// <summary>
        /// Milliseconds: 60000 / 100 gives 600 iterations in AbortRun and OnAbortRun.
        /// </summary>
        private static readonly int ABORT_TIMEOUT = 60000;
        private static readonly int COEFFICIENT_MILI = 1000;

        private ICMControlEngineSampleSequence _control;
        private readonly DriverLogger _logger;
        /// <summary>
        /// Set only by StopEngine. The main loop and every wait loop check it and give up when it
        /// is set.
        /// </summary>
        private bool _terminateThread;
        /// <summary>
        /// Set by AbortRun and cleared only in OnAbortRun. AbortRun keeps polling until it reads
        /// false again.
        /// </summary>
        private bool _abortSample;
        private Thread _sampleThread;
        /// <summary>
        /// Single queued slot. SetRunSample rejects a new sample while this is non-null, so at most
        /// one sample waits.
        /// </summary>
        private SampleEntry _nextSample;
        /// <summary>
        /// Sample the worker is currently preparing, running or finishing. It is cleared on
        /// completion or abort.
        /// </summary>
        private SampleEntry _currentSample;
        private DDKRunState _threadState;

        /// <summary>
        /// Set true after every successful start. SyncWithChromeleon blocks the next sample's start
        /// until it reads false or an abort or terminate flag is set.
        /// </summary>
        public bool WaitForChromeleon { get; set; }

        /// <summary>
        /// True only when nothing is queued, nothing is running and the worker is in Idle.
        /// </summary>
        public bool CanRunSample
        {
            get
            {
                if (_currentSample != null || _nextSample != null)
                {
                    return false;
                }
                if (_threadState != DDKRunState.Idle)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// The setter also forwards every transition to the control through UpdateDDKRunState. The
        /// engine therefore changes state through this property, not the field, so each change is
        /// reported.
        /// </summary>
        public DDKRunState ThreadState
        {
            get
            {
                return _threadState;
            }
            set
            {
                _threadState = value;
                _control.UpdateDDKRunState(value);
            }
        }

        /// <summary>
        /// Only stores the control and sets up logging. No thread exists until StartEngine is
        /// called.
        /// </summary>
        public SampleEngine(string instrumentName, ICMControlEngineSampleSequence control)
        {
            _control = control;
            _logger = new DriverLogger(this, instrumentName, control.CreateLoggingAction());
            _terminateThread = false;
            _abortSample = false;
        }

        public void Dispose()
        {
            StopEngine();
        }

        /// <summary>
        /// Resets the flags and both slots, reporting Idle, before the new worker starts, so
        /// leftovers from an earlier run are not picked up.
        /// </summary>
        public void StartEngine()
        {
            InitEngineState();
            _sampleThread = new Thread(SampleThread);
            _sampleThread.Name = "SampleThread";
            _sampleThread.Start();
            _logger.Trace("Sample engine is started.");
        }

        private void InitEngineState()
        {
            lock (this)
            {
                _terminateThread = false;
                _abortSample = false;
                _currentSample = null;
                _nextSample = null;
                ThreadState = DDKRunState.Idle;
            }
        }

        /// <summary>
        /// Sets the terminate flag and waits up to 10 s for the worker, aborting it on timeout. It
        /// then aborts the device run and calls OnAbortRun on the calling thread, so any remaining
        /// sample is flushed and Idle is reported. With no thread it only logs.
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
        /// Sends the device abort only on the first call while the flag is clear. It then waits up
        /// to 600 × 100 ms for the worker's OnAbortRun to clear the flag. With no worker thread it
        /// calls OnAbortRun directly, which clears the flag so the loop exits at once. On timeout
        /// it calls OnAbortRun itself.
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
                OnAbortRun();
            }
            int count = ABORT_TIMEOUT / THREAD_SLEEP_TIME_DEVICE_INITIALIZED;
            while (_abortSample)
            {
                if (count == 0)
                {
                    OnAbortRun();
                    break;
                }
                Thread.Sleep(THREAD_SLEEP_TIME_DEVICE_INITIALIZED);
                count = count - 1;
            }
        }

        /// <summary>
        /// Both checks run before the lock is taken. They read the slots as they stand at the
        /// moment of the call.
        /// </summary>
        public void SetRunSample(SampleEntry sampleEntry)
        {
            if (_nextSample != null)
            {
                _logger.LogMessage(EAuditLevel.Error, Message.ERROR_RunIsInProgress);
                return;
            }
            // A manual run is refused while a sample is current. Other sample types can be queued
            // during a run and start once the worker returns to Idle.
            if (sampleEntry.SampleType == SampleType.ManualRun && _currentSample != null)
            {
                _logger.LogMessage(EAuditLevel.Warning, Message.Message_MonitorIsRunning);
                return;
            }
            // Runtime is computed from the sample's system method and passed to the control before
            // the sample becomes visible to the worker.
            UpdateRunInfo(sampleEntry);
            _logger.Trace("add sample entry information.");
            _logger.Trace("lock saqmpler engine at SetRunSample.");
            lock (this)
            {
                // Published under the lock that the worker holds when it moves _nextSample into
                // _currentSample.
                _nextSample = sampleEntry;
            }
            _logger.Trace("unlock saqmpler engine at SetRunSample.");
        }

        private void UpdateRunInfo(SampleEntry sampleEntry)
        {
            double rt = _control.GetDeviceRuntime(sampleEntry.SystemMethodInfo);
            _control.UpdateRunInfo(sampleEntry, rt);
        }

        /// <summary>
        /// An exception escaping any stage aborts the device run, is logged, and ends the worker.
        /// _threadState is left at whatever value it had.
        /// </summary>
        private void SampleThread()
        {
            _logger.Trace("Start sample engine thread.");
            try
            {
                while (!_terminateThread)
                {
                    // Checked before the state switch, so an abort takes priority in every state.
                    // The loop then re-evaluates after OnAbortRun has reset to Idle.
                    if (_abortSample)
                    {
                        OnAbortRun();
                        continue;
                    }

                    switch (_threadState)
                    {
                        case DDKRunState.Idle:
                            // A queued sample moves the worker to RunTriggered and reports
                            // not-ready right away. Without one the worker sleeps 1 s before
                            // checking again.
                            if (_nextSample != null)
                            {
                                ThreadState = DDKRunState.RunTriggered;
                                _control.UpdateReadyProperty(false);
                                continue;
                            }
                            Thread.Sleep(THREAD_SLEEP_TIME_ACQUIRE_SIGNAL);
                            continue;
                        case DDKRunState.RunTriggered:
                            TraceEngineInfos("at SampleThread RunTriggered state.");
                            _logger.Trace("lock sample engine at SampleThread in case run triggered.");
                            // The move from queued to current happens under the lock, so
                            // SetRunSample cannot overwrite _nextSample in between.
                            lock (this)
                            {
                                _currentSample = _nextSample;
                                _nextSample = null;
                                if (_currentSample != null)
                                {
                                    _logger.Trace("trigger run sample. _currentSample.ID:" + _currentSample.ID);
                                }
                            }
                            _logger.Trace("unlock sample engine at SampleThread in case run triggered.");
                            _control.SetDelayTermination(false);

                            // On success the run is live. WaitForChromeleon is re-armed so the
                            // next sample waits for Chromeleon, and the sample state moves from
                            // Preparing to Running.
                            if (StartSampleRun())
                            {
                                _logger.Trace("Finished StartSampleRun. Thread state:RunTriggered -> Running");
                                WaitForChromeleon = true;
                                _control.NotifyInjected();
                                ThreadState = DDKRunState.Running;
                                _currentSample.State = SampleState.Running;
                                continue;
                            }
                            else
                            {
                                _logger.Trace("Failed StartSampleRun. Thread state:RunTriggered -> Idel");
                                _logger.LogMessage(EAuditLevel.Error, Message.ERROR_FailedToStartSampleRun);
                                // A failed start, including one interrupted by abort or terminate,
                                // discards both slots and returns to Idle through OnAbortRun.
                                OnAbortRun();
                                continue;
                            }
                        case DDKRunState.Running:
                            // AcquireSample returns true only after the sample reached Finishing
                            // and the device reported the run complete.
                            if (AcquireSample())
                            {
                                // If the state reads Preparing or Running here, the worker sleeps
                                // and stays in Running, so AcquireSample runs again on the next
                                // pass.
                                if (_currentSample.State == SampleState.Preparing || _currentSample.State == SampleState.Running)
                                {
                                    Thread.Sleep(THREAD_SLEEP_TIME_ACQUIRE_SIGNAL);
                                    continue;
                                }
                                _logger.Trace("lock sample engine at AcquireSample.");
                                lock (this)
                                {
                                    _currentSample = null;
                                }
                                _logger.Trace("unlock sample engine at AcquireSample.");
                                _control.SetDelayTermination(false);
                                _logger.Trace("Finishe sample run. Thread state:Running -> Idel");
                                TraceEngineInfos("at end of SampleThread Running state.");
                                // Returning to Idle lets the next loop pass pick up any sample
                                // queued during this run.
                                ThreadState = DDKRunState.Idle;
                            }
                            else
                            {
                                _logger.Trace("Failed sample run. Thread state:Running -> Idel");
                                TraceEngineInfos("at SampleThread Running state.");
                                _logger.LogMessage(EAuditLevel.Error, Message.ERROR_AbortedToAcquireSample);
                                // A false result means an abort or terminate was seen during
                                // acquisition. OnAbortRun flushes data and resets to Idle.
                                OnAbortRun();
                            }
                            // Leaves the switch only. The while loop re-checks _terminateThread
                            // and _abortSample on the next pass.
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (System.Exception exception)
            {
                // Sends the device abort before logging, so the instrument is stopped even though
                // the worker is ending.
                _control.AbortRun();
                _logger.LogMessage(EAuditLevel.Error, Message.ERROR_Fatal, exception);
            }
            _logger.Trace("Sample engine thread is stopped.");
        }

        /// <summary>
        /// Retries AcquireSignalsForAbort every 100 ms. The count starts at 600 and drops before
        /// the test, so the 601st failed attempt (about 60 s) logs an error and gives up. Cleanup
        /// and the Idle transition happen either way.
        /// </summary>
        private void OnAbortRun()
        {
            int count = ABORT_TIMEOUT / THREAD_SLEEP_TIME_DEVICE_INITIALIZED;
            while (AcquireSignalsForAbort() == false)
            {
                count = count - 1;

                if (count < 0)
                {
                    _logger.LogMessage(EAuditLevel.Error, Message.ERROR_FailedToAbortRun);
                    break;
                }
                Thread.Sleep(THREAD_SLEEP_TIME_DEVICE_INITIALIZED);
            }
            TraceEngineInfos("On finish AcquireSignalsForAbort");

            // The current and the queued sample are both discarded.
            if (_currentSample != null || _nextSample != null)
            {
                lock (this)
                {
                    _currentSample = null;
                    _nextSample = null;
                }
            }
            // Clearing the flag here is what releases the waiting loop in AbortRun.
            _abortSample = false;
            _control.SetDelayTermination(false);
            TraceEngineInfos("at SampleThread Aborted state.");
            _logger.Trace("Aborted sample run. Thread state:Aborted -> Idel");
            ThreadState = DDKRunState.Idle;
        }

        /// <summary>
        /// Returns true at once when there is no current sample or method to flush. A sample that
        /// never reached SystemIsReadyForRun is closed without checking trace data. Otherwise
        /// closing waits until the control confirms end of data, and a false result makes
        /// OnAbortRun retry.
        /// </summary>
        private bool AcquireSignalsForAbort()
        {
            if (_currentSample == null || _currentSample.SystemMethodInfo == null)
            {
                return true;
            }
            _logger.Trace("AcquireSignalsForAbort...");
            if (_currentSample.IsSystemIsReadyForRunTriggered == false)
            {
                OnFinishAbortSample(_currentSample);
                return true;
            }

            bool result = _control.CheckEODAndFlushTraceDataForAbort(_currentSample);
            if (result)
            {
                OnFinishAbortSample(_currentSample);
            }
            return result;
        }

        /// <summary>
        /// Ends acquisition with the same two control calls as normal completion in AcquireSignals.
        /// It also drops the current sample so a later retry returns true immediately.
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
            _control.SendNoMoreData();
            _logger.Trace("AcquisitionForAbort is complete.");
        }

        /// <summary>
        /// Builds one multi-line trace entry from the flags and both slots. The shared fields are
        /// read without taking the lock.
        /// </summary>
        public void TraceEngineInfos(string message)
        {
            StringBuilder traceMessageInfo = new StringBuilder();
            traceMessageInfo.AppendLine(message);

            traceMessageInfo.AppendLine("-------Start: Sample Engine Info------");
            traceMessageInfo.AppendLine(string.Format("Thread State: {0}", _threadState));
            traceMessageInfo.AppendLine(string.Format("Terminate Thread flag: {0}", _terminateThread));
            traceMessageInfo.AppendLine(string.Format("Abort Sample flag: {0}", _abortSample));

            if (_currentSample == null)
            {
                traceMessageInfo.AppendLine("Current sample is null");
            }
            else
            {
                traceMessageInfo.AppendLine("Start: Current sample Info");
                traceMessageInfo.AppendLine(string.Format("ID: {0}", string.IsNullOrEmpty(_currentSample.ID) ? "null or empty" : _currentSample.ID));
                traceMessageInfo.AppendLine(string.Format("Sample State: {0}", _currentSample.State));
                // The acquisition-complete flag is reported only for the current sample. A queued
                // sample has not been acquired yet.
                traceMessageInfo.AppendLine(string.Format("AcquisitionComplete flag: {0}", _currentSample.IsAcquisitionForChromeleonComplete()));
                traceMessageInfo.AppendLine("End: Current sample Info");
            }

            if (_nextSample == null)
            {
                traceMessageInfo.AppendLine("Next sample is null");
            }
            else
            {
                traceMessageInfo.AppendLine("Start: Next sample Info");
                traceMessageInfo.AppendLine(string.Format("ID: {0}", string.IsNullOrEmpty(_nextSample.ID) ? "null or empty" : _nextSample.ID));
                traceMessageInfo.AppendLine(string.Format("Sample State: {0}", _nextSample.State));
                traceMessageInfo.AppendLine("End: Next sample Info");
            }
            traceMessageInfo.AppendLine("-------End: Sample Engine Info------");

            _logger.Trace(traceMessageInfo.ToString());
        }

        /**
        * Acquires raw signal and data from the system.
        */
        private void AcquireSignals()
        {
            if (_currentSample == null)
            {
                _logger.Trace("AcquireSignals current sample is null.");
                return;
            }
            _control.Acquire(_currentSample);

            // Completion needs both conditions: all trace data has ended and the control reports
            // acquisition idle. Setting Finishing is what switches AcquireSample's loop over to
            // waiting for IsDeviceRunComplete.
            if (_currentSample.IsEndOfAllTraceData() && _control.IsAcquisitionIdle())
            {
                _logger.Trace("lock sample engine at AcquireSignals.");
                lock (this)
                {
                    _currentSample.State = SampleState.Finishing;
                }
                _logger.Trace("unlock sample engine at AcquireSignals.");
                _control.AcquisitionIsComplete();
                _control.SendNoMoreData();
                _logger.Trace("Acquisition is complete. sample.ID:" + _currentSample.ID);
            }
        }

        /// <summary>
        /// Runs prepare, execute and the wait for the device run, stopping at the first false.
        /// Delay-termination is turned on first and is switched off again by OnAbortRun or at the
        /// end of the Running state.
        /// </summary>
        private bool StartSampleRun()
        {
            if (_currentSample == null)
            {
                _logger.Trace("Current sample is null in run sample.");
                return false;
            }

            _control.SetDelayTermination(true);
            TraceEngineInfos("Before PrepareSample.");
            if (!PrepareSample()) { return false; }
            TraceEngineInfos("Before ExecuteSample.");
            if (!ExecuteSample()) { return false; }
            TraceEngineInfos("Before WaitForDeviceIsRunning.");
            if (!WaitForDeviceIsRunning()) { return false; }

            return true;
        }

        /// <summary>
        /// Has no timeout. Only an abort or terminate flag ends the wait early.
        /// </summary>
        private bool WaitForDeviceIsRunning()
        {
            _logger.Trace("Waiting for 'WaitForDeviceIsRunning()' ... _currentSample.ID:" + _currentSample.ID);
            while (!_control.IsUCDeviceRunStatusRun())
            {
                if (_abortSample || _terminateThread)
                {
                    return false;
                }
                Thread.Sleep(THREAD_SLEEP_TIME_DEVICE_INITIALIZED);
            }
            return true;
        }

        /// <summary>
        /// Sets Preparing, which OnSampleEndorClockStop treats as an error window. When overlap
        /// injection is enabled, the method download and runtime setting are skipped. A
        /// UCControlException is logged and turned into false; any other exception reaches
        /// SampleThread's catch.
        /// </summary>
        private bool PrepareSample()
        {
            try
            {
                _logger.Trace("Start Preparing sample. _currentSample.ID:" + _currentSample.ID);
                _currentSample.State = SampleState.Preparing;
               
                _control.NotifyClearRemoteStartFlag();
                if (!WaitForDeviceInitializedForRun())
                {
                    return false;
                }

                if ((_currentSample.EnableOverlapInjection == false))
                {
                    _control.Download(_currentSample.SystemMethodInfo, DataHelper.UCImplementation.UCDownloadInformarion.ForNormalRun());
                    double runtime = _control.GetDeviceRuntime(_currentSample.SystemMethodInfo);
                    _control.SetDeviceRuntime(runtime);
                }
            }
            catch (UCControlException e)
            {
                _logger.LogMessage(EAuditLevel.Error, e.Message, e);
                return false;
            }
            return true;
        }

        private bool WaitForDeviceInitializedForRun()
        {
            _logger.Trace("Start initializing device for run.");

            _control.InitializeDeviceForRun(_currentSample.InitializedDeviceFlag);
            _logger.LogMessage(EAuditLevel.Debug, "Initializing Run ...");

            _logger.Trace("Waiting for 'IsDeviceInitializedForRun()' ... _currentSample.ID:" + _currentSample.ID);
            TraceEngineInfos("Start WaitForDeviceInitializedForRun.");
            // 60 × 1000 / 100 = 600 polls of 100 ms, about 60 s.
            int count = TIME_OUT_LIMIT_DEVICE_INITIALIZED * COEFFICIENT_MILI / THREAD_SLEEP_TIME_DEVICE_INITIALIZED;
            while (!_control.IsDeviceInitializedForRun())
            {
                if (_terminateThread || _abortSample)
                {
                    return false;
                }
                count = count - 1;
                // The count reaches zero after 600 failed checks, and that counts as an
                // initialization timeout.
                if (count <= 0)
                {
                    string message = string.Format("Error starting run (IsDeviceInitializedForRun() returned false for more than {0} sec)", TIME_OUT_LIMIT_DEVICE_INITIALIZED);
                    _logger.LogMessage(EAuditLevel.Debug, message);
                    _logger.LogMessage(EAuditLevel.Error, Message.ERROR_FailedToDeviceInitializedForRun);
                    return false;
                }
                Thread.Sleep(THREAD_SLEEP_TIME_DEVICE_INITIALIZED);
            }
            return true;
        }

        /// <summary>
        /// Has no timeout. Once the device is ready it reports ready as true, reversing the false
        /// sent when the run was triggered.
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
                Thread.Sleep(THREAD_SLEEP_TIME_DEVICE_INITIALIZED);
            }
            _control.UpdateReadyProperty(true);

            return true;
        }

        /// <summary>
        /// SystemIsReadyForRun is called before the flag is set. That flag later tells
        /// AcquireSignalsForAbort whether trace data must be checked and flushed on abort.
        /// </summary>
        private bool ExecuteSample()
        {
            try
            {
                if (!WaitForDeviceReadyForInjection())
                {
                    return false;
                }
                if (!SyncWithChromeleon())
                {
                    return false;
                }
                TraceSample();

                _control.SystemIsReadyForRun();
                _currentSample.IsSystemIsReadyForRunTriggered = true;

                _logger.Trace("StartRun _currentSample.ID:" + _currentSample.ID);
                _control.Start(_currentSample);
            }
            catch (UCControlException e)
            {
                _logger.LogMessage(EAuditLevel.Error, "control exception is occurred in cbm driver when executing sample.", e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// For injections only the first injector is logged. SampleEntiresFactory builds entries
        /// with exactly one injector.
        /// </summary>
        private void TraceSample()
        {
            if (_currentSample == null)
            {
                _logger.Trace("Current sample is null");
                return;
            }

            _logger.Trace("Start Executing sample. _currentSample.ID:" + _currentSample.ID);
            if (_currentSample.SampleType == SampleType.Injection)
            {
                _logger.Trace("Executing sample-> Vial: " + _currentSample.InjectionInfo.Injectors[0].Injection.InjectionVial
                    + "Volume: " + _currentSample.InjectionInfo.Injectors[0].Injection.InjectionVolume);
            }
        }

        /// <summary>
        /// Blocks while WaitForChromeleon is true. It only ends when that property is set false or
        /// an abort or terminate flag is raised.
        /// </summary>
        private bool SyncWithChromeleon()
        {
            _logger.Trace("Synchronized with Chromeleon. _currentSample.ID:" + _currentSample.ID);
            TraceEngineInfos("Start SyncWithChromeleon.");
            while (WaitForChromeleon)
            {
                if (_terminateThread || _abortSample)
                {
                    return false;
                }
                Thread.Sleep(THREAD_SLEEP_TIME_DEVICE_INITIALIZED);
            }
            return true;
        }

        /// <summary>
        /// Configures data acquisition and waits for the channels first. Then, until the sample
        /// reaches Finishing, it pumps AcquireSignals every second. After that it polls
        /// IsDeviceRunComplete every second with no timeout.
        /// </summary>
        private bool AcquireSample()
        {
            if (_terminateThread || _abortSample)
            {
                _logger.Trace("Terminate thread in waiting IsDeviceRunComplete.");
                return false;
            }
            _logger.Trace("Waiting for 'IsRunComplete()' ... _currentSample.ID:" + _currentSample.ID);
            _control.SetDataAcquisitionInfos(_currentSample.SystemMethodInfo);
            WaitForAllAcqOnCommand();
            bool isManualFinished = false;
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
                    Thread.Sleep(THREAD_SLEEP_TIME_ACQUIRE_SIGNAL);
                }
                else
                {
                    // For a manual run, once Chromeleon's acquisition is complete, the device run
                    // is aborted one time only, guarded by isManualFinished. Pumping continues so
                    // the sample can still reach Finishing.
                    if (_currentSample.IsManualRun && isManualFinished == false &&
                        _currentSample.IsAcquisitionForChromeleonComplete())
                    {
                        _logger.Trace("Finishing manual acquisition.'");
                        _control.AbortRun();
                        TraceEngineInfos("After Manual acquisition finished.'");
                        isManualFinished = true;
                    }
                    AcquireSignals();
                    Thread.Sleep(THREAD_SLEEP_TIME_ACQUIRE_SIGNAL);
                }
            }
        }

        /// <summary>
        /// Returns when channel data can be updated or when a flag is raised. An abort is then
        /// caught by the first check in AcquireSample's loop.
        /// </summary>
        private void WaitForAllAcqOnCommand()
        {
            while (true)
            {
                if (_terminateThread || _abortSample)
                {
                    _logger.Trace("Terminate thread in WaitForAllAcqOnCommand.");
                    return;
                }
                if (_control.CanUpdateChannelData(_currentSample.SystemMethodInfo))
                {
                    return;
                }
                Thread.Sleep(THREAD_SLEEP_TIME_DEVICE_INITIALIZED);
            }
        }

        /// <summary>
        /// True only after a successful start and before Finishing. It is false while the sample is
        /// Preparing or Finishing.
        /// </summary>
        public bool IsRunningSample()
        {
            if (_currentSample == null)
            {
                return false;
            }
            if (_currentSample.State != SampleState.Running)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Acts only while the current sample is Preparing. It logs an error and calls AbortRun,
        /// which can block the caller up to 60 s until the worker clears the abort flag.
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
                _logger.LogMessage(EAuditLevel.Error, Message.ERROR_OnSampleEndDuringPrepareDeviceRun);
                AbortRun();
            }
        }
    }
}

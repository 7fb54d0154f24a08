/*
 * Runs one sample at a time on a background thread, using a state loop of Idle, RunTriggered,
 * Running and back to Idle. Callers queue a sample with SetRunSample into _nextSample, and the
 * thread moves it to _currentSample under lock(this). The thread then initializes and downloads to
 * the device, waits for injection readiness and for WaitForChromeleon to clear, starts the run,
 * and polls acquisition until the device reports run complete. AbortRun and StopEngine set flags
 * that every polling wait checks. OnAbortRun then drains acquisition, clears both sample slots and
 * returns to Idle. StartEngine must be called before queued samples are picked up.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.UniversalControl.Types;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;
using Calvetix.ChromeleonGCDriver.CMDriver.Resources;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class SampleEngine
    {
        /// <summary>
        /// Used by StopEngine as the Join limit, in milliseconds. After 10 s the thread is aborted
        /// instead.
        /// </summary>
        private static readonly int THREAD_TIMEOUT = 10000;//10 sec
        /// <summary>
        /// Poll interval of 1 s, used while Idle waits for a queued sample and between acquisition
        /// passes in the Running state.
        /// </summary>
        private static readonly int THREAD_SLEEP_TIME_ACQUIRE_SIGNAL = 1000;//1 sec
        /// <summary>
        /// The 100 ms poll used by most waits. It also divides the timeouts into loop counts, for
        /// example 60000 / 100 = 600 polls in AbortRun and OnAbortRun.
        /// </summary>
        private static readonly int THREAD_SLEEP_TIME_DEVICE_INITIALIZED = 100;
        private static readonly int ABORT_TIMEOUT = 60 * 1000;
        private static readonly int COEFFICIENT_MILI = 1000;

        private ICMControlEngineSampleSequence _control = null;
        private readonly DriverLogger _logger = null;
        /// <summary>
        /// Given in seconds. WaitForDeviceInitializedForRun turns it into a count of 100 ms polls,
        /// so 60 gives 600 polls.
        /// </summary>
        private int _initializeDeviceForRunTimeout = 60;
        /// <summary>
        /// Passed to SetDelayTermination at the start of each run. The finish, abort and failure
        /// paths all set delay termination back to false.
        /// </summary>
        private bool _needDelayTermination = true;

        /// <summary>
        /// Set by StopEngine and read without a lock by the thread loop and by every wait loop. A
        /// true value ends them all.
        /// </summary>
        private bool _terminateThread = false;//Property can't lock.
        /// <summary>
        /// Set by AbortRun and cleared only at the end of OnAbortRun. AbortRun polls until it is
        /// cleared. Every wait loop returns false while it is true.
        /// </summary>
        private bool _abortSample = false;//lock flag
        private Thread _sampleThread = null;
        /// <summary>
        /// Filled by SetRunSample and moved to _currentSample in the RunTriggered step. While it is
        /// non-null, SetRunSample rejects another sample.
        /// </summary>
        private SampleEntry _nextSample = null;
        /// <summary>
        /// Read by the callers' threads through HasSample, IsRunningSample and
        /// OnSampleEndorClockStop, and written by the engine thread.
        /// </summary>
        private SampleEntry _currentSample = null;//it is known that Engine threda access to this otherwise a datacontroler thread.
        /// <summary>
        /// Every write goes through the ThreadState setter, so the control is told about each state
        /// change.
        /// </summary>
        private DDKRunState _threadState = DDKRunState.Idle;

        /// <summary>
        /// SyncWithChromeleon blocks while this is true. The engine sets it to true after each
        /// successful start, so the next sample waits until a caller sets it to false. It starts as
        /// false, so the first sample passes at once.
        /// </summary>
        public bool WaitForChromeleon
        {
            get;
            set;
        }

        /// <summary>
        /// 現在実行中のサンプルエントリがないことを確認する。
        /// </summary>
        /// <returns>現在実行中のサンプルエントリがない場合はtrue、それ以外の場合はfalse。</returns>
        public bool CanRunSample
        {
            get
            {
                // A queued sample counts as busy, because the thread may not have picked it up
                // yet.
                if (_currentSample != null || _nextSample != null)
                {
                    return false;
                }
                // With both slots empty, the thread can still be between steps. For example,
                // OnAbortRun clears the slots before it sets Idle, so any state other than Idle
                // also refuses a new sample.
                if (_threadState != DDKRunState.Idle)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 実行中のサンプルエントリがあることを確認する。
        /// </summary>
        /// <returns>実行中のサンプルエントリがある場合はtrue、それ以外の場合はfalse。</returns>
        public bool HasSample
        {
            get
            {
                // Only the running slot counts here; a sample that is merely queued does not.
                return _currentSample != null;
            }
        }

        /// <summary>
        /// サンプル実行の状態。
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
                // The state is stored first and then pushed to the control, so the control always
                // sees the value the thread will act on.
                _control.UpdateDDKRunState(value);
            }
        }

        /// <summary>
        /// SampleEngineクラスの初期化
        /// </summary>
        public SampleEngine(string instrumentName, ICMControlEngineSampleSequence control, int initializeDeviceForRunTimeout, bool needDelayTermination)
        {
            _control = control;
            _logger = new DriverLogger(this, instrumentName, control.CreateLoggingAction());
            _terminateThread = false;
            _abortSample = false;
            _initializeDeviceForRunTimeout = initializeDeviceForRunTimeout;
            _needDelayTermination = needDelayTermination;
        }

        /// <summary>
        /// サンプル実行を停止し、システムの利用可能なソースを解放する。
        /// </summary>
        public void Dispose()
        {
            // Calling this twice does nothing more the second time, because StopEngine skips its
            // work once _sampleThread is null.
            StopEngine();
        }

        /// <summary>
        /// サンプル実行の開始。
        /// </summary>
        public void StartEngine()
        {
            // Flags and slots are reset before the thread starts, so values left by an earlier
            // stop or abort cannot trigger an abort or a run. Idle is also reported to the
            // control.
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
        /// サンプル実行の停止。
        /// </summary>
        public void StopEngine()
        {
            if (_sampleThread != null)
            {
                _logger.Trace("Stop sample engine.");
                // The thread loop and every wait loop poll this flag. Join gives them up to 10 s
                // to return.
                _terminateThread = true;
                if (!_sampleThread.Join(THREAD_TIMEOUT))
                {
                    // Thread.Abort raises a ThreadAbortException inside SampleThread, whose catch
                    // block then runs.
                    _sampleThread.Abort();
                    _logger.Trace("stopped sample engine is time out. thread is aborted.");
                }
                // With the thread gone, the run is stopped on the control, and OnAbortRun drains
                // acquisition on this caller's thread, leaving the state Idle.
                _control.AbortRun();
                OnAbortRun();
                _sampleThread = null;
            }
            _logger.Trace("Sample engine is stopped.");
        }

        /// <summary>
        /// サンプル実行を中断する。
        /// </summary>
        public void AbortRun()
        {
            // Only the first call while an abort is pending sends AbortRun to the control. Later
            // calls just wait.
            if (!_abortSample)
            {
                _control.AbortRun();
                _abortSample = true;
            }
            // No thread exists to run OnAbortRun, so it runs here. It clears _abortSample, so the
            // wait loop below ends at once.
            if (_sampleThread == null)
            {
                //Do not use thread
                OnAbortRun();
            }
            // The thread runs OnAbortRun when it sees the flag, and that clears the flag. This
            // loop waits up to 600 × 100 ms, about 60 s, for that to happen.
            int numOfLoop = ABORT_TIMEOUT / THREAD_SLEEP_TIME_DEVICE_INITIALIZED;
            while (_abortSample)
            {
                // After 600 polls the caller finishes the abort itself.
                if (numOfLoop == 0)
                {
                    //timeout
                    OnAbortRun();
                    break;
                }
                Thread.Sleep(THREAD_SLEEP_TIME_DEVICE_INITIALIZED);
                numOfLoop--;
            }
        }

        /// <summary>
        /// サンプル実行用の情報を設定し、スレッドを起動する。
        /// </summary>
        public void SetRunSample(SampleEntry sampleEntry)
        {
            // Only the queue slot is checked, so one sample can be queued while another is still
            // running.
            if (_nextSample != null)
            {
                _logger.LogMessage(EAuditLevel.Error, Message.ERROR_RunIsInProgress);
                return;
            }

            // Run information is sent to the control before the sample becomes visible to the
            // thread.
            UpdateRunInfo(sampleEntry);

            _logger.Trace("add sample entry information.");
            _logger.Trace("lock saqmpler engine at SetRunSample.");
            // Taken under the same lock the thread uses when it moves _nextSample to
            // _currentSample.
            lock (this)
            {
                _nextSample = sampleEntry;
            }
            _logger.Trace("unlock saqmpler engine at SetRunSample.");
        }

        private void UpdateRunInfo(SampleEntry sampleEntry)
        {
            double runime = _control.GetDeviceRuntime(sampleEntry.SystemMethodInfo);
            _control.UpdateRunInfo(sampleEntry, runime);
        }

        /// <summary>
        /// サンプル実行スレッド。
        /// </summary>
        private void SampleThread()
        {
            _logger.Trace("Start sample engine thread.");
            try
            {
                // Each pass does one step. Abort is checked first on every pass, so an abort in
                // any state goes through OnAbortRun, which returns the state to Idle.
                while (!_terminateThread)
                {
                    if (_abortSample)
                    {
                        OnAbortRun();
                        continue;
                    }

                    switch (_threadState)
                    {
                        case DDKRunState.Idle:
                            {
                                //next sample have no sample information also current sample didn't starte run.
                                if (_nextSample == null)
                                {
                                    // A newly queued sample can wait up to 1 s before it is picked
                                    // up.
                                    Thread.Sleep(THREAD_SLEEP_TIME_ACQUIRE_SIGNAL);
                                    continue;
                                }

                                //thread start sample running. set busy.
                                ThreadState = DDKRunState.RunTriggered;
                                // Ready is reported as false here and reported as true again in
                                // WaitForDeviceReadyForInjection, once the device is ready for
                                // injection.
                                _control.UpdateReadyProperty(false);
                            }
                            break;

                        case DDKRunState.RunTriggered:
                            {
                                TraceEngineInfos("at SampleThread RunTriggered state.");
                                _logger.Trace("lock sample engine at SampleThread in case run triggered.");
                                lock (this)
                                {
                                    // Moving the sample from the queue to the current slot under
                                    // the lock frees the queue for the next SetRunSample.
                                    _currentSample = _nextSample;
                                    _nextSample = null;
                                    if (_currentSample != null)
                                    {
                                        _logger.Trace("trigger run sample. _currentSample.ID:" + _currentSample.ID);
                                    }
                                }
                                _logger.Trace("unlock sample engine at SampleThread in case run triggered.");
                                // Delay termination is cleared first. StartSampleRun then sets the
                                // configured value, but only once a current sample exists.
                                _control.SetDelayTermination(false);

                                //prepare sample
                                if (StartSampleRun())
                                {
                                    _logger.Trace("Finished StartSampleRun. Thread state:RunTriggered -> Running");
                                    // The next sample will block in SyncWithChromeleon until a
                                    // caller sets this back to false.
                                    WaitForChromeleon = true;
                                    _control.NotifyInjected();
                                    ThreadState = DDKRunState.Running;
                                    //sampleEntry states to running
                                    _currentSample.State = SampleState.Running;
                                }
                                else
                                {
                                    _logger.Trace("Failed StartSampleRun. Thread state:RunTriggered -> Idel");
                                    _logger.LogMessage(EAuditLevel.Warning, Message.ERROR_FailedToStartSampleRun);
                                    OnAbortRun();
                                    continue;
                                }
                            }
                            break;

                        case DDKRunState.Running:
                            {
                                //check automatically sample run end condition.
                                if (AcquireSample())
                                {
                                    // AcquireSample returns true only from the Finishing state. If
                                    // the state reads Preparing or Running here, the thread sleeps
                                    // 1 s and re-enters AcquireSample on the next pass.
                                    if(_currentSample.State == SampleState.Preparing || _currentSample.State == SampleState.Running)
                                    {
                                        Thread.Sleep(THREAD_SLEEP_TIME_ACQUIRE_SIGNAL);
                                    }
                                    else
                                    {
                                        //finish sample had ended method run.
                                        _logger.Trace("lock sample engine at AcquireSample.");
                                        lock (this)
                                        {
                                            // Only the current slot is cleared. A sample queued
                                            // meanwhile is picked up by the Idle branch on the
                                            // next pass.
                                            _currentSample = null;
                                        }
                                        _logger.Trace("unlock sample engine at AcquireSample.");
                                        _control.SetDelayTermination(false);

                                        _logger.Trace("Finishe sample run. Thread state:Running -> Idel");
                                        TraceEngineInfos("at end of SampleThread Running state.");
                                        ThreadState = DDKRunState.Idle;
                                    }
                                }
                                else
                                {
                                    //failed sample run.
                                    _logger.Trace("Failed sample run. Thread state:Running -> Idel");
                                    TraceEngineInfos("at SampleThread Running state.");
                                    _logger.LogMessage(EAuditLevel.Warning, Message.ERROR_AbortedToAcquireSample);
                                    // Both a failed start and a failed acquisition end in the same
                                    // abort path, which returns the state to Idle.
                                    OnAbortRun();
                                    continue;
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the thread. The control's run is aborted, the error is
                // logged, and the thread does not restart.
                _control.AbortRun();
                _logger.LogMessage(EAuditLevel.Error, Message.ERROR_Fatal);
                _logger.LogMessage(EAuditLevel.Debug, ex.Message, ex);
            }
            _logger.Trace("Sample engine thread is stopped.");
        }

        /// <summary>
        /// Runs on the engine thread, or on a caller's thread from AbortRun or StopEngine. It waits
        /// for signal draining, then clears both slots, clears the abort flag and returns to Idle.
        /// </summary>
        private void OnAbortRun()
        {
            //waiting for IsAcqComplete.
            int numOfLoop = ABORT_TIMEOUT / THREAD_SLEEP_TIME_DEVICE_INITIALIZED;
            while (!AcquireSignalsForAbort())
            {
                numOfLoop--;
                // The counter starts at 600 and breaks once it drops below zero. That allows 601
                // checks and 600 sleeps of 100 ms, about 60 s, before the error is logged and the
                // reset goes ahead anyway.
                if (numOfLoop < 0)
                {
                    _logger.LogMessage(EAuditLevel.Error, Message.ERROR_FailedToAbortRun);
                    break;
                }
                System.Threading.Thread.Sleep(THREAD_SLEEP_TIME_DEVICE_INITIALIZED);
            }
            TraceEngineInfos("On finish AcquireSignalsForAbort");
            // The lock is taken only when there is something to clear.
            if (_currentSample != null || _nextSample != null)
            {   
                _logger.Trace("lock sample engine at OnAbortRun.");
                lock (this)
                {
                    _currentSample = null;
                    _nextSample = null;
                }
                _logger.Trace("unlock sample engine at OnAbortRun.");
            }
            // Clearing the flag releases the wait loop in AbortRun.
            _abortSample = false;
            _control.SetDelayTermination(false);

            //thread can be reset.
            TraceEngineInfos("at SampleThread Aborted state.");
            _logger.Trace("Aborted sample run. Thread state:Aborted -> Idel");
            ThreadState = DDKRunState.Idle;
        }

        /// <summary>
        /// サンプル実行中止時のシグナル処理。
        /// </summary>
        private bool AcquireSignalsForAbort()
        {
            // With no sample or no method info, there is nothing to drain, and the abort counts as
            // done.
            if (_currentSample == null || _currentSample.SystemMethodInfo == null)
            {
                return true;
            }

            _logger.Trace("AcquireSignalsForAbort...");
            //if isSystemIsReadyForRun is not triggered, isEODreceived dosen't become true after it.
            if (!_currentSample.IsSystemIsReadyForRunTriggered)
            {
                OnFinishAbortSample(_currentSample);
                return true;
            }


            //if abort is asked when ready variable becomes true, noMoreData may never be called if not checking it.
            //This method may return false but it can be restarted soon.
            bool value = _control.CheckEODAndFlushTraceDataForAbort(_currentSample);
            if (value)
            {
                OnFinishAbortSample(_currentSample);
            }
            return value;
        }

        /// <summary>
        /// 中断されたサンプル実行を完了するために必要な処理を行う。
        /// </summary>
        /// <param name="sample"></param>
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

            //acquire is ended
            _control.AcquisitionIsComplete();
            // The order is the same as on a normal end in AcquireSignals: AcquisitionIsComplete is
            // called before SendNoMoreData.
            _control.SendNoMoreData();
            _logger.Trace("AcquisitionForAbort is complete.");
        }

        /// <summary>
        /// Builds a snapshot of the flags and both slots for the trace log. The fields are read
        /// without the lock.
        /// </summary>
        public void TraceEngineInfos(string message)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(message);

            sb.AppendLine("-------Start: Sample Engine Info------");
            sb.AppendLine(string.Format("Thread State: {0}", this._threadState));
            sb.AppendLine(string.Format("Terminate Thread flag: {0}", this._terminateThread));
            sb.AppendLine(string.Format("Abort Sample flag: {0}", this._abortSample));
            if (this._currentSample == null)
            {
                sb.AppendLine("Current sample is null");
            }
            else
            {
                sb.AppendLine("Start: Current sample Info");
                sb.AppendLine(string.Format("ID: {0}", string.IsNullOrEmpty(this._currentSample.ID) ? "null or empty" : this._currentSample.ID));
                sb.AppendLine(string.Format("Sample State: {0}", _currentSample.State));
                sb.AppendLine(string.Format("AcquisitionComplete flag: {0}", _currentSample.IsAcquisitionForChromeleonComplete()));
                sb.AppendLine("End: Current sample Info");
            }
            if (this._nextSample == null)
            {
                sb.AppendLine("Next sample is null");
            }
            else
            {
                sb.AppendLine("Start: Next sample Info");
                sb.AppendLine(string.Format("ID: {0}", string.IsNullOrEmpty(this._nextSample.ID) ? "null or empty" : this._nextSample.ID));
                sb.AppendLine(string.Format("Sample State: {0}", _nextSample.State));
                sb.AppendLine("End: Next sample Info");
            }
            sb.AppendLine("-------End: Sample Engine Info------");

            _logger.Trace(sb.ToString());
        }

        // sample run is done.
        private void AcquireSignals()
        {
            // Each call does one acquisition pass. When all trace data has ended and acquisition
            // is idle, the sample is marked Finishing. AcquireSample then stops calling this
            // method, so completion is sent only once.
            if (_currentSample == null)
            {
                _logger.Trace("AcquireSignals current sample is null.");
                return;
            }

            _control.Acquire(_currentSample);
            //finish conditions.
            //data entry and skipped end of data will be counted later on IsEndOfAllData.
            if (_currentSample.IsEndOfAllTraceData() && _control.IsAcquisitionIdle())
            {
                _logger.Trace("lock sample engine at AcquireSignals.");
                lock (this)
                {
                    // Finishing is the signal that makes AcquireSample switch to waiting for
                    // IsDeviceRunComplete.
                    _currentSample.State = SampleState.Finishing;
                }
                _logger.Trace("unlock sample engine at AcquireSignals.");

                //acquire is ended
                _control.AcquisitionIsComplete();
                _control.SendNoMoreData();
                _logger.Trace("Acquisition is complete. sample.ID:" + _currentSample.ID);
            }
        }

        #region "DataAcquisitionRun"
        /// <summary>
        /// サンプル実行を開始する。
        /// </summary>
        /// <returns></returns>
        private bool StartSampleRun()
        {
            // Runs preparation, execution and the wait for device running, in that order. The
            // first stage that returns false stops the run, and every stage also returns false on
            // abort or terminate.
            if (_currentSample == null)
            {
                _logger.Trace("Current sample is null in run sample.");
                return false;
            }
            _control.SetDelayTermination(_needDelayTermination);
            TraceEngineInfos("Before PrepareSample.");

            if (!PrepareSample())
            {
                return false;
            }

            TraceEngineInfos("Before ExecuteSample.");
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

        private bool WaitForDeviceIsRunning()
        {
            _logger.Trace("Waiting for 'WaitForDeviceIsRunning()' ... _currentSample.ID:" + _currentSample.ID);

            // The blank flag of the sample is passed to the run-status check. This loop polls
            // every 1 ms, has no timeout, and leaves only on a true status, abort or terminate.
            bool confirmType = _currentSample.IsBlank();
            while(!_control.IsUCDeviceRunStatusRun(confirmType))
            {
                if (_abortSample || _terminateThread)
                {
                    return false;
                }
                Thread.Sleep(1);
            }

            return true;
        }

        /// <summary>
        /// デバイスでサンプリングを実行できるようにサンプルを準備する。
        /// </summary>
        /// <returns>サンプリングの準備ができた場合はtrue、それ以外の場合はfalse。</returns>
        private bool PrepareSample()
        {
            try
            {
                _logger.Trace("Start Preparing sample. _currentSample.ID:" + _currentSample.ID);
                // While the state is Preparing, OnSampleEndorClockStop treats an end event as a
                // reason to abort.
                _currentSample.State = SampleState.Preparing;

                if (!WaitForDeviceInitializedForRun())
                {
                    //actual no initialize task for device except checking
                    return false;
                }

                //need sdk interface for no overlap injections.
                //when device does not support overlap injections, 
                //control sequencer will call PrepareSample only once.
                if (!_currentSample.EnableOverlapInjection)
                {
                    //In case of single sample, this method downloads MethodXml Only once, just after method that device resists at first. "1st time".
                    //MethodInfo refers this. It is not "Set Device" but "Download Device"
                    //it searches slave for device number.
                    _control.Download(_currentSample.SystemMethodInfo, UCDownloadInformarion.ForNormalRun());
                    // The method XML is looked up by the device number from the control.
                    _logger.Trace("<MethodInfoXML><MethodInfo>[Method in Downloaded sequence.][" + _control.GetDeviceNumber().ToString() + "]</MethodInfo><MethodXMLValue>" + _currentSample.SystemMethodInfo.DeviceMethodInfos[_control.GetDeviceNumber()].MethodXml + "</MethodXMLValue></MethodInfoXML>");
                    
                    double runtime = _control.GetDeviceRuntime(_currentSample.SystemMethodInfo);
                    _control.SetDeviceRuntime(runtime);
                }
            }
            catch (UCControlException ex)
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
            _logger.LogMessage(EAuditLevel.Debug, "Initializing Run ...");

            _logger.Trace("Waiting for 'IsDeviceInitializedForRun()' ... _currentSample.ID:" + _currentSample.ID);
            TraceEngineInfos("Start WaitForDeviceInitializedForRun.");

            // For example, with 60 s the loop makes 60 × 1000 / 100 = 600 checks.
            int numOfLoop = _initializeDeviceForRunTimeout * COEFFICIENT_MILI / THREAD_SLEEP_TIME_DEVICE_INITIALIZED;
            while (!_control.IsDeviceInitializedForRun())
            {
                if (_terminateThread || _abortSample)
                {
                    return false;
                }
                
                numOfLoop--;
                // The loop fails on the 600th failed check, after 599 sleeps, about 59.9 s.
                if (numOfLoop <= 0)
                {
                    string messageLog = string.Format("Error starting run (IsDeviceInitializedForRun() returned false for more than {0} sec)", _initializeDeviceForRunTimeout);
                    _logger.LogMessage(EAuditLevel.Debug, messageLog);
                    _logger.LogMessage(EAuditLevel.Error, Message.ERROR_FailedToDeviceInitializedForRun); 

                    return false;
                }
                Thread.Sleep(THREAD_SLEEP_TIME_DEVICE_INITIALIZED);
            }

            return true;
        }

        private bool WaitForDeviceReadyForInjection()
        {

            _logger.Trace("Waiting for 'WaitForDeviceReadyForInjection()' ... _currentSample.ID:" + _currentSample.ID);
            // This loop has no timeout; only abort or terminate ends it early.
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
                // SystemIsReadyForRun is sent before the flag is set. AcquireSignalsForAbort reads
                // the flag to decide whether end of data can still arrive.
                _control.SystemIsReadyForRun();
                _currentSample.IsSystemIsReadyForRunTriggered = true;

                _logger.Trace("StartRun _currentSample.ID:" + _currentSample.ID);
                // The run is started only after readiness for injection and the Chromeleon sync
                // have both passed.
                _control.Start(_currentSample);
            }
            catch (UCControlException ex)
            {
                _logger.LogMessage(EAuditLevel.Error, "control exception is occured in cbm driver when executing sample.", ex);
                return false;
            }

            return true;
        }
        #endregion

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
                // Only the first injector's vial and volume are logged.
                _logger.Trace("Executing sample-> Vial: " + _currentSample.InjectionInfo.Injectors[0].Injection.InjectionVial + "Volume: " + _currentSample.InjectionInfo.Injectors[0].Injection.InjectionVolume.ToString()); 
            }
        }

        /// <summary>
        /// クロマトグラフィ ソフトウェア クライアント プログラムと同期をとる。
        /// </summary>
        /// <returns></returns>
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
        /// サンプルの実行を完了する。
        /// </summary>
        /// <returns></returns>
        private bool AcquireSample()
        {
            // This check runs before SetDataAcquisitionInfos, so an abort or stop seen here sends
            // nothing more to the control.
            if (_terminateThread || _abortSample)
            {
                _logger.Trace("Terminate thread in waiting IsDeviceRunComplete.");
                return false;
            }
            _logger.Trace("Waiting for 'IsRunComplete()' ... _currentSample.ID:" + _currentSample.ID);

            _control.SetDataAcquisitionInfos(_currentSample.SystemMethodInfo);
            // This wait also returns on abort or terminate. The loop below then sees the flag and
            // returns false.
            WaitForAllAcqOnCommand();
            bool isManualAcquisitionDone = false;
            while (true)
            {
                if (_terminateThread || _abortSample)
                {
                    _logger.Trace("Terminate thread in waiting IsDeviceRunComplete.");
                    return false;
                }
                // Finishing is set by AcquireSignals. After that, the loop only waits, in 1 s
                // steps, for IsDeviceRunComplete.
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
                    // In a manual run, AbortRun is sent once to the control as soon as the
                    // Chromeleon-side acquisition is complete. AcquireSignals keeps running until
                    // the data ends and the state becomes Finishing.
                    if (_currentSample.IsManualRun && !isManualAcquisitionDone)
                    {
                        //manual acquisition complete
                        if (_currentSample.IsAcquisitionForChromeleonComplete())
                        {
                            _logger.Trace("Finishing manual acquisition.'");
                            _control.AbortRun();
                            TraceEngineInfos("After Manual acquisition finished.'");
                            isManualAcquisitionDone = true;
                        }
                    }
                    AcquireSignals();
                    Thread.Sleep(THREAD_SLEEP_TIME_ACQUIRE_SIGNAL);
                }
            }
        }

        private void WaitForAllAcqOnCommand()
        {
            while (true)
            {
                if (_terminateThread || _abortSample)
                {
                    _logger.Trace("Terminate thread in WaitForAllAcqOnCommand.");
                    return;
                }

                // Polls every 100 ms with no timeout until the control can update channel data for
                // the method.
                if(_control.CanUpdateChannelData(_currentSample.SystemMethodInfo))
                {
                    return;
                }

                Thread.Sleep(THREAD_SLEEP_TIME_DEVICE_INITIALIZED);
            }
        }

        public bool IsRunningSample()
        {
            // Returns true only after a successful start has set the sample to Running.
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

        public void OnSampleEndorClockStop()
        {
            if (_currentSample == null)
            {
                return;
            }

            TraceEngineInfos("at OnSampleEndorClockStop");
            // Only an end event during Preparing causes an abort. AbortRun blocks this caller for
            // up to about 60 s, until the thread clears the abort flag.
            if (_currentSample.State == SampleState.Preparing)
            {
                _logger.LogMessage(EAuditLevel.Warning, Message.ERROR_OnSampleEndDuringPrepareDeviceRun);
                AbortRun();
            }
        }
    }
}

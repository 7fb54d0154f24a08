/*
 * Runs PDA sample injections on one background thread as a state machine, Idle to RunTriggered to
 * Running and back to Idle, and copies each state into the control's DDKRunState. Callers queue
 * one sample with SetRunSample. The thread then moves it into the current slot, initializes the
 * device, downloads the method, waits for injection readiness and for WaitForChromeleon to clear,
 * and starts the run. It then polls chromatogram and UV-spectrum traces once a second and pushes
 * them to the channels until every trace ends and the device reports the run complete. AbortRun
 * and StopEngine raise flags that the thread's wait loops poll; the cleanup then drains the
 * remaining trace data, sends NoMoreData, clears both sample slots, restores the ready property
 * and returns to Idle. StartEngine must be called before any sample is processed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Threading;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.InstrumentDomain;
using Calvetix.ChromeleonDriver.PDA.Driver.Resources;

namespace Calvetix.ChromeleonDriver.PDA.Driver
{
    /// <summary>
    /// Owns one sample thread and two sample slots. Public members are called from other threads;
    /// most private members run on the sample thread, but OnAbortRun and its helpers may also run
    /// on the thread that calls AbortRun or StopEngine.
    /// </summary>
    internal class SampleEngine : IDisposable
    {
        /// <summary>
        /// Milliseconds StopEngine waits for the sample thread to exit before aborting it.
        /// </summary>
        private static readonly int THREAD_TIMEOUT = 10000;
        /// <summary>
        /// Poll interval of the Idle state, the Running state and the signal-reading loop.
        /// </summary>
        private static readonly int THREAD_SLEEP_TIME_ACQUIRE_SIGNAL = 1000; // msec
        /// <summary>
        /// Poll interval of the device, injection, Chromeleon and abort wait loops; it is also the
        /// divisor that turns the timeouts into retry counts.
        /// </summary>
        private static readonly int THREAD_SLEEP_TIME_DEVICE_INITIALIZED = 100; // msec
        /// <summary>
        /// WaitForDeviceInitializedForRun turns this into 60 * 1000 / 100 = 600 polls.
        /// </summary>
        private static readonly int TIME_OUT_LIMIT_DEVICE_INITIALIZED = 60; // sec
        /// <summary>
        /// AbortRun and OnAbortRun divide this by the 100 ms poll to get 600 retries, about one
        /// minute.
        /// </summary>
        private static readonly int ABORT_TIMEOUT = 60000; // msec
        /// <summary>
        /// Seconds-to-milliseconds factor, used only in the device-initialization retry count.
        /// </summary>
        private static readonly int COEFFICIENT_MILI = 1000;

        private readonly IPDACMControl _control;
        private readonly ICMDevice _device;
        private readonly List<ICMChannel> _channels;
        private readonly ICMMProperyUpdateWithValue<bool> _readyProperty;
        private readonly DriverLogger _logger;

        /// <summary>
        /// Set by StopEngine and polled by the thread loop and its wait loops; only InitEngineState
        /// clears it.
        /// </summary>
        private bool _terminateThread;
        /// <summary>
        /// Raised by AbortRun and answered on the sample thread by OnAbortRun, which clears it;
        /// AbortRun blocks until it is cleared.
        /// </summary>
        private bool _abortSample;

        private Thread _sampleThread;
        /// <summary>
        /// Queued sample. SetRunSample fills it and the RunTriggered state moves it into
        /// _currentSample, so at most one sample waits at a time.
        /// </summary>
        private SampleEntry _nextSample;
        /// <summary>
        /// Sample being prepared or acquired. It is set to null on normal finish, on abort and when
        /// the run fails to start.
        /// </summary>
        private SampleEntry _currentSample;
        private DDKRunState _threadState;

        /// <summary>
        /// While true, ExecuteSample holds the run between injection readiness and StartRun. It is
        /// set from outside and polled every 100 ms with no time limit.
        /// </summary>
        public bool WaitForChromeleon { get; set; }

        /// <summary>
        /// True only when both sample slots are empty and the thread is Idle. A sample queued with
        /// SetRunSample makes it false until that run finishes or is aborted.
        /// </summary>
        public bool CanRunSample
        {
            get
            {
                if (_currentSample != null || _nextSample != null)
                    return false;

                if (_threadState != DDKRunState.Idle)
                    return false;

                return true;
            }
        }
        
        /// <summary>
        /// The setter copies every state change into the control's DDKRunState when a control was
        /// supplied, so the two stay in step.
        /// </summary>
        public DDKRunState ThreadState
        {
            get { return _threadState; }
            set
            {
                _threadState = value;
                if(_control != null)
                    _control.DDKRunState = value;
            }
        }

        /// <summary>
        /// Only stores the dependencies and clears the flags; no thread runs until StartEngine is
        /// called.
        /// </summary>
        public SampleEngine(String instrumentName, ICMDevice device, List<ICMChannel> channels, IPDACMControl control, ICMMProperyUpdateWithValue<bool> readyProperty)
        {
            _logger = new DriverLogger(this, instrumentName, new DeviceAuditActionBeforeLogging(device.AsIDevice()));

            _device = device;
            _control = control;
            _channels = channels;

            _terminateThread = false;
            _abortSample = false;

            _readyProperty = readyProperty;
        }

        public void Dispose()
        {
            StopEngine();
        }

        /// <summary>
        /// Resets the flags and both sample slots, then starts a new background thread running
        /// SampleThread.
        /// </summary>
        public void StartEngine()
        {
            InitEngineState();
        
            // invoking sample thread         
            _sampleThread = new Thread(SampleThread);
            _sampleThread.Name = "SampleThread";
            _sampleThread.Start();
            _logger.Trace("Sample engine is started.");
        }

        /// <summary>
        /// Taken under lock(this) so the reset does not interleave with the locked sample handoffs
        /// elsewhere in the engine.
        /// </summary>
        private void InitEngineState()
        {
            lock (this)
            {
                _terminateThread = false;
                _abortSample = false;
                _currentSample = null;
                _nextSample = null;
                this.ThreadState = DDKRunState.Idle;
            }
        }


        /// <summary>
        /// Does nothing but log when no thread exists. Otherwise it asks the thread to end and
        /// waits up to 10 seconds, aborting the thread if it is still alive. It then aborts the
        /// device run and runs the abort cleanup on the caller's thread, which can take about
        /// another minute while trace data drains.
        /// </summary>
        public void StopEngine()
        {           
            if (_sampleThread != null)
            {
                this._logger.Trace("Stop sample engine.");
                _terminateThread = true;
                // Join returns false when the thread is still alive after THREAD_TIMEOUT; Abort
                // then raises a ThreadAbortException inside that thread.
                if(_sampleThread.Join(THREAD_TIMEOUT) == false)
                {
                    _sampleThread.Abort();
                    this._logger.Trace("stopped sample engine is time out. thread is aborted.");
                }

                if(_control != null)
                    _control.AbortRun();
                // Runs here because the sample thread has been joined or aborted and can no longer
                // answer the abort. It drains the traces, clears both slots and puts the state
                // back to Idle.
                OnAbortRun();
              
                _sampleThread = null;
            }
            this._logger.Trace("Sample engine is stopped.");
        }

    
        /// <summary>
        /// Stop injection&amp;run and preparing to run. if acquiring trace, stop acquiring.
        /// </summary>
        public void AbortRun()
        {
            // Only the first call while an abort is pending forwards AbortRun to the control, so
            // repeated calls do not send it again.
            if(_abortSample == false)
            {
            if(_control != null)
                    _control.AbortRun();  
                _abortSample = true;
            }

            // Without a sample thread nothing would answer the flag, so the cleanup runs here. It
            // clears _abortSample, and the wait below ends at once.
            if(_sampleThread == null)
            {
                OnAbortRun();
            }

            // Waits for the sample thread's OnAbortRun to clear the flag, polling 60000 / 100 =
            // 600 times at 100 ms. If the flag is still set after that, the cleanup runs on this
            // thread instead. The call can therefore block for about a minute plus the cleanup.
            int retryCounter = ABORT_TIMEOUT / THREAD_SLEEP_TIME_DEVICE_INITIALIZED;
            while(_abortSample == true)
            {
                if(retryCounter == 0)
                {
                    OnAbortRun();
                    break;
                }
               
                Thread.Sleep(THREAD_SLEEP_TIME_DEVICE_INITIALIZED);
                --retryCounter;
            }
        }


        /// <summary>
        /// Queues one sample for the thread. A second call while one is still queued is refused
        /// with an abort-level message, and the new entry is dropped. A sample can be queued while
        /// another is running; the thread takes it only after returning to Idle, and an abort first
        /// discards it.
        /// </summary>
        public void SetRunSample(SampleEntry sampleEntry)
        {
            if(_nextSample != null)
            {
                this._logger.LogMessage(EAuditLevel.Abort, Message.ERROR_RunIsInProgress);
                
                return;
            }

            this._logger.Trace("add sample entry information.");

            this._logger.Trace("lock saqmpler engine at SetRunSample.");
            lock (this)
            {
                _nextSample = sampleEntry;
            }
            this._logger.Trace("unlock saqmpler engine at SetRunSample.");
        }

        /// <summary>
        /// Thread body. Each pass checks the abort flag before acting on the current state, so an
        /// abort takes effect between any two steps. Any exception ends the loop for good, and
        /// ThreadState keeps whatever value it had until StartEngine resets it.
        /// </summary>
        private void SampleThread()
        {
            this._logger.Trace("Start sample engine thread.");

            try
            {         
                while (_terminateThread == false)
                {
                    // OnAbortRun puts the state back to Idle and clears the flag, so the next pass
                    // carries on normally.
                    if(_abortSample == true)
                    {
                        OnAbortRun();
                        continue;
                    }

                    switch(_threadState)
                    {
                        // Idle polls once a second for a queued sample. When it finds one, it
                        // switches to RunTriggered and reports not ready; the sample is taken on
                        // the next pass.
                        case DDKRunState.Idle:
                            if(_nextSample == null)
                            {
                                Thread.Sleep(THREAD_SLEEP_TIME_ACQUIRE_SIGNAL);
                                continue;
                            }

                            this.ThreadState = DDKRunState.RunTriggered;
                            SetReadyProperty(false);
                            break;
                    
                        case DDKRunState.RunTriggered:

                            this.TraceEngineInfos("at SampleThread RunTriggered state.");

                            this._logger.Trace("lock sample engine at SampleThread in case run triggered.");
                            lock (this)
                            {
                                // Moves the queued sample into the current slot and frees the
                                // queue for the next SetRunSample call.
                                _currentSample = _nextSample;  
                                _nextSample = null;
                                this._logger.Trace("trigger run sample. _currentSample.ID:" + _currentSample.ID);
                            }
                            this._logger.Trace("unlock sample engine at SampleThread in case run triggered.");
                        
                            // On success the run has been started on the device. On failure
                            // OnAbortRun drains any traces already started, reports ready again
                            // and returns to Idle.
                            if (StartSampleRun())
                            {
                                this._logger.Trace("Finished StartSampleRun. Thread state:RunTriggered -> Running");
                                this.ThreadState = DDKRunState.Running;
                            }
                            else
                            {
                                this._logger.Trace("Failed StartSampleRun. Thread state:RunTriggered -> Idel");
                                this._logger.LogMessage(EAuditLevel.Error, Message.ERROR_FailedToStartSampleRun);
                                OnAbortRun();
                            }
                            break;
                    
                        // AcquireSample returns true while the device has not yet reached eRRun
                        // and again after the run is complete, when the state is Finishing. It
                        // returns false only on terminate or abort.
                        case DDKRunState.Running:
                            if(AcquireSample())
                            {
                                // Preparing means the device is not yet running. Running means the
                                // state has just switched, so after a second AcquireSample is
                                // called again and enters its acquisition loop.
                                if(_currentSample.State == SampleState.Preparing || _currentSample.State == SampleState.Running)
                                {
                                    Thread.Sleep(THREAD_SLEEP_TIME_ACQUIRE_SIGNAL);
                                }
                                else
                                {
                                    // Finishing means the run is complete, so the sample is
                                    // released and device termination is allowed again before
                                    // going Idle.
                                    this._logger.Trace("lock sample engine at AcquireSample.");
                                    lock (this)
                                    {
                                        _currentSample = null;
                                    }
                                    this._logger.Trace("unlock sample engine at AcquireSample.");
                                    _device.AsIDevice().DelayTermination = false;
                                    this._logger.Trace("Finishe sample run. Thread state:Running -> Idel");
                                    this.TraceEngineInfos("at end of SampleThread Running state.");
                                    this.ThreadState = DDKRunState.Idle;
                                }
                            }
                            else
                            {
                                // Reached on terminate or abort; OnAbortRun drains the remaining
                                // traces and returns the state to Idle.
                                this._logger.Trace("Failed sample run. Thread state:Running -> Idel");
                                this.TraceEngineInfos("at SampleThread Running state.");
                                this._logger.LogMessage(EAuditLevel.Error, Message.ERROR_AbortedToAcquireSample);
                                OnAbortRun();
                            }
                            break;
                    }

                }
            }
            catch(Exception ex)
            {
                // Any exception stops the device run and ends the thread after it is logged; the
                // sample slots and state are left as they were.
                if(_control != null)
                    _control.AbortRun();
                this._logger.LogMessage(EAuditLevel.Abort, Message.ERROR_Fatal);
                this._logger.LogMessage(EAuditLevel.Message, ex.Message, ex);
            }

            this._logger.Trace("Sample engine thread is stopped.");
        }

        /// <summary>
        /// Pushes readiness to the property passed to the constructor. It goes false once a sample
        /// is picked up, and true again when injection is possible or after an abort.
        /// </summary>
        private void SetReadyProperty(bool isReady)
        {
            _readyProperty.Update(isReady);
        }

        /// <summary>
        /// Cleanup for every abort or failed run. It polls AcquireSignalsForAbort every 100 ms
        /// until all traces report end of data. It then clears both sample slots and the abort
        /// flag, lifts DelayTermination, reports ready and sets Idle.
        /// </summary>
        private void OnAbortRun()
        {
            // The counter starts at 600 and is decremented before the check, so the loop gives up
            // with an abort-level message after the 601st failed poll.
            int retryCounter = ABORT_TIMEOUT / THREAD_SLEEP_TIME_DEVICE_INITIALIZED;
            while(AcquireSignalsForAbort() == false)
            {
                --retryCounter;
                if(retryCounter < 0)
                {
                    this._logger.LogMessage(EAuditLevel.Abort, Message.ERROR_FailedToAbortRun);
                    break;
                }
                
                Thread.Sleep(THREAD_SLEEP_TIME_DEVICE_INITIALIZED);
            }
            TraceEngineInfos("On finish AcquireSignalsForAbort");
            // The queued slot is cleared too, so a sample queued during the aborted run is
            // discarded.
            if(_currentSample != null || _nextSample != null)
            {
                lock (this)
                {
                    _currentSample = null;
                    _nextSample = null;
                }
            }
            _abortSample = false;
            _device.AsIDevice().DelayTermination = false;
            this.TraceEngineInfos("at SampleThread Aborted state.");
            this._logger.Trace("Aborted sample run. Thread state:Aborted -> Idel");
            SetReadyProperty(true);
            this.ThreadState = DDKRunState.Idle;
        }

        /// <summary>
        /// Returns true when nothing remains to drain. If the device was never told
        /// SystemIsReadyForRun, the abort finishes at once. Otherwise each method channel that has
        /// acquisition info and has not reached end of data is read once and its data discarded.
        /// The result is true only when every such channel has reported end of data, in this pass
        /// or earlier.
        /// </summary>
        private bool AcquireSignalsForAbort()
        {
            if(_control == null)
                return true;

            if(_currentSample == null)
                return true;

            if(_currentSample.MethodInfo == null)
                return true;

            this._logger.Trace("AcquireSignalsForAbort...");
            
            bool isIdle = true;

            if(_currentSample.IsSystemIsReadyForRunTriggered == false)
            {
                this.OnFinishAbortSample(_currentSample);
                return true;
            }

            foreach(var info in _currentSample.MethodInfo.AcquisitionInfos)
            {
            
                // First throws InvalidOperationException when no channel matches the method's key.
                var channel = _channels.First(x => x.Name == info.Key);
            
                // SetDataAcquisitionInfos gives channels left out of the method null, so they are
                // skipped, as are channels already at end of data.
                if(channel.AcquisitionInfo == null)
                    continue;

                if(channel.AcquisitionInfo.IsEndOfTraceData == true)
                    continue;
                        
                switch(channel.SignalType)
                {
                    case AbstructInstrument.SignalType.Chromatogram:// chrom
                        if(AcquireChromForAbort(_currentSample, channel))
                            channel.AcquisitionInfo.SetEndOfTraceData();
                        else
                            isIdle = false;
                        break;
                       
                    case AbstructInstrument.SignalType.Spectrum:// uv-spectrum
                        if(AcquireSpectrumForAbort(_currentSample, channel))
                            channel.AcquisitionInfo.SetEndOfTraceData();
                        else
                            isIdle = false;
                        break;
                }
            }

            // Once every channel is drained, the current slot is cleared and the control and
            // channels are told that acquisition is over.
            if(isIdle == true)
            {
                this.OnFinishAbortSample(_currentSample);
            }

            return isIdle;
        }

        /// <summary>
        /// Clears the current slot under lock, then tells the control acquisition is complete and
        /// sends NoMoreData to every channel. _control is non-null here because
        /// AcquireSignalsForAbort checks it before calling.
        /// </summary>
        private void OnFinishAbortSample(SampleEntry sample)
        {
            if(sample != null)
            {
                this._logger.Trace("lock sample engine at AcquireSignals.");
                lock (this)
                {
                    _currentSample = null;
                }
                this._logger.Trace("unlock sample engine at AcquireSignals.");
            }
            _control.AcquisitionIsComplete();
            SendNoMoreData();
            this._logger.Trace("AcquisitionForAbort is complete.");
        }

        /// <summary>
        /// Reads and discards one batch of chromatogram data for the channel's trace number, and
        /// returns whether the control reports end of data for that trace.
        /// </summary>
        private bool AcquireChromForAbort(SampleEntry sample, ICMChannel channel)
        {      
            this._logger.Trace("Acquire chrom data for abort. sample.ID:" + sample.ID + " channel name :" + channel.Name);

            double[] dummyDataAry;
            double[] dummyTimeAry;
            Calvetix.UniversalControl.DataInterfaces.IUCChromTraceDataInfo traceInfo = null;

            int traceNum = channel.TraceNum;          
            _control.GetChromTraceData(traceNum, out dummyTimeAry, out dummyDataAry, out traceInfo);

            return traceInfo.EndOfData;
        }

        /// <summary>
        /// Same as AcquireChromForAbort, for a UV-spectrum trace.
        /// </summary>
        private bool AcquireSpectrumForAbort(SampleEntry sample, ICMChannel channel)
        {      
            this._logger.Trace("Acquire spectrum data for abort. sample.ID:" + sample.ID + " channel name :" + channel.Name);

            Calvetix.UniversalControl.DataInterfaces.IUCUVSpectra[] dummyDataAry;
            Calvetix.UniversalControl.DataInterfaces.IUCUVSpectrumTraceDataInfo traceInfo = null;

            int traceNum = channel.TraceNum;
            _control.GetUVSpectrumRunTraceData(traceNum, out dummyDataAry, out traceInfo);

            return traceInfo.EndOfData;
        }

        /// <summary>
        /// Logs a snapshot of the flags, the state and both sample slots at trace level; the fields
        /// are read without taking the lock.
        /// </summary>
        public void TraceEngineInfos(String message)
        {
            var sb = new System.Text.StringBuilder();

            sb.AppendLine(message);
            sb.AppendLine("-------Start: Sample Engine Info------");
            sb.AppendLine(String.Format("Thread State: {0}", _threadState));
            sb.AppendLine(String.Format("Terminate Thread flag: {0}", _terminateThread));
            sb.AppendLine(String.Format("Abort Sample flag: {0}", _abortSample));

            if(_currentSample == null)
            {
                sb.AppendLine("Current sample is null");
            }
            else
            {
                sb.AppendLine("Start: Current sample Info");
                sb.AppendLine(String.Format("ID: {0}", String.IsNullOrEmpty(_currentSample.ID) == true ? "null or empty" : _currentSample.ID));
                sb.AppendLine(String.Format("Sample State: {0}", _currentSample.State));
                sb.AppendLine(String.Format("AcquisitionComplete flag: {0}", _currentSample.IsAcquisitionForChromeleonComplete()));
                sb.AppendLine("End: Current sample Info");
            }
            
            if(_nextSample == null)
            {
                sb.AppendLine("Next sample is null");
            }
            else
            {
                sb.AppendLine("Start: Next sample Info");
                sb.AppendLine(String.Format("ID: {0}", String.IsNullOrEmpty(_nextSample.ID) == true ? "null or empty" : _nextSample.ID));
                sb.AppendLine(String.Format("Sample State: {0}", _nextSample.State));
                sb.AppendLine("End: Next sample Info");
            }
        
            sb.AppendLine("-------End: Sample Engine Info------");
            this._logger.Trace(sb.ToString());
        }

        /// <summary>
        /// One acquisition pass: reads every trace named in the current sample's method and pushes
        /// its data to the channel. When all traces have reached end of data and no channel reports
        /// an active acquisition state, the sample moves to Finishing. The control and channels are
        /// then told acquisition is complete, and AcquireSample waits for IsDeviceRunComplete.
        /// </summary>
        private void AcquireSignals()
        {
            if (_currentSample == null)
            {
                this._logger.Trace("AcquireSignals current sample is null.");
                return;
            }

            foreach(var info in _currentSample.MethodInfo.AcquisitionInfos)
            {
                var channel = _channels.First(x => x.Name == info.Key);
                switch(channel.SignalType)
                {
                    case AbstructInstrument.SignalType.Chromatogram:// chrom
                        AcquireChrom(_currentSample, channel);
                        break;
                        
                    case AbstructInstrument.SignalType.Spectrum:// uv-spectrum
                        AcquireUVSpectrum(_currentSample, channel);
                        break;
                }
            }

            if (_currentSample.IsEndOfAllTraceData() && IsAcquisitionIdle())
            {
                this._logger.Trace("lock sample engine at AcquireSignals.");
                lock (this)
                {
                    // Finishing is what ends AcquireSample's signal loop and lets the Running
                    // state release the sample.
                    _currentSample.State = SampleState.Finishing;
                }
                this._logger.Trace("unlock sample engine at AcquireSignals.");
                   _control.AcquisitionIsComplete();
                  SendNoMoreData();
                  this._logger.Trace("Acquisition is complete. sample.ID:" + _currentSample.ID);                

            }
        }

        /// <summary>
        /// True only when every channel that is an IChannel or IPDAChannel has acquisition state 0;
        /// channels of any other type are not checked.
        /// </summary>
        private bool IsAcquisitionIdle()
        {
            foreach(var channel in _channels)
            {
                if (channel.AsIDevice() is IChannel)
                {
                    var activeChromChannel = channel.AsIDevice() as IChannel;
                    if (activeChromChannel.AcquisitionStateProperty.Value.Value == 0)
                        continue;
                    else
                        return false;
                }
                else if(channel.AsIDevice() is IPDAChannel)
                {
                    var activeSpectraChannel = channel.AsIDevice() as IPDAChannel;
                    if(activeSpectraChannel.AcquisitionStateProperty.Value.Value != 0)
                        return false;
                }
               
            }

            return true;
        }
        

        /// <summary>
        /// Sends NoMoreData to every channel, including channels the current method does not
        /// acquire.
        /// </summary>
        public void  SendNoMoreData()
        {
            _logger.Trace("SendNoMoreData");
            foreach(var channel in _channels)
            {
                channel.NoMoreData();
            }
        }


        /// <summary>
        /// If this trace has already reached end of data and is flagged for acquisition, dummy data
        /// is pushed instead of reading the control. Otherwise one batch is read and end of data is
        /// recorded on the sample's acquisition info. The batch is forwarded only when the
        /// acquisition flag is set, so unflagged traces are still read but their data is dropped.
        /// </summary>
        private   void AcquireChrom(SampleEntry sample, ICMChannel channel)
        {
            if (sample == null)
                return;

            this._logger.Trace("Acquire chrom data. sample.ID:" + sample.ID + " channel name :" + channel.Name);
            var chromeTrace = channel as ICMChromTrace;
            if(sample.MethodInfo.AcquisitionInfos[channel.Name].IsEndOfTraceData == true && sample.MethodInfo.AcquisitionInfos[channel.Name].AcquisitionFlag == true)
            {
                chromeTrace.UpdateDummyData();
                return;
            }

            double[] timeAry;
            double[] dataAry;
            Calvetix.UniversalControl.DataInterfaces.IUCChromTraceDataInfo traceInfo = null;

            int traceNum = channel.TraceNum;
            _control.GetChromTraceData(traceNum, out timeAry, out dataAry, out traceInfo);
            if(traceInfo != null && traceInfo.EndOfData == true)
                sample.MethodInfo.AcquisitionInfos[channel.Name].SetEndOfTraceData();

            if(sample.MethodInfo.AcquisitionInfos[channel.Name].AcquisitionFlag == false)
                return;

            chromeTrace.UpdateData(timeAry, dataAry, traceInfo);
        }

        /// <summary>
        /// Same flow as AcquireChrom for a UV-spectrum trace, forwarding spectra instead of time
        /// and value arrays.
        /// </summary>
        private void AcquireUVSpectrum(SampleEntry sample, ICMChannel channel)
        {
            if(sample == null)
                return;
            
            this._logger.Trace("Acquire spectrum data. sample.ID:" + sample.ID + " channel name :" + channel.Name);
            var spectrumTrace = channel as ICMSpectrumTrace;
            if(sample.MethodInfo.AcquisitionInfos[channel.Name].IsEndOfTraceData == true && sample.MethodInfo.AcquisitionInfos[channel.Name].AcquisitionFlag == true)
            {
                spectrumTrace.UpdateDummyData();
                return;
            }
            
            Calvetix.UniversalControl.DataInterfaces.IUCUVSpectra[] spectraAry;
            Calvetix.UniversalControl.DataInterfaces.IUCUVSpectrumTraceDataInfo traceInfo = null;
            int traceNum = channel.TraceNum;
            this._control.GetUVSpectrumRunTraceData(traceNum, out spectraAry, out traceInfo);
            if(traceInfo != null && traceInfo.EndOfData == true)
                 sample.MethodInfo.AcquisitionInfos[channel.Name].SetEndOfTraceData();

            if(sample.MethodInfo.AcquisitionInfos[channel.Name].AcquisitionFlag == false)
                return;

            spectrumTrace.UpdateData(spectraAry, traceInfo);
        }

       /// <summary>
       /// Sets DelayTermination for the whole run; it is cleared when the Running state finishes or
       /// in OnAbortRun. Returns false when there is no current sample or when preparation or
       /// execution fails, and the caller then runs OnAbortRun.
       /// </summary>
       private bool StartSampleRun()
        {
            if (_currentSample == null)
            {
                this._logger.Trace("Current sample is null in run sample.");
                return false;
            }
            _device.AsIDevice().DelayTermination = true;
            TraceEngineInfos("Before PrepareSample.");
            if (!PrepareSample())
                return false;
           
            TraceEngineInfos("Before ExecuteSample.");
            if(!ExecuteSample())
                return false;
        
            return true;
        }

        /// <summary>
        /// Marks the sample Preparing, waits for device initialization, then downloads the first
        /// method XML for a normal run. Only UCControlException is caught here; other exceptions
        /// reach SampleThread's handler.
        /// </summary>
        private bool PrepareSample()
        {
            try
            {
                this._logger.Trace("Start Preparing sample. _currentSample.ID:" + _currentSample.ID);
                _currentSample.State = SampleState.Preparing;
                if(WaitForDeviceInitializedForRun() == false)
                    return false;
              
                _control.DownloadMethodSettings(_currentSample.MethodInfo.MethodXmlMap[0], Calvetix.ChromeleonDriver.DataHelper.RCImplementation.RCDownloadInformarion.ForNormalRun());


            } catch (Calvetix.UniversalControl.Types.UCControlException ex)
            {
                this._logger.LogMessage(EAuditLevel.Abort, ex.Message, ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Starts device initialization and polls IsDeviceInitializedForRun every 100 ms. With 60 *
        /// 1000 / 100 = 600 and the decrement before the check, the 600th failed poll times out
        /// after 599 sleeps, about 60 seconds. Terminate or abort returns false at once.
        /// </summary>
        private bool WaitForDeviceInitializedForRun()
        {
            //Start device preparation for run.

            this._logger.Trace("Start initializing device for run.");
            _control.InitializeDeviceForRun(_currentSample.InitializedDeviceFlag);

            this._logger.LogMessage(EAuditLevel.Message,"Initializing Run ...");
            this._logger.Trace("Waiting for 'IsDeviceInitializedForRun()' ... _currentSample.ID:" + _currentSample.ID);

            this.TraceEngineInfos("Start WaitForDeviceInitializedForRun.");
            int retryCounter = TIME_OUT_LIMIT_DEVICE_INITIALIZED * COEFFICIENT_MILI / THREAD_SLEEP_TIME_DEVICE_INITIALIZED;

            while(_control.IsDeviceInitializedForRun() == false)
            {
                if(_terminateThread == true || _abortSample == true)
                    return false;
                
                --retryCounter;    
                if(retryCounter <= 0)
                {
                    string text = string.Format("Error starting run (IsDeviceInitializedForRun() returned false for more than {0} sec)", TIME_OUT_LIMIT_DEVICE_INITIALIZED);
                    this._logger.LogMessage(EAuditLevel.Message, text);
                    this._logger.LogMessage(EAuditLevel.Abort, Message.ERROR_FailedToDeviceInitializedForRun);
                    return false;
                 }

                 Thread.Sleep(THREAD_SLEEP_TIME_DEVICE_INITIALIZED);
            }

            return true;
        }

        /// <summary>
        /// Waits with no time limit until the control reports it can inject, leaving early only on
        /// terminate or abort. On success the ready property goes back to true.
        /// </summary>
        private bool WaitForDeviceReadyForInjection()
        {
            this._logger.Trace("Waiting for 'WaitForDeviceReadyForInjection()' ... _currentSample.ID:" + _currentSample.ID);

            while(_control.IsReadyForInjection() == false)
            {
                if(_terminateThread == true || _abortSample == true)
                       return false;
                   
               Thread.Sleep(THREAD_SLEEP_TIME_DEVICE_INITIALIZED);
            }
            SetReadyProperty(true);

            return true;
        }

        /// <summary>
        /// After injection readiness and the Chromeleon hold, tells the control the system is
        /// ready, records that on the sample and starts the run, manual or not. A
        /// UCControlException returns false so the caller aborts.
        /// </summary>
        private bool ExecuteSample()
        {  
             try
              {
                if(WaitForDeviceReadyForInjection() == false)
                    return false;

                if(SyncWithChromeleon() == false)
                    return false;
                    
                 this._logger.Trace("Start Executing sample. _currentSample.ID:" + _currentSample.ID);

                 this._logger.Trace("Executing sample-> Vial: " + _currentSample.InjectionInfo.Injection.InjectionVial + "Volume: " + _currentSample.InjectionInfo.Injection.InjectionVolume.ToString());
                 _control.SystemIsReadyForRun();
                 // Once this is set, an abort drains trace data in AcquireSignalsForAbort instead
                 // of finishing immediately.
                 _currentSample.IsSystemIsReadyForRunTriggered = true;
                 this._logger.Trace("StartRun _currentSample.ID:" + _currentSample.ID);
                 _control.StartRun(_currentSample.IsManualRun);
             }
             catch(Calvetix.UniversalControl.Types.UCControlException ex)
             {
                this._logger.LogMessage(EAuditLevel.Abort, "control exception is occured in cbm driver when executing sample.", ex);
                return false;
              }

            return true;
        }
        
        /// <summary>
        /// Holds while WaitForChromeleon is true, with no time limit; only terminate or abort end
        /// the wait early.
        /// </summary>
        private bool SyncWithChromeleon()
        {
            this._logger.Trace("Synchronized with Chromeleon. _currentSample.ID:" + _currentSample.ID);

            this.TraceEngineInfos("Start SyncWithChromeleon.");
            while(WaitForChromeleon == true)
            {
                if(_terminateThread == true || _abortSample == true)
                    return false;

                Thread.Sleep(THREAD_SLEEP_TIME_DEVICE_INITIALIZED);
            }

            return true;
        }

        /// <summary>
        /// Returns false at once on terminate or abort. Once the sample is Running, it stays inside
        /// until the run ends. It hands the method's acquisition infos to the channels and waits
        /// for all flagged channels to accept data. It then reads signals once a second until
        /// AcquireSignals sets Finishing, and polls IsDeviceRunComplete once a second before
        /// returning true.
        /// </summary>
        private  bool AcquireSample()
        {
            if (_terminateThread || _abortSample)
            {
                this._logger.Trace("Terminate thread in waiting IsDeviceRunComplete.");
                return false;
            }
            // After StartRun the sample stays in DeviceIsPreparingForRun until the device run
            // state turns eRRun; each call returns true and the Running loop polls again a second
            // later.
            if (_currentSample.State != SampleState.Running)
            {
                if (_control.DeviceRunState == Calvetix.UniversalControl.Types.EDeviceRunStates.eRRun)
                    _currentSample.State = SampleState.Running;
                return true;
            }

            //Start acq                        

            this._logger.Trace("Waiting for 'IsRunComplete()' ... _currentSample.ID:" + _currentSample.ID);

            SetDataAcquisitionInfos(_currentSample.MethodInfo.AcquisitionInfos);
            WaitForAllAcqOnCommand();

            // Guards the manual-run stop so that the control's AbortRun is sent only once per run.
            bool manualAcqStopped = false;
            while(true)
            {
                if (_terminateThread || _abortSample)
                {
                    this._logger.Trace("Terminate thread in waiting IsDeviceRunComplete.");
                    return false;
                }

                if(_currentSample.State == SampleState.Finishing)
                {
                    if(_control.IsDeviceRunComplete())
                    {
                        this._logger.Trace("Received 'IsDeviceRunComplete()'");
                        this.TraceEngineInfos("After IsDeviceRunComplete received.");
                        return true;
                    }

                    Thread.Sleep(THREAD_SLEEP_TIME_ACQUIRE_SIGNAL);
                }
                else
                {
                    //manual run
                    if (_currentSample.IsManualRun && manualAcqStopped == false && _currentSample.IsAcquisitionForChromeleonComplete())
                    {
                        // For a manual run, the device run is stopped once Chromeleon's
                        // acquisition is complete; signal reading continues until every trace
                        // reports end of data.
                        this._logger.Trace("Finishing manual acquisition.'");
                        this._control.AbortRun();
                        this.TraceEngineInfos("After Manual acquisition finished.'");
                        manualAcqStopped = true;
                    }

                    AcquireSignals();
                    Thread.Sleep(THREAD_SLEEP_TIME_ACQUIRE_SIGNAL);
                }
            }
        }

        /// <summary>
        /// Polls every 100 ms, with no time limit, until every channel the method flags for
        /// acquisition can accept data. It returns early on terminate or abort, which AcquireSample
        /// then sees at the top of its loop.
        /// </summary>
        private void WaitForAllAcqOnCommand()
        {
            // Channels without an entry in the method's AcquisitionInfos are not waited for.
            var accquisitionInfos
                        = _channels.Where(ch => _currentSample.MethodInfo.AcquisitionInfos.ContainsKey(ch.Name) && _currentSample.MethodInfo.AcquisitionInfos[ch.Name].AcquisitionFlag)
                                                .ToArray();
            while(true)
            {
                if (_terminateThread || _abortSample)
                {
                    this._logger.Trace("Terminate thread in WaitForAllAcqOnCommand.");
                    return;
                }
                 if(accquisitionInfos.All(ch=> ch.CanUpdateData))
                    break;

                Thread.Sleep(THREAD_SLEEP_TIME_DEVICE_INITIALIZED);
            }
        }

        //Set DataAcquisitionInfos
        private void SetDataAcquisitionInfos(Dictionary<String, AcquisitionInfo> infos)
        {
            this._logger.Trace("Start SetDataAcquisitionInfos");
            foreach (var channel in _channels)
            {
                // Each channel gets the method's info for its name, or null otherwise, so a
                // channel left out of the method keeps no info from an earlier sample.
                if (infos.ContainsKey(channel.Name) == true)
                {
                    channel.SetAcquisitionInfo(infos[channel.Name]);
                    this._logger.Trace(String.Format("Acq flag = {0}, channel = {1}", channel.AcquisitionInfo.AcquisitionFlag, channel.Name));
                }
                else
                {
                    channel.SetAcquisitionInfo(null);
                    this._logger.Trace("AcquisitionInfo = null");
                }
            }
            this._logger.Trace("End SetDataAcquisitionInfos");
        }


        /// <summary>
        /// True only while the current sample is in the Running state, not while it is Preparing or
        /// Finishing.
        /// </summary>
        public bool IsRunningSample()
        {
              if (_currentSample == null)
                return false;

            if (_currentSample.State != SampleState.Running)
                return false;
            
            return true; 
        }

        /// <summary>
        /// Does nothing unless a sample is still Preparing. In that case it logs an error and calls
        /// AbortRun, which blocks the caller for up to about a minute while the sample thread
        /// cleans up.
        /// </summary>
        public void OnSampleEndorClockStop()
        {
            if (_currentSample == null)
                return;
     
            this.TraceEngineInfos("at OnSampleEndorClockStop");
            
            if (_currentSample.State == SampleState.Preparing)
            {
                this._logger.LogMessage(EAuditLevel.Error, Message.ERROR_OnSampleEndDuringPrepareDeviceRun);
                this.AbortRun();

            }
        }

    }

}

/*
 * Drives a sample sequence across the instrument's device controls in a fixed order.
 * ScheduleSequence stores the samples and links overlapping injections, and
 * PerformPreSequencePhase prepares every device. ExecuteSequence hands one sample per call to the
 * sample engine. CheckEndAndPerformAfterProcess closes full-sequence mode when the samples run out
 * or the run aborts, and PerformPostSequencePhase finalises the devices and clears the state. The
 * mode fixed at construction decides how samples are linked, whether all are locked at once, and
 * whether Change is allowed while executing. Abort and StopWaiting end the polling loops.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.CMDriver.Resources;
using System.Text;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class Sequence
    {
        private readonly DriverLogger _logger;
        private readonly ICMControlEngineSampleSequence _deviceControlSequence;
        private readonly SampleEngine _sampleEngine;
        private readonly SequenceProcessModes _sequenceProcessModes;
        /// <summary>
        /// _sampleList is null until ScheduleSequence runs and again after Clear.
        /// _currentSampleIndex is the index of the next sample ExecuteSequence will start.
        /// </summary>
        private List<SampleEntry> _sampleList;
        private int _currentSampleIndex;
        private SequenceState _state;
        private ICMDeviceRunCondition _runCondition;
        private ISequencePreflight _sequencePreflight;
        private bool _busy;
        /// <summary>
        /// Set by Abort and polled by the pre- and post-sequence wait loops. Only
        /// PerformPreSequencePhase resets it, so a flag left over from an earlier abort makes the
        /// post-sequence loops return on their first pass.
        /// </summary>
        private bool _aborted;
        private static readonly int THREAD_SLEEP_TIME_INITIALIZE_SEQUENCE = 100;
        /// <summary>
        /// Cleared by StopWaiting to end WaitReadyToFullSequence early, which then returns true.
        /// </summary>
        private bool _waitForReadyToStartFullSequence;
        private readonly int COEFFICIENT_MILI = 1000;
        private readonly int THREAD_SLEEP_TIME_DEVICE_INITIALIZED = 100;


        public Sequence(string instrumentName, ICMControlEngineSampleSequence deviceControlSequence, SampleEngine sampleEngine, SequenceProcessInfo sequenceProcessInfo, ICMDeviceRunCondition runCondition)
        {
            _runCondition = runCondition;

            _logger = new DriverLogger(this, instrumentName, deviceControlSequence.CreateLoggingAction());
            
            _deviceControlSequence = deviceControlSequence;
            _sampleEngine = sampleEngine;
            _sequenceProcessModes = this.GetSequenceProcessMode(sequenceProcessInfo);
        }

        /// <summary>
        /// Full-sequence download wins when both flags are set. With neither flag set, samples run
        /// one after another with no overlap.
        /// </summary>
        private SequenceProcessModes GetSequenceProcessMode(SequenceProcessInfo sequenceProcessInfo)
        {
            if (sequenceProcessInfo.FullSequenceDownloadEnabled == true)
            {
                return SequenceProcessModes.FullSequenceDownload;
            }

            if (sequenceProcessInfo.OverlapEnabled == true)
            {
                return SequenceProcessModes.NextSampleOverlap;
            }

            return SequenceProcessModes.NormalSequence;
        }

        public void Clear()
        {
            _sampleList = null;
            _sequencePreflight = null;
            _state = SequenceState.None;
            _currentSampleIndex = 0;
        }

        /// <summary>
        /// Linking and locking happen before _sampleList is replaced. LockAllSamples uses the
        /// preflight's own sample count, not this list.
        /// </summary>
        public void ScheduleSequence(ISequencePreflight sequencePreflight, List<SampleEntry> sampleList)
        {
            _sequencePreflight = sequencePreflight;
            this.SetNextInjections(sampleList);
            _state = SequenceState.Scheduled;

            if (this._sequenceProcessModes == SequenceProcessModes.FullSequenceDownload)
            {
                this.LockAllSamples();
            }
            _currentSampleIndex = 0;
            _sampleList = sampleList;       
        }

        /// <summary>
        /// Walks the list in order, flagging each entry that may overlap and linking the previous
        /// entry's injection to it. In full-sequence mode every entry, including the first, is
        /// flagged; in overlap mode the first never is; in normal mode nothing changes. Entries are
        /// modified in place, so passing a GetRange copy still alters the shared entries.
        /// </summary>
        private void SetNextInjections(List<SampleEntry> sampleList)
        {
            SampleEntry previousEntry = null;

            foreach (SampleEntry currentEntry in sampleList)
            {
                if (this.CanOverlap(this._sequenceProcessModes, previousEntry, currentEntry))
                {
                    if (previousEntry != null)
                    {
                        previousEntry.SetNextInjection(currentEntry);
                    }
                    currentEntry.EnableOverlapInjection = true;
                }
                previousEntry = currentEntry;
            }
        }

        private bool CanOverlap(SequenceProcessModes sequenceProcessMode, SampleEntry previousEntry, SampleEntry currentEntry)
        {
            if (sequenceProcessMode == SequenceProcessModes.NormalSequence)
            {
                return false;
            }
            if(sequenceProcessMode == SequenceProcessModes.FullSequenceDownload)
            {
                return true;
            }

            if (previousEntry == null)
            {
                return false;
            }

            // In next-sample overlap mode, the decision rests on the previous sample's system
            // method accepting the current one.
            if (previousEntry.SystemMethodInfo.CanOverlap(currentEntry.SystemMethodInfo) == false)
            {
                return false;
            }

            return true;
        }

        public bool Busy => _busy;

        public void Abort()
        {
            _aborted = true;
        }

        /// <summary>
        /// Only NotImplementedException is caught here; any other exception leaves before _busy is
        /// reset. _state becomes Executing even when PerformPreSequence returned early on abort.
        /// </summary>
        public void PerformPreSequencePhase()
        {
            _aborted = false;
            _busy = true;
            try
            {
                _state = SequenceState.PreSequence;
                this.PerformPreSequence();
                _state = SequenceState.Executing;
            }
            catch (NotImplementedException ex)
            {
                _logger.LogMessage(EAuditLevel.Error, ex.Message, ex);
            }
            _busy = false;
        }

        private void PerformPreSequence()
        {
            _logger.Trace("start pre-sequence phase.");

            // With no device list, the phase ends at once.
            if (_deviceControlSequence.DeviceControlSequenceList == null)
            {
                return;
            }

            // Every device is told to initialise before any is polled, and the phase is started
            // only after all of them report initialised, so no device starts the phase before the
            // others are ready.
            _deviceControlSequence.DeviceControlSequenceList.ForEach(one => {
                one.InitializeDeviceForPreSequencePhase();
            });

            _logger.Trace("Waiting for initializing device for pre-sequence phase...");
            // Any(!...) keeps waiting while any device is not ready, so the loop ends only when
            // every device reports initialized.
            while (_deviceControlSequence.DeviceControlSequenceList.Any(one => !one.IsDeviceInitializedForPreSequencePhase()))
            {
                if (_aborted)
                {
                    _logger.LogMessage(EAuditLevel.Error, "Sequence run is aborted while pre sequence phase.");
                    return;
                }
                // The loop polls every 100 ms with no time limit; it ends only when all devices
                // finish or Abort is called.
                System.Threading.Thread.Sleep(THREAD_SLEEP_TIME_INITIALIZE_SEQUENCE);
            }

            _deviceControlSequence.DeviceControlSequenceList.ForEach(one => {
                one.PerformPreSequencePhase();
            });
            _logger.Trace("Waiting for completing pre-sequence phase...");
            // Likewise ends only once every device reports the pre-sequence phase complete.
            while (_deviceControlSequence.DeviceControlSequenceList.Any(one => !one.IsPreSequencePhaseComplete()))
            {
                if (_aborted)
                {
                    _logger.LogMessage(EAuditLevel.Error, "Sequence run is aborted while pre sequence phase.");
                    return;
                }
                System.Threading.Thread.Sleep(THREAD_SLEEP_TIME_INITIALIZE_SEQUENCE);
            }
        }

        private bool WaitReadyToFullSequence()
        {
            // Setting the flag here means a StopWaiting call made before this method runs has no
            // effect.
            this._waitForReadyToStartFullSequence = true;

            var deviceControlSequence = this._deviceControlSequence as ICMControlEngineSampleFullSequence;
            if (deviceControlSequence == null)
            {
                return false;
            }

            // Both limits are counted in 100 ms passes. A timeout of 30 s gives 30 * 1000 / 100 =
            // 300 passes, and a download wait value of 500 gives a loopMax of 5.
            var fullSequenceModeTimeout = deviceControlSequence.GetTimeoutTimeSec() * COEFFICIENT_MILI / THREAD_SLEEP_TIME_DEVICE_INITIALIZED;
            var loopMax = (deviceControlSequence.GetWaitTimeToCanDownloadSequence() / THREAD_SLEEP_TIME_DEVICE_INITIALIZED);
            int i = 0;
            // i stays 0 until CanDownloadSequence first returns true, then rises on every pass.
            // The loop ends loopMax passes after that first ready report, or on StopWaiting. It
            // returns false if the timeout counter, which drops on every pass from the start,
            // reaches 0. A loopMax of 0 skips the loop and returns true.
            while ((i < loopMax) && this._waitForReadyToStartFullSequence)
            {
                // The returned value of CanDownloadSequence of some device is temporarily false.
                // So the several times judgement is needed in order to judge complete with certainty.
                if (deviceControlSequence.CanDownloadSequence() || 0 < i)
                {
                    ++i;
                }
                //Finish wait if takes more time than the deviceControlSequence.GetTimeoutTimeSec() time
                // Decrement of fullSequenceModeTimeout and stop the waiting
                fullSequenceModeTimeout -= 1;
                if (0 >= fullSequenceModeTimeout)
                {
                    string logMessage = string.Format("Error starting full sequence run (returned false for more than {0} sec)", deviceControlSequence.GetTimeoutTimeSec());
                    this._logger.LogMessage(EAuditLevel.Error, logMessage);
                    this._logger.LogMessage(EAuditLevel.Error, Message.ERROR_FailedToDeviceInitializedForRun);
                    return false;
                }
                System.Threading.Thread.Sleep(THREAD_SLEEP_TIME_DEVICE_INITIALIZED);
            }

            _logger.Trace("Wait ready to start full sequence finished.");
            return true;
        }

        public void ExecuteSequence()
        {
            _logger.Trace("execute sequence.");

            try
            {
                this.TraceSequence("Before TriggerRun.");
                _logger.Trace("Start run sample in ExecuteSequence. SampleList Index = " + this._currentSampleIndex.ToString());

                // Only the first call in full-sequence mode waits for the devices and downloads
                // the whole list; later calls just pass on the next sample.
                if ((this._sequenceProcessModes == SequenceProcessModes.FullSequenceDownload) && (_currentSampleIndex == 0))
                {
                    var deviceControlSequence = this._deviceControlSequence as ICMControlEngineSampleFullSequence;
                    if (WaitReadyToFullSequence() == false)
                    {
                        // A failed wait returns without handing a sample to the engine, and
                        // _currentSampleIndex does not advance.
                        return;
                    }

                    if (deviceControlSequence != null)
                    {
                        _logger.Trace("Run samples in Full Sequence mode.");
                        
                        foreach (SampleEntry sampleEntry in this._sampleList)
                        {
                            // Each sample's method for this device is looked up by the device
                            // number and traced as XML before the download.
                            DeviceMethodInfo setMethodInfo = sampleEntry.SystemMethodInfo.DeviceMethodInfos[deviceControlSequence.GetDeviceNumber()];
                            _logger.Trace("<MethodInfoXML><MethodInfo>[Method in Downloaded sequence.][" + deviceControlSequence.GetDeviceNumber().ToString() + "]</MethodInfo><MethodXMLValue>" + setMethodInfo.MethodXml + "</MethodXMLValue></MethodInfoXML>");
                        }

                        deviceControlSequence.StartFullSequenceMode(_sampleList);
                    }
                }
                
                // The index advances only after the engine accepts the sample. An index past the
                // end of the list throws here, and the catch below logs it.
                _sampleEngine.SetRunSample(_sampleList[this._currentSampleIndex]);
                _currentSampleIndex++;
                this.TraceSequence("After TriggerRun.");
            }
            catch (Exception ex)
            {
                _logger.Trace("Run sample in sample engine is failed. SampleList Index = " + this._currentSampleIndex.ToString());
                _logger.LogMessage(EAuditLevel.Error, "Run sample in sample engine is failed.", ex);
            }
        }

        /// <summary>
        /// Unless the run is aborted, this returns while samples remain to be started or while no
        /// list is scheduled. The end of full-sequence mode is reported only in that mode, with the
        /// reason taken from isAborted.
        /// </summary>
        public void CheckEndAndPerformAfterProcess(bool isAborted)
        {
            if (isAborted == false)
            {
                if ((this._sampleList == null) || (this._currentSampleIndex < this._sampleList.Count()))
                {
                    return;
                }
            }

            if (this._sequenceProcessModes == SequenceProcessModes.FullSequenceDownload)
            {
                var deviceControlSequence = this._deviceControlSequence as ICMControlEngineSampleFullSequence;
                if (deviceControlSequence != null)
                {
                    var endReason = isAborted ? ESequenceEndReson.SequenceAborted : ESequenceEndReson.NormalCompletion;
                    deviceControlSequence.EndFullSequenceMode(endReason);
                }
            }
        }

        public void PerformPostSequencePhase()
        {
            try
            {
                _state = SequenceState.PostSequence;
                this.PerformPostSequence();
                // Clear runs even when PerformPostSequence returned early on abort, so the
                // sequence is reset whenever this phase completes without an exception.
                this.Clear();
                _state = SequenceState.Complete;
            }
            catch (NotImplementedException ex)
            {
                _logger.LogMessage(EAuditLevel.Error, ex.Message, ex);
            }
        }

        public bool CanChangeSequence()
        {
            // Returns false only while executing in full-sequence download mode.
            return (this._state != SequenceState.Executing) || (this._sequenceProcessModes != SequenceProcessModes.FullSequenceDownload);
        }

        private void PerformPostSequence()
        {
            _logger.Trace("start post-sequence phase.");

            if (_deviceControlSequence.DeviceControlSequenceList == null)
            {
                return;
            }

            _deviceControlSequence.DeviceControlSequenceList.ForEach(one => {
                one.InitializeDeviceForPostSequencePhase();
            });

            _logger.Trace("Waiting for initializing device for post-sequence phase...");
            while (_deviceControlSequence.DeviceControlSequenceList.Any(one => !one.IsDeviceInitializedForPostSequencePhase()))
            {
                if (_aborted)
                {
                    _logger.LogMessage(EAuditLevel.Error, "Sequence run is aborted while post sequence phase.");
                    return;
                }
                System.Threading.Thread.Sleep(THREAD_SLEEP_TIME_INITIALIZE_SEQUENCE);
            }

            _deviceControlSequence.DeviceControlSequenceList.ForEach(one => {
                one.PerformPostSequencePhase();
            });
            _logger.Trace("Waiting for completing post-sequence phase...");
            while (_deviceControlSequence.DeviceControlSequenceList.Any(one => !one.IsPostSequencePhaseComplete()))
            {
                if (_aborted)
                {
                    _logger.LogMessage(EAuditLevel.Error, "Sequence run is aborted while post sequence phase.");
                    return;
                }
                System.Threading.Thread.Sleep(THREAD_SLEEP_TIME_INITIALIZE_SEQUENCE);
            }
        }

        public void LockNextSample()
        {
            // Nothing is locked outside the executing state, past the end of the list, or when the
            // next sample's first injector has no following injection.
            if ((_sequencePreflight == null) || (_sampleList == null) || (_state != SequenceState.Executing))
            {
                return;
            }

            if (_sampleList.Count <= _currentSampleIndex)
            {
                return;
            }

            SampleEntry entry = _sampleList[_currentSampleIndex];
            // if the last injection, LastPreparingIndex isn't set.
            if (entry.InjectionInfo.Injectors[0].NextInjection == null)
            {
                return;
            }

            // Moves the preflight's LastPreparingIndex to one past RunningIndex; for example,
            // running index 3 sets it to 4.
            _sequencePreflight.LastPreparingIndex = _sequencePreflight.RunningIndex + 1;             
        }

        private void LockAllSamples()
        {
            if (_sequencePreflight == null)
            {
                return;
            }

            // Locks up to the last sample: with 5 preflight samples, LastPreparingIndex becomes 4.
            _sequencePreflight.LastPreparingIndex = _sequencePreflight.Samples.Count - 1;
        }

        /// <summary>
        /// Locking runs before the list changes. ChangeSamples reads _sampleList, so it expects a
        /// list already scheduled.
        /// </summary>
        public void Change(ISequencePreflight sequencePreflight, List<SampleEntry> newSampleList, int nextNumber)
        {
            _sequencePreflight = sequencePreflight;
            if (this._sequenceProcessModes == SequenceProcessModes.FullSequenceDownload)
            {
                this.LockAllSamples();
            }
            this.ChangeSamples(newSampleList, nextNumber);
        }

        private void ChangeSamples(List<SampleEntry> newSampleList, int startSequenceNumber)
        {
            _logger.Trace(string.Format("Change method is called. count of old samples is {0}", _sampleList.Count));

            // startIndx is the first entry numbered at or after nextNumber, or -1 if there is
            // none. For numbers 1, 2, 3, 4 and nextNumber 3, startIndx is 2 and linkIndx is 1.
            // Entries 3 and 4 are removed, sample 2's links are cleared, the new samples are
            // appended, and linking is redone from sample 2 on. With no match, nothing is removed
            // and linking restarts from the last old entry. A match at index 0 clamps linkIndx to
            // 0 and replaces the whole list.
            int startIndx = _sampleList.FindIndex(m=> startSequenceNumber <= m.Number);
            int linkIndx = Math.Max((-1 < startIndx ? startIndx : _sampleList.Count) - 1, 0);

            // The list is rewritten under a lock on this instance; the logging loop after it reads
            // the list outside the lock.
            lock (this)
            {
                if (-1 < startIndx)
                {
                    _logger.Trace(string.Format("SampleList.RemoveRange(startIndx = {0}, count = {1}", startIndx, _sampleList.Count - startIndx));
                    _sampleList.RemoveRange(startIndx, _sampleList.Count - startIndx);
                }
                if (0 < startIndx)
                {
                    // The kept entry's link to a removed sample is cleared; SetNextInjections
                    // links it again when it can overlap with the first new sample.
                    foreach (var injector in _sampleList[startIndx - 1].InjectionInfo.Injectors)
                    {
                        injector.NextInjection = null;
                    }
                }
                _sampleList.AddRange(newSampleList);
                this.SetNextInjections(_sampleList.GetRange(linkIndx, _sampleList.Count - linkIndx));
                _logger.Trace("new sample list has added.");
            }

            _logger.Trace(string.Format("finished Change method, count of new samples is {0}", _sampleList.Count));
            foreach (SampleEntry sample in _sampleList)
            {
                _logger.Trace(string.Format("entry's sample ID[{0}] = {1}", sample.Number, sample.ID));
            }
        }


        private void TraceWithSampleID(SampleEntry sample, string message)
        {
            if ((sample == null) || string.IsNullOrEmpty(sample.ID))
            {
                _logger.Trace(message + " sample is null or sample.Sample.ID is null or empty. ");
                return;
            }

             _logger.Trace(message + " sample.Sample.ID = " + sample.ID);
        }

        /// <summary>
        /// Trace of sequence information
        /// </summary>
        /// <param name="message"></param>
        private void TraceSequence(string message)
        {
            // Builds a single multi-line trace entry with the index and the sample engine's thread
            // state, plus the state and sample count when a list is scheduled.
            var s = new StringBuilder();
           
            s.AppendLine(message);
            s.AppendLine("-------Start: Sequence Engine Info------");
            s.AppendLine(string.Format("Current sample index: {0}", _currentSampleIndex));
            s.AppendLine(string.Format("Current sample index: {0}", _sampleEngine.ThreadState));

            if (this._sampleList == null)
            {
                s.AppendLine("Current sequence is null");                
            }
            else
            {
                s.AppendLine("Start: Current sequence Info");
                s.AppendLine(string.Format("Sequence State: {0}", _state));
                s.AppendLine(string.Format("Count of samples: {0}", _sampleList.Count));
                s.AppendLine("End: Current sequence Info");
            }

            s.AppendLine("-------End: Sequence Engine Info------");

            _logger.Trace(s.ToString());
        }

        /// <summary>
        /// True only in overlap mode when a sample exists after the current index and
        /// SetNextInjections flagged it for overlap. With 4 samples, index 2 checks entry 3, and
        /// index 3 gives false.
        /// </summary>
        public bool IsInNextSampleOverlapAndCan()
        {
            return (this._sequenceProcessModes == SequenceProcessModes.NextSampleOverlap) &&
                   (this._currentSampleIndex < (this._sampleList.Count() - 1)) &&
                   (this._sampleList[this._currentSampleIndex + 1].EnableOverlapInjection == true);
        }

        public void StopWaiting()
        {
            this._waitForReadyToStartFullSequence = false;
            this._logger.Trace("Stop to wait for ready to start fullsequence.");
        }
    }
}

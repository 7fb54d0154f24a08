/*
 * Drives one sample sequence for a set of device controls: ScheduleSequence stores the sample list
 * and links neighbouring samples for overlapped injection, PerformPreSequencePhase prepares every
 * device, ExecuteSequence hands the samples one at a time to the SampleEngine, and
 * PerformPostSequencePhase finishes the devices and resets the object. These calls share _state,
 * _sampleList and _currentSampleIndex, so they expect that order. Change can replace the tail of
 * the list while the sequence runs. The pre and post phases poll the devices on the caller's
 * thread, and Abort only sets a flag that those polls check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    public class Sequence
    {
        /// <summary>
        /// Polling interval in milliseconds for every device wait in the pre and post sequence
        /// phases.
        /// </summary>
        private static readonly int THREAD_SLEEP_TIME_INITIALIZE_SEQUENCE = 100;
        /// <summary>
        /// Extra pause in milliseconds at the end of a post-sequence phase that was not aborted.
        /// </summary>
        private static readonly int ADDITIONAL_WAIT_BETWEEN_POST_AND_PRE = 2000;
        private readonly DriverLogger _logger;
        private readonly ICMControlEngineSampleSequence _deviceControlSequence;   // device control class
        private readonly SampleEngine _sampleEngine;
        /// <summary>
        /// Fixed in the constructor; it decides whether samples are linked for overlap and whether
        /// all samples are locked at once.
        /// </summary>
        private readonly SequenceProcessModes _sequenceProcessModes;
        /// <summary>
        /// Null until ScheduleSequence and again after Clear.
        /// </summary>
        private List<SampleEntry> _sampleList;
        private int _currentSampleIndex;    // index of current sample entry in _sampleList
        private SequenceState _state;
        /// <summary>
        /// Preflight whose LastPreparingIndex is moved by LockNextSample and LockAllSamples.
        /// </summary>
        private ISequencePreflight _sequencePreflight;

        private bool _busy;  // true while the pre-sequence phase is running
        private bool _aborted;  // set to true by Abort; checked while waiting in the pre and post sequence phases

        public Sequence(
            string instrumentName,
            ICMControlEngineSampleSequence deviceControlSequence,
            SampleEngine sampleEngine,
            SequenceProcessInfo sequenceProcessInfo)
        {
            _logger = new DriverLogger(this, instrumentName, deviceControlSequence.CreateLoggingAction());
            _deviceControlSequence = deviceControlSequence;
            _sampleEngine = sampleEngine;

            _sequenceProcessModes = GetSequenceProcessMode(sequenceProcessInfo);
        }

        /// <summary>
        /// Full sequence download takes precedence over overlap: with both flags set the result is
        /// FullSequenceDownload, and with neither flag set it is NormalSequence.
        /// </summary>
        private SequenceProcessModes GetSequenceProcessMode(SequenceProcessInfo sequenceProcessInfo)
        {
            if (sequenceProcessInfo.FullSequenceDownloadEnabled)
            {
                return SequenceProcessModes.FullSequenceDownload;
            }
            else if(sequenceProcessInfo.OverlapEnabled)
            {
                return SequenceProcessModes.NextSampleOverlap;
            }
            else
            {
                return SequenceProcessModes.NormalSequence;
            }
        }

        /// <summary>
        /// PerformPostSequencePhase calls this before it sets Complete, so after a normal run the
        /// list is gone but the state reads Complete.
        /// </summary>
        public void Clear()
        {
            _sampleList = null;
            _sequencePreflight = null;
            _state = SequenceState.None;
            _currentSampleIndex = 0;
        }

        /// <summary>
        /// The preflight is stored before LockAllSamples, which reads it. The entries are linked
        /// before the list becomes current, and the index restarts at 0.
        /// </summary>
        public void ScheduleSequence(ISequencePreflight sequencePreflight, List<SampleEntry> sampleList)
        {
            _sequencePreflight = sequencePreflight;
            SetNextInjections(sampleList);

            _state = SequenceState.Scheduled;

            if(_sequenceProcessModes == SequenceProcessModes.FullSequenceDownload)
            {
                LockAllSamples();
            }

            _currentSampleIndex = 0;
            _sampleList = sampleList;
        }

        /// <summary>
        /// Walks the list once and links each entry to its successor when CanOverlap allows it. For
        /// example, with entries A, B and C where only A and B can overlap, A gets B as its next
        /// injection and B gets EnableOverlapInjection, while C stays unlinked. Entries that are
        /// not linked are left as they are.
        /// </summary>
        private void SetNextInjections(List<SampleEntry> sampleList)
        {
            SampleEntry previousEntry = null;
            foreach (var currentEntry in sampleList)
            {
                if (CanOverlap(_sequenceProcessModes, previousEntry, currentEntry))
                {
                    previousEntry.SetNextInjection(currentEntry);
                    currentEntry.EnableOverlapInjection = true;
                }

                previousEntry = currentEntry;
            }
        }

        /// <summary>
        /// Overlap is off only in NormalSequence. In NextSampleOverlap and FullSequenceDownload the
        /// system method info of the two entries decides. The first entry of a list has no
        /// predecessor, so it gives false.
        /// </summary>
        private bool CanOverlap(SequenceProcessModes sequenceProcessMode, SampleEntry previousEntry, SampleEntry currentEntry)
        {
            if(sequenceProcessMode == SequenceProcessModes.NormalSequence)
            {
                return false;
            }

            if(previousEntry == null)
            {
                return false;
            }

            return previousEntry.SystemMethodInfo.CanOverlap(currentEntry.SystemMethodInfo);
        }

        public bool Busy
        {
            get { return _busy; }
        }

        /// <summary>
        /// A running phase sees the flag at its next poll and returns without waiting for the
        /// remaining devices.
        /// </summary>
        public void Abort()
        {
            _aborted = true;
        }

        // performs the pre-sequence phase and moves the sequence to the executing state
        public void PerformPreSequencePhase()
        {
            // Resetting the flag here discards any Abort sent before the phase starts. Nothing
            // else clears it, so an Abort during the run also ends the post-sequence waits.
            _aborted = false;	// constructor leaves _aborted uninitialized
            _busy = true;

            try
            {
                _state = SequenceState.PreSequence;

                PerformPreSequence();

                // This line is also reached when PerformPreSequence returns early on abort, so an
                // aborted pre phase still moves the state to Executing. Only an exception leaves
                // the state at PreSequence.
                _state = SequenceState.Executing;
            }
            catch (Exception ex)
            {
                _logger.LogMessage(EAuditLevel.Error, Resources.Message.ERROR_Fatal, ex);
            }

            // _busy is cleared after the catch, so it returns to false even when the phase failed.
            _busy = false;
        }
        /// <summary>
        /// Works in two steps for every device. First it initializes all devices and waits until
        /// each one reports initialized. Then it starts the pre-sequence phase on all of them and
        /// waits until each one reports complete. A null device list skips both steps, and an empty
        /// list passes both waits at once.
        /// </summary>
        private void PerformPreSequence()
        {
            _logger.Trace("start pre-sequence phase.");
            if (_deviceControlSequence.DeviceControlSequenceList == null)
            {
                return;
            }

            // Every device is started before polling begins, so the devices initialize side by
            // side rather than one after another.
            _deviceControlSequence.DeviceControlSequenceList.ForEach(one => one.InitializeDeviceForPreSequencePhase());

            _logger.Trace("Waiting for initializing device for pre-sequence phase...");
            while (_deviceControlSequence.DeviceControlSequenceList.Any(one => !one.IsDeviceInitializedForPreSequencePhase()))
            {
                if (_aborted)
                {
                    _logger.LogMessage(EAuditLevel.Message, "Sequence run is aborted while pre sequence phase.");
                    return;
                }
                Thread.Sleep(THREAD_SLEEP_TIME_INITIALIZE_SEQUENCE);
            }

            _deviceControlSequence.DeviceControlSequenceList.ForEach(one => one.PerformPreSequencePhase());

            _logger.Trace("Waiting for completing pre-sequence phase...");
            while (_deviceControlSequence.DeviceControlSequenceList.Any(one => !one.IsPreSequencePhaseComplete()))
            {
                if (_aborted)
                {
                    _logger.LogMessage(EAuditLevel.Message, "Sequence run is aborted while pre sequence phase.");
                    return;
                }
                Thread.Sleep(THREAD_SLEEP_TIME_INITIALIZE_SEQUENCE);
            }
        }

        // starts the run of the current sample
        public void ExecuteSequence()
        {
            _logger.Trace("execute sequence.");
            TraceSequence("Before TriggerRun.");

            _logger.Trace("Start run sample in ExecuteSequence. SampleList Index = " + _currentSampleIndex.ToString());
            // There is no bounds check here: the caller must keep _sampleList non-null and
            // _currentSampleIndex below its count, or the list indexer throws. After the
            // increment, the index names the next sample to run, which is the entry LockNextSample
            // inspects.
            _sampleEngine.SetRunSample(_sampleList[_currentSampleIndex]);
            _currentSampleIndex++;

            TraceSequence("After TriggerRun.");
        }

        // performs the post-sequence phase and ends the sequence execution
        public void PerformPostSequencePhase()
        {
            try
            {
                // Clear runs only after the devices have finished. An exception in either call is
                // logged and skips Clear, which leaves the state at PostSequence.
                _state = SequenceState.PostSequence;
                PerformPostSequence();
                Clear();
                _state = SequenceState.Complete;
            }
            catch (Exception ex)
            {
                _logger.LogMessage(EAuditLevel.Error, Resources.Message.ERROR_Fatal, ex);
            }
        }

        /// <summary>
        /// Uses the same two-step wait as PerformPreSequence, but for the post phase. The 2000 ms
        /// pause at the end is reached only when both waits finish without an abort.
        /// </summary>
        private void PerformPostSequence()
        {
            _logger.Trace("start post-sequence phase.");
            if (_deviceControlSequence.DeviceControlSequenceList == null)
            {
                return;
            }

            _deviceControlSequence.DeviceControlSequenceList.ForEach(one => one.InitializeDeviceForPostSequencePhase());

            _logger.Trace("Waiting for initializing device for post-sequence phase...");
            while (_deviceControlSequence.DeviceControlSequenceList.Any(one => !one.IsDeviceInitializedForPostSequencePhase()))
            {
                if (_aborted)
                {
                    _logger.LogMessage(EAuditLevel.Message, "Sequence run is aborted while post sequence phase.");
                    return;
                }
                Thread.Sleep(THREAD_SLEEP_TIME_INITIALIZE_SEQUENCE);
            }

            _deviceControlSequence.DeviceControlSequenceList.ForEach(one => one.PerformPostSequencePhase());

            _logger.Trace("Waiting for completing post-sequence phase...");
            while (_deviceControlSequence.DeviceControlSequenceList.Any(one => !one.IsPostSequencePhaseComplete()))
            {
                if (_aborted)
                {
                    _logger.LogMessage(EAuditLevel.Message, "Sequence run is aborted while post sequence phase.");
                    return;
                }
                Thread.Sleep(THREAD_SLEEP_TIME_INITIALIZE_SEQUENCE);
            }

            Thread.Sleep(ADDITIONAL_WAIT_BETWEEN_POST_AND_PRE);
        }

        /// <summary>
        /// When the entry at _currentSampleIndex, the next one to run, has a next injection on its
        /// first injector, this lets the preflight prepare one sample past the running one. For
        /// example, RunningIndex 3 gives LastPreparingIndex 4. It does nothing before scheduling,
        /// outside the Executing state, or once every entry has been started.
        /// </summary>
        public void LockNextSample()
        {  
            if (_sequencePreflight == null || _sampleList == null || _state != SequenceState.Executing)
            {
                return;
            }

            if (_sampleList.Count <= _currentSampleIndex)
            {
                return;
            }

            // Assumes every entry has at least one injector.
            if (_sampleList[_currentSampleIndex].InjectionInfo.Injectors[0].NextInjection == null)
            {
                return ;
            }

            _sequencePreflight.LastPreparingIndex = _sequencePreflight.RunningIndex + 1;
        }

        /// <summary>
        /// Lets the preflight prepare every sample: with 5 samples LastPreparingIndex becomes 4,
        /// and with none it becomes -1.
        /// </summary>
        private void LockAllSamples()
        {
            if(_sequencePreflight == null)
            {
                return;
            }

            _sequencePreflight.LastPreparingIndex = _sequencePreflight.Samples.Count - 1;
        }

        /// <summary>
        /// The preflight is stored first because LockAllSamples reads it. Unlike ScheduleSequence,
        /// this keeps the existing list and _currentSampleIndex and replaces only the tail that
        /// starts at nextNumber.
        /// </summary>
        public void Change(ISequencePreflight sequencePreflight, List<SampleEntry> newSampleList, int nextNumber)
        {
            _sequencePreflight = sequencePreflight;

            if (_sequenceProcessModes == SequenceProcessModes.FullSequenceDownload)
            {
                LockAllSamples();
            }

            ChangeSamples(newSampleList, nextNumber);
        }

        /// <summary>
        /// Needs a scheduled list, because _sampleList.Count is read at once. It drops every entry
        /// from the first one whose Number is at least startSequenceNumber to the end, then appends
        /// the new entries. For example, with numbers 1, 2, 3, 4 and a start of 3 the index is 2,
        /// so 3 and 4 are removed and the new entries follow 2. If no entry matches (index -1),
        /// nothing is removed and the new entries are appended.
        /// </summary>
        private void ChangeSamples(List<SampleEntry> newSampleList, int startSequenceNumber)
        {
            _logger.Trace(string.Format("Change method is called. count of old samples is {0}", _sampleList.Count));

            // The new entries are linked among themselves before they join the shared list.
            SetNextInjections(newSampleList);

            var startindex = _sampleList.FindIndex(m => startSequenceNumber <= m.Number);

            // Only the removal, the relinking and the append run under this lock; the FindIndex
            // before it and the trace loop after it run outside it.
            lock (this)
            {
                if (-1 < startindex)
                {
                    _logger.Trace(string.Format("SampleList.RemoveRange(startIndx = {0}, count = {1}", startindex, _sampleList.Count - startindex));
                    _sampleList.RemoveRange(startindex, _sampleList.Count - startindex);
                }

                var lastKeptEntry = _sampleList.LastOrDefault();
                var firstNewEntry = newSampleList.FirstOrDefault();
                // Joins the kept list to the new one by the same overlap rule as
                // SetNextInjections. Otherwise the old link of the last kept entry is dropped, but
                // only when entries were removed behind it. With startindex 0 nothing is kept, and
                // with -1 nothing was removed, so the link stays.
                if (lastKeptEntry != null && firstNewEntry != null && CanOverlap(_sequenceProcessModes, lastKeptEntry, firstNewEntry))
                {
                    lastKeptEntry.SetNextInjection(firstNewEntry);
                    firstNewEntry.EnableOverlapInjection = true;
                }
                else if (lastKeptEntry != null && 0 < startindex)
                {
                    // SetNextInjection needs an entry, so the link to the removed sample is
                    // cleared on the injectors themselves.
                    foreach (var injector in lastKeptEntry.InjectionInfo.Injectors)
                    {
                        injector.NextInjection = null;
                    }
                }

                _sampleList.AddRange(newSampleList);

                _logger.Trace("new sample list has added.");
            }

            _logger.Trace(string.Format("finished Change method, count of new samples is {0}", _sampleList.Count));

            foreach (var one in _sampleList)
            {
                _logger.Trace(string.Format("entry's sample ID[{0}] = {1}", one.Number, one.ID));
            }

        }
        /// <summary>
        /// Appends the sample's ID to the message, or a fixed note when the sample or its ID is
        /// missing.
        /// </summary>
        private void TraceWithSampleID(SampleEntry sample, string message)
        {
            if (sample == null || string.IsNullOrEmpty(sample.ID))
            {
                _logger.Trace(message + " sample is null or sample.Sample.ID is null or empty. ");
                return;
            }

            _logger.Trace(message + " sample.Sample.ID = " + sample.ID);
        }

        /// <summary>
        /// Writes the index, the sample engine thread state and, when a list exists, the state and
        /// sample count into one multi-line trace entry.
        /// </summary>
        private void TraceSequence(string message)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(message);
            sb.AppendLine("-------Start: Sequence Engine Info------");
            sb.AppendLine(string.Format("Current sample index: {0}", _currentSampleIndex));
            sb.AppendLine(string.Format("Sample engine thread state: {0}", _sampleEngine.ThreadState));

            if (_sampleList == null)
            {
                sb.AppendLine("Current sequence is null");
            }
            else
            {
                sb.AppendLine("Start: Current sequence Info");
                sb.AppendLine(string.Format("Sequence State: {0}", _state));
                sb.AppendLine(string.Format("Count of samples: {0}", _sampleList.Count));
                sb.AppendLine("End: Current sequence Info");
            }
            sb.AppendLine("-------End: Sequence Engine Info------");
            _logger.Trace(sb.ToString());
        }
    }
}

/*
 * Coordinates sequence runs for one or more instruments. It keeps one SampleEntries list and one
 * ISequenceLockControl per instrument ID. Pre- and post-sequence phases are run on the device
 * control sequence by polling for completion until done or aborted. ExecuteSequence hands samples
 * to a SampleEngine one at a time and pairs the entries of simultaneous runs.
 * CheckEndAndPerformAfterProcess ends the device sequence once no samples remain or the run is
 * aborted. The state field moves from Scheduled through PreSequence, Executing and PostSequence to
 * Complete, and CanChangeSequence reads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.ChromeleonGCDriver.Configuration;
using Calvetix.UniversalControl.AutoConfigControlInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using System.Threading;

namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    public class Sequence
    {
        /// <summary>
        /// Polling interval of the phase wait loops, in milliseconds, as taken by Thread.Sleep.
        /// </summary>
        private readonly int THREAD_SLEEP_TIME_INITIALIZE_SEQUENCE = 100;

        private readonly DriverLogger _logger;

        private readonly IControlEngineSequence _deviceControlSequence;

        /// <summary>
        /// Holds at most one entry per instrument, because ScheduleSequence removes the old entry
        /// before adding a new one.
        /// </summary>
        private List<SampleEntries> _sampleEntries = new List<SampleEntries>();

        private List<ISequenceLockControl> _systemSequenceList = new List<ISequenceLockControl>();

        /// <summary>
        /// First entry of a simultaneous pair, held until the next ExecuteSequence call merges it
        /// into its own entry.
        /// </summary>
        private SampleEntry _simultaneousOneSideEntry = null;

        private SequenceState _state;

        /// <summary>
        /// True only while PerformPreSequencePhase is running.
        /// </summary>
        private bool _busy;

        /// <summary>
        /// Set by Abort and reset only when the pre-sequence phase starts, so an earlier abort also
        /// ends the post-sequence wait loops at once.
        /// </summary>
        private bool _aborted;

        public Sequence(IControlEngineSequence deviceControlSequence, DriverLogger logger)
        {          
            _logger = logger;
            _deviceControlSequence = deviceControlSequence;
        }

        public void Clear()
        {
            _sampleEntries.Clear(); 
            _systemSequenceList.Clear();

            _state = SequenceState.None;
        }
        
        public void Clear(string instrumentID)
        {
            // Removes only this instrument's samples and lock control; other instruments keep
            // theirs.
            _sampleEntries.RemoveAll(one => one.IsThis(instrumentID));
            _systemSequenceList.RemoveAll(one => one.GetInstrumentID() == instrumentID);

            // The shared state is reset to None even though other instruments may still have
            // samples.
            _state = SequenceState.None;
        }

        public void ScheduleSequence(ISequenceLockControl systemSequence, List<SampleEntry> sampleList)
        {
            // Replaces this instrument's old lock control so that LockAllSamples below finds the
            // new one.
            _systemSequenceList.RemoveAll(one => one.GetInstrumentID() == systemSequence.GetInstrumentID());
            _systemSequenceList.Add(systemSequence);
            // Links consecutive overlapping injections before the samples are wrapped in
            // SampleEntries.
            SetNextInjections(sampleList);

            _state = SequenceState.Scheduled;

            string instrumentID = systemSequence.GetInstrumentID();
            _sampleEntries.RemoveAll(one => one.IsThis(instrumentID));

            SampleEntries samplesEntries = new SampleEntries(instrumentID, sampleList);
            if (samplesEntries.IsFullSequence())
            {
                // Runs after the lock control was added above; otherwise the lookup finds nothing
                // and no samples are locked.
                LockAllSamples(instrumentID);
            }
            _sampleEntries.Add(samplesEntries);
        }

        /// <summary>
        /// Links each entry to the next one only when the earlier method can overlap the later one.
        /// For example, with A, B, C where A can overlap B but B cannot overlap C, only A's
        /// injection gets a next injection (B's).
        /// </summary>
        private void SetNextInjections(List<SampleEntry> sampleList)
        {
            SampleEntry previous = null;
            foreach(SampleEntry current in sampleList)
            {
                if (previous == null)
                {
                    previous = current;
                    continue;
                }

                if (previous.SystemMethodInfo.CanOverlap(current.SystemMethodInfo))
                {
                    previous.SetNextInjection(current);
                }

                previous = current;
            }
        }

        public bool Busy
        {
            get { return _busy; }
        }

        public void Abort()
        {
            _aborted = true;
        }

        #region PreSequence

        /// <summary>
        /// State becomes Executing even when PerformPreSequence returns early on abort, because
        /// that path returns without throwing.
        /// </summary>
        public void PerformPreSequencePhase()
        {
            _aborted = false;
            _busy = true;
            try
            {
                _state = SequenceState.PreSequence;
                PerformPreSequence();
                _state = SequenceState.Executing;
            }
            catch (NotImplementedException nie)
            {
                _logger.LogMessage(EAuditLevel.Error, nie.Message, nie);
            }
            _busy = false;
        }

        /// <summary>
        /// Two steps, each waited for in turn: initialize the device, then run the phase. Each wait
        /// loop checks _aborted between polls.
        /// </summary>
        private void PerformPreSequence()
        {
            _logger.Trace("start pre-sequence phase.");

            _deviceControlSequence.InitializeDeviceForPreSequencePhase();

            _logger.Trace("Waiting for initializing device for pre-sequence phase...");
            while (!_deviceControlSequence.IsDeviceInitializedForPreSequencePhase())
            {
                if (_aborted)
                {
                    _logger.LogMessage(EAuditLevel.Error, "Sequence run is aborted while pre sequence phase.");
                    return;
                }
                Thread.Sleep(THREAD_SLEEP_TIME_INITIALIZE_SEQUENCE);
            }

            _deviceControlSequence.PerformPreSequencePhase();

            _logger.Trace("Waiting for completing pre-sequence phase...");
            while (!_deviceControlSequence.IsPreSequencePhaseComplete())
            {
                if (_aborted)
                {
                    _logger.LogMessage(EAuditLevel.Error, "Sequence run is aborted while pre sequence phase.");
                    return;
                }
                Thread.Sleep(THREAD_SLEEP_TIME_INITIALIZE_SEQUENCE);
            }
        }
        #endregion

        /// <summary>
        /// Finds the instrument's samples, starts the device sequence before the first sample of a
        /// full sequence, then takes the current sample and advances. Returns false when the
        /// instrument is unknown, the start fails, or an exception occurs.
        /// </summary>
        public bool ExecuteSequence(string instrumentID, SampleEngine sampleEngine, bool needToWait)
        {
            _logger.Trace("execute sequence.");

            try
            {
                SampleEntries sampleEntries = _sampleEntries.FirstOrDefault(one => one.IsThis(instrumentID));
                if (sampleEntries == null)
                {
                    _logger.LogMessage(EAuditLevel.Warning, instrumentID + " Not found sequence:");
                    return false;
                }

                if (sampleEntries.IsFullSequence() && sampleEntries.IsStart())
                {
                    bool isStarted = _deviceControlSequence.StartSequence(sampleEntries);
                    if (!isStarted)
                    {
                        _logger.LogMessage(EAuditLevel.Warning, instrumentID + " Failed to start sequence.");
                        return false;
                    }
                }

                SampleEntry entry = sampleEntries.GetCurent();
                // The sample is consumed before it is run, so a later failure does not retry it.
                sampleEntries.MoveOnToNext();

                // The entry is held back only when nothing is held yet. Once an entry is waiting,
                // needToWait is ignored and the held entry is merged into the current one.
                if (_simultaneousOneSideEntry == null)
                {
                    if (needToWait)
                    {
                        _simultaneousOneSideEntry = entry;
                        _logger.Trace(instrumentID + " Wait for the another method");
                        return true;
                    }
                }
                if (_simultaneousOneSideEntry != null)
                {
                    // For example: instrument A calls with needToWait and its entry A1 is held.
                    // Instrument B's next call merges A1 into B1, with A1's injectors first, and
                    // runs B1.
                    entry.Merge(_simultaneousOneSideEntry);
                    _simultaneousOneSideEntry = null;
                    _logger.Trace("Method informations was merged.");
                }

                sampleEngine.SetRunSample(entry);

                return true;
            }
            catch (Exception oe)
            {
                _logger.LogMessage(EAuditLevel.Error, "Run sample in sample engine is failed.", oe);
                return false;
            }
        }

        /// <summary>
        /// Without an abort, the device sequence ends only when at least one instrument is
        /// scheduled and none has samples left. With an empty list it does not end. An abort ends
        /// it at once.
        /// </summary>
        public void CheckEndAndPerformAfterProcess(bool isAborted)
        {
            if (!isAborted)
            {
                if (_sampleEntries.Count() == 0 ||
                    _sampleEntries.Exists(one => one.Remained()))
                {
                    return;
                }
            }
            _deviceControlSequence.EndSequence(isAborted);
        }

        public void ClearAfterSequence(string instrumentID)
        {
            Clear(instrumentID);
        }

        #region PostSequence

        /// <summary>
        /// Does not reset _aborted or _busy, so an abort that is still pending cuts this phase
        /// short.
        /// </summary>
        public void PerformPostSequencePhase()
        {
            try
            {
                _state = SequenceState.PostSequence;
                PerformPostSequence();
                _state = SequenceState.Complete;
            }
            catch (NotImplementedException nie)
            {
                _logger.LogMessage(EAuditLevel.Error, nie.Message, nie);
            }
        }

        #endregion

        #region Change Sequence

        /// <summary>
        /// While executing, changes are refused if any instrument, not only the caller's, has a
        /// full sequence.
        /// </summary>
        public bool CanChangeSequence()
        {
            if (_state == SequenceState.Executing)
            {
                return !_sampleEntries.Exists(one => one.IsFullSequence());
            }
            return true;
        }

        #endregion

        private void PerformPostSequence()
        {
            _logger.Trace("start post-sequence phase.");

            _deviceControlSequence.InitializeDeviceForPostSequencePhase();

            _logger.Trace("Waiting for initializing device for post-sequence phase...");
            while (!_deviceControlSequence.IsDeviceInitializedForPostSequencePhase())
            {
                if (_aborted)
                {
                    _logger.LogMessage(EAuditLevel.Error, "Sequence run is aborted while post sequence phase.");
                    return;
                }
                Thread.Sleep(THREAD_SLEEP_TIME_INITIALIZE_SEQUENCE);
            }

            _deviceControlSequence.PerformPostSequencePhase();

            _logger.Trace("Waiting for completing post-sequence phase...");
            while (!_deviceControlSequence.IsPostSequencePhaseComplete())
            {
                if (_aborted)
                {
                    _logger.LogMessage(EAuditLevel.Error, "Sequence run is aborted while post sequence phase.");
                    return;
                }
                Thread.Sleep(THREAD_SLEEP_TIME_INITIALIZE_SEQUENCE);
            }
        }

        /// <summary>
        /// Locks the next sample only when the current entry's method overlaps with the next
        /// injection and every injector already has a next injection linked by SetNextInjections.
        /// </summary>
        public void LockNextSample(string instrumentID)
        {
            ISequenceLockControl control = _systemSequenceList.FirstOrDefault(one => one.GetInstrumentID() == instrumentID);
            if (control == null)
            {
                return;
            }

            SampleEntries sampleEntries = _sampleEntries.FirstOrDefault(one => one.IsThis(instrumentID));
            if (sampleEntries == null || !sampleEntries.Remained())
            {
                return;
            }
            
            SampleEntry currentEntry = sampleEntries.GetCurent();
            if (currentEntry == null || !currentEntry.IsNextInjectionOverlap() || 
                currentEntry.InjectionInfo.Injectors.Any(one => one.NextInjection == null))
            {
                return;
            }

            control.LockNextSample();
        }

        private void LockAllSamples(string instrumentID)
        {
            ISequenceLockControl control = _systemSequenceList.FirstOrDefault(one => one.GetInstrumentID() == instrumentID);
            if (control == null)
            {
                return;
            }
            control.LockAllSamples();
        }

        /// <summary>
        /// Replaces the instrument's lock control, locks all its samples if any instrument's
        /// samples form a full sequence, and then swaps in the new samples from nextNumber on.
        /// </summary>
        public void Change(ISequenceLockControl systemSequence, List<SampleEntry> newSampleList, int nextNumber)
        {
            _systemSequenceList.RemoveAll(one => one.GetInstrumentID() == systemSequence.GetInstrumentID());
            _systemSequenceList.Add(systemSequence);

            string instrumentID = systemSequence.GetInstrumentID();

            if (_sampleEntries.Exists(one => one.IsFullSequence()))
            {
                LockAllSamples(instrumentID);
            }

            ChangeSamples(instrumentID, newSampleList, nextNumber);
        }

        //****change samples
        private void ChangeSamples(string instrumentID, List<SampleEntry> newSampleList, int startSequenceNumber)
        {
            //get old sample entries
            SampleEntries sampleEntries = _sampleEntries.FirstOrDefault(one => one.IsThis(instrumentID));
            // A change for an instrument that was never scheduled is only logged.
            if (sampleEntries == null)
            {
                _logger.LogMessage(EAuditLevel.Warning, "NOT found sequence: " + instrumentID);
                return;
            }

            _logger.Trace(string.Format("Change method is called. count of old samples is {0}", sampleEntries.TraceSequence()));

            //set nextInjection for injectors in new list
            SetNextInjections(newSampleList);

            //change samples
            sampleEntries.ChangeSamples(newSampleList, startSequenceNumber);
        }

        private void TraceWithSampleID(SampleEntry sample, string message)
        {
            if (sample == null || string.IsNullOrEmpty(sample.ID))
            {
                _logger.Trace(message + " sample is null or sample.Sample.ID is null or empty. ");
                return;
            }
            _logger.Trace(message + " sample.Sample.ID = " + sample.ID);
        }

        #region Release/ Stop Run Lock

        /// <summary>
        /// True when each instrument's next entry, where it has one, overlaps with the next
        /// injection. Instruments with no next entry do not block, and an empty sequence gives
        /// true.
        /// </summary>
        public bool IsInNextSampleOverlapAndCan()
        {
            foreach (SampleEntries sampleEntries in _sampleEntries)
            {
                SampleEntry sampleEntry = sampleEntries.GetNext();
                if (sampleEntry != null)
                {
                    SystemMethodInfo sysMethodInfo = sampleEntry.SystemMethodInfo;
                    if (!sysMethodInfo.IsNextInjectionOverlap())
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion
    }
}

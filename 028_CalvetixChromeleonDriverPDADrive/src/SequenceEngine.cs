/*
 * Drives one sequence of samples for the PDA driver. ScheduleSequence stores the sequence, links
 * its samples when overlap injection is enabled, and resets the sample index to zero.
 * ExecuteSequence then hands one sample per call to the SampleEngine and advances the index, so
 * callers walk the list by calling it repeatedly. The pre- and post-sequence phases each ask the
 * device control to initialize and poll until it reports ready. They then start the phase and poll
 * again until it reports complete, throwing a TimeoutException after about 60 seconds per wait.
 */
using System;
using System.Threading;
using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.InstrumentDomain;
using Calvetix.ChromeleonDriver.PDA.Driver.Resources;

namespace Calvetix.ChromeleonDriver.PDA.Driver
{
    internal class SequenceEngine
    {
        /// <summary>
        /// Milliseconds slept between polls of the device control. With the timeout below this
        /// gives 60 * 1000 / 100 = 600 polls per wait.
        /// </summary>
        private static readonly int THREAD_SLEEP_TIME_INITIALIZE_SEQUENCE = 100;
        /// <summary>
        /// Timeout in seconds for each wait, converted to milliseconds through COEFFICIENT_MILI.
        /// </summary>
        private static readonly int THREAD_TIMEOUT_PERFORM_SEQUENCE = 60;
        private static readonly int COEFFICIENT_MILI = 1000;
        private readonly IPDACMControl _control;
        private readonly SampleEngine _sampleEngine;
        private readonly DriverLogger _logger;
        /// <summary>
        /// Set by ScheduleSequence and read by ExecuteSequence. It is null before any scheduling
        /// and after ClearEngineState.
        /// </summary>
        private SequenceEntry _currentSequence;
        /// <summary>
        /// Index of the sample ExecuteSequence runs next. It is reset to zero by scheduling and
        /// clearing, and incremented after every run attempt.
        /// </summary>
        private int _currentSampleIndex;

        public SequenceEngine(string instrumentName, ICMDevice device, IPDACMControl control,
            SampleEngine sampleEngine)
        {
            // The logger audits through the device's IDevice view, so entries are attributed to
            // that device.
            _logger = new DriverLogger(this, instrumentName, new DeviceAuditActionBeforeLogging(device.AsIDevice()));
            _control = control;
            _sampleEngine = sampleEngine;
        }

        /// <summary>
        /// Resets only this engine's own fields; the sample engine and the sequence's samples are
        /// left untouched.
        /// </summary>
        public void ClearEngineState()
        {
            _currentSequence = null;
            _currentSampleIndex = 0;
        }

        /// <summary>
        /// Samples are linked before the sequence becomes current. Then its state is set to
        /// Scheduled and the index to zero, and the same object it was given is returned.
        /// </summary>
        public SequenceEntry ScheduleSequence(SequenceEntry sequenceEntry)
        {
            SetNextInjection(sequenceEntry);
            _currentSequence = sequenceEntry;
            _currentSequence.State = SequenceState.Scheduled;
            _currentSampleIndex = 0;
            return _currentSequence;
        }

        /// <summary>
        /// When the sequence allows overlap injection, each sample is pointed at the one after it,
        /// and every sample but the first is flagged. For samples A, B, C this gives A→B and B→C,
        /// with B and C flagged. With overlap off, nothing changes.
        /// </summary>
        private void SetNextInjection(SequenceEntry sequenceEntry)
        {
            SampleEntry prevSample = null;
            foreach (var sample in sequenceEntry.SampleList)
            {
                if (sequenceEntry.EnableOverlapInjection && prevSample != null)
                {
                    prevSample.SetNextInjection(sample);
                    sample.EnableOverlapInjection = true;
                }
                // prevSample advances on every pass, so each link joins only adjacent samples.
                prevSample = sample;
            }
        }

        #region PreSequence
        /// <summary>
        /// Only NotImplementedException is caught and logged, so a control without pre-sequence
        /// support is tolerated. A TimeoutException or any other failure still reaches the caller.
        /// </summary>
        internal void PerformPreSequencePhase()
        {
            try
            {
                PerformPreSequence();
            }
            catch (NotImplementedException e)
            {
                _logger.LogMessage(EAuditLevel.Error, e.Message, e);
            }
        }

        private void PerformPreSequence()
        {
            _logger.Trace("start pre-sequence phase.");
            _control.InitializeDeviceForPreSequencePhase();

            _logger.Trace("Waiting for initializing device for pre-sequence phase...");
            // The count is 60 * 1000 / 100 = 600. Because it is decremented before the test, the
            // wait throws on the 601st false result, after 600 sleeps of 100 ms, roughly 60
            // seconds.
            var count = THREAD_TIMEOUT_PERFORM_SEQUENCE * COEFFICIENT_MILI / THREAD_SLEEP_TIME_INITIALIZE_SEQUENCE;
            while (_control.IsDeviceInitializedForPreSequencePhase() == false)
            {
                count--;
                if (count < 0)
                {
                    var errorMessage = string.Format(
                        "Error initilizing device for pre-sequence phase.(IsDeviceInitializedForPreSequencePhase() returned false for more than {0} sec)",
                        THREAD_TIMEOUT_PERFORM_SEQUENCE);
                    var exception = new TimeoutException("Time out that waiting for initializing device for pre-sequence phase.");

                    _logger.LogMessage(EAuditLevel.Error, errorMessage, exception);
                    throw exception;
                }
                Thread.Sleep(THREAD_SLEEP_TIME_INITIALIZE_SEQUENCE);
            }

            // Reached only once the device reports it is initialized; a timeout above throws
            // before this call.
            _control.PerformPreSequencePhase();

            _logger.Trace("Waiting for completing pre-sequence phase...");
            // The counter is reset, so the completion wait gets its own full 600 polls.
            count = THREAD_TIMEOUT_PERFORM_SEQUENCE * COEFFICIENT_MILI / THREAD_SLEEP_TIME_INITIALIZE_SEQUENCE;
            while (_control.IsPreSequencePhaseComplete() == false)
            {
                count--;
                if (count < 0)
                {
                    var errorMessage = string.Format("Error completing pre-sequence phase.(IsPreSequencePhaseComplete() returned false for more than {0} sec)",
                        THREAD_TIMEOUT_PERFORM_SEQUENCE);
                    var exception = new TimeoutException("Time out that waiting for completing pre-sequence phase.");

                    _logger.LogMessage(EAuditLevel.Error, errorMessage, exception);
                    throw exception;
                }
                Thread.Sleep(THREAD_SLEEP_TIME_INITIALIZE_SEQUENCE);
            }
        }
        #endregion                                                

        #region ExecuteSequence
        /// <summary>
        /// Runs the sample at the current index and then advances. A failed run is logged, and the
        /// index still moves on, so that sample is skipped on the next call.
        /// </summary>
        internal void ExecuteSequence()
        {
            _logger.Trace("execute sequence.");

            SampleEntry sample = null;

            TraceEngineInfos("Before TriggerRun.");

            // The sample is read under the engine's lock.
            lock (this) { sample = _currentSequence.SampleList[_currentSampleIndex]; }
            try
            {
                _logger.Trace("Start run sample in ExecuteSequence. SampleList Index = " + _currentSampleIndex);
                TriggerRun(sample);
            }
            catch (Exception e)
            {
                _logger.Trace("Run sample in sample engine is failed. SampleList Index = " + _currentSampleIndex);
                _logger.LogMessage(EAuditLevel.Error, "Run sample in sample engine is failed.", e);
            }

            TraceEngineInfos("After TriggerRun.");

            _currentSampleIndex++;
        }

        /// <summary>
        /// Falls back to a fixed note when the sample or its ID is missing, so tracing does not
        /// fail on null.
        /// </summary>
        private void TraceWithSampleID(SampleEntry sample, string message)
        {
            if (sample == null || string.IsNullOrEmpty(sample.ID))
            {
                _logger.Trace(message + " sample is null or sample.Sample.ID is null or empty. ");
            }
            else
            {
                _logger.Trace(message + " sample.Sample.ID = " + sample.ID);
            }
        }

        /// <summary>
        /// Passes the sample to the SampleEngine, which performs the actual run; any exception goes
        /// back to ExecuteSequence to be logged.
        /// </summary>
        private void TriggerRun(SampleEntry sample)
        {
            TraceWithSampleID(sample, "execute sample in sequence.");

            _sampleEngine.SetRunSample(sample);
            TraceWithSampleID(sample, "Now processing sample...");
            return;
        }
        #endregion                                          

        #region PostSequence
        /// <summary>
        /// As in the pre-sequence phase, only NotImplementedException is logged and swallowed;
        /// timeouts propagate.
        /// </summary>
        internal void PerformPostSequencePhase()
        {
            try
            {
                PerformPostSequence();
            }
            catch (NotImplementedException e)
            {
                _logger.LogMessage(EAuditLevel.Error, e.Message, e);
            }
        }

        private void PerformPostSequence()
        {
            _logger.Trace("start post-sequence phase.");
            _control.InitializeDeviceForPostSequencePhase();

            _logger.Trace("Waiting for initializing device for post-sequence phase...");
            // Same budget as the pre-sequence waits: 600 polls of 100 ms, throwing on the 601st
            // false result.
            var count = THREAD_TIMEOUT_PERFORM_SEQUENCE * COEFFICIENT_MILI / THREAD_SLEEP_TIME_INITIALIZE_SEQUENCE;
            while (_control.IsDeviceInitializedForPostSequencePhase() == false)
            {
                count--;
                if (count < 0)
                {
                    var errorMessage = string.Format(
                        "Error initilizing device for post-sequence phase.(IsDeviceInitializedForPostSequencePhase() returned false for more than {0} sec)",
                        THREAD_TIMEOUT_PERFORM_SEQUENCE);
                    var exception = new TimeoutException("Time out that waiting for initializing device for post-sequence phase.");

                    _logger.LogMessage(EAuditLevel.Error, errorMessage, exception);
                    throw exception;
                }
                Thread.Sleep(THREAD_SLEEP_TIME_INITIALIZE_SEQUENCE);
            }

            _control.PerformPostSequencePhase();

            _logger.Trace("Waiting for completing post-sequence phase...");
            // Reset so the completion wait is timed separately from the initialization wait.
            count = THREAD_TIMEOUT_PERFORM_SEQUENCE * COEFFICIENT_MILI / THREAD_SLEEP_TIME_INITIALIZE_SEQUENCE;
            while (_control.IsPostSequencePhaseComplete() == false)
            {
                count--;
                if (count < 0)
                {
                    var errorMessage = string.Format("Error completing post-sequence phase.(IsPostSequencePhaseComplete() returned false for more than {0} sec)",
                        THREAD_TIMEOUT_PERFORM_SEQUENCE);
                    var exception = new TimeoutException("Time out that waiting for completing post-sequence phase.");

                    _logger.LogMessage(EAuditLevel.Error, errorMessage, exception);
                    throw exception;
                }
                Thread.Sleep(THREAD_SLEEP_TIME_INITIALIZE_SEQUENCE);
            }
        }
        #endregion                                  

        /// <summary>
        /// Builds a multi-line snapshot of the sample index and the sample engine's thread state.
        /// When a sequence is set, it adds the sequence's state and sample count, all written as
        /// one trace entry.
        /// </summary>
        private void TraceEngineInfos(string message)
        {
            var info = new System.Text.StringBuilder();
            info.AppendLine(message);
            info.AppendLine("-------Start: Sequence Engine Info------");
            info.AppendLine(string.Format("Current sample index: {0}", _currentSampleIndex));
            info.AppendLine(string.Format("Current sample index: {0}", _sampleEngine.ThreadState));

            if (_currentSequence == null)
            {
                info.AppendLine("Current sequence is null");
            }
            else
            {
                info.AppendLine("Start: Current sequence Info");
                info.AppendLine(string.Format("Sequence State: {0}", _currentSequence.State));
                info.AppendLine(string.Format("Count of samples: {0}", _currentSequence.SampleList.Count));
                info.AppendLine("End: Current sequence Info");
            }

            info.AppendLine("-------End: Sequence Engine Info------");

            _logger.Trace(info.ToString());
        }

    }
}

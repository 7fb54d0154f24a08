/*
 * Simulates a photodiode-array detector: a background thread replays generated data into per-trace
 * queues, and callers poll those queues. The expected order is InitializeEngine once, then
 * SetSpectrumRunInfo and SetChromRunInfo, then InitializeForRun, then Start; Stop or
 * TerminateEngine ends a run. InitializeForRun gives the PDADataGenerator the longest acquired run
 * time and the wavelength settings, and it picks a sampling interval. At each simulated time step
 * the thread asks the generator for one spectrum and for one point per acquiring 2D trace, and
 * enqueues them under a lock. GetChromTraceData and GetUVSpectrumRunTraceData drain the queues and
 * report whether acquisition has finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.ChromeleonDriver.Infrastructure;

namespace Calvetix.ChromeleonDriver.CMDriver.Simulation
{
    public class DemoDataEnginePDA
    {
        private PDADataGenerator _generator;
        private Thread _acquisitionThread;
        private DriverLogger _logger;
        private AutoResetEvent _startEvent;
        private AutoResetEvent _terminateEvent;
        private Queue<IUCUVSpectra> _spectrumQueue;
        /// <summary>
        /// Keyed by the same trace numbers as the chromatogram run-info map and rebuilt by
        /// SetChromRunInfo. Each queue is also its own lock object, shared by the acquisition
        /// thread and the readers.
        /// </summary>
        private Dictionary<int, Queue<Point>> _chromatQueueMap;
        /// <summary>
        /// AcquireData checks this before each batch of samples, so a stop takes effect only after
        /// the current batch and its sleep; InitializeForRun clears it again.
        /// </summary>
        private bool _abortRun;
        private bool _isManualRun;
        
        private IUCUVSpectrumTraceRunInfo _spectrumTraceRunInfo;
        private Dictionary<int, IUCChromTraceRunInfo> _chromTraceRunInfoMap;
        private Dictionary<int, IUCKeyValue> _wavelengthSettings2D;
        /// <summary>
        /// False while AcquireData runs and true after it returns. Readers copy it into the
        /// EndOfData flag of every data info they hand out, and it stays false until the first run
        /// completes.
        /// </summary>
        private bool _endOfAcuisition;
        /// <summary>
        /// Simulated time between two samples, in milliseconds, derived by SetWavelengthSetting
        /// from a sample frequency.
        /// </summary>
        private int _samplingInterval;
        
        /// <summary>
        /// Used only as the initial capacity of each queue; a Queue grows past it as needed.
        /// </summary>
        private static readonly int _maxCapacity = 12000;

        public DemoDataEnginePDA()
        {
            _logger = new DriverLogger(this, string.Empty);

            _generator = new PDADataGenerator();
        }

        /// <summary>
        /// Both events are created before the thread starts because ThreadBody puts them into its
        /// wait array as soon as it runs.
        /// </summary>
        public void InitializeEngine()
        {
            _startEvent = new AutoResetEvent(false);
            _terminateEvent = new AutoResetEvent(false);

            _acquisitionThread = new Thread(ThreadBody);
            _acquisitionThread.Name = "DemoDataEnginePDA.AcquisitionThread";
            _acquisitionThread.Start();

            _spectrumQueue = new Queue<IUCUVSpectra>(_maxCapacity);
        }

        /// <summary>
        /// Sets the abort flag so that a run in progress stops at its next batch check, then waits
        /// up to ten seconds for the thread.
        /// </summary>
        ~DemoDataEnginePDA()
        {
            _abortRun = true;
            if (_acquisitionThread == null)
            {
                return;
            }

            if (_acquisitionThread.Join(10000))
            {
                _acquisitionThread.Abort();
            }
            _acquisitionThread = null;
        }

        #region for Method

        /// <summary>
        /// Call this after the Set...RunInfo methods, because the run time and wavelength settings
        /// are read from the run info they stored. Clearing the spectrum queue drops leftovers from
        /// the previous run; the chromatogram queues are replaced by SetChromRunInfo instead.
        /// </summary>
        public void InitializeForRun()
        {
            // The generator stretches its stored rows over this time, so the longest acquiring
            // trace decides when every trace reaches its last data.
            _generator.SetRunTime(GetRunTime());
            SetWavelengthSetting();
            _abortRun = false;
            _spectrumQueue.Clear();
        }

        public void Start(bool isManualRun)
        {
            _isManualRun = isManualRun;
            // The event is auto-reset, so each call releases one acquisition run. A Start during
            // an active run leaves the event signaled, and another run begins as soon as the
            // current one ends.
            _startEvent.Set();
        }

        public void Stop()
        {
            // Neither wakes nor interrupts the thread: the run ends at AcquireData's next check,
            // after which _endOfAcuisition becomes true.
            _abortRun = true;
        }

        public void TerminateEngine()
        {
            // Setting the flag first makes a running AcquireData return, so ThreadBody gets back
            // to WaitAny and can see the terminate event.
            _abortRun = true;

            // Not started (InitializeEngine never ran) or already terminated: no thread to wake.
            if (_acquisitionThread == null)
            {
                return;
            }
            _terminateEvent.Set();

            // Waits up to ten seconds for the thread to leave ThreadBody.
            if (_acquisitionThread.Join(10000))
            {
                _acquisitionThread.Abort();
            }
            // With the field cleared, a second TerminateEngine call returns early.
            _acquisitionThread = null;
        }

        public void SetSpectrumRunInfo(IUCUVSpectrumTraceRunInfo spectrumTraceRunInfo)
        {
            _spectrumTraceRunInfo = spectrumTraceRunInfo;
        }

        /// <summary>
        /// Both dictionaries are expected to share trace-number keys: SetWavelengthSetting looks up
        /// every key of wavelengthSettings2D in the run-info map.
        /// </summary>
        public void SetChromRunInfo(Dictionary<int, IUCChromTraceRunInfo> chromTraceRunInfoMap, Dictionary<int, IUCKeyValue> wavelengthSettings2D)
        {
            _chromTraceRunInfoMap = chromTraceRunInfoMap;
            _wavelengthSettings2D = wavelengthSettings2D;
            UpdateChromatQueueMap();
        }
        
        /// <summary>
        /// Creates a fresh empty queue for every trace in the run-info map, acquiring or not, so
        /// that AcquireOneData and GetChromTraceData can index any known trace number.
        /// </summary>
        private void UpdateChromatQueueMap()
        {
            _chromatQueueMap = new Dictionary<int, Queue<Point>>();
            foreach (var chromInfo in _chromTraceRunInfoMap)
            {
                _chromatQueueMap.Add(chromInfo.Key, new Queue<Point>(_maxCapacity));
            }
        }

        /// <summary>
        /// Returns the largest RunTime among the spectrum trace and the chromatogram traces whose
        /// Acquire flag is set, or 0 when none acquire. Example: spectrum 10, acquiring traces 8
        /// and 12, and a non-acquiring trace 20 give 12.
        /// </summary>
        private double GetRunTime()
        {
            var runTime = 0.0;
            if (_spectrumTraceRunInfo != null && _spectrumTraceRunInfo.Acquire)
            {
                runTime = _spectrumTraceRunInfo.RunTime;
            }
            if (_chromTraceRunInfoMap == null || _chromTraceRunInfoMap.Count == 0)
            {
                return runTime;
            }

            foreach (var info in _chromTraceRunInfoMap)
            {
                if(info.Value.Acquire == false)
                {
                    continue;
                }

                if(runTime < info.Value.RunTime)
                {
                    runTime = info.Value.RunTime;
                }
            }

            return runTime;
        }
        #endregion

        /// <summary>
        /// Starts from 1000 ms. The spectrum's frequency overrides that, and each acquiring 2D
        /// trace overrides it again, so the last acquiring trace enumerated sets the interval.
        /// </summary>
        private void SetWavelengthSetting()
        {
            _samplingInterval = 1000;

            if (_spectrumTraceRunInfo != null && _spectrumTraceRunInfo.Acquire)
            {
                _generator.SetWavelengthSetting3D(_spectrumTraceRunInfo.FromWavelength, _spectrumTraceRunInfo.ToWavelength, _spectrumTraceRunInfo.Step);
                _samplingInterval = GetSamplingTime(_spectrumTraceRunInfo.SampleFreq);
            }
            
            // When no 2D trace acquires, the generator keeps whatever 2D settings it had before.
            if (_chromTraceRunInfoMap == null || _chromTraceRunInfoMap.Count(info => info.Value.Acquire) == 0)
            {
                return;
            }

            if(_wavelengthSettings2D == null)
            {
                return;
            }

            Dictionary<int, double> wavelengthSetting = new Dictionary<int, double>();
            
            // A 2D setting is either a collection holding an entry with ID "Wavelength" or a bare
            // double. Any other kind, or a collection without that entry, returns before any 2D
            // setting reaches the generator.
            foreach (var setting in _wavelengthSettings2D)
            {
                if (_chromTraceRunInfoMap[setting.Key].Acquire)
                {
                    IUCKeyValueDouble doubleValue;
                    if (setting.Value is IUCKeyValueCollection)
                    {
                        var collection = setting.Value as IUCKeyValueCollection;
                        doubleValue = collection.Entries.FirstOrDefault(entry => entry.ID == "Wavelength") as IUCKeyValueDouble;
                    }
                    else if (setting.Value is IUCKeyValueDouble)
                    {
                        doubleValue = setting.Value as IUCKeyValueDouble;
                    }
                    else
                    {
                        return;
                    }

                    if (doubleValue == null)
                    {
                        return;
                    }

                    wavelengthSetting.Add(setting.Key, doubleValue.Value);
                    _samplingInterval = GetSamplingTime(_chromTraceRunInfoMap[setting.Key].SampleFreq);
                }
            }
            _generator.SetWavelengthSettings2D(wavelengthSetting);
        }

        /// <summary>
        /// Turns a frequency into a period in milliseconds and snaps it: under 9 gives 5, under 20
        /// gives 10, under 50 gives 25, and anything else is rounded to the nearest 10. Examples:
        /// 100 gives 10 ms and stays 10; 40 gives 25; 3 gives 333.3, which becomes 330.
        /// </summary>
        private int GetSamplingTime(double frequency)
        {
            var time = 1000 / frequency;
            if (time < 9)
            {
                return 5;
            }
            else if (time < 20)
            {
                return 10;
            }
            else if (time < 50)
            {
                return 25;
            }
            else
            {
                time = Math.Round(time / 10) * 10;
                return (int)time;
            }
        }

        private void ThreadBody()
        {
            // WaitAny returns the index of the signaled handle: 0 starts a run and 1 ends the
            // thread.
            var handles = new WaitHandle[] {_startEvent, _terminateEvent};

            while (true)
            {
                int ret;
                try
                {
                    ret = WaitHandle.WaitAny(handles);
                }
                catch (Exception ex)
                {
                    _logger.LogMessage(EAuditLevel.Abort, "Exception occured in threadbody", ex);
                    break;
                }

                if (ret == 0)
                {
                    _endOfAcuisition = false;
                    AcquireData();
                    _endOfAcuisition = true;
                }
                else if(ret == 1)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Produces samples in bursts: repeatCount samples per sleep, each advancing simulated time
        /// by _samplingInterval. Examples: 25 ms gives 40 samples per 1000 ms sleep; 330 ms gives 3
        /// samples (990 ms of data) per second; 2000 ms gives 0, which is reset to one sample per
        /// 2000 ms sleep.
        /// </summary>
        private void AcquireData()
        {
            double elapsed = 0;
            bool infiniteAcquisition = false;

            var repeatCount = (int) (1000/_samplingInterval);
            var interval = 1000;

            if (repeatCount == 0)
            {
                repeatCount = 1;
                interval = _samplingInterval;
            }

            // Nothing here sets infiniteAcquisition to true, so the loop ends only through the
            // abort flag or when AcquireOneData reports the last data.
            while (!infiniteAcquisition)
            {
                if (_abortRun)
                {
                    return;
                }

                for (var i = 0; i < repeatCount; i++)
                {
                    elapsed = elapsed + _samplingInterval;
                    if (AcquireOneData(elapsed))
                    {
                        return;
                    }
                }
                Thread.Sleep(interval);
            }
        }

        /// <summary>
        /// Takes one sample at the given simulated time for the spectrum and for each acquiring 2D
        /// trace. It returns true only when every acquired trace reported its last data; with
        /// nothing acquiring it returns true, ending the run after one step. Manual runs always
        /// return false and continue until stopped.
        /// </summary>
        private bool AcquireOneData(double elapsed)
        {
            double[] dataArray;
            var reachedLastData = true;
            
            if (_spectrumTraceRunInfo != null && _spectrumTraceRunInfo.Acquire)
            {
                var from = _spectrumTraceRunInfo.FromWavelength;
                var to = _spectrumTraceRunInfo.ToWavelength;
                var step = _spectrumTraceRunInfo.Step;

                if (_isManualRun)
                {
                    _generator.GetSpectrumForManualRun(out dataArray);
                    reachedLastData = false;
                }
                else if(_generator.GetSpectrum(elapsed, out dataArray) == false)
                {
                    reachedLastData = false;
                }

                //enqueue
                lock (_spectrumQueue)
                {
                    // elapsed is in milliseconds and becomes the spectrum's
                    // MillisecondsSinceStartOfRun.
                    _spectrumQueue.Enqueue(new RCUVSpectra(elapsed, from, to, step, dataArray));
                }
            }

            // A null run-info map is treated as empty.
            foreach (var chromList in _chromTraceRunInfoMap ?? new Dictionary<int, IUCChromTraceRunInfo>())
            {
                if (chromList.Value.Acquire)
                {
                    double point;
                    if (_isManualRun)
                    {
                        _generator.GetChromatgramForManualRun(out point);
                        reachedLastData = false;
                    }
                    else if (_generator.GetChromatgram(elapsed, chromList.Key, out point) == false)
                    {
                        reachedLastData = false;
                    }
                    
                    // Requires SetChromRunInfo to have created a queue for this key.
                    lock (_chromatQueueMap[chromList.Key])
                    {
                        _chromatQueueMap[chromList.Key].Enqueue(new Point(elapsed, point));
                    }
                }
            }

            return reachedLastData;
        }


        /// <summary>
        /// Drains one trace's queue and converts its times from milliseconds to seconds. An unknown
        /// trace number yields null arrays with end of data set. Both arrays are built under the
        /// lock before clearing, so no point is lost or returned twice.
        /// </summary>
        public void GetChromTraceData(
            int traceNumber,
            out double[] time,
            out double[] chromData,
            out IUCChromTraceDataInfo traceDataInfo)
        {
            if (!_chromatQueueMap.ContainsKey(traceNumber))
            {
                time = null;
                chromData = null;
                traceDataInfo = new RCChromTraceDataInfo(true);
                return;
            }
            var queue = _chromatQueueMap[traceNumber];
            lock (queue)
            {
                time = queue.Select(point => point.X/1000).ToArray();
                chromData = queue.Select(point => point.Y).ToArray();
                queue.Clear();
            }

            traceDataInfo = new RCChromTraceDataInfo(_endOfAcuisition);
        }

        /// <summary>
        /// Returns every spectrum queued since the previous call and empties the queue; the info
        /// tells the caller whether acquisition has ended.
        /// </summary>
        public void GetUVSpectrumRunTraceData(
            int traceNumber,
            out IUCUVSpectra[] uvSpectraArray,
            out IUCUVSpectrumTraceDataInfo traceDataInfo)
        {
            lock (_spectrumQueue)
            {
                uvSpectraArray = _spectrumQueue.ToArray();
                _spectrumQueue.Clear();
            }

            traceDataInfo = new RCUVSpectrumTraceDataInfo(_endOfAcuisition);
        }
    }
}

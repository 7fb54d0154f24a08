/*
 * Simulates a detector run on a background thread and buffers the results for polling callers. The
 * thread waits on a start or a terminate event. After a start it produces spectra, chromatogram
 * points and aux points once per sampling interval, in one-second batches, until the run time
 * passes or the run is aborted. The getters drain the shared queues under locks. Call
 * InitializeEngine first, then the Set*RunInfo methods, InitializeForRun and Start, and
 * TerminateEngine last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using System.Windows;

namespace Calvetix.ChromeleonGCDriver.DeviceControl.Simulation
{
    public class DemoDataEngine
    {
        private PDADataGenerator _generator;
        private Thread _acquisitionThread;
        private DriverLogger _logger;
        private AutoResetEvent _startEvent;
        private AutoResetEvent _terminateEvent;
        private double _runTime;
        /// <summary>
        /// Initial capacity of each queue, not an upper limit: a Queue grows past it when points
        /// are not drained.
        /// </summary>
        private static readonly int _maxCapacity = 6000;

        private Queue<IUCUVSpectra> _spectrumQueue;
        // map of trace number and ChromatQueue( dictionary key: trace number,value:queue of points )
        private Dictionary<int, Queue<Point>> _chromatQueueMap = new Dictionary<int, Queue<Point>>();

        private bool _abortRun = false;
        /// <summary>
        /// Starts true, so trace data read before any run reports acquisition as finished.
        /// </summary>
        private bool _endOfAcuisition = true;
        private bool _isManualRun = false;
        /// <summary>
        /// Milliseconds between generated samples. SetWavelengthSetting recomputes it before each
        /// run.
        /// </summary>
        private int _samplingInterval = 1000;
        /// <summary>
        /// Length in milliseconds of one acquisition batch and of the sleep between batches.
        /// </summary>
        private static readonly int INTERVAL = 1000;

        private IUCUVSpectrumTraceRunInfo _spectrumTraceRunInfo;
        private Dictionary<int, IUCChromTraceRunInfo> _chromTraceRunInfoMap;
        private Dictionary<int, IUCKeyValue> _wavelengthSettings2D;
        // map of trace number and AuxQueue( dictionary key: trace number,value:queue of points )
        private Dictionary<int, Queue<Point>> _auxQueueMap = new Dictionary<int, Queue<Point>>();
        private Dictionary<int, IUCAuxTraceRunInfo> _auxTraceRunInfoMap;

        private double _elapsedTime;

        public DemoDataEngine(int deviceOrder)
        {
            _logger = new DriverLogger(this, deviceOrder.ToString());

            _generator = new PDADataGenerator();
        }

        public void InitializeEngine()
        {
            // Start and Termination Event
            _startEvent = new AutoResetEvent(false);
            // Two auto-reset events let a single Set wake ThreadBody exactly once, as either a
            // start or a terminate.
            _terminateEvent = new AutoResetEvent(false);

            // Thread Instancing
            _acquisitionThread = new Thread(ThreadBody);
            _acquisitionThread.Name = "DemoDataEnginePDA.AcquisitionThread";
            // The thread blocks in WaitAny until Start or TerminateEngine signals it, so the
            // spectrum queue created below exists before it is used.
            _acquisitionThread.Start();

            // Create Spectrum Queue
            _spectrumQueue = new Queue<IUCUVSpectra>(_maxCapacity);
        }

        ~DemoDataEngine()
        {
            // AcquireData stops at its next batch check when it sees this flag. Join then waits up
            // to 10 s before the thread is aborted.
            _abortRun = true;

            if (_acquisitionThread == null)
            {
                return;
            }

            if (!_acquisitionThread.Join(10000))
            {
                _acquisitionThread.Abort();
            }
            _acquisitionThread = null;
        }

        public void InitializeForRun(double runtime)
        {
            _runTime = runtime;
            // Set Run Time
            _generator.SetRunTime(_runTime);

            SetWavelengthSetting();

            _abortRun = false;
            // Clears only spectra left from an earlier run. This needs InitializeEngine to have
            // created the queue.
            _spectrumQueue.Clear();
        }

        public void Start(bool isManualRun)
        {
            _isManualRun = isManualRun;

            _endOfAcuisition = false;
            _elapsedTime = 0;

            // Wakes ThreadBody with WaitAny index 0, which runs one full AcquireData pass.
            _startEvent.Set();
        }

        public void Stop()
        {
            // This only sets the flag. The current one-second batch still completes, and
            // ThreadBody then sets EndOfAcuisition.
            _abortRun = true;
        }

        public void TerminateEngine()
        {
            _abortRun = true;

            // Signals WaitAny index 1, which ends the do/while loop in ThreadBody when the thread
            // is idle.
            _terminateEvent?.Set();

            if (_acquisitionThread == null)
            {
                return;
            }

            if (!_acquisitionThread.Join(10000))
            {
                _acquisitionThread.Abort();
            }
            _acquisitionThread = null;
        }

        public void SetSpectrumRunInfo(IUCUVSpectrumTraceRunInfo spectrumTraceRunInfo)
        {
            _spectrumTraceRunInfo = spectrumTraceRunInfo;
        }

        public void SetChromRunInfo(Dictionary<int, IUCChromTraceRunInfo> chromTraceRunInfoMap, Dictionary<int, IUCKeyValue> wavelengthSettings2D)
        {
            _chromTraceRunInfoMap = chromTraceRunInfoMap;
            _wavelengthSettings2D = wavelengthSettings2D;
            UpdateChromatQueueMap();
        }

        private void UpdateChromatQueueMap()
        {
            // A fresh map with one empty queue per configured trace key, so SetChromatQueueMap can
            // index it for every acquiring trace.
            _chromatQueueMap = new Dictionary<int, Queue<Point>>();
            foreach (KeyValuePair<int, IUCChromTraceRunInfo> item in _chromTraceRunInfoMap)
            {
                _chromatQueueMap.Add(item.Key, new Queue<Point>(_maxCapacity));
            }
        }

        public void SetAuxRunInfo(Dictionary<int, IUCAuxTraceRunInfo> auxTraceRunInfoMap)
        {
            _auxTraceRunInfoMap = auxTraceRunInfoMap;
            UpdateAuxQueueMap();
        }

        private void UpdateAuxQueueMap()
        {
            _auxQueueMap = new Dictionary<int, Queue<Point>>();
            foreach (KeyValuePair<int, IUCAuxTraceRunInfo> item in _auxTraceRunInfoMap)
            {
                _auxQueueMap.Add(item.Key, new Queue<Point>(_maxCapacity));
            }
        }

        private void SetWavelengthSetting()
        {
            // Default of 1000 ms. A spectrum setting replaces it, and each acquiring 2D trace then
            // replaces it again, so the last acquiring 2D trace in enumeration order wins.
            _samplingInterval = 1000;
            // Set Wavelength Setting for Spectrum(3D) Generator
            if (_spectrumTraceRunInfo != null && _spectrumTraceRunInfo.Acquire)
            {
                _generator.SetWavelengthSetting3D(_spectrumTraceRunInfo.FromWavelength,
                    _spectrumTraceRunInfo.ToWavelength, _spectrumTraceRunInfo.Step);
                _samplingInterval = GetSamplingTime(_spectrumTraceRunInfo.SampleFreq);
            }

            // Set Wavelength Setting for Chromatgram(2D) Generator
            if (_chromTraceRunInfoMap == null || _chromTraceRunInfoMap.Count(info => info.Value.Acquire) == 0)
            {
                return;
            }
            if (_wavelengthSettings2D == null)
            {
                return;
            }
            Dictionary<int, double> wavelengthSettings2D = new Dictionary<int, double>();
            foreach (KeyValuePair<int, IUCKeyValue> item in _wavelengthSettings2D)
            {
                // Every key in the 2D wavelength settings must also be present in the chrom
                // run-info map, or the indexer throws.
                if (_chromTraceRunInfoMap[item.Key].Acquire)
                {
                    IUCKeyValueDouble wavelengthInfo;
                    if (item.Value is IUCKeyValueCollection)
                    {
                        IUCKeyValueCollection collection = item.Value as IUCKeyValueCollection;
                        wavelengthInfo = collection.Entries.FirstOrDefault(
                            entry => entry.ID == "Wavelength") as IUCKeyValueDouble;
                    }
                    else if (item.Value is IUCKeyValueDouble)
                    {
                        wavelengthInfo = item.Value as IUCKeyValueDouble;
                    }
                    else
                    {
                        // An entry that is neither a collection nor a double, or a collection with
                        // no "Wavelength" double, exits without passing any 2D settings to the
                        // generator.
                        return;
                    }
                    if (wavelengthInfo == null)
                    {
                        return;
                    }

                    wavelengthSettings2D.Add(item.Key, wavelengthInfo.Value);
                    _samplingInterval = GetSamplingTime(_chromTraceRunInfoMap[item.Key].SampleFreq);
                }
            }
            _generator.SetWavelengthSettings2D(wavelengthSettings2D);
        }

        private int GetSamplingTime(double frequency)
        {
            // Turns Hz into milliseconds and snaps the result to a supported interval. For
            // example, 200 Hz gives 5 ms and returns 5; 100 Hz gives 10 and returns 10; 40 Hz
            // gives 25 and returns 25; 3 Hz gives 333.3, which rounds to 330.
            double sampling = 1000d / frequency;
            if(sampling < 9)
            {
                return 5;
            }
            if(sampling < 20)
            {
                return 10;
            }
            if(sampling < 50)
            {
                return 25;
            }

            sampling = Math.Round(sampling/10d)*10;
            return (int)sampling; // Convert Sec to Msec ( sampling = 1/freq * 1000 )
        }

        public bool EndOfAcuisition
        {
            get
            {
                return _endOfAcuisition;
            }
        }

        private void ThreadBody()
        {
            WaitHandle[] events = new WaitHandle[] { _startEvent, _terminateEvent };

            int index = -1;
            do
            {
                try
                {
                    // Index 0 is the start event and index 1 is the terminate event. An exception
                    // here is logged and ends the thread.
                    index = WaitHandle.WaitAny(events);
                }
                catch (Exception e)
                {
                    _logger.LogMessage(EAuditLevel.Warning, "Exception occured in threadbody", e);
                    break;
                }

                if (index == 0)
                {
                    // data acquisition
                    AcquireData();

                    // This flag is set after each run whether the run finished or was stopped. Aux
                    // queues are then emptied, so aux points not yet read are discarded, while
                    // chromatogram and spectrum queues keep theirs.
                    _endOfAcuisition = true;

                    // clear aux queues
                    foreach (KeyValuePair<int, Queue<Point>> item in _auxQueueMap)
                    {
                        item.Value.Clear();
                    }
                }
            }
            while (index != 1);
        }

        private void AcquireData()
        {
            bool isOverRunTime = false;
            _elapsedTime = 0;
            double remainTime = 0;
            // Integer division. With a 250 ms interval, count is 4, and the first pass emits
            // samples at 250, 500, 750 and 1000 ms.
            int count = INTERVAL / _samplingInterval;

            while(!isOverRunTime)
            {
                _logger.Trace(string.Format("Count : {0}, Elapsed : {1}, Time {2} ", count, remainTime, _elapsedTime));

                // The abort flag is checked only here, once per batch, never between samples.
                if (_abortRun == true)
                {
                    return;
                }

                for(int i = 0 ; i < count ; i++)
                {
                    remainTime += _samplingInterval;
                    if (AcquireOneData(remainTime))
                    {
                        return;
                    }
                }

                _elapsedTime += INTERVAL;
                // Counts the samples that fit between the last emitted time and the elapsed clock.
                // With 250 ms: after pass one, (1000-1000)/250 = 0, so pass two emits nothing. It
                // then gives (2000-1000)/250 = 4, so pass three emits 1250 to 2000 ms, and later
                // passes emit four each.
                count = (int)((_elapsedTime - remainTime) / _samplingInterval);
                Thread.Sleep(INTERVAL);
            }

            return;
        }

        public double GetElapsedTime()
        {
            return _elapsedTime;
        }

        private bool AcquireOneData(double elapsed)
        {
            // Each Set* call sits on the left of && so it always runs and every queue gets a
            // sample. The run ends only when all four report over time.
            bool isOverRunTime = SetSpectrumQueue(elapsed);
            isOverRunTime = SetChromatQueueMap(elapsed) && isOverRunTime;
            isOverRunTime = SetAuxQueuMap(elapsed) && isOverRunTime;

            isOverRunTime = IsOverRuntime(elapsed) && isOverRunTime;
            return isOverRunTime;
        }

        private bool SetSpectrumQueue(double elapsed)
        {
            // When spectra are not acquired, this returns true so it does not hold the run open in
            // the combined && test.
            if (_spectrumTraceRunInfo == null || !_spectrumTraceRunInfo.Acquire)
            {
                return true;
            }

            bool isOvertime = true;
            double[] absorbanceArray;

            // Manual runs never report over time from the spectrum side, so only the other checks
            // can end them.
            if (_isManualRun)
            {
                _generator.GetSpectrumForManualRun(out absorbanceArray);
                isOvertime = false;
            }
            else
            {
                // A true result from GetSpectrum leaves the spectrum side over time. The spectrum
                // is still enqueued in either case.
                if (!_generator.GetSpectrum(elapsed, out absorbanceArray))
                {
                    isOvertime = false;
                }
            }

            double from = _spectrumTraceRunInfo.FromWavelength;
            double to = _spectrumTraceRunInfo.ToWavelength;
            double step = _spectrumTraceRunInfo.Step;
            lock (_spectrumQueue)
            {
                _spectrumQueue.Enqueue(new UCUVSpectra(elapsed, from, to, step, absorbanceArray));
            }

            return isOvertime;
        }

        private bool SetChromatQueueMap(double elapsed)
        {
            if (_chromTraceRunInfoMap == null)
            {
                return true;
            }
            // Stays true when no trace acquires, or when every acquiring trace's generator call
            // returns true.
            bool isOvertime = true;
            double absorbance;
            foreach (KeyValuePair<int, IUCChromTraceRunInfo> item in _chromTraceRunInfoMap)
            {
                if (item.Value.Acquire)
                {
                    if (_isManualRun)
                    {
                        _generator.GetChromatgramForManualRun(out absorbance);
                        isOvertime = false;
                    }
                    else
                    {
                        if (!_generator.GetChromatgram(elapsed, item.Key, out absorbance))
                        {
                            isOvertime = false;
                        }
                    }

                    // Locks the individual queue, which is the same object GetChromTraceData locks
                    // while draining it.
                    lock (_chromatQueueMap[item.Key])
                    {
                        _chromatQueueMap[item.Key].Enqueue(new Point(elapsed, absorbance));
                    }
                }
            }

            return isOvertime;
        }

        private bool SetAuxQueuMap(double elapsed)
        {
            if (_auxTraceRunInfoMap == null)
            {
                return true;
            }

            bool isOvertime = true;
            foreach (KeyValuePair<int, IUCAuxTraceRunInfo> traceInfo in _auxTraceRunInfoMap)
            {
                // Locks the whole aux map, matching the lock GetAuxTraceData takes.
                lock (_auxQueueMap)
                {
                    // Aux RunTime is multiplied by 1000 to compare against elapsed milliseconds.
                    // The run is not over while any aux trace is still within its own run time.
                    if(elapsed <= traceInfo.Value.RunTime * 1000d)
                    {
                        isOvertime = false;
                    }
                    // Aux samples carry only a time. Y is always 0.
                    _auxQueueMap[traceInfo.Key].Enqueue(new Point(elapsed, 0));
                }
            }

            return isOvertime;
        }

        private bool IsOverRuntime(double elapsed)
        {
            // Run time is scaled by 1000 to match elapsed milliseconds. With a 2 s run, 2000 ms is
            // not over and 2250 ms is over.
            if (elapsed <= _runTime * 1000)
            {
                return false;
            }

            return true;
        }

        public void GetChromTraceData(int traceNumber, out double[] time, out double[] chromData, out IUCChromTraceDataInfo traceDataInfo)
        {
            if (!_chromatQueueMap.ContainsKey(traceNumber))
            {
                // An unknown trace returns null arrays and a finished flag. GetAuxTraceData
                // returns empty arrays in the same case.
                time = null; chromData = null;
                traceDataInfo = new UCChromTraceDataInfo(true);
                return;
            }

            Queue<Point> chromatgramQueue = _chromatQueueMap[traceNumber];
            lock (chromatgramQueue)
            {
                // Both arrays are read and the queue is cleared under a single lock, so they have
                // equal length and each point is returned only once. X is converted from ms to
                // seconds.
                time = chromatgramQueue.Select(point => point.X / 1000.0).ToArray();
                chromData = chromatgramQueue.Select(point => point.Y).ToArray();
                chromatgramQueue.Clear();
            }
            traceDataInfo = new UCChromTraceDataInfo(_endOfAcuisition);
        }

        public void GetUVSpectrumRunTraceData(int traceNumber, out IUCUVSpectra[] uvSpectraArray, out IUCUVSpectrumTraceDataInfo traceDataInfo)
        {
            // The trace number is not used. Every call drains the one shared spectrum queue.
            lock (_spectrumQueue)
            {
                uvSpectraArray = _spectrumQueue.ToArray();
                _spectrumQueue.Clear();
            }

            traceDataInfo = new UCUVSpectrumTraceDataInfo(_endOfAcuisition);
        }

        public void GetAuxTraceData(int traceNumber, out double[] time, out double[] auxData, out IUCAuxTraceDataInfo traceDataInfo)
        {
            if (!_auxQueueMap.ContainsKey(traceNumber))
            {
                time = new double[0]; auxData = new double[0];
                traceDataInfo = new CMDataHelper.UCImplementation.UCAuxTraceDataInfo(true);
                return;
            }

            Queue<Point> auxQueue = _auxQueueMap[traceNumber];
            // The lock is taken on the map, not on the queue, to match SetAuxQueuMap.
            lock (_auxQueueMap)
            {
                time = auxQueue.Select(point => point.X / 1000.0).ToArray();
                auxData = auxQueue.Select(point => point.Y).ToArray();
                auxQueue.Clear();
            }
            traceDataInfo = new CMDataHelper.UCImplementation.UCAuxTraceDataInfo(_endOfAcuisition);
        }
    }
}

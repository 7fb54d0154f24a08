namespace Calvetix.ChromeleonLCDriver.DeviceControl.Simulation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Windows;

    using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
    using Calvetix.ChromeleonLCDriver.Infrastructure;
    using Calvetix.UniversalControl.DataInterfaces;
    using Calvetix.UniversalControl.KeyValueInterfaces;

    /// <summary>
    /// This class is data source channel class of photo-diode array detector.
    /// </summary>
    public class DemoDataEngine
    {
        /// <summary>
        /// 3D Queue max capacity.
        /// </summary>
        private static readonly int _maxCapacity = 6000;        // 1 min * 100Hz = 6000data

        /// <summary>
        /// Data interval at data acquisition (ms)
        /// </summary>
        private static readonly int INTERVAL = 1000;            // 1000(ms) = 1data/sec

        /// <summary>
        /// PDA Data Generator.
        /// </summary>
        private PDADataGenerator _generator;

        /// <summary>
        /// Thread for data acquisition
        /// </summary>
        private Thread _acquisitionThread;

        /// <summary>
        /// Driver Logger
        /// </summary>
        private DriverLogger _logger;

        /// <summary>
        /// For thread starting event control.
        /// </summary>
        private AutoResetEvent _startEvent;

        /// <summary>
        /// For thread Terminate event control .
        /// </summary>
        private AutoResetEvent _terminateEvent;

        /// <summary>
        /// Run Time
        /// </summary>
        private double _runTime;

        /// <summary>
        /// 3D Data acquired by demo device is stored.
        /// </summary>
        private Queue<IUCUVSpectra> _spectrumQueue;

        /// <summary>
        /// 2D Data map acquired by demo device is stored.
        /// </summary>
        /// <description>
        /// Key value : Trace Number, Item value : Sequential Data map of chromatgram.
        /// </description>
        private Dictionary<int, Queue<Point>> _chromatQueueMap = new Dictionary<int, Queue<Point>>();

        /// <summary>
        /// Data acquisition is forced to terminate.
        /// </summary>
        private bool _abortRun;

        /// <summary>
        /// Manual run flag 
        /// </summary>
        private bool _isManualRun;

        /// <summary>
        /// 3D-Trace Info (For Spectrum-Acqution)
        /// </summary>
        private IUCUVSpectrumTraceRunInfo _spectrumTraceRunInfo;

        /// <summary>
        /// 2D-Trace Info (For Chromatgram-Acqution)
        /// </summary>
        private Dictionary<int, IUCChromTraceRunInfo> _chromTraceRunInfoMap;

        /// <summary>
        /// Wavelenth Settings 4 Chromatgram
        /// </summary>
        private Dictionary<int, IUCKeyValue> _wavelengthSettings2D;

        /// <summary>
        /// Aux-Data acquired by demo device is stored.
        /// </summary>
        /// <description>
        /// Key value : Trace Number, Item value : Sequential Data map of chromatgram.
        /// </description>
        private Dictionary<int, Queue<Point>> _auxQueueMap = new Dictionary<int, Queue<Point>>();

        /// <summary>
        /// 1D-Trace Info (For Chromatgram-Acqution)
        /// </summary>
        private Dictionary<int, IUCAuxTraceRunInfo> _auxTraceRunInfoMap;

        /// <summary>
        /// Elapsed Time
        /// </summary>
        private double _elapsedTime;

        /// <summary>
        /// Indicates entire data acquisition period is completed.
        /// </summary>
        private bool _endOfAcuisition = true;

        /// <summary>
        /// Sampling Time (millisec)
        /// </summary>
        private int _samplingInterval = 1000;   // Secure the initial value minimum in 1000 msec.

        /// <summary>
        /// Initializes a new instance of the <see cref="DemoDataEngine" /> class.
        /// </summary>
        /// <param name="deviceOrder">Device order( 1, 2, ... )</param>
        public DemoDataEngine(int deviceOrder)        // Device Order
        {
            _logger = new DriverLogger(this, deviceOrder.ToString());
            _generator = new PDADataGenerator();
        }

        /// <summary>
        /// Initializes the engine.
        /// </summary>
        public void InitializeEngine()
        {
            _startEvent = new AutoResetEvent(false);
            _terminateEvent = new AutoResetEvent(false);

            // Start thread for data acquisition
            _acquisitionThread = new Thread(ThreadBody);
            _acquisitionThread.Name = "DemoDataEnginePDA.AcquisitionThread";
            _acquisitionThread.Start();

            // The queue is created after the thread starts. This is safe only because the thread
            // does nothing until the start event is set.
            _spectrumQueue = new Queue<IUCUVSpectra>(_maxCapacity);
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="DemoDataEngine" /> class.
        /// </summary>
        ~DemoDataEngine()
        {
            _abortRun = true;

            if (this._acquisitionThread == null)
            {
                return;
            }

            // Waite data acquisition thread timeout ot thread termination
            if (this._acquisitionThread.Join(10000))    // Wait Timeout = 10 sec
            {
                // Data acquisition thread is forcibly suspended.
                this._acquisitionThread.Abort();
            }

            this._acquisitionThread = null;
        }

        /// <summary>
        /// Initializes for run.
        /// </summary>
        /// <param name="runtime">The runtime(second).</param>
        public void InitializeForRun(double runtime)
        {
            _runTime = runtime;
            _generator.SetRunTime(_runTime);
            // This must run after the Set*RunInfo calls, because it reads the spectrum and chrom
            // run info they store.
            SetWavelengthSetting();
            _abortRun = false;
            // Only the spectrum queue is cleared here. The chrom queues are rebuilt by
            // SetChromRunInfo, and the aux queues are emptied by the thread after each run.
            _spectrumQueue.Clear();
        }

        /// <summary>
        /// Starts the engine.
        /// </summary>
        /// <param name="isManualRun">If set to <c>true</c> [is manual run].</param>
        public void Start(bool isManualRun)
        {
            _isManualRun = isManualRun;
            _endOfAcuisition = false;
            _elapsedTime = 0;
            // The thread reads the flags and interval set above once it wakes from the start
            // event. The event is auto-reset, so each Set starts exactly one acquisition.
            _startEvent.Set();
        }

        /// <summary>
        /// Stops this instance.
        /// </summary>
        public void Stop()
        {
            // This only raises the flag. The loop checks it once per second, so up to one more
            // second of samples can be queued.
            _abortRun = true;
        }

        /// <summary>
        /// Terminates the engine.
        /// </summary>
        public void TerminateEngine()
        {
            _abortRun = true;
            // The terminate event wakes the thread only while it is idle. During a run, the abort
            // flag is what ends AcquireData first.
            _terminateEvent?.Set();

            if (this._acquisitionThread == null)
            {
                return;
            }

            // Waite data acquisition thread timeout ot thread termination
            if (this._acquisitionThread.Join(10000))    // Wait Timeout = 10 sec
            {
                // Data acquisition thread is forcibly suspended.
                this._acquisitionThread.Abort();
            }

            this._acquisitionThread = null;
        }

        /// <summary>
        /// Sets the spectrum run information.
        /// </summary>
        /// <param name="spectrumTraceRunInfo">The spectrum trace run information.</param>
        public void SetSpectrumRunInfo(IUCUVSpectrumTraceRunInfo spectrumTraceRunInfo)
        {
            _spectrumTraceRunInfo = spectrumTraceRunInfo;
        }

        /// <summary>
        /// Sets the chrom run information.
        /// </summary>
        /// <param name="chromTraceRunInfoMap">The chrom trace run information map.</param>
        /// <param name="wavelengthSettings2D">The wavelength settings2 D.</param>
        public void SetChromRunInfo(
            Dictionary<int, IUCChromTraceRunInfo> chromTraceRunInfoMap,
            Dictionary<int, IUCKeyValue> wavelengthSettings2D)
        {
            _chromTraceRunInfoMap = chromTraceRunInfoMap;
            _wavelengthSettings2D = wavelengthSettings2D;

            UpdateChromatQueueMap();
        }

        /// <summary>
        /// Updates the chromat queue map.
        /// </summary>
        private void UpdateChromatQueueMap()
        {
            // The map is rebuilt from scratch, so anything still queued for the old traces is
            // discarded. It has one queue for every configured trace, whether or not it is
            // acquired.
            _chromatQueueMap = new Dictionary<int, Queue<Point>>();
            foreach (var info in _chromTraceRunInfoMap)
            {
                // The capacity is only a starting size and not a limit. Queues keep growing if
                // nobody drains them.
                _chromatQueueMap.Add(info.Key, new Queue<Point>(_maxCapacity));
            }
        }

        
        /// <summary>
        /// Sets the aux chrom trace run information.
        /// </summary>
        /// <param name="auxTraceRunInfoMap">The chrom trace run information map.</param>
        public void SetAuxRunInfo(
            Dictionary<int, IUCAuxTraceRunInfo> auxTraceRunInfoMap)
        {
            _auxTraceRunInfoMap = auxTraceRunInfoMap;

            UpdateAuxQueueMap();
        }

        /// <summary>
        /// Updates the Aux queue map.
        /// </summary>
        private void UpdateAuxQueueMap()
        {
            _auxQueueMap = new Dictionary<int, Queue<Point>>();
            foreach (var info in _auxTraceRunInfoMap)
            {
                _auxQueueMap.Add(info.Key, new Queue<Point>(_maxCapacity));
            }
        }

        #region Data Acquisition Functions
        /// <summary>
        /// Sets the wavelength setting.
        /// </summary>
        private void SetWavelengthSetting()
        {
            // The interval is reset on each run so a previous run's rate does not carry over. Each
            // acquired channel below overwrites it, so the last channel processed decides the
            // rate.
            _samplingInterval = 1000;   // Secure the initial value minimum in 1000 msec.

            // in case of using 3D channel
            if (_spectrumTraceRunInfo != null && _spectrumTraceRunInfo.Acquire)
            {
                _generator.SetWavelengthSetting3D(
                    _spectrumTraceRunInfo.FromWavelength,
                    _spectrumTraceRunInfo.ToWavelength,
                    _spectrumTraceRunInfo.Step);

                _samplingInterval = GetSamplingTime(_spectrumTraceRunInfo.SampleFreq);
            }

            // With no 2D trace set to acquire, the generator's 2D wavelengths are left as they
            // were on earlier runs.
            if (_chromTraceRunInfoMap == null || _chromTraceRunInfoMap.Count(info => { return info.Value.Acquire; }) == 0)
            {
                return;
            }

            if (_wavelengthSettings2D == null)
            {
                return;
            }

            Dictionary<int, double> wavelengthSettings = new Dictionary<int, double>();
            foreach (var wave2D in _wavelengthSettings2D)
            {
                // Each wavelength key must also exist in the chrom trace map, or the indexer
                // throws KeyNotFoundException.
                if (_chromTraceRunInfoMap[wave2D.Key].Acquire)
                {
                    IUCKeyValueDouble wavelength;

                    if (wave2D.Value is IUCKeyValueCollection)
                    {
                        wavelength = (wave2D.Value as IUCKeyValueCollection).Entries.FirstOrDefault(
                            entry => { return entry.ID == "Wavelength"; }) as IUCKeyValueDouble;
                    }
                    else if (wave2D.Value is IUCKeyValueDouble)
                    {
                        wavelength = wave2D.Value as IUCKeyValueDouble;
                    }
                    else
                    {
                        // An entry of an unknown kind, or one without a "Wavelength" entry, stops
                        // the whole 2D setup. No 2D wavelengths reach the generator for this run,
                        // even the ones already collected.
                        return;
                    }

                    if (wavelength == null)
                    {
                        return;
                    }

                    wavelengthSettings.Add(wave2D.Key, wavelength.Value);
                    // Only acquired traces affect the rate, and the one visited last wins.
                    _samplingInterval = GetSamplingTime(_chromTraceRunInfoMap[wave2D.Key].SampleFreq);
                }
            }

            _generator.SetWavelengthSettings2D(wavelengthSettings);
        }
       
        /// <summary>
        /// Gets the sampling time.
        /// </summary>
        /// <param name="frequency">The frequency.</param>
        /// <returns>Sampling Time</returns>
        private int GetSamplingTime(double frequency)
        {
            // This is the period in ms, despite the variable name. Short periods snap to fixed
            // steps: for example 200 Hz gives 5 ms and 1000 / 5 = 200 samples per second. From 50
            // ms upward the period is rounded to the nearest 10 ms, so 15 Hz gives 66.7 ms and is
            // rounded to 70. A zero frequency gives an infinite period and the integer cast of
            // that is undefined.
            double newFrequency = 1000.0 / frequency;

            if (newFrequency < 9)
            {
                return 5;
            }
            else if (newFrequency < 20)
            {
                return 10;
            }
            else if (newFrequency < 50)
            {
                return 25;
            }

            newFrequency = Math.Round(newFrequency / 10) * 10;

            return (int)newFrequency;
        }
        #endregion

        #region Property
        /// <summary>
        /// Gets a value indicating whether [end of acquisition].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [end of acquisition]; otherwise, <c>false</c>.
        /// </value>
        public bool EndOfAcuisition
        {
            get { return _endOfAcuisition; }
        }
        #endregion

        #region Data Acquisition Thread

        /// <summary>
        /// Method to represent the task executed in the thread.
        /// </summary>
        private void ThreadBody()
        {
            // WaitAny returns the array index, so 0 means start and 1 means terminate. The loop
            // condition depends on this order.
            WaitHandle[] waits = new WaitHandle[] { _startEvent, _terminateEvent };

            int index;

            do
            {
                try
                {
                    //Wait till one of the events are signaled.
                    index = WaitHandle.WaitAny(waits);
                }
                catch (Exception ex)
                {
                    this._logger.LogMessage(EAuditLevel.Abort, "Exception occurred in threadbody", ex);
                    // Any failure while waiting ends the thread for good. After that, Start has no
                    // effect.
                    break;
                }

                //Start event at index zero execute specific functionality.
                if (index == 0)
                {
                    this.AcquireData();
                    // This is set even after an abort. Readers check it to mark their last batch
                    // as final.
                    this._endOfAcuisition = true;

                    // Clear the remnant aux data.
                    foreach (var aux in this._auxQueueMap)
                    {
                        aux.Value.Clear();
                    }
                }
            }
            while (index != 1);             //Terminate event at index 1 terminate the thread.
        }

        /// <summary>
        /// Data acqusition.
        /// </summary>
        private void AcquireData()
        {
            bool isOverrun = false;
            _elapsedTime = 0;
            double count = 0;

            // Number of samples generated in the first one-second pass. With a 10 ms interval this
            // is 1000 / 10 = 100; with the default 1000 ms it is 1. An interval above 1000 ms
            // gives 0, so that pass adds nothing.
            int acquisitionCount = INTERVAL / _samplingInterval;

            // Up to the maximum time of run.
            while (!isOverrun)
            {
                _logger.Trace(string.Format(
                    "Count : {0}, Elapsed : {1}, Time {2} ",
                    acquisitionCount,
                    count,
                    this._elapsedTime));

                if (this._abortRun)
                {
                    break;
                }

                for (int i = 0; i < acquisitionCount; i++)
                {
                    // The sample time is advanced before generating, so the first sample is
                    // stamped one interval after zero and not at zero.
                    count += this._samplingInterval;

                    if (this.AcquireOneData(count))
                    {
                        // A true result ends the run immediately and skips the remaining samples
                        // of this pass and the Sleep.
                        return;
                    }
                }

                this._elapsedTime += INTERVAL;
                // Catch-up count. It covers the samples whose timestamps fall between the last
                // generated time and the new elapsed time. With a 25 ms interval, after the first
                // pass count = 1000 and elapsed = 2000, so (2000 - 1000) / 25 = 40. Because the
                // sample timestamps come from count and not from the wall clock, the slack from
                // Sleep does not shift them.
                acquisitionCount = (int)((_elapsedTime - count) / this._samplingInterval);
                Thread.Sleep(INTERVAL);
            }
        }

        /// <summary>
        /// Gets the elapsed time.
        /// </summary>
        /// <returns></returns>
        public double GetElapsedTime()
        {
            return _elapsedTime;
        }

        /// <summary>
        /// Acquires the one data.
        /// </summary>
        /// <param name="elapsed">The elapsed.</param>
        /// <returns></returns>
        private bool AcquireOneData(double elapsed)
        {
            bool overRunTime = this.SetSpectrumQueue(elapsed);
            // The results are ANDed, so acquisition ends only when every source reports overrun. A
            // source that is not configured returns true and does not hold the run open. All four
            // calls still run every time, so each sample is still queued when the run ends.
            overRunTime &= this.SetChromatQueueMap(elapsed);
            overRunTime &= this.SetAuxQueuMap(elapsed);
            // The engine's own run time check takes part in the AND. Even if the generator stops
            // reporting data, samples continue until elapsed passes the run time.
            overRunTime &= this.IsOverRuntime(elapsed);

            return overRunTime;
        }

        #region getData Function
        /// <summary>
        /// Sets the spectrum queue.
        /// </summary>
        /// <param name="elapsed">The elapsed.</param>
        /// <returns></returns>
        private bool SetSpectrumQueue(double elapsed)
        {
            if (_spectrumTraceRunInfo == null || !_spectrumTraceRunInfo.Acquire)
            {
                // A missing or not acquired spectrum setup counts as overrun, so it does not keep
                // the run alive.
                return true;
            }

            bool overRunTime = true;
            
            // Get data from data Generator and add data to queue
            double[] data;
            
            if (_isManualRun)
            {
                // Get data from data Generator and add data to queue                
                _generator.GetSpectrumForManualRun(out data);
                // In a manual run no source ever reports overrun, so only the run time check or
                // Stop ends acquisition.
                overRunTime = false;
            }
            else
            {
                // Get data from data Generator and add data to queue
                if (!_generator.GetSpectrum(elapsed, out data))
                {
                    overRunTime = false;
                }
            }

            double fromWavelength = _spectrumTraceRunInfo.FromWavelength;
            double toWavelength = _spectrumTraceRunInfo.ToWavelength;
            double step = _spectrumTraceRunInfo.Step;

            lock (_spectrumQueue)
            {
                _spectrumQueue.Enqueue(new UCUVSpectra(
                    elapsed,
                    fromWavelength,
                    toWavelength,
                    step,
                    data));
            }

            return overRunTime;
        }

        /// <summary>
        /// Gets the chromat queue map.
        /// </summary>
        /// <param name="elapsed">The elapsed.</param>
        /// <returns></returns>
        private bool SetChromatQueueMap(double elapsed)
        {
            if (_chromTraceRunInfoMap == null)
            {
                return true;
            }

            bool overRunTime = true;

            foreach (var info in _chromTraceRunInfoMap)
            {
                if (info.Value.Acquire)
                {
                    double result;

                    if (_isManualRun)
                    {
                        // Get data from data Generator 
                        _generator.GetChromatgramForManualRun(out result);
                        overRunTime = false;
                    }
                    else
                    {
                        // Get data from data Generator 
                        if (!_generator.GetChromatgram(elapsed, info.Key, out result))
                        {
                            overRunTime = false;
                        }
                    }

                    // Each trace's queue has its own lock, shared with GetChromTraceData, so
                    // reading one trace does not block the others.
                    lock (_chromatQueueMap[info.Key])
                    {
                        _chromatQueueMap[info.Key].Enqueue(new Point(elapsed, result));
                    }
                }
            }

            return overRunTime;
        }

        /// <summary>
        /// Sets the aux queue map.
        /// </summary>
        /// <param name="elapsed">The elapsed.</param>
        /// <returns></returns>
        private bool SetAuxQueuMap(double elapsed)
        {
            if (_auxTraceRunInfoMap == null)
            {
                return true;
            }

            bool overRunTime = true;

            foreach (var info in _auxTraceRunInfoMap)
            {
                // Aux queues are guarded by the map-level lock, matching GetAuxTraceData.
                lock (_auxQueueMap)
                {
                    // Fill with 0 as a fixed value since there is no configuration setting.
                    if (elapsed <= (info.Value.RunTime * 1000))
                    {
                        overRunTime = false;
                    }

                    _auxQueueMap[info.Key].Enqueue(new Point(elapsed, 0));
                }
            }

            return overRunTime;
        }

        /// <summary>
        /// Determines whether [is over runtime] [the specified elapsed].
        /// </summary>
        /// <param name="elapsed">The elapsed.</param>
        /// <returns>
        ///   <c>true</c> if [is over runtime] [the specified elapsed]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsOverRuntime(double elapsed)
        {
            // The elapsed time is the timing at which the data was acquired, so it is over only when it exceeds the run time.
            if (elapsed <= (_runTime * 1000))
            {
                return false;
            }

            return true;
        }
        #endregion
        #endregion

        #region Data Manage Functions
        /// <summary>
        /// Gets the 2D trace data.
        /// </summary>
        /// <param name="traceNumber">The trace number.</param>
        /// <param name="time">The time.</param>
        /// <param name="chromData">The chrom data.</param>
        /// <param name="traceDataInfo">The trace data information.</param>
        public void GetChromTraceData(
            int traceNumber, out double[] time, out double[] chromData, out IUCChromTraceDataInfo traceDataInfo)
        {
            // An unknown trace returns null arrays but is marked finished. This differs from the
            // aux path, which returns empty arrays.
            if (!_chromatQueueMap.ContainsKey(traceNumber))
            {
                time = null;
                chromData = null;
                traceDataInfo = new UCChromTraceDataInfo(true);

                return;
            }

            Queue<Point> targetQueue = _chromatQueueMap[traceNumber];

            lock (targetQueue)
            {
                // Exchange data managed by queue with the format to be notified to DR
                // Exchange the queued data to arrays.

                // Exchange the time from [ms] used by the device engine to [s]. 
                time = targetQueue.Select(point => { return point.X / 1000; }).ToArray();

                chromData = targetQueue.Select(point => { return point.Y; }).ToArray();

                // Clear the queue.
                targetQueue.Clear();
            }

            // Data cannot be transferred from the DataHelper of DataReceiver as it is duplicated with the internal class of UniversalControl.dll used by UVSmdData.
            traceDataInfo = new UCChromTraceDataInfo(this._endOfAcuisition);
        }

        /// <summary>
        /// Gets the 3D trace data.
        /// </summary>
        /// <param name="traceNumber">The trace number.</param>
        /// <param name="uvSpectraArray">The uv spectra.</param>
        /// <param name="traceDataInfo">The trace data information.</param>
        public void GetUVSpectrumRunTraceData(
            int traceNumber, out IUCUVSpectra[] uvSpectraArray, out IUCUVSpectrumTraceDataInfo traceDataInfo)
        {
            lock (_spectrumQueue)
            {
                // The trace number is ignored. There is only one spectrum queue, and each call
                // drains it completely.
                uvSpectraArray = _spectrumQueue.ToArray();
                _spectrumQueue.Clear();
            }

            traceDataInfo = new UCUVSpectrumTraceDataInfo(this._endOfAcuisition);
        }

        /// <summary>
        /// Gets the Aux trace data.
        /// </summary>
        /// <param name="traceNumber">The trace number.</param>
        /// <param name="time">The time.</param>
        /// <param name="auxData">The aux data.</param>
        /// <param name="traceDataInfo">The trace data information.</param>
        public void GetAuxTraceData(
            int traceNumber, out double[] time, out double[] auxData, out IUCAuxTraceDataInfo traceDataInfo)
        {
            if (!_auxQueueMap.ContainsKey(traceNumber))
            {
                // An unknown aux trace returns empty arrays and is reported as finished.
                time = new double[0];
                auxData = new double[0];
                traceDataInfo = new UCAuxTraceDataInfo(true);

                return;
            }

            Queue<Point> targetQueue = _auxQueueMap[traceNumber];

            lock (_auxQueueMap)
            {
                // Exchange data managed by queue with the format to be notified to DR
                // Exchange the queued data to arrays.

                // Exchange the time from [ms] used by the device engine to [s]. 
                time = targetQueue.Select(point => { return point.X / 1000; }).ToArray();

                auxData = targetQueue.Select(point => { return point.Y; }).ToArray();

                // Clear the queue.
                targetQueue.Clear();
            }

            // Data cannot be transferred from the DataHelper of DataReceiver as it is duplicated with the internal class of UniversalControl.dll used by UVSmdData.
            traceDataInfo = new UCAuxTraceDataInfo(this._endOfAcuisition);
        }
        #endregion
    }
}

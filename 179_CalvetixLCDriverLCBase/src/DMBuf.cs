/*
 * Produces trace samples on demand, paced by the system tick count rather than by any device. Each
 * GetTraceData call works out how many sampling periods have passed since the start tick and
 * returns one time/value pair for every period not yet delivered. Values come either from the
 * file-backed DMDataSource table or from a fixed constant, chosen by the constructor. Setup must
 * run first to set the sampling period and end index. NotifyStarted, or the first GetTraceData
 * call, fixes the start tick. Once the end index is reached, endOfData is reported and later calls
 * return empty arrays.
 */
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using System;

namespace Calvetix.LCDriver.LCBase
{
    public class DMBuf : ITraceDataBuffer
    {
        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public DMBuf()
        {
            // The parameterless form draws values from DMDataSource, and the constant is not read
            // in that mode.
            _useDMDataSource = true;
            _constantValue = 0.0;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="value">
        /// Constant value.
        /// </param>
        public DMBuf(double value)
        {
            _useDMDataSource = false;
            _constantValue = value;
        }
        #endregion Constructor

        #region Public Method
        /// <summary>
        /// Set up trace data buffer.
        /// </summary>
        /// <param name="smpRate">
        /// Data sampling rate.(msec)
        /// </param>
        /// <param name="endTime">
        /// Data buffering end time.(cmin)
        /// </param>
        public void Setup(int smpRate, int endTime)
        {
            // Resets all progress state, so the next NotifyStarted or GetTraceData after a Setup
            // begins a fresh run at sample 0.
            _start = false;

            _firstRT = 0;
            _endOfData = false;

            _samplingPeriod = smpRate;
            // _endIndex is the last sample index to deliver: the end time in milliseconds divided
            // by the period, plus 10 extra samples. Integer division drops any partial period.
            _endIndex = UnitConverter.CMIN2MSEC(endTime) / _samplingPeriod;
            _endIndex += 10;            // For the outside offset.
            // -1 means no sample has been delivered yet, so the first batch starts at index 0.
            _lastIndex = -1;
        }

        /// <summary>
        /// Only moves the end index. It divides by the period stored by Setup, so Setup must
        /// already have run with a non-zero rate.
        /// </summary>
        public void SetEndTime(int endTime)
        {
            _endIndex = UnitConverter.CMIN2MSEC(endTime) / _samplingPeriod;
            _endIndex += 10;            // For the outside offset.
        }

        /// <summary>
        /// Notification of control session start.
        /// </summary>
        /// <param name="startTime">
        /// Tick count when the control session was started.
        /// </param>
        public void NotifyStarted(int startTime)
        {
            // Only the first notification after Setup counts; later calls keep the original start
            // tick.
            if (_start == false)
            {
                _startTime = startTime;
                _start = true;
            }
        }

        public double StartOffset
        {
            // Sample times always count from zero at the start tick.
            get { return 0.0; }
        } 
        #endregion Public Method

        #region ITraceDataBuffer member

        /// <summary>
        /// Raised with the start tick when GetTraceData starts buffering itself because no
        /// NotifyStarted came first.
        /// </summary>
        public delegate void BufferingStartedEventHandler(int startTime);

        public event BufferingStartedEventHandler BufferingStarted;

        public void GetTraceData(out double[] time, out double[] data, out bool endOfData)
        {
            // With no start yet, the current tick becomes the start and listeners are told. This
            // call returns no samples, and endOfData passes through its value from Setup.
            if (_start == false)
            {
                // Baseline buffering neglects start timing during manual control;
                // Start baseline buffering forcibly. (2010.04.14)
                _start = true;
                // Masking to 31 bits keeps the tick non-negative, which the elapsed-time
                // arithmetic below relies on.
                _startTime = System.Environment.TickCount & 0x7fffffff;

                if (BufferingStarted != null)
                {
                    BufferingStarted(_startTime);
                }

                time = new double[0];
                data = new double[0];
                endOfData = _endOfData;
                return;
            }

            // After the end has been reached, every call yields empty arrays.
            if (_endOfData == true)
            {
                time = new double[0];
                data = new double[0];
                endOfData = _endOfData;
                return;
            }

            int ct = System.Environment.TickCount & 0x7fffffff;
            // Elapsed milliseconds divided by the period give the newest whole sample index. When
            // the masked tick has wrapped below the start tick, the elapsed time is counted across
            // the wrap. For example, a period of 1000 with 3500 ms elapsed gives index 3.
            int index1 = ((ct >= _startTime ? ct - _startTime : (0x7fffffff) - _startTime + ct)) / _samplingPeriod;
            // Clamping to _endIndex makes this the final batch and sets the end flag.
            if (index1 > _endIndex)
            {
                index1 = _endIndex;
                _endOfData = true;
            }

            // Samples from _lastIndex + 1 through index1 are new. With _lastIndex at -1 and index1
            // at 3, that is 4 samples.
            int newSampleCount = index1 - (_lastIndex);
            if (newSampleCount > 0)
            {
                time = new double[newSampleCount];
                data = new double[newSampleCount];

                int index2 = 0;
                int rt = _firstRT;
                while (newSampleCount > 0)
                {
                    // Times are in seconds, taken from the running millisecond counter. A 1000 ms
                    // period gives 0, 1, 2 and 3, and the next batch continues at 4.
                    time[index2] = rt / (double)1000;
                    // The table position is the absolute sample index (_lastIndex + 1 + index2),
                    // which DMDataSource wraps around its table length.
                    if (_useDMDataSource == true)
                    {
                        // Dummy data for debug.
                        data[index2] = DMDataSource.GetData(index2, _lastIndex + 1);
                    }
                    else
                    {
                        data[index2] = _constantValue;
                    }

                    index2++;
                    rt += _samplingPeriod;
                    newSampleCount--;
                }

                // Saving the next time and the last index lets the next call continue without gaps
                // or repeats.
                _firstRT = rt;
                _lastIndex = index1;
            }
            else
            {
                // No new whole period has passed since the last call.
                time = new double[0];
                data = new double[0];
            }

            endOfData = _endOfData;
        }

        /// <summary>
        /// Uses the same pacing as the overload above, but table values are multiplied by gainFact.
        /// The constant value is returned without the factor.
        /// </summary>
        public void GetTraceData(out double[] time, out double[] data, out bool endOfData, double gainFact)
        {
            if (_start == false)
            {
                // Baseline buffering neglects start timing during manual control;
                // Start baseline buffering forcibly. (2010.04.14)
                _start = true;
                _startTime = System.Environment.TickCount & 0x7fffffff;

                if (BufferingStarted != null)
                {
                    BufferingStarted(_startTime);
                }

                time = new double[0];
                data = new double[0];
                endOfData = _endOfData;
                return;
            }

            if (_endOfData == true)
            {
                time = new double[0];
                data = new double[0];
                endOfData = _endOfData;
                return;
            }

            int ct = System.Environment.TickCount & 0x7fffffff;
            int index1 = ((ct >= _startTime ? ct - _startTime : (0x7fffffff) - _startTime + ct)) / _samplingPeriod;
            if (index1 > _endIndex)
            {
                index1 = _endIndex;
                _endOfData = true;
            }

            int newSampleCount = index1 - (_lastIndex);
            if (newSampleCount > 0)
            {
                time = new double[newSampleCount];
                data = new double[newSampleCount];

                int index2 = 0;
                int rt = _firstRT;
                while (newSampleCount > 0)
                {
                    time[index2] = rt / (double)1000;
                    if (_useDMDataSource == true)
                    {
                        // Dummy data for debug.
                        data[index2] = DMDataSource.GetData(index2, _lastIndex + 1) * gainFact;
                    }
                    else
                    {
                        data[index2] = _constantValue;
                    }

                    index2++;
                    rt += _samplingPeriod;
                    newSampleCount--;
                }

                _firstRT = rt;
                _lastIndex = index1;
            }
            else
            {
                time = new double[0];
                data = new double[0];
            }

            endOfData = _endOfData;
        }

        #endregion ITraceDataBuffer member

        #region Private
        /// <summary>
        /// Chosen once by the constructor: true reads the DMDataSource table, false returns
        /// _constantValue.
        /// </summary>
        private bool _useDMDataSource;
        private double _constantValue;

        private bool _start;
        /// <summary>
        /// Millisecond time of the next sample to return.
        /// </summary>
        private int _firstRT;
        private int _samplingPeriod;
        private bool _endOfData;
        /// <summary>
        /// Masked tick at which the run started.
        /// </summary>
        private int _startTime;
        private int _endIndex;
        private int _lastIndex;
        #endregion Private
    }
}

/*
 * Collects PDA monitor values into nine timed queues: eight channels plus a reference at index 8.
 * SetData pushes one value into each enabled queue from an array indexed the same way. A reader
 * drains a queue through IMonitorTraceDataBuffer.GetTraceData, which stamps times on the values as
 * they come out. SetStart clears and marks every queue once per run, latched until SetEnd or
 * Reset. Each queue guards its state with a lock on its own Queue, so filling and draining may
 * overlap.
 */
using System;
using System.Collections.Generic;


namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    public class MDBufPDA
    {
        public static readonly int MAX2DCHANNEL = 8;
        /// <summary>
        /// The reference trace takes the slot right after the channels, so the arrays hold
        /// INDEX_REFERENCE + 1 = 9 entries.
        /// </summary>
        public static readonly int INDEX_REFERENCE = MAX2DCHANNEL;

        bool _startTrrigered;
        bool[] _useFlag;

        MonitorTraceDataBuffer[] _buffers;

        private class MonitorTraceDataBuffer : IMonitorTraceDataBuffer
        {
            /// <summary>
            /// Count at which SetData trims the queue back to 30000 values, oldest first.
            /// </summary>
            private const int MAX_QUEUE_SIZE = 60000;

            private bool _startFlag;
            /// <summary>
            /// Queue position where the run starts; GetTraceData restarts time at zero there.
            /// </summary>
            private int _startIndex;
            /// <summary>
            /// Time in milliseconds for the next drained sample, carried between drains so times
            /// continue.
            /// </summary>
            private int _firstRT;
            /// <summary>
            /// Milliseconds between samples, fixed at 1000, so drained times step by 1.0 s.
            /// </summary>
            private int _samplingPeriod;
            private Queue<double> _data;

            public MonitorTraceDataBuffer()
            {
                _samplingPeriod = 1000;
                _startFlag = false;
                _startIndex = 0;
                _firstRT = 0;
                _data = new Queue<double>(MAX_QUEUE_SIZE);
            }

            /// <summary>
            /// Drains the whole queue under the lock. Times start at _firstRT and step by
            /// _samplingPeriod; if a start is pending, the sample at _startIndex restarts at 0.
            /// Example: three values, _firstRT 5000 and a start pending at index 1 give times 5.0,
            /// 0.0 and 1.0, and leave _firstRT at 2000. The start is reported to one drain only,
            /// then cleared. An empty queue returns empty arrays and keeps a pending start.
            /// </summary>
            public void GetTraceData(out double[] time, out double[] data, out bool containsStart, out int startIndex)
            {
                int ii;
                int rt;
                lock (_data)
                {
                    if (0 < _data.Count)
                    {
                        time = new double[_data.Count];
                        data = new double[_data.Count];

                        ii = 0;
                        rt = _firstRT;

                        while (0 < _data.Count)
                        {
                            if (_startFlag && ii == _startIndex)
                            {
                                rt = 0;
                            }
                            time[ii] = rt / 1000.0;
                            data[ii] = _data.Dequeue();
                            ii++;
                            rt += _samplingPeriod;
                        }
                        _firstRT = rt;

                        containsStart = _startFlag;
                        startIndex = _startIndex;
                        _startFlag = false;
                    }
                    else
                    {
                        time = new double[0];
                        data = new double[0];
                        containsStart = false;
                        startIndex = 0;
                    }
                }
            }

            public void Reset()
            {
                lock (_data)
                {
                    _startFlag = false;
                    _startIndex = 0;
                    _firstRT = 0;
                    _data.Clear();
                }
            }

            public void SetStartFlag(bool flag)
            {
                lock (_data)
                {
                    _startFlag = flag;
                    if (_data.Count < 1)
                    {
                        _startIndex = 0;
                    }
                    else
                    {
                        // Marks the newest queued value as the start; on an empty queue the first
                        // value to arrive is the start.
                        _startIndex = _data.Count - 1;
                    }
                }
            }

            public bool SetData(double data)
            {
                bool append = false;
                Queue<double> que;
                lock (_data)
                {
                    que = _data;
                    que.Enqueue(data);
                    // Checked after each enqueue, so the count never passes 60000. On reaching it,
                    // the oldest 30000 values are dropped and true is returned for that call only.
                    if (MAX_QUEUE_SIZE == que.Count)
                    {
                        append = true;
                        while (30000 < que.Count)
                        {
                            que.Dequeue();
                        }
                    }
                }
                return append;
            }
        }

        public MDBufPDA()
        {
            _startTrrigered = false;
            _buffers = new MonitorTraceDataBuffer[INDEX_REFERENCE + 1];
            _useFlag = new bool[INDEX_REFERENCE + 1];
            for (int i = 0; i <= INDEX_REFERENCE; i++)
            {
                _buffers[i] = new MonitorTraceDataBuffer();
                _useFlag[i] = false;
            }
        }

        public void EnableMDBuf(int index, bool bufUse = true)
        {
            _useFlag[index] = bufUse;
        }

        public IMonitorTraceDataBuffer GetMonitorTraceDataBuffer(int index)
        {
            return _buffers[index];
        }

        public void Reset()
        {
            _startTrrigered = false;
            for (int i = 0; i <= INDEX_REFERENCE; i++)
            {
                _buffers[i].Reset();
            }
        }

        public bool SetData(double[] monitorDataBuffer)
        {
            bool setted = false;
            for (int i = 0; i <= INDEX_REFERENCE; i++)
            {
                // Only enabled slots read monitorDataBuffer, so the array needs entries up to the
                // highest enabled index. Returns true when any queue was trimmed by this call.
                if (_useFlag[i] && _buffers[i].SetData(monitorDataBuffer[i]))
                {
                    setted = true;
                }
            }
            return setted;
        }

        public void SetStart()
        {
            // Latch: later calls in the same run leave collected data alone.
            if (_startTrrigered)
            {
                return;
            }
            for (int i = 0; i <= INDEX_REFERENCE; i++)
            {
                _buffers[i].Reset();
                _buffers[i].SetStartFlag(true);
            }
            _startTrrigered = true;
        }

        public void SetEnd()
        {
            _startTrrigered = false;
        }
    }
}

/*
 * Buffers CBMnet detector data between a receiving side that pushes points and events and a reader
 * that drains them. ADBuf holds one channel of scalar samples, ADBufSt fans a multi-value stream
 * out to twenty ADBuf channels, and ADBufPDA turns each PDA spectrum into per-channel chromatogram
 * values and an optional spectrum trace through its nested buffers. Each buffer locks on its own
 * data queue. A Start event or call opens collection, points queue while started, and a Stop, an
 * end time or SetEndOfData sets end of data, which GetTraceData reports once.
 * PDAMultiChromatogramBase maps wavelengths to indexes of an element-to-wavelength table.
 */
using System;
using System.Collections.Generic;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// CBMnet用モニタデータバッファ
    /// </summary>
    public class ADBuf : Calvetix.LCDriver.CbmNet.ITraceDataBuffer
    {
        /// <summary>
        /// Used only as the initial capacity of the two queues; nothing enforces it as a limit, so
        /// the queues grow past it.
        /// </summary>
        private const int MAX_QUEUE_SIZE = 60000;

        /// <summary>
        /// Points are queued only while this is true; a Start event sets it, and a Stop event, the
        /// end time or SetEndOfData clears it.
        /// </summary>
        private bool _start;
        /// <summary>
        /// Time stamp of the oldest point still queued, in the same counts as _samplingPeriod;
        /// GetTraceData moves it past every point it drains, and Start and Rate events reset it.
        /// </summary>
        private int _firstRT;
        private int _samplingPeriod;
        /// <summary>
        /// Set once collection has ended; _endOfDataAcquired then records that a reader has already
        /// been given the flag.
        /// </summary>
        private bool _endOfData;
        private bool _endOfDataAcquired;

        /// <summary>
        /// Also the lock object for every method here, so all state of one buffer changes under a
        /// single monitor.
        /// </summary>
        private Queue<double> _data; // 測定値
        /// <summary>
        /// Kept the same length as _data by enqueuing and dequeuing in pairs; the flags are dropped
        /// when read.
        /// </summary>
        private Queue<byte> _flag;  // フラグ
        /// <summary>
        /// Batches drained at a rate change, kept with their old time spacing; each entry pairs by
        /// position with the entry in _reserveTime.
        /// </summary>
        private Queue<double[]> _reserveData; // 予備データ
        private Queue<double[]> _reserveTime; // 予備時間
        /// <summary>
        /// Zero means no end time; otherwise SetData(LBUF) compares it with the time stamp of each
        /// newly queued point.
        /// </summary>
        private int _endTime;   // EndTime（0.1msで格納）

        /// <summary>
        /// Construvtor
        /// </summary>
        public ADBuf()
        {
            _start = false;
            _firstRT = 0;
            // Placeholder period until a Start event supplies the real one.
            _samplingPeriod = 100;
            _endOfData = false;
            _endOfDataAcquired = false;
            _data = new Queue<double>(MAX_QUEUE_SIZE);
            _flag = new Queue<byte>(MAX_QUEUE_SIZE);
            _reserveData = new Queue<double[]>();
            _reserveTime = new Queue<double[]>();
            _endTime = 0;
        }

        /// <summary>
        /// Reset
        /// </summary>
        /// <param name="endTime"></param>
        public void Reset(int endTime = 0)
        {
            // Takes the same lock as readers and writers, so a reader never sees a half-cleared
            // buffer.
            lock (_data)
            {
                _start = false;
                _firstRT = 0;
                _samplingPeriod = 100;
                _endOfData = false;
                _endOfDataAcquired = false;
                _data.Clear();
                _flag.Clear();
                _reserveData.Clear();
                _reserveTime.Clear();
                // The argument is multiplied by 600; 0 leaves the end time off. For example 5
                // gives 3000, and SetData(LBUF) then stops at the first point whose stamp reaches
                // 3000.
                _endTime = endTime * 600;
            }
        }

        /// <summary>
        /// 測定開始のタイミングのずれ[分]
        /// </summary>
        public double StartOffset
        {
            // Always zero for this buffer, unlike the PDA trace buffer, whose offset comes from
            // its first point.
            get { return 0.0; }
        }

        /// <summary>
        /// 測定データを取得する
        /// </summary>
        /// <param name="time">	測定スタートから各測定点の時間[分]</param>
        /// <param name="data">	各測定点の測定値</param>
        /// <param name="endOfData"> EndOfData フラグが前回の GetTraceData() で既に返されているかどうか</param>
        public void GetTraceData(out double[] time, out double[] data, out bool endOfData)
        {
            // Drains every queued point in one call, so each point is returned once; times are
            // rebuilt from _firstRT and the period, not stored per point.
            lock (_data)
            {
                if (_data.Count > 0)
                {
                    time = new double[_data.Count];
                    data = new double[_data.Count];
                    int i = 0;
                    // Example: _firstRT 200 and period 100 with three points give times 0.2, 0.3
                    // and 0.4, and _firstRT becomes 500.
                    int rt = _firstRT;
                    while (_data.Count > 0)
                    {
                        //0.1ms -> 1min
                        time[i] = (double)rt / 1000;
                        data[i] = _data.Dequeue();
                        // The flag is dequeued only to keep both queues the same length.
                        _flag.Dequeue();
                        i++;
                        rt += _samplingPeriod;
                    }
                    // Now the time the next point will get, which keeps the time axis continuous
                    // from one call to the next.
                    _firstRT = rt;
                }
                else
                {
                    // Empty input still yields empty arrays, never null, so reserved batches and
                    // the end-of-data flag can still come back.
                    time = new double[0];
                    data = new double[0];
                }
                // Batches set aside at earlier rate changes go in front so the arrays stay in time
                // order; this overload applies no gain, hence 1.0.
                PrependReserveData(ref time, ref data, 1.0);

                // End of data is reported only once; later calls return false even while
                // _endOfData stays set. It is read under the lock, so no points queued before it
                // are left behind.
                if (_endOfData && !_endOfDataAcquired) endOfData = true;
                else endOfData = false;
                if (endOfData)
                {
                    _endOfDataAcquired = true;
                }
            }
        } // GetTraceData()
        /// <summary>
        /// 測定データを取得する
        /// </summary>
        /// <param name="time">	測定スタートから各測定点の時間[分]</param>
        /// <param name="data">	各測定点の測定値</param>
        /// <param name="endOfData"> EndOfData フラグが前回の GetTraceData() で既に返されているかどうか</param>
        /// <param name="gainFact"></param>
        public void GetTraceData(out double[] time, out double[] data, out bool endOfData, double gainFact)
        {
            // Same as the three-argument version except that every value, drained or reserved, is
            // multiplied by gainFact; times are not scaled.
            lock (_data)
            {
                if (_data.Count > 0)
                {
                    time = new double[_data.Count];
                    data = new double[_data.Count];
                    int i = 0;
                    int rt = _firstRT;
                    while (_data.Count > 0)
                    {
                        //0.1ms -> 1min
                        time[i] = (double)rt / 1000;
                        data[i] = _data.Dequeue() * gainFact;
                        _flag.Dequeue();
                        i++;
                        rt += _samplingPeriod;
                    }
                    _firstRT = rt;
                }
                else
                {
                    time = new double[0];
                    data = new double[0];
                }
                PrependReserveData(ref time, ref data, gainFact);

                // Both overloads share _endOfDataAcquired, so mixing them still reports end of
                // data only once.
                if (_endOfData && !_endOfDataAcquired) endOfData = true;
                else endOfData = false;
                if (endOfData)
                {
                    _endOfDataAcquired = true;
                }
            }
        } // GetTraceData()

        /// <summary>
        /// 測定データを設定する
        /// </summary>
        /// <param name="lbuf"></param>
        public bool SetData(LBUF lbuf)
        {
            // True when the batch held a Start event, even if a Stop followed it in the same
            // batch.
            bool started = false;

            lock (_data)
            {
                // Consumes lbuf until its Size reaches zero; GetDataPoint either yields a point
                // (true) or leaves an event in chgType (false).
                while (lbuf.Size > 0)
                {
                    double data;
                    byte flag;
                    EnumCbmDataEvent chgType;
                    if (lbuf.GetDataPoint(out data, out flag, out chgType))
                    {
                        // Points read before Start or after a stop are taken out of lbuf and
                        // dropped.
                        if (_start)
                        {
                            _data.Enqueue(data);
                            _flag.Enqueue(flag);
                            if (_endTime > 0)
                            {
                                // Stamp of the point just queued: the head's time plus one period
                                // for each point behind it. Example: _firstRT 0, period 100,
                                // _endTime 1200; the thirteenth queued point has rt 1200, is kept,
                                // and ends collection.
                                int rt = _firstRT + _samplingPeriod * (_data.Count - 1);
                                if (rt >= _endTime)
                                {
                                    _start = false;
                                    _endOfData = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        switch (chgType)
                        {
                            case EnumCbmDataEvent.Start:
                                // Start replaces the period and first time but leaves any points
                                // still queued; those will then be timed from the new first time.
                                _start = true;
                                _samplingPeriod = lbuf.SamplingPeriod;
                                _firstRT = lbuf.FirstRT;
                                started = true;
                                break;

                            // After a Stop, later points are dropped, and end of data waits for
                            // the reader.
                            case EnumCbmDataEvent.Stop:
                                _start = false;
                                _endOfData = true;
                                break;

                            case EnumCbmDataEvent.Rate:
                                // Queued points are drained with the old period into the reserve
                                // first, so they keep their old spacing before the period changes.
                                EnqueueReserveData();
                                // After the drain _firstRT is the time the next point would have
                                // had under the old period; stepping back one old period gives the
                                // last drained point, and adding the new period gives the next
                                // point. Example: old 100, _firstRT 500 becomes 400, and with new
                                // period 200 becomes 600. Below one old period, only the new
                                // period is added.
                                if (_firstRT >= _samplingPeriod) _firstRT -= _samplingPeriod;
                                _samplingPeriod = lbuf.SamplingPeriod;
                                _firstRT += _samplingPeriod;
                                break;

                            // Other event kinds change nothing.
                            default:
                                break;
                        }
                    }
                }
            } 
            // Callers use this to learn that this batch began a run.
            return started;
        } // SetData()

        /// <summary>
        /// 測定終了を設定する
        /// </summary>
        public void SetEndOfData()
        {
            // Ends collection from outside the event stream; the reader gets the flag on its next
            // GetTraceData.
            lock (_data)
            {
                _start = false;
                _endOfData = true;
            }
        }

        /// <summary>
        /// SetDataEvent
        /// </summary>
        /// <param name="data"></param>
        /// <param name="flag"></param>
        internal void SetData(double data, byte flag)
        {
            // Per-point entry used by ADBufSt; it does not compare with the end time, so here only
            // a Stop event or SetEndOfData ends collection.
            lock (_data)
            {
                if (_start)
                {
                    _data.Enqueue(data);
                    _flag.Enqueue(flag);
                }
            }
        }

        /// <summary>
        /// SetDataEvent
        /// </summary>
        /// <param name="dataEvent"></param>
        /// <param name="samplingPeriod"></param>
        /// <param name="firstRT"></param>
        internal void SetDataEvent(EnumCbmDataEvent dataEvent, int samplingPeriod, int firstRT)
        {
            // Same event handling as the switch in SetData(LBUF), with period and first time
            // passed in rather than read from an LBUF.
            lock (_data)
            {
                switch (dataEvent)
                {
                    case EnumCbmDataEvent.Start:
                        _start = true;
                        _samplingPeriod = samplingPeriod;
                        _firstRT = firstRT;
                        break;

                    case EnumCbmDataEvent.Stop:
                        _start = false;
                        _endOfData = true;
                        break;

                    case EnumCbmDataEvent.Rate:
                        // See the Rate case in SetData(LBUF) for how _firstRT is moved across the
                        // period change.
                        EnqueueReserveData();
                        if (_firstRT >= _samplingPeriod) _firstRT -= _samplingPeriod;
                        _samplingPeriod = samplingPeriod;
                        _firstRT += _samplingPeriod;
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// This calls the public GetTraceData under the lock the caller already holds. Monitor
        /// locks are re-entrant, so this does not block. A pending end of data stays for the
        /// reader.
        /// </summary>
        private void EnqueueReserveData()
        {
            double[] time;
            double[] data;
            bool endOfData;
            // This call also folds any older reserve batches in front, so the reserve becomes one
            // combined batch in time order, holding raw values because the gain is 1.0.
            GetTraceData(out time, out data, out endOfData);
            if (endOfData) _endOfDataAcquired = false;
            if (data != null)
            {
                _reserveTime.Enqueue(time);
                _reserveData.Enqueue(data);
            }
        }
        /// <summary>
        /// Puts the reserved batches, oldest first, in front of the given points. Reserved values
        /// are raw, so they are multiplied by gainFact here. Called under the data lock.
        /// </summary>
        private void PrependReserveData(ref double[] time, ref double[] data, double gainFact)
        {
            // With nothing reserved, the caller's arrays are left as they are.
            if (_reserveData.Count == 0) return;
            List<double> times = new List<double>();
            List<double> values = new List<double>();
            while (_reserveData.Count > 0)
            {
                // Time and value queues are dequeued together, so they must always be enqueued as
                // pairs.
                times.AddRange(_reserveTime.Dequeue());
                foreach (double v in _reserveData.Dequeue()) values.Add(v * gainFact);
            }
            // Reserve times were already divided by 1000 when drained, so only the values are
            // scaled here, and the new points follow directly.
            times.AddRange(time);
            values.AddRange(data);
            time = times.ToArray();
            data = values.ToArray();
        }
        /// <summary>
        /// Is this buffer has endOfData?
        /// </summary>
        public bool EndOfData
        {
            get
            {
                // Read without the lock; it stays true after the reader has taken the flag, until
                // Reset.
                return _endOfData;
            }
        }
    } // end of class ADBuf

    /// <summary>
    /// CBMnet用モニタデータバッファ（マルチスレッド対応）
    /// </summary>
    public class ADBufSt
    {
        /// <summary>
        /// Twenty channel buffers are created up front and reused; indexes outside 0 to 19 throw.
        /// </summary>
        private ADBuf[] _adBuf;
        /// <summary>
        /// Marks which channels count for BufUse and EndOfData; SetData still feeds all twenty.
        /// </summary>
        private bool[] _useFlag;

        /// <summary>
        /// Constructor
        /// </summary>
        public ADBufSt()
        {
            _adBuf = new ADBuf[20];
            _useFlag = new bool[20];
            for (int i = 0; i < 20; ++i)
            {
                _adBuf[i] = new ADBuf();
                _useFlag[i] = false;
            }
        }

        /// <summary>
        /// Reset
        /// </summary>
        public void Reset()
        {
            // Every channel is reset with no end time, so channels stop only through a Stop event
            // or SetEndOfData.
            for (int i = 0; i < 20; ++i)
            {
                _adBuf[i].Reset(0);
            }
        }
        /// <summary>
        /// チャンネルデータ格納の有効化
        /// </summary>
        /// <param name="index">格納類秒チャンネルインデックス（0～19）</param>
        /// <param name="bufUse">格納を有効にする場合trueを指定</param>
        public void EnableADBuf(int index, bool bufUse = true) { _useFlag[index] = bufUse; }
        /// <summary>
        /// ADBufの取得
        /// </summary>
        /// <param name="index">格納類秒チャンネルインデックス（0～19）</param>
        /// <returns>ADBuf</returns>
        public ADBuf GetADBuf(int index) { return _adBuf[index]; }

        /// <summary>
        /// 測定データの登録
        /// </summary>
        /// <param name="lbuf">ＬＢＵＦ格納領域を持つＬＢＵＦ構造体</param>
        /// <returns></returns>
        public bool SetData(LBufSt lbuf)
        {
            // Returns true when any event in this batch was Start.
            bool started = false;
            while (lbuf.Size > 0)
            {
                double[] data;
                byte flag;
                EnumCbmDataEvent chgType;
                // Each data point carries one value per channel, indexed 0 to 19, and one flag
                // shared by all channels.
                if (lbuf.GetDataPoint(out data, out flag, out chgType))
                {
                    for (int i = 0; i < 20; ++i)
                    {
                        // Each channel takes its own lock in turn, so a reader of one channel may
                        // briefly see a point that a later channel has not received yet.
                        _adBuf[i].SetData(data[i], flag);
                    }
                }
                else if (chgType != default(EnumCbmDataEvent))
                {
                    // Events other than the enum's default value go to every channel with the same
                    // period and first time; the default value is skipped.
                    for (int i = 0; i < 20; ++i)
                    {
                        _adBuf[i].SetDataEvent(chgType, lbuf.SamplingPeriod, lbuf.FirstRT);
                    }
                    if (chgType == EnumCbmDataEvent.Start)
                    {
                        started = true;
                    }
                }
            }
            return started;

        } // SetData()

        /// <summary>
        /// 測定終了
        /// </summary>
        public void SetEndOfData()
        {
            // Applies to all twenty channels, whether or not they are enabled.
            for (int i = 0; i < 20; ++i)
            {
                _adBuf[i].SetEndOfData();
            }
        }

        /// <summary>
        /// チャンネルごとの測定データ格納が有効か
        /// </summary>
        public bool BufUse
        {
            get
            {
                // True as soon as any channel is enabled.
                for (int i = 0; i < 20; ++i)
                {
                    if (_useFlag[i] == true) return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Is this buffer has endOfData?
        /// </summary>
        public bool EndOfData
        {
            get
            {
                // True only when every enabled channel has ended; disabled channels are skipped,
                // so with none enabled this is true at once.
                for (int i = 0; i < 20; ++i)
                {
                    if (_useFlag[i]) // スキャンしない？、BufUseチェック済み
                    {
                        if (_adBuf[i].EndOfData == false) return false; // 受信処理中？、Dataが終了しているかどうか
                    }
                }
                return true;
            }
        }

    } // end of class ADBufSt

    /// <summary>
    /// CBMnet用ＰＤＡトレースデータバッファ
    /// </summary>
    public class ADBufPDA
    {
        #region 格納用内部クラス

        /// <summary>
        /// トレースデータバッファ
        /// </summary>
        private class TraceDataBuffer : Calvetix.LCDriver.CbmNet.ITraceDataBuffer
        {
            /// <summary>
            /// Initial capacity only; the queues can grow past it.
            /// </summary>
            private const int MAX_QUEUE_SIZE = 120000;

            private bool _start;
            /// <summary>
            /// Internal clock for the next point: set from the first point's device time, then
            /// advanced one period per accepted point, without looking at later device times.
            /// </summary>
            private int _RT;
            /// <summary>
            /// Time of the oldest queued point; GetTraceData rebuilds times from it, and the stamps
            /// in _time are dequeued but not used.
            /// </summary>
            private int _firstRT;
            private bool _firstDataArrived;
            private bool _endOfData;
            private bool _endOfDataAcquired;

            private Queue<int> _time;
            private Queue<double> _data;
            /// <summary>
            /// The first point's device time modulo the period, divided by 1000; StartOffset hides
            /// it until that point arrives.
            /// </summary>
            private double _startOffset;
            private int _samplingPeriod;
            private int _endTime;   // EndTime（0.1msで格納）
            /// <summary>
            /// Device time and value of the latest accepted point; Stop pads the trace with them.
            /// </summary>
            private int _lastTime;
            private double _lastData;

            /// <summary>
            /// Constructor
            /// </summary>
            public TraceDataBuffer()
            {
                _start = false;
                _firstDataArrived = false;
                _endOfData = false;
                _endOfDataAcquired = false;
                _time = new Queue<int>(MAX_QUEUE_SIZE);
                _data = new Queue<double>(MAX_QUEUE_SIZE);
                _startOffset = 0.0;
                // Placeholder period until Start supplies one.
                _samplingPeriod = 640;
            }

            /// <summary>
            /// リセット
            /// </summary>
            public void Reset(int endTime = 0)
            {
                // Clears the clock, queues and end flags under the lock; endTime times 600 becomes
                // the limit compared with _RT, with 0 meaning none.
                lock (_data)
                {
                    _start = false;
                    _RT = 0;
                    _firstRT = 0;
                    _firstDataArrived = false;
                    _endOfData = false;
                    _endOfDataAcquired = false;
                    _time.Clear();
                    _data.Clear();
                    _startOffset = 0.0;
                    _samplingPeriod = 640;
                    _endTime = endTime * 600;
                    _lastTime = 0;
                    _lastData = 0.0;
                }
            }

            /// <summary>
            /// 測定開始のタイミングのずれ[分]
            /// </summary>
            public double StartOffset
            {
                get
                {
                    // Zero until the first point after Start has fixed the offset.
                    if (_firstDataArrived == false) return 0.0;
                    return _startOffset;
                }
            }
            /// <summary>
            /// 測定データを取得する
            /// </summary>
            /// <param name="time">	測定スタートから各測定点の時間[分]</param>
            /// <param name="data">	各測定点の測定値</param>
            /// <param name="endOfData">		EndOfData フラグが前回の GetTraceData() で既に返されているかどうか</param>
            public void GetTraceData(out double[] time, out double[] data, out bool endOfData)
            {
                // Drains like ADBuf.GetTraceData but with no reserve batches; _time is dequeued in
                // step and its stamps dropped.
                lock (_data)
                {
                    if (_data.Count > 0)
                    {
                        time = new double[_data.Count];
                        data = new double[_data.Count];
                        int i = 0;
                        int rt = _firstRT;
                        while (_data.Count > 0)
                        {
                            _time.Dequeue();
                            //0.1ms -> 1min
                            time[i] = (double)rt / 1000;
                            data[i] = _data.Dequeue();
                            i++;
                            rt += _samplingPeriod;
                        }
                        _firstRT = rt;
                    }
                    else
                    {
                        time = new double[0];
                        data = new double[0];
                    }

                    if (_endOfData && !_endOfDataAcquired) endOfData = true;
                    else endOfData = false;
                    if (endOfData)
                    {
                        _endOfDataAcquired = true;
                    }
                }
            } // GetTraceData()
            /// <summary>
            /// 測定データを取得する
            /// </summary>
            /// <param name="time">	測定スタートから各測定点の時間[分]</param>
            /// <param name="data">	各測定点の測定値</param>
            /// <param name="endOfData">		EndOfData フラグが前回の GetTraceData() で既に返されているかどうか</param>
            /// <param name="gainFact"></param>
            public void GetTraceData(out double[] time, out double[] data, out bool endOfData, double gainFact)
            {
                // Same as the overload above, with each value multiplied by gainFact.
                lock (_data)
                {
                    if (_data.Count > 0)
                    {
                        time = new double[_data.Count];
                        data = new double[_data.Count];
                        int i = 0;
                        int rt = _firstRT;
                        while (_data.Count > 0)
                        {
                            _time.Dequeue();
                            //0.1ms -> 1min
                            time[i] = (double)rt / 1000;
                            data[i] = _data.Dequeue() * gainFact;
                            i++;
                            rt += _samplingPeriod;
                        }
                        _firstRT = rt;
                    }
                    else
                    {
                        time = new double[0];
                        data = new double[0];
                    }

                    if (_endOfData && !_endOfDataAcquired) endOfData = true;
                    else endOfData = false;
                    if (endOfData)
                    {
                        _endOfDataAcquired = true;
                    }
                }
            } // GetTraceData()

            /// <summary>
            /// データ登録
            /// </summary>
            /// <param name="time"></param>
            /// <param name="data"></param>
            public void SetData(int time, double data)
            {
                // Points count only while started; the first one after Start fixes the time grid
                // for the rest of the run.
                lock (_data)
                {
                    if (_start)
                    {
                        if (_firstDataArrived == false)
                        {
                            // The clock starts at the device time of the first point.
                            _RT = time;
                            // firstRTの以下しか保存されてこない、第１点のRTが_firstRTに丸め
                            int trt = time;
                            // A first point later than one period is back-filled with copies of
                            // its value on the grid below it. Example: period 640, time 2000: cnt
                            // 3, trt 80, copies at 80, 720 and 1360, then the real point at 2000,
                            // which is 80 plus 3 times 640.
                            if (trt >= _samplingPeriod)
                            {
                                int cnt = trt / _samplingPeriod;
                                trt -= _samplingPeriod * cnt; // 丸めた後の値
                                int setRT = trt;
                                for (int i = 0; i < cnt; ++i)
                                {
                                    _time.Enqueue(setRT);
                                    _data.Enqueue(data);
                                    setRT += _samplingPeriod;
                                }
                            }
                            // If the first time is under one period there is no back-fill and
                            // _firstRT equals that time.
                            _firstRT = trt; // 信号の次に測定されるための値
                            // Example: trt 80 gives an offset of 0.08.
                            _startOffset = (double)trt / (double)1000;
                            _firstDataArrived = true;
                        }
                        // Each accepted point is stamped with _RT, not with its own device time.
                        _time.Enqueue(_RT);
                        _data.Enqueue(data);
                        _lastTime = time;
                        _lastData = data;
                        // Only real points are checked, and the one that reaches the limit is
                        // kept. Example: limit 1200, period 640, first time 80: the points at 80
                        // and 720 pass and 1360 ends collection.
                        if (_endTime > 0)
                        {
                            if (_RT >= _endTime)
                            {
                                _start = false;
                                _endOfData = true;
                            }
                        }
                        _RT += _samplingPeriod;
                    }
                }
            } // SetData()
            /// <summary>
            /// Set Start
            /// </summary>
            /// <param name="samplingPeriod">Trace sampling period [*0.1ms]</param>
            public void Start(int samplingPeriod)
            {
                // Runs without the lock. It re-arms the first-point logic but keeps queued points
                // and end flags, which only Reset clears.
                _start = true;
                _firstDataArrived = false;
                _samplingPeriod = samplingPeriod;
            }
            /// <summary>
            /// Stop
            /// </summary>
            public void Stop()
            {
                lock (_data)
                {
                    // Pads with the last value until the clock passes the last device time, so the
                    // trace reaches the device's final time. Example: period 640, _RT 3280,
                    // _lastTime 4000: points at 3280 and 3920 are added, and 4560 ends the loop.
                    // Without data since Start nothing is padded.
                    if (_start && _firstDataArrived)
                    {
                        while (_RT <= _lastTime)
                        {
                            _time.Enqueue(_RT);
                            _data.Enqueue(_lastData);
                            _RT += _samplingPeriod;
                        }
                    }
                    // End of data is set even if the buffer was never started.
                    _start = false;
                    _endOfData = true;
                }
            } // Stop()
        } // class TraceDataBuffer

        /// <summary>
        /// スペクトラムトレースデータバッファ
        /// </summary>
        private class SpectrumTraceDataBuffer : Calvetix.LCDriver.CbmNet.ISpectrumTraceDataBuffer
        {
            #region Spectrumデータ
            /// <summary>
            /// スペクトラムデータ
            /// </summary>
            private class SpectrumData : Calvetix.LCDriver.CbmNet.ISpectrumData
            {
                /// <summary>
                /// Holds a time stamp on the buffer's grid and the spectrum array it was given, by
                /// reference.
                /// </summary>
                private int _time;
                private double[] _data;

                public SpectrumData(int time, double[] data)
                {
                    _time = time;
                    _data = data;
                }
                /// <summary>
                /// トレースの時間[0.1ms]
                /// </summary>
                public int Time
                { get { return _time; } }
                /// <summary>
                /// データ
                /// </summary>
                public double[] Data
                { get { return _data; } }
            }
            #endregion // Spectrumデータ 

            /// <summary>
            /// Initial capacity only; the queue can grow past it.
            /// </summary>
            private const int MAX_QUEUE_SIZE = 120000;

            private bool _start;
            private int _RT;
            private bool _firstDataArrived;
            private bool _endOfData;
            private bool _endOfDataAcquired;

            /// <summary>
            /// Also the lock object for every locked method of this buffer.
            /// </summary>
            private Queue<Calvetix.LCDriver.CbmNet.ISpectrumData> _data;
            private double _startOffset;
            private int _samplingPeriod;
            private int _endTime;   // EndTime（0.1msで格納）
            private int _lastTime;
            private double[] _lastData;
            /// <summary>
            /// Set through SetWavelengthRange as the given values divided by 100, or directly
            /// through the properties below.
            /// </summary>
            private double _wavelengthStart;
            private double _wavelengthTo;
            private double _wavelengthStep;

            /// <summary>
            /// Constructor
            /// </summary>
            public SpectrumTraceDataBuffer()
            {
                _start = false;
                _firstDataArrived = false;
                _endOfData = false;
                _endOfDataAcquired = false;
                _data = new Queue<Calvetix.LCDriver.CbmNet.ISpectrumData>(MAX_QUEUE_SIZE);
                _startOffset = 0.0;
                // Placeholder period until Start supplies one.
                _samplingPeriod = 640;

            } // constructor
            /// <summary>
            /// Wavelength Start
            /// </summary>
            public double WavelengthStart { get { return _wavelengthStart; } set { _wavelengthStart = value; } }
            /// <summary>
            /// Wavelength To
            /// </summary>
            public double WavelengthTo { get { return _wavelengthTo; } set { _wavelengthTo = value; } }
            /// <summary>
            /// Wavelength Step
            /// </summary>
            public double WavelengthStep { get { return _wavelengthStep; } set { _wavelengthStep = value; } }

            /// <summary>
            /// 測定開始のタイミングのずれ[分]
            /// </summary>
            public double StartOffset
            {
                get
                {
                    // Zero until the first spectrum after Start has fixed the offset.
                    if (_firstDataArrived == false) return 0.0;
                    return _startOffset;
                }
            }
            /// <summary>
            /// 測定データを取得する
            /// </summary>
            /// <param name="data">Spectrumのリスト</param>
            /// <param name="endOfData">		EndOfData フラグが前回の GetTraceData() で既に返されているかどうか</param>
            public void GetTraceData(out List<ISpectrumData> data, out bool endOfData)
            {
                // The list is created before the lock and always returned, possibly empty; each
                // entry keeps its own stamp, so no times are rebuilt here.
                data = new List<ISpectrumData>();
                lock (_data)
                {
                    while (_data.Count > 0)
                    {
                        data.Add(_data.Dequeue());
                    }

                    // Reported once, as in the scalar buffers.
                    if (_endOfData && !_endOfDataAcquired) endOfData = true;
                    else endOfData = false;
                    if (endOfData)
                    {
                        _endOfDataAcquired = true;
                    }
                }
            } // GetTraceData()

            /// <summary>
            /// データ登録
            /// </summary>
            /// <param name="time"></param>
            /// <param name="data"></param>
            public void SetData(int time, double[] data)
            {
                lock (_data)
                {
                    // Same first-point grid logic as TraceDataBuffer.SetData, with whole spectra
                    // instead of single values.
                    if (_start)
                    {
                        if (_firstDataArrived == false)
                        {
                            _RT = time;
                            // firstRTの以下しか保存されてこない、第１点のRTが_firstRTに丸め
                            int trt = time;
                            if (trt >= _samplingPeriod)
                            {
                                int cnt = trt / _samplingPeriod;
                                trt -= _samplingPeriod * cnt; // 丸めた後の値
                                int setRT = trt;
                                for (int i = 0; i < cnt; ++i)
                                {
                                    // Each back-filled copy gets its own clone of the first
                                    // spectrum, while the real point queued below stores the
                                    // caller's array itself.
                                    double[] d = (double[])data.Clone();
                                    _data.Enqueue(new SpectrumData(setRT, d));
                                    setRT += _samplingPeriod;
                                }
                            }
                            // There is no first-time field here, because every entry carries its
                            // own stamp.
                            _startOffset = (double)trt / (double)1000;
                            _firstDataArrived = true;
                        }
                        _data.Enqueue(new SpectrumData(_RT, data));
                        _lastTime = time;
                        // Keeps a reference to the caller's array; Stop pads with that same array.
                        _lastData = data;
                        if (_endTime > 0)
                        {
                            if (_RT >= _endTime)
                            {
                                _start = false;
                                _endOfData = true;
                            }
                        }
                        _RT += _samplingPeriod;
                    }
                }
            } // SetData()
            /// <summary>
            /// Reset
            /// </summary>
            public void Reset(int endTime = 0)
            {
                // Clears the clock, queue and end flags under the lock; endTime times 600 becomes
                // the limit, 0 for none.
                lock (_data)
                {
                    _start = false;
                    _RT = 0;
                    _firstDataArrived = false;
                    _endOfData = false;
                    _endOfDataAcquired = false;
                    _data.Clear();
                    _startOffset = 0.0;
                    _samplingPeriod = 640;
                    _endTime = endTime * 600;
                    _lastTime = 0;
                    _lastData = null;
                }
            }
            /// <summary>
            /// Set Start
            /// </summary>
            /// <param name="samplingPeriod"></param>
            public void Start(int samplingPeriod)
            {
                // Runs without the lock and keeps queued spectra and end flags, which only Reset
                // clears.
                _start = true;
                _firstDataArrived = false;
                _samplingPeriod = samplingPeriod;
            }
            /// <summary>
            /// Set End
            /// </summary>
            public void Stop()
            {
                lock (_data)
                {
                    if (_start && _firstDataArrived)
                    {
                        // Every padded entry shares the single _lastData array.
                        while (_RT <= _lastTime)
                        {
                            _data.Enqueue(new SpectrumData(_RT, _lastData));
                            _RT += _samplingPeriod;
                        }
                    }
                    _start = false;
                    _endOfData = true;
                }
            } // Stop()
            /// <summary>
            /// 波長帯を設定
            /// </summary>
            /// <param name="from">開始波長[0.01nm]</param>
            /// <param name="to">終了波長[0.01nm]</param>
            /// <param name="step">ステップ[0.01nm]</param>
            public void SetWavelengthRange(int from, int to, int step)
            {
                // Example: 20000, 40000 and 200 give 200.0, 400.0 and 2.0.
                _wavelengthStart = (double)from / (double)100;
                _wavelengthTo = (double)to / (double)100;
                _wavelengthStep = (double)step / (double)100;
            }
        } // class SpectrumTraceDataBuffer

        #endregion  格納用内部クラス

        /// <summary>2Dチャンネル数</summary>
        public static readonly int MAX2DCHANNEL = 8;
        /// <summary>リファレンスのインデックス</summary>
        public static readonly int INDEX_REFERENCE = MAX2DCHANNEL;

        /// <summary>
        /// True between StartTrace and StopTrace; it decides whether every spectrum in a batch is
        /// processed and whether spectrum trace data is made.
        /// </summary>
        private bool _traceEnabled;
        /// <summary>
        /// Nine buffers: channels 0 to 7 and the reference at INDEX_REFERENCE, which is 8.
        /// </summary>
        private TraceDataBuffer[] _adBuf;
        private bool[] _useFlag;
        /// <summary>
        /// Per-slot end times, applied only when ResetTrace(false) resets the buffers.
        /// </summary>
        private int[] _endTime;

        /// <summary>
        /// One chromatogram per slot, reference included; null slots are skipped.
        /// </summary>
        private IPdaMultiChromatogram[] _pda2D;
        /// <summary>
        /// Caller-owned array that receives the latest value of each non-null chromatogram; it must
        /// hold at least INDEX_REFERENCE + 1 entries before spectra arrive.
        /// </summary>
        private double[] _monitorDataBuffer;
        private IPdaSpectrumMonitorData _spectrumMonitorDataBuffer;

        /// <summary>
        /// Single spectrum trace buffer; GetSpectrumTraceDataBuffer returns it for any index.
        /// </summary>
        private SpectrumTraceDataBuffer _adBuf3D;
        private bool _useFlag3D;
        private int _endTime3D;
        /// <summary>
        /// Converter in use, taken from _pda3Dtable by EnableSPBuf; it starts as slot 1.
        /// </summary>
        private IPDARegularSpectrum _pda3D;
        /// <summary>
        /// Nine converter slots, indexed by the wavelength step passed to EnableSPBuf.
        /// </summary>
        private IPDARegularSpectrum[] _pda3Dtable;

        /// <summary>
        /// Table 0 serves slit width 1 and table 1 any other width; both stay null until
        /// SetElementWavelengthTable.
        /// </summary>
        private PdaEleToWaveTable _wavelengthTable0;
        private PdaEleToWaveTable _wavelengthTable1;
        private int _slitWidth;
        private Calvetix.LCDriver.CommonData.EnumPDAType _pdaType;

        /// <summary>
        /// Latest raw spectrum and latest spectrum trace values; UpdateMonitorData uses and then
        /// clears both.
        /// </summary>
        private PdaSpectrum _lastPdaSpectrum;
        private double[] _lastSpectrum;

        /// <summary>
        /// Constructor
        /// <param name="pdaType">PDAの種類</param>
        /// </summary>
        public ADBufPDA(EnumPDAType pdaType = EnumPDAType.SPDM30A)
        {
            _pdaType = pdaType;

            _traceEnabled = false;
            // Arrays sized INDEX_REFERENCE + 1, that is 9, so the reference has its own slot.
            _adBuf = new TraceDataBuffer[INDEX_REFERENCE+1];
            _useFlag = new bool[INDEX_REFERENCE+1];
            _endTime = new int[INDEX_REFERENCE+1];

            _pda2D = new IPdaMultiChromatogram[INDEX_REFERENCE + 1];
            _monitorDataBuffer = null;
            _spectrumMonitorDataBuffer = null;

            int i;
            for (i = 0; i <= INDEX_REFERENCE; ++i)
            {
                _adBuf[i] = new TraceDataBuffer();
            }

            _adBuf3D = new SpectrumTraceDataBuffer();
            _pda3Dtable = new IPDARegularSpectrum[9];
            // Each type fills all nine slots, with a RegularSpectrum0 at slot 0 and
            // RegularSpectrum objects for slots 1 to 8; SPDM30A and any unlisted type share the
            // last branch.
            switch (_pdaType)
            {
                case EnumPDAType.LC2030:
                    _pda3Dtable[1] = new RegularSpectrum0(10 * 10, 61 * 10 + 1);
                    // Slots 0 and 1 are the same object here, so settings made through one show in
                    // the other.
                    _pda3Dtable[0] = _pda3Dtable[1];    // 0番と1番のテーブルは同じ
                    for (int i2 = 2; i2 <= 8; i2++)
                    {
                        _pda3Dtable[i2] = new RegularSpectrum(i2, 6100 * 10); // 1～8番
                    }
                    _pda3D = _pda3Dtable[1];
                    break;
                case EnumPDAType.LC2050:
                    _pda3Dtable[0] = new RegularSpectrum0(50, 122 * 10 + 1); 
                    for (int i2 = 1; i2 <= 8; i2++)
                    {
                        _pda3Dtable[i2] = new RegularSpectrum(i2, 6100 * 10); // 1～8番
                    }
                    _pda3D = _pda3Dtable[1];
                    break;
                case EnumPDAType.SPDM30A:
                default:
                    _pda3Dtable[0] = new RegularSpectrum0(50, 102 * 10 + 1); // 0番テーブルはダミー
                    for (int i2 = 1; i2 <= 8; i2++)
                    {
                        _pda3Dtable[i2] = new RegularSpectrum(i2, 5100 * 10); // 1～8番
                    }
                    _pda3D = _pda3Dtable[1];
                    break;
            }

            // Slit width 1 selects table 0.
            _slitWidth = 1;
        } // constructor

        /// <summary>
        /// SlitWidth
        /// </summary>
        public int SlitWidth
        {
            set {
                // Only 1 and 2 are accepted; other values are written to debug output and ignored.
                // A change pushes the matching table to every chromatogram and the current
                // converter, and setting the same value again does nothing.
                if (value >= 1 && value <= 2)
                {
                    if (_slitWidth != value)
                    {
                        _slitWidth = value;
                        UpdateWavelengthTable();
                    }
                }
                else
                    System.Diagnostics.Debug.WriteLine("ADBufPDA:Set Illegal SlitWidth");
            }
            get { return _slitWidth; }
        }

        /// <summary>
        /// ElementWavelengthTableをセットする
        /// </summary>
        /// <param name="table0"></param>
        /// <param name="table1"></param>
        public void SetElementWavelengthTable(PdaEleToWaveTable table0, PdaEleToWaveTable table1)
        {
            // Both tables are stored, but only the one for the current slit width is pushed out
            // now.
            _wavelengthTable0 = table0;
            _wavelengthTable1 = table1;
            UpdateWavelengthTable();
        }

        /// <summary>
        /// SetMultiChromatogram
        /// </summary>
        /// <param name="index">0～MAX2DCHANNEL</param>
        /// <param name="chrom">IPdaMultiChromatogram</param>
        public void SetMultiChromatogram(int index, IPdaMultiChromatogram chrom)
        {
            // Null clears the slot; a new chromatogram gets the current table if one is set.
            _pda2D[index] = chrom;
            if (_pda2D[index] != null)
            {
                PdaEleToWaveTable table = WavelengthTable;
                if (table != null)
                {
                    _pda2D[index].SetElementWavelengthTable(table);
                }
            }
        }

        /// <summary>
        /// SetMonitorDataBuffer（ストアドバッファの領域を持たせる、測定中のＭＤ表示用）
        /// </summary>
        /// <param name="buffer"></param>
        public void SetMonitorDataBuffer(double[] buffer){
            _monitorDataBuffer = buffer;
        }

        /// <summary>
        /// Set SpectrumMonitorDataBuffer（ストアドバッファの領域を持たせる、測定中のＭＤ表示用）
        /// </summary>
        /// <param name="buffer"></param>
        public void SetSpectrumMonitorDataBuffer(IPdaSpectrumMonitorData buffer)
        {
            _spectrumMonitorDataBuffer = buffer;
        }

        /// <summary>
        /// 2D測定データ格納の有効化
        /// </summary>
        /// <param name="index">0～MAX2DCHANNEL</param>
        /// <param name="bufUse"></param>
        /// <param name="smpRate"></param>
        /// <param name="endTime"></param>
        public void EnableADBuf(int index, bool bufUse, int smpRate, int endTime)
        {
            // The flag decides whether SetData feeds this slot's trace buffer and whether
            // StartTrace and StopTrace act on it; the end time waits for the next
            // ResetTrace(false).
            _useFlag[index] = bufUse;
            _endTime[index] = endTime;

            if (_pda2D[index] != null && _useFlag[index])
            {
                PdaEleToWaveTable table = WavelengthTable;
                if (table != null)
                {
                    _pda2D[index].SetElementWavelengthTable(table);
                }
            }
        }

        /// <summary>
        /// 3D測定データ格納の有効化
        /// </summary>
        /// <param name="index">インデックス0のみ</param>
        /// <param name="bufUse"></param>
        /// <param name="smpRate"></param>
        /// <param name="endTime"></param>
        /// <param name="wavelengthStart"></param>
        /// <param name="wavelengthTo"></param>
        /// <param name="wavelengthStep"></param>
        public void EnableSPBuf(int index, bool bufUse, int smpRate, int endTime, double wavelengthStart, double wavelengthTo, int wavelengthStep)
        {
            // Only index 0 is handled; other indexes return without change.
            if (index != 0) return;

            _useFlag3D = bufUse;
            _endTime3D = endTime;

            if (_useFlag3D)
            {
                // Wavelengths are rounded to hundredths; a step of 0 gives 50 hundredths, any
                // other step is multiplied by 100.
                int from = (int)(wavelengthStart * 100 + 0.5);
                int to = (int)(wavelengthTo * 100 + 0.5);
                int step = (wavelengthStep == 0 ? 50 : wavelengthStep * 100);
                // The range is widened outward onto step-sized intervals counted from 19000.
                // Example: 200.3 to 399.9 with step 2: from 20030, to 39990, step 200; fromIndex
                // 5, toIndex 105, so wvFrom 20000 and wvTo 40000.
                int fromIndex = (from - 19000) / step;
                int toIndex = (to - 19000 + step - 1) / step;
                int wvFrom = fromIndex * step + 19000;
                int wvTo = toIndex * step + 19000;
                _adBuf3D.SetWavelengthRange(wvFrom, wvTo, step);
                // The step selects the converter slot, so it must be 0 to 8; this converter stays
                // current, with its range and table, until the next call.
                _pda3D = _pda3Dtable[wavelengthStep];
                _pda3D.SetWavelengthRange(wvFrom, wvTo);
                PdaEleToWaveTable table = WavelengthTable;
                if (table != null)
                {
                    _pda3D.SetElementWavelengthTable(table);
                }
            }
        }

        /// <summary>
        /// 2D測定終了時間を設定
        /// </summary>
        /// <param name="index"></param>
        /// <param name="endTime"></param>
        public void SetEndTime(int index, int endTime)
        {
            // Takes effect at the next ResetTrace(false); a trace already running keeps its old
            // limit.
            _endTime[index] = endTime;
        }
        /// <summary>
        /// 3D測定終了時間を設定
        /// </summary>
        /// <param name="index"></param>
        /// <param name="endTime"></param>
        public void SetEndTime3D(int index, int endTime)
        {
            // Only index 0 is handled, as in EnableSPBuf.
            if (index != 0) return;

            _endTime3D = endTime;
        }

        /// <summary>
        /// 測定データを取得する
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ITraceDataBuffer GetTraceDataBuffer(int index){
            // Index 0 to 8, with 8 being the reference buffer.
            return _adBuf[index];
        }
        /// <summary>
        /// 3Ｄ測定データを取得する
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ISpectrumTraceDataBuffer GetSpectrumTraceDataBuffer(int index){
            // The index is not used; there is one spectrum buffer.
            return _adBuf3D;
        }

        /// <summary>
        /// PDAバッファデータを読み込み通知
        /// </summary>
        /// <param name="buffer"></param>
        public void SetData(PdaSpectrumBuffer buffer)
        {
            // While tracing every spectrum is processed; otherwise only the last one, which still
            // refreshes monitor values. Example: five spectra with trace off process only index 4.
            int spectrumCount = buffer.DataNum;

            for (int i = 0; i < spectrumCount; ++i)
            {
                if (_traceEnabled || (i == spectrumCount - 1))
                {
                    SetData(buffer.Spectrum[i]);
                }
            }
        }

        /// <summary>
        /// Update MonitorData
        /// </summary>
        public void UpdateMonitorData()
        {
            // Prefers the spectrum already converted during tracing; otherwise converts the last
            // raw spectrum with the current converter. _spectrumMonitorDataBuffer must be set
            // before any spectrum arrives, as it is used here.
            if (this._lastSpectrum != null)
            {   // ＴＲトレース用の測定データ
                _spectrumMonitorDataBuffer.Data = _lastSpectrum;
            }
            else if (this._lastPdaSpectrum != null)
            {   // ＴＲトレース用ではないが有効なメモリー 最後のデータ
                if (_pda3D != null)
                {
                    double[] data = _pda3D.GetData(_lastPdaSpectrum);
                    _spectrumMonitorDataBuffer.Data = data;
                }
            }

            // Both are cleared so that a call with no new spectra writes nothing.
            _lastPdaSpectrum = null;
            _lastSpectrum = null;
        } // UpdateMonitorData()

        /// <summary>
        /// トレースバッファリセット
        /// </summary>
        public void ResetTrace(bool preview = false)
        {
            // Preview resets every buffer with no end time, so a preview runs until StopTrace.
            if (preview)
            {
                for (int i = 0; i <= INDEX_REFERENCE; ++i)
                {
                    _adBuf[i].Reset(0);
                }
                _adBuf3D.Reset(0);
            }
            else
            {
                // A real run arms each buffer with the end time stored for its slot.
                for (int i = 0; i <= INDEX_REFERENCE; ++i)
                {
                    _adBuf[i].Reset(_endTime[i]);
                }
                _adBuf3D.Reset(_endTime3D);
            }
        }
        /// <summary>
        /// トレース測定開始
        /// </summary>
        /// <param name="samplingPeriod"></param>
        public void StartTrace(int samplingPeriod){
            // Any period not in this list becomes 640; for example 100 becomes 640.
            switch (samplingPeriod)
            {
                case 5:
                case 10:
                case 25:
                case 80:
                case 160:
                case 240:
                case 320:
                case 640:
                case 1280:
                case 2000:
                    break;
                default:
                    samplingPeriod = 640;
                    break;
            }

            // ResetTrace has to come before this, because each buffer's Reset clears its started
            // state. Buffers whose slot is not enabled stay stopped and ignore data.
            _traceEnabled = true;
            for (int i = 0; i <= INDEX_REFERENCE; ++i )
            {
                if (_useFlag[i]) _adBuf[i].Start(samplingPeriod);
            }

            if (_useFlag3D) _adBuf3D.Start(samplingPeriod);
        }

        /// <summary>
        /// トレース測定停止
        /// </summary>
        public void StopTrace()
        {
            // Only enabled buffers get Stop, with its padding and end of data; the others keep
            // their end flag false.
            _traceEnabled = false;
            for (int i = 0; i <= INDEX_REFERENCE; ++i)
            {
                if (_useFlag[i]) _adBuf[i].Stop();
            }

            if (_useFlag3D) _adBuf3D.Stop();
        }

        /// <summary>
        /// WavelengthTable
        /// </summary>
        private PdaEleToWaveTable WavelengthTable
        {
            get
            {
                // May return null until SetElementWavelengthTable has been called.
                if (_slitWidth != 1)
                {
                    return _wavelengthTable1;
                }
                return _wavelengthTable0;
            }
        }
        /// <summary>
        /// ElementWavelengthTableが更新された場合に呼ぶ
        /// </summary>
        private void UpdateWavelengthTable()
        {
            // With no table for the current slit width, nothing is pushed.
            PdaEleToWaveTable table = WavelengthTable;
            if (table != null)
            {
                for (int i = 0; i <= INDEX_REFERENCE; ++i)
                {
                    if (_pda2D[i] != null)
                    {
                        _pda2D[i].SetElementWavelengthTable(table);
                    }
                }
                if (_pda3D != null)
                {
                    _pda3D.SetElementWavelengthTable(table);
                }
            }
        }

        /// <summary>
        /// PDAバッファデータを読み込み
        /// </summary>
        /// <param name="spectrum"></param>
        private void SetData(PdaSpectrum spectrum)
        {
            IPdaMultiChromatogram chrom = null; // 2D
            // Spectrum time in the counts the buffers use; LC2030 times are multiplied by 10 and
            // other types are used as they are, so 123 becomes 1230.
            int current = spectrum.Time;
            if (_pdaType == EnumPDAType.LC2030)
            {
                current *= 10; // [ms*10]1msから0.1msへの変換
            }

            // Stays 0 when no reference chromatogram is set, so channels with UseReference then
            // subtract nothing.
            double reference = 0.0;
            // リファレンス（0チャンネル）用Chromatogramから求める
            chrom = _pda2D[INDEX_REFERENCE]; 
            if (chrom != null)
            {
                // The reference is computed before the channels because they subtract it.
                reference = chrom.GetData(spectrum);
                // Monitor values are written whether or not a trace is running.
                _monitorDataBuffer[INDEX_REFERENCE] = reference;
                if (_useFlag[INDEX_REFERENCE])
                { 
                    // スキャンオン
                    _adBuf[INDEX_REFERENCE].SetData(current, reference);
                }
            }

            // Channels 0 to 7 only; the reference slot was handled above.
            for (int i = 0; i < MAX2DCHANNEL; ++i)
            {
                // i番Chromatogramから求める
                chrom = _pda2D[i]; 
                if (chrom != null)
                {
                    double data = chrom.GetData(spectrum);
                    if (chrom.UseReference)
                    { 
                        // リファレンスがオンのチャンネルはリファレンスからの差分になります。
                        data -= reference;
                    }
                    // Writes to the monitor array, which must already be set through
                    // SetMonitorDataBuffer.
                    _monitorDataBuffer[i] = data;
                    // The buffer itself also ignores the value unless StartTrace started it.
                    if (_useFlag[i])
                    { // 2Ｄスキャンオン
                        _adBuf[i].SetData(current, data);
                    }
                }
            }

            // Spectrum data is made only while tracing with the spectrum buffer enabled; the
            // result is kept for UpdateMonitorData.
            if (_traceEnabled && _useFlag3D && _pda3D != null)
            { // トレース測定中 3D有効 分光測定値作成クラス有り？
                double[] data = _pda3D.GetData(spectrum);
                _adBuf3D.SetData(current, data);
                _lastSpectrum = data;
            }
            // Always kept, so UpdateMonitorData can convert it when no traced spectrum exists.
            _lastPdaSpectrum = spectrum;
        } // SetData()

        /// <summary>
        /// GetMultiChromatogramData（ユーザ定義クロマトグラム用のデータを取っていく）
        /// </summary>
        /// <param name="spectrum"></param>
        /// <param name="chrom"></param>
        /// <returns></returns>
        private double GetMultiChromatogramData(PdaSpectrum spectrum, IPdaMultiChromatogram chrom)
        {
            // Thin wrapper around the chromatogram's own GetData.
            return chrom.GetData(spectrum); // ユーザ定義のクロマトクラスから値が来る
        }
    } // end of class ADBufPDA

    /// <summary>
    /// APDAのクロス値取得用共通クラス
    /// </summary>
    public class PDAMultiChromatogramBase
    {
        /// <summary>
        /// 波長から要素のインデックス取得
        /// </summary>
        protected int GetElementIndex(int wavelength, PdaEleToWaveTable table)
        {

            int ret = 0; // 戻り値になる要素のインデックス（呼出側関数の引数を変更しない）
            int difof = int.MaxValue; // 最大差分（全部差分が無い場合はインデックス０を返す）
            int def;
            for (int i = 0; i < table.Element; ++i)
            {
                // The signed difference is compared with the best absolute difference, so elements
                // below the wavelength always pass and elements above pass only if no farther than
                // the best so far. On an ascending table the nearest wins and a tie goes to the
                // higher element: with waves 100, 110, 120, 130, input 114 gives 1, 116 gives 2
                // and 115 gives 2.
                def = table.Wave[i] - wavelength;
                if (def <= difof) // 同じ場合は小さい波長側
                {
                    difof = Math.Abs(def);
                    ret = i;
                }
            }
            return ret;
        }


        /// <summary>
        /// 波長帯から要素のインデックス取得
        /// </summary>
        protected void GetElementIndex(int wavelengthFrom, int wavelengthTo,
            PdaEleToWaveTable table, out int indexFrom, out int indexTo)
        {   // 引数indexFromとindexToが同じ場合もあるので保存してから処理
            indexFrom = 0;
            indexTo = 0;

            // Equal bounds mean a single wavelength, answered by the nearest element.
            if (wavelengthFrom == wavelengthTo)
            {    // 波長一点指定（引数未使用、波長指定無し）
                indexFrom = GetElementIndex(wavelengthFrom, table);
                indexTo = indexFrom;
                return;
            }

            int wtElement = table.Element;
            // Only from is raised to the first element and only to is lowered to the last; a from
            // above the last element or a to below the first matches no interval and leaves that
            // index at 0.
            if (wavelengthFrom < table.Wave[0])
            {    // 波長帯為すれ、始点は最短波長 
                wavelengthFrom = table.Wave[0];
            }
            if (wavelengthTo > table.Wave[wtElement - 1])
            {   // 波長帯はみ出し、終点は要素テーブルの最長波長
                wavelengthTo = table.Wave[wtElement - 1];
            }

            // From rounds up to the first element at or above it. Example: waves 100, 110, 120,
            // 130 and from 103 give index 1; from 100 gives 0.
            for (int i = 0; i < (wtElement - 1); ++i)
            {
                if (table.Wave[i] <= wavelengthFrom
                    && table.Wave[i + 1] >= wavelengthFrom)
                { // i番目からi+1番目の波長の範囲内
                    indexFrom = i;
                    if (table.Wave[i] >= wavelengthFrom)
                    { // 波長テーブルにヒットすれば最初のi番目を採用
                        break; // 波長テーブルと一致する（差が無い場合i番目）
                    }
                    indexFrom = i + 1; // 波長テーブルにヒットしなければ次の(i+1)番目
                    break;
                }
            }

            // To rounds down to the last element at or below it. Example: to 127 gives index 2; to
            // 130 gives 3.
            for (int i = 0; i < (wtElement - 1); ++i)
            {
                if (table.Wave[i] <= wavelengthTo
                    && table.Wave[i + 1] >= wavelengthTo)
                { // i番目からi+1番目の波長の範囲内
                    indexTo = i;
                    if (table.Wave[i + 1] == wavelengthTo)
                    { // 波長テーブルにヒットすれば次の(i+1)番目を採用
                        indexTo = i + 1; // 波長テーブルと一致する
                        break;
                    }
                    break; // 波長テーブルにヒットしなければｉ番目
                }
            }
            // A range inside one gap crosses over, for example from 103 and to 107 give 1 and 0;
            // the swap then returns 0 to 1, the two elements around the range.
            if (indexFrom > indexTo)
            { // 怪しいので確認しとく
                int temp = indexFrom;
                indexFrom = indexTo;
                indexTo = temp;
            }
        }
    } // end of class PDAMultiChromatogramBase

}

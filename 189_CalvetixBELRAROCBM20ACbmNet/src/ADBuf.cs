/*
 * Holds one channel's waveform samples. SetData fills the queues from a device buffer, and
 * GetTraceData drains them into time and value arrays. Sample times are not stored: they are
 * rebuilt from _firstRT and _samplingPeriod, which a Start event sets and a Rate event shifts. A
 * Rate event first drains the queued samples into the reserve queues under the old period, so
 * GetTraceData later returns those blocks ahead of newer samples. Samples only count between a
 * Start and a Stop event, and every queue access happens under a lock on _data.
 */
using System.Collections.Generic;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>
    /// 波形データを保持するバッファ
    /// </summary>
    public class ADBuf : ITraceDataBuffer
    {
        /// <summary>
        /// Initial capacity for the sample and flag queues; the queues still grow past it.
        /// </summary>
        private const int MAX_QUEUE_SIZE = 60000;

        /// <summary>
        /// While false, SetData drops incoming samples, so data arriving before Start or after Stop
        /// never reaches the queues.
        /// </summary>
        private bool _start;
        /// <summary>
        /// Time in milliseconds given to the next sample drained; GetTraceData advances it by one
        /// period per sample.
        /// </summary>
        private int _firstRT;
        private int _samplingPeriod;
        private bool _endOfData;
        /// <summary>
        /// Lets GetTraceData report endOfData on a single call after _endOfData is set; Reset
        /// clears it.
        /// </summary>
        private bool _endOfDataAcquired;

        // Lock
        private Queue<double> _data;
        private Queue<byte> _flag;
        /// <summary>
        /// Reserve time and value arrays are only ever enqueued and dequeued as a pair, so the two
        /// queues always hold the same number of blocks.
        /// </summary>
        private Queue<double[]> _reserveData;
        private Queue<double[]> _reserveTime;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ADBuf()
        {
            _start = false;
            _firstRT = 0;
            _samplingPeriod = 100;
            _endOfData = false;
            _endOfDataAcquired = false;
            _data = new Queue<double>(MAX_QUEUE_SIZE);
            _flag = new Queue<byte>(MAX_QUEUE_SIZE);
            _reserveData = new Queue<double[]>();
            _reserveTime = new Queue<double[]>();
        }

        /// <summary>
        /// データをクリアする(開始)
        /// </summary>
        public void Reset()
        {
            // Returns to the constructor state, including the default period of 100 ms, so a new
            // run starts with no held data and no pending end-of-data.
            _start = false;
            _firstRT = 0;
            _samplingPeriod = 100;
            _endOfData = false;
            _endOfDataAcquired = false;
            _data.Clear();
            _flag.Clear();
            _reserveData.Clear();
            _reserveTime.Clear();
        }

        /// <summary>
        /// 開始点のタイム補正値
        /// 取り得るだけ常にゼロ
        /// </summary>
        public double StartOffset
        {
            // Times here are rebuilt from _firstRT, so no start correction is reported.
            get { return 0.0; }
        }

        /// <summary>
        /// 時刻(分)・波形データ配列(時刻単位に1つずつ)を取得する
        /// </summary>
        /// <param name="time">時刻</param>
        /// <param name="data">波形データ</param>
        /// <param name="endOfData">データが終了したかどうか</param>
        public void GetTraceData(out double[] time, out double[] data, out bool endOfData)
        {
            // コレクションを取得
            lock (_data)
            {
                // Example: _firstRT 1000 and period 100 with three queued samples give times 1.0,
                // 1.1 and 1.2, and leave _firstRT at 1300 for the next call.
                if (_data.Count > 0)
                {
                    // 波形データ取得
                    time = new double[_data.Count];
                    data = new double[_data.Count];
                    int i = 0;
                    int RTsec = _firstRT;
                    while (_data.Count > 0)
                    {
                        time[i] = RTsec / 1000.0;
                        data[i] = _data.Dequeue();
                        // Flags are queued in step with samples and are discarded here; they are
                        // not returned.
                        _flag.Dequeue();
                        i++;
                        RTsec += _samplingPeriod;
                    }
                    // Storing the advanced time keeps the next batch continuous with this one.
                    _firstRT = RTsec;
                }
                else
                {
                    // 空配列
                    time = new double[0];
                    data = new double[0];
                }

                // Samples held back at a period change come first, in the order they were held.
                if (_reserveData.Count > 0)
                {
                    // Merging builds new arrays, so the returned arrays can be longer than the
                    // sample queue was.
                    List<double> allTime = new List<double>();
                    List<double> allData = new List<double>();
                    while (_reserveData.Count > 0)
                    {
                        allTime.AddRange(_reserveTime.Dequeue());
                        allData.AddRange(_reserveData.Dequeue());
                    }
                    allTime.AddRange(time);
                    allData.AddRange(data);
                    time = allTime.ToArray();
                    data = allData.ToArray();
                }
            }

            // 波形取得終了
            if (_endOfData && !_endOfDataAcquired)
            {
                // True on one call only; later calls give false until Reset clears both flags.
                endOfData = true;
                _endOfDataAcquired = true;
            }
            else
            {
                endOfData = false;
            }
        }

        /// <summary>
        /// 波形データを設定する
        /// </summary>
        /// <param name="lbuf">ディスティネーションバッファ</param>
        /// <returns>波形開始したかどうか</returns>
        public bool SetData(LBUF lbuf)
        {
            bool traceStart = false;

            double data;
            byte flag;
            EnumCbmDataEvent evt;

            // コレクションを取得
            lock (_data)
            {
                // Loops until lbuf.Size reaches 0, so each GetDataPoint call must consume an entry
                // from lbuf.
                while (lbuf.Size > 0)
                {
                    // GetDataPoint returns true for a sample and false for an event, which is then
                    // read from evt.
                    if (lbuf.GetDataPoint(out data, out flag, out evt))
                    {
                        // データ要素
                        // 波形開始している場合はデータ追加。停止時のデータは無視する。
                        if (_start)
                        {
                            _data.Enqueue(data);
                            _flag.Enqueue(flag);
                        }
                    }
                    else
                    {
                        // 開始・停止の場合はシステムフラグを更新する
                        switch (evt)
                        {
                            case EnumCbmDataEvent.Start:
                                // サンプリング開始
                                _start = true;
                                // Later sample times are rebuilt from this period and
                                // lbuf.FirstRT.
                                _samplingPeriod = lbuf.SamplingPeriod;
                                _firstRT = lbuf.FirstRT;
                                traceStart = true;      // この検知器で波形取得開始した
                                break;
                            case EnumCbmDataEvent.Stop:
                                // サンプリング停止
                                _start = false;
                                // Sets the end flag that GetTraceData reports once.
                                _endOfData = true;
                                break;
                            // 微分データ
                            case EnumCbmDataEvent.Rate:
                                // Queued samples are drained first so they keep times under the
                                // old period.
                                EnqueueReserveData();

                                // Example: after draining, _firstRT 1300 with old period 100 and
                                // new period 200 becomes 1300 - 100 + 200 = 1400, so the next
                                // sample is stamped 1.4. A _firstRT below the old period is left
                                // unreduced.
                                if (_firstRT >= _samplingPeriod)
                                {
                                    _firstRT -= _samplingPeriod;
                                }
                                _samplingPeriod = lbuf.SamplingPeriod;
                                _firstRT += _samplingPeriod;
                                break;
                        }
                    }
                }
            }

            return traceStart;
        }

        /// <summary>
        /// EndOfDataを設定する
        /// </summary>
        public void SetEndOfData()
        {
            // コレクションを取得
            lock (_data)
            {
                // 波形停止
                _start = false;
                // Has the same effect on the flags as a Stop event, for callers that end a run
                // without one.
                _endOfData = true;
            }
        }

        /// <summary>
        /// 波形データ追加(UVVIS用：関数テスト用)
        /// </summary>
        /// <param name="data">追加する波形データ値(mV)</param>
        /// <param name="flag">フラグ</param>
        internal void SetData(double data, byte flag)
        {
            // コレクションを取得
            lock (_data)
            {
                // 波形開始している場合はデータ追加。停止時のデータは無視する。
                if (_start)
                {
                    // ADBufSt calls this with one value of a multi-channel point; as in
                    // SetData(LBUF), samples arriving while stopped are dropped.
                    _data.Enqueue(data);
                    _flag.Enqueue(flag);
                }
            }
        }

        /// <summary>
        /// サンプリングイベント追加(UVVIS用：関数テスト用)
        /// </summary>
        /// <param name="dataEvent">イベント種別</param>
        /// <param name="samplingPeriod">サンプリングレート(ms)</param>
        /// <param name="firstRT">受信RT(ミリ秒単位)</param>
        internal void SetDataEvent(EnumCbmDataEvent dataEvent, int samplingPeriod, int firstRT)
        {
            // コレクションを取得
            lock (_data)
            {
                // 開始・停止の場合はシステムフラグを更新する
                switch (dataEvent)
                {
                    case EnumCbmDataEvent.Start:
                        // サンプリング開始
                        _start = true;
                        // Unlike SetData(LBUF), the period and start time come in as arguments and
                        // nothing reports that tracing began; the caller does that.
                        _samplingPeriod = samplingPeriod;
                        _firstRT = firstRT;
                        break;
                    case EnumCbmDataEvent.Stop:
                        // サンプリング停止
                        _start = false;
                        _endOfData = true;
                        break;
                    // 微分データ
                    case EnumCbmDataEvent.Rate:
                        // Same period-change step as in SetData(LBUF), with the new period taken
                        // from the argument.
                        EnqueueReserveData();

                        if (_firstRT >= _samplingPeriod)
                        {
                            _firstRT -= _samplingPeriod;
                        }
                        _samplingPeriod = samplingPeriod;
                        _firstRT += _samplingPeriod;
                        break;
                }
            }
        }

        /// <summary>
        /// 保留していた波形データをキューに追加する
        /// </summary>
        private void EnqueueReserveData()
        {
            double[] time;
            double[] data;
            bool endOfData;

            // Drains the live queues using the current period; a pair of arrays is held even when
            // nothing was queued, and then both arrays are empty.
            GetTraceData(out time, out data, out endOfData);
            if (data != null)
            {
                _reserveTime.Enqueue(time);
                _reserveData.Enqueue(data);
            }
        }

        /// <summary>
        /// 終了しているかどうか
        /// </summary>
        public bool EndOfData
        {
            get
            {
                // True from a Stop event or SetEndOfData until Reset, whether or not GetTraceData
                // has reported it yet.
                return _endOfData;
            }
        }
    }
}

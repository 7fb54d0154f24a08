/*
 * Collects monitor values for eight 2D traces plus one reference trace, each in its own queue, and
 * keeps a separate queue of whole spectra, so that a producer can push samples while a consumer
 * drains them. SetData hands element i of each incoming array to buffer i when that buffer is
 * enabled, and SetSpectrumData passes each spectrum straight to the single spectrum buffer.
 * SetStart clears every queue and marks a start point, and it does so only once until SetEnd or
 * Reset clears the trigger. Each inner buffer locks its own queue, trims it to the newest 30000
 * entries when it reaches 60000, and times its samples with a millisecond counter that advances
 * 1000 per sample.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// TraceMonitorデータ DA+スペクトルを所有
    /// </summary>
    public class MDBufPDA
    {
        /// <summary>
        /// 2D TRACE数
        /// </summary>
        public static readonly int MAX2DCHANNEL = 8;
        /// <summary>
        /// Reference TRACE Index
        /// </summary>
        public static readonly int INDEX_REFERENCE = MAX2DCHANNEL;

        /// <summary>
        /// データバッファ
        /// モニターデータを受けて，新たにデータが追加されていたときはSetData()の返値がtrueになる．
        /// </summary>
        private class MonitorTraceDataBuffer : IMonitorTraceDataBuffer
        {
#region 定数

            /// <summary>
            /// データバッファの上限
            /// </summary>
            private const int MAX_QUEUE_SIZE = 60000;
#endregion

#region メンバ変数

            /// <summary>
            /// Raised by SetStartFlag and reported by the next non-empty GetTraceData, which then
            /// clears it, so a start point is handed out once.
            /// </summary>
            private bool _startFlag;
            /// <summary>
            /// Queue position of the start point, fixed when SetStartFlag runs: 0 for an empty
            /// queue, otherwise the position of the newest queued value.
            /// </summary>
            private int _startIndex;
            /// <summary>
            /// Millisecond time given to the next value dequeued; GetTraceData carries it forward
            /// so consecutive drains form one continuous time axis.
            /// </summary>
            private int _firstRT;
            /// <summary>
            /// Milliseconds between consecutive values; set to 1000 here and not changed by any
            /// code shown.
            /// </summary>
            private int _samplingPeriod;
            private Queue<double> _data;
#endregion

#region コンストラクタ

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public MonitorTraceDataBuffer()
            {
                _samplingPeriod = 1000;
                _startFlag = false;
                _startIndex = 0;
                _firstRT = 0;
                _data = new Queue<double>(MAX_QUEUE_SIZE);
            }
#endregion
#region IMonitorTraceDataBuffer メンバ

            /// <summary>
            /// データを横軸時間，縦軸データの二次元配列形式で返します．
            /// 返したデータはキューから消去します．
            /// </summary>
            public void GetTraceData(out double[] time, out double[] data, out bool containsStart, out int startIndex)
            {
                // Every method locks the same queue object, so enqueueing, draining and resetting
                // from different threads do not interleave.
                lock (_data)
                {
                    if (_data.Count > 0)
                    {
                        time = new double[_data.Count];
                        data = new double[_data.Count];

                        int counter = 0;
                        // Times continue from where the previous drain stopped rather than
                        // restarting at zero.
                        int rt = _firstRT;

                        while (_data.Count > 0)
                        {
                            //開始点か開始点と終了点が一緒の場合は開始点は0
                            if (_startFlag && counter == _startIndex)
                            {
                                // The start point is rebased to time 0 and later values count on
                                // from it. Example: _firstRT 5000, three queued values and a start
                                // index of 2 give times 5.0, 6.0 and 0.0 seconds, and _firstRT
                                // becomes 1000.
                                rt = 0;
                            }

                            // Milliseconds are divided by 1000, so the returned times are in
                            // seconds.
                            time[counter] = rt / 1000.0;
                            data[counter] = _data.Dequeue();
                            counter++;

                            rt += _samplingPeriod;

                        }
                        // Remembered so the first value of the next drain continues after the last
                        // value of this one.
                        _firstRT = rt;

                        containsStart = _startFlag;
                        startIndex = _startIndex;
                        // Cleared after reporting so the start point appears in one drain only.
                        _startFlag = false;
                        return;
                    }
                }
                // For an empty queue, empty arrays and no start point are returned, and the time
                // counter stays unchanged.
                time = new double[0];
                data = new double[0];
                containsStart = false;
                startIndex = 0;
            }

            /// <summary>
            /// リセットをする．
            /// </summary>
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

            /// <summary>
            /// 開始点フラグの設定をする．
            /// </summary>
            /// <param name = "flag" > 開始点なら true </param>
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
                        // With values already queued, the newest one becomes the start point; with
                        // none, the first value enqueued afterwards does.
                        _startIndex = _data.Count - 1;
                    }
                }
            }
#endregion
#region メソッド

            /// <summary>
            /// モニターデータを受けてバッファにデータを詰める．
            /// </summary>
            /// <param name = "data" > モニターデータ </param>
            /// <returns > バッファの上限を超えそうになり，新たにデータが古いものに再上書きされたらtrue，そうでなければfalse</returns>
            public bool SetData(double data)
            {
                bool ret = false;
                lock (_data)
                {
                    _data.Enqueue(data);
                    // Trimming happens only when the count reaches exactly 60000, and each call
                    // adds one value, so the queue never grows past that.
                    if (MAX_QUEUE_SIZE == _data.Count)
                    {
                        ret = true;
                        // Drops the oldest values until 30000 remain, so 60000 queued leaves the
                        // newest 30000; the true result tells the caller that data was discarded.
                        while ((MAX_QUEUE_SIZE / 2) < _data.Count)
                        {
                            _data.Dequeue();
                        }
                    }
                }
                return ret;
            }
#endregion
        }

        /// <summary>
        /// スペクトルデータバッファ
        /// モニターデータを受けて，新たにデータが追加されていたときはSetData()の返値がtrueになる．
        /// </summary>
        private class SpectrumMonitorTraceDataBuffer : ISpectrumMonitorTraceDataBuffer
        {
#region 定数

            /// <summary>
            /// データバッファの上限
            /// </summary>
            private const int MAX_QUEUE_SIZE = 60000;
#endregion

#region メンバ変数

            private bool _startFlag;
            private int _startIndex;
            private int _firstRT;
            private int _samplingPeriod;
            /// <summary>
            /// Each entry holds one spectrum together with the millisecond time at which it was
            /// received.
            /// </summary>
            private Queue<ISpectrumData> _data;
            /// <summary>
            /// Wavelength settings, held as the hundredths passed to SetWavelengthRange divided by
            /// 100; this buffer only stores them.
            /// </summary>
            private double _wavelengthStart;
            private double _wavelengthTo;
            private double _wavelengthStep;
#endregion

#region プロパティ

            /// <summary>
            /// スペクトル開始波長
            /// </summary>
            public double WavelengthStart
            {
                get { return _wavelengthStart; }
                set { _wavelengthStart = value; }
            }
            /// <summary>
            /// スペクトル終了波長
            /// </summary>
            public double WavelengthTo
            {
                get { return _wavelengthTo; }
                set { _wavelengthTo = value; }
            }
            /// <summary>
            /// 波長のステップ
            /// </summary>
            public double WavelengthStep
            {
                get { return _wavelengthStep; }
                set { _wavelengthStep = value; }
            }
#endregion
#region コンストラクタ

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public SpectrumMonitorTraceDataBuffer()
            {
                _samplingPeriod = 1000;
                _startFlag = false;
                _startIndex = 0;
                _firstRT = 0;
                _data = new Queue<ISpectrumData>(MAX_QUEUE_SIZE);
            }
#endregion
#region ISpectrumMonitorTraceDataBuffer メンバ

            /// <summary>
            /// 溜まっているスペクトルデータを返します．
            /// 返したデータはキューから消去します．
            /// </summary>
            public void GetTraceData(out List<ISpectrumData> data, out bool containsStart, out int startIndex)
            {
                // Allocated before the lock so that an empty drain still returns an empty list
                // rather than null.
                data = new List<ISpectrumData>();

                lock (_data)
                {
                    if (_data.Count > 0)
                    {
                        // Drains in arrival order and leaves the queue empty.
                        while (_data.Count > 0)
                        {
                            data.Add(_data.Dequeue());
                        }

                        containsStart = _startFlag;
                        startIndex = _startIndex;
                        _startFlag = false;
                        return;

                    }
                }

                containsStart = false;
                startIndex = 0;
            }

            /// <summary>
            /// リセットをする．
            /// </summary>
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

            /// <summary>
            /// 開始点フラグの設定をする．
            /// </summary>
            /// <param name = "flag" > 開始点なら true </param>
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
                        _startIndex = _data.Count - 1;
                    }
                }
            }
#endregion
#region メソッド

            /// <summary>
            /// モニターデータを受けてバッファにデータを詰める．
            /// </summary>
            /// <param name = "data" > モニターデータ </param>
            /// <returns > バッファの上限を超えそうになり，新たにデータが古いものに再上書きされたらtrue，そうでなければfalse</returns>
            public bool SetData(double[] data)
            {
                bool ret = false;
                lock (_data)
                {
                    // A null spectrum is not stored, yet the time below still advances, so the
                    // spacing is kept. Example: data, null, data starting from _firstRT 0 stores
                    // spectra at 0 and 2000 ms.
                    if (data != null)
                    {
                        // Each spectrum is stamped with the counter at the moment it arrives,
                        // unlike the value buffer, which assigns times when it is drained.
                        _data.Enqueue(new SpectrumData(_firstRT, data));
                    }
                    _firstRT += _samplingPeriod;

                    // Same trimming as the value buffer: at 60000 stored spectra the oldest are
                    // dropped until 30000 remain.
                    if (MAX_QUEUE_SIZE == _data.Count)
                    {
                        ret = true;
                        while ((MAX_QUEUE_SIZE / 2) < _data.Count)
                        {
                            _data.Dequeue();
                        }
                    }
                }
                return ret;
            }

            /// <summary>
            /// 観測波長範囲を設定する．
            /// </summary>
            /// <param name = "from" > 開始波長 </param>
            /// <param name = "to" > 終了波長 </param>
            /// <param name = "step" > 波長のステップ </param>
            public void SetWavelengthRange(int from, int to, int step)
            {
                // The inputs are whole hundredths, so 19000 becomes 190.0.
                _wavelengthStart = from / 100.0;
                _wavelengthTo = to / 100.0;
                _wavelengthStep = step / 100.0;
            }
#endregion

#region サブクラス

            /// <summary>
            /// 時間ごとの波長ごとのデータ
            /// </summary>
            private class SpectrumData : ISpectrumData
            {
                private int _time;
                private double[] _data;

                /// <summary>
                /// コンストラクタ
                /// </summary>
                /// <param name = "time" > 時刻 </param>
                /// <param name = "data" > データ </param>
                public SpectrumData(int time, double[] data)
                {
                    _time = time;
                    // Cloned so that later writes to the caller's array do not change the stored
                    // spectrum.
                    _data = (double[]) data.Clone();
                }

                /// <summary>
                /// 時刻を返す．１ｍｓを単位とする．
                /// </summary>
                public int Time
                {
                    get { return _time; }
                }

                /// <summary>
                /// 波長ごとのデータを返す．
                /// </summary>
                public double[] Data
                {
                    get { return _data; }
                }
            }
#endregion
        }
        private MonitorTraceDataBuffer[] _buffers;
        private SpectrumMonitorTraceDataBuffer _spectrumBuffer;
        private bool[] _useFlag;
        private bool _useFlag3D;
        private bool _startTrrigered;

#region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MDBufPDA()
        {
            _startTrrigered = false;
            // INDEX_REFERENCE + 1 = 9 buffers: positions 0 to 7 hold the 2D traces and position 8
            // the reference trace.
            _buffers = new MonitorTraceDataBuffer[INDEX_REFERENCE + 1];
            _spectrumBuffer = new SpectrumMonitorTraceDataBuffer();
            _useFlag = new bool[INDEX_REFERENCE + 1];
            for (int i = 0; i <= INDEX_REFERENCE; i++)
            {
                _buffers[i] = new MonitorTraceDataBuffer();
                _useFlag[i] = false;
            }
        }
#endregion
#region メソッド

        /// <summary>
        /// データバッファの使用設定
        /// </summary>
        /// <param name = "index" > バッファインデックス</param>
        /// <param name = "bufUse" > バッファを使う時はtrue，使わない時はfalse</param>
        public void EnableMDBuf(int index, bool bufUse = true)
        {
            _useFlag[index] = bufUse;
        }

        /// <summary>
        /// スペクトルデータバッファの使用設定
        /// </summary>
        /// <param name = "index" > バッファインデックス</param>
        /// <param name = "bufUse" > バッファを使う時はtrue，使わない時はfalse</param>
        /// <param name = "wavelengthStart" > 開始波長</param>
        /// <param name = "wavelengthTo" > 終了波長</param>
        /// <param name = "wavelengthStep" > 波長のステップ</param>
        public void EnableSPBuf(int index, bool bufUse, double wavelengthStart, double wavelengthTo, int wavelengthStep)
        {
            // Only index 0 is handled; any other index returns without effect.
            if (index != 0)
            {
                return;
            }
            _useFlag3D = bufUse;

            // Wavelengths are scaled to hundredths and rounded to the nearest one by adding 0.5
            // before truncation.
            int uiFrom = (int)(wavelengthStart * 100 + 0.5);
            int uiTo = (int)(wavelengthTo * 100 + 0.5);
            // A step of 0 falls back to 50 hundredths; any other step is scaled by 100.
            int uiStep = (0 == wavelengthStep ? 50 : (int)(wavelengthStep * 100));
            // The start is moved down and the end up onto a grid of step-sized intervals counted
            // from 19000 hundredths, for values at or above 19000. Example: 200.3 to 300.1 with
            // step 2 gives uiFrom 20030, uiTo 30010 and uiStep 200, then wAdjustFrom 5 and
            // wAdjustTo 56, so from is 20000 and to is 30200, stored as 200.0, 302.0 and 2.0.
            int wAdjustFrom = (int)((uiFrom - 19000) / uiStep);
            int wAdjustTo = (int)(((uiTo - 19000) + uiStep - 1) / uiStep);
            int from = (int)(wAdjustFrom * uiStep) + 19000;
            int to = (int)(wAdjustTo * uiStep) + 19000;

            _spectrumBuffer.SetWavelengthRange(from, to, uiStep);
        }
        /// <summary>
        /// データバッファを返す
        /// </summary>
        /// <param name = "index" > バッファインデックス</param>
        public IMonitorTraceDataBuffer GetMonitorTraceDataBuffer(int index)
        {
            // The index must be 0 to INDEX_REFERENCE; the buffer is handed out by reference for
            // the consumer to drain.
            return _buffers[index];
        }

        /// <summary>
        /// スペクトルデータバッファを返す
        /// </summary>
        public ISpectrumMonitorTraceDataBuffer GetSpectrumMonitorTraceDataBuffer(int index)
        {
            // There is only one spectrum buffer, so the index is not used.
            return _spectrumBuffer;
        }

        /// <summary>
        /// リセット
        /// </summary>
        public void Reset()
        {
            _startTrrigered = false;
            for (int i = 0; i <= INDEX_REFERENCE; i++)
            {
                _buffers[i].Reset();
            }
            _spectrumBuffer.Reset();
        }

        /// <summary>
        /// モニタデータを受けて格納する．
        /// モニターデータが格納されていき，上限を超えそうになると，古い開始点フラグは上限を超えないように
        /// 削除されます．
        /// </summary>
        /// <param name = "monitorDataBuffer" > モニタデータバッファ </param>
        /// <returns > バッファの上限を超えそうになり，新たにデータが古いものに再上書きされたらtrue，そうでなければfalse</returns>
        public bool SetData(double[] monitorDataBuffer)
        {
            bool ret = false;
            // Element i of the input goes to buffer i, so the array must be longer than the
            // highest enabled index; disabled positions are not read.
            for (int i = 0; i <= INDEX_REFERENCE; i++)
            {
                if (_useFlag[i])
                {
                    if (_buffers[i].SetData(monitorDataBuffer[i]))
                    {
                        // True if any enabled buffer had to discard old data on this call.
                        ret = true;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// スペクトルデータを受けて格納する．
        /// モニターデータが格納されていき，上限を超えそうになると，古い開始点フラグは上限を超えないように
        /// 削除されます．
        /// </summary>
        /// <param name = "data" > スペクトルデータ </param>
        /// <returns > バッファの上限を超えそうになり，新たにデータが古いものに再上書きされたらtrue，そうでなければfalse</returns>
        public bool SetSpectrumData(double[] data)
        {
            bool ret = false;
            if (_spectrumBuffer.SetData(data))
            {
                // True when the spectrum buffer had to discard its oldest half.
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// バッファ取得スタート
        /// </summary>
        public void SetStart()
        {
            // Repeated calls while a start is pending do nothing, so data buffered since the first
            // start is not cleared again.
            if (_startTrrigered)
            {
                return;
            }
            for (int i = 0; i <= INDEX_REFERENCE; i++)
            {
                _buffers[i].Reset();
                // SetStartFlag runs on an emptied queue, so the start index is 0 and the first
                // value buffered afterwards is timed at 0.
                _buffers[i].SetStartFlag(true);
            }
            _spectrumBuffer.Reset();
            _spectrumBuffer.SetStartFlag(true);
            // Stays set until SetEnd or Reset, and clearing it is what lets the next SetStart take
            // effect.
            _startTrrigered = true;
        }

        /// <summary>
        /// バッファ取得の終了
        /// </summary>
        public void SetEnd()
        {
            // Only the trigger is cleared; queued data and pending start flags stay for the
            // consumer.
            _startTrrigered = false;
        }
#endregion
    }
}

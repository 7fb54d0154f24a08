/*
 * Turns a stream of PDA spectra into chromatogram traces and a regular-grid spectrum trace. Each
 * spectrum from SetData(PdaSpectrumBuffer) passes through the private SetData. The reference
 * calculator at INDEX_REFERENCE runs first, and the eight channel calculators may subtract its
 * value. Each result goes into the caller's monitor array, and enabled channels also queue it in
 * their TraceDataBuffer. While tracing, the selected IPDARegularSpectrum fills the
 * SpectrumTraceDataBuffer. Calculators receive the SlitWidth wavelength table whenever the table,
 * a calculator, a channel or the spectrum step changes. Buffers keep data only between StartTrace
 * and StopTrace.
 */
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>
    /// PDA波形データを保持するバッファ
    /// </summary>
    public class ADBufPDA
    {
        /// <summary>
        /// 2Dクロマトグラムのチャンネル数
        /// </summary>
        public static readonly int MAX2DCHANNEL = 8;

        /// <summary>
        /// 波形データバッファの参照波長チャンネルインデックス
        /// </summary>
        public static readonly int INDEX_REFERENCE = MAX2DCHANNEL;

        /// <summary>
        /// 波形データを保持するバッファ
        /// 時間(ミリ秒)値と波形データ値のペアを保持する。
        /// </summary>
        private class TraceDataBuffer : ITraceDataBuffer
        {
            /// <summary>
            /// Initial capacity of the time and value queues; they grow past it if needed.
            /// </summary>
            private const int MAX_QUEUE_SIZE = 120000;

            private bool _start;
            /// <summary>
            /// Marks that the first sample after Start has been handled, so the gap back to time
            /// zero is filled only once per Start.
            /// </summary>
            private bool _firstDataArrived;     // 間引き処理にて必要となる。
            private bool _endOfData;
            private bool _endOfDataAcquired;

            // Lock
            private Queue<int> _time;
            private Queue<double> _data;
            /// <summary>
            /// Leftover of the first sample time after whole periods are removed, divided by 1000;
            /// see SetData.
            /// </summary>
            private double _startOffset;
            /// <summary>
            /// The default 640 matches the fallback period in ADBufPDA.StartTrace.
            /// </summary>
            private int _samplingPeriod;        // 間引き処理にて必要となる。

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public TraceDataBuffer()
            {
                _start = false;
                _firstDataArrived = false;
                _endOfData = false;
                _endOfDataAcquired = false;
                _time = new Queue<int>(MAX_QUEUE_SIZE);
                _data = new Queue<double>(MAX_QUEUE_SIZE);
                _startOffset = 0;
                _samplingPeriod = 640;
            }

            /// <summary>
            /// データをクリアする(開始)
            /// </summary>
            public void Reset()
            {
                // Clears _start too, so samples are dropped until Start is called again.
                _start = false;
                _firstDataArrived = false;
                _endOfData = false;
                _endOfDataAcquired = false;
                _time.Clear();
                _data.Clear();
                _startOffset = 0;
                _samplingPeriod = 640;
            }

            /// <summary>
            /// 開始点のタイム補正値
            /// </summary>
            public double StartOffset
            {
                get 
                {
                    // Reports 0 until the first sample after Start has set the offset.
                    if (_firstDataArrived)
                    {
                        return _startOffset;
                    }
                    else
                    {
                        return 0.0;
                    }
                }
            }

            /// <summary>
            /// 時刻(分)・波形データ配列(時刻単位に1つずつ)を取得する
            /// </summary>
            /// <param name="time">時刻</param>
            /// <param name="data">波形データ</param>
            /// <param name="endOfData">データが終了したかどうか</param>
            public void GetTraceData(out double[] time, out double[] data, out bool endOfData)
            {
                // コレクションをロック
                lock (_data)
                {
                    // Times are stored in milliseconds and returned divided by 1000, so 1500
                    // becomes 1.5.
                    if (_data.Count > 0)
                    {
                        // 波形データ取得
                        time = new double[_data.Count];
                        data = new double[_data.Count];
                        int i = 0;
                        // _time and _data are enqueued together in SetData, so draining by
                        // _data.Count empties both.
                        while (_data.Count > 0)
                        {
                            time[i] = _time.Dequeue() / 1000.0;
                            data[i] = _data.Dequeue();
                            i++;
                        }
                    }
                    else
                    {
                        // 空配列
                        time = new double[0];
                        data = new double[0];
                    }
                }

                // 波形取得終了
                if (_endOfData && !_endOfDataAcquired)
                {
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
            /// <param name="time">時間(ミリ秒)</param>
            /// <param name="data">波形データ値(mAU/mV)</param>
            public void SetData(int time, double data)
            {
                // 波形データ間引き機能
                // 最初に必要となるミリ秒足りない場合は補充する。
                // 	     0.0     0.5     1.0     1.5     2.0             秒
                // DATA: ----D-----D-----D-----D-----D-----
                // FIRST: 0                           1000                     
                // TIME: 500    1500    2500    3500
                // 連動させてFirstTimeも編集しないと時間ズレを起こす。

                // サンプリング間隔を除算して配列作成
                // サンプリング待ち状態の時に波形データが届く事があるので無視する
                int s = time;
                // y keeps the real sample's time while s is reduced below one period.
                int y = s;
                double w = data;
                lock (_data)
                {
                    if (_start)
                    {
                        if (!_firstDataArrived)
                        {
                            // Example: period 640 and first time 1500 give m = 2 and s = 1500 -
                            // 1280 = 220. Copies of this first value are queued at 220 and 860
                            // before the real one at 1500, and _startOffset becomes 0.22. A first
                            // time below one period, such as 300, queues no copies and sets 0.3.
                            if (s >= _samplingPeriod)
                            {
                                int m = s / _samplingPeriod;
                                s = s - _samplingPeriod * m;
                                int q = s;
                                for (int p = 0; p < m; p++)
                                {
                                    // Each filler point reuses the first value, so the trace
                                    // starts with a flat run up to the first real sample.
                                    _time.Enqueue(q);
                                    _data.Enqueue(w);
                                    q += _samplingPeriod;
                                }
                            }
                            _startOffset = s / 1000.0;
                            _firstDataArrived = true;
                        }

                        // 波形データ取得
                        _time.Enqueue(y);
                        _data.Enqueue(w);
                    }
                }
            }

            /// <summary>
            /// サンプリング開始シグナルの時に呼ばれるメソッド
            /// </summary>
            /// <param name="samplingPeriod">サンプリング周期(ミリ秒)</param>
            public void Start(int samplingPeriod)
            {
                // Start leaves queued data and the end flags as they are; Reset is what clears
                // them.
                _start = true;
                _firstDataArrived = false;
                // Within this buffer the period is used only by the backfill in SetData.
                _samplingPeriod = samplingPeriod;
            }

            /// <summary>
            /// サンプリング終了時に呼ばれるメソッド
            /// </summary>
            public void Stop()
            {
                // Sets the end flag that GetTraceData reports once.
                _start = false;
                _endOfData = true;
            }
        }

        /// <summary>
        /// スペクトル波形データを保持するバッファ
        /// </summary>
        private class SpectrumTraceDataBuffer : ISpectrumTraceDataBuffer
        {
            /// <summary>
            /// スペクトル波形データ保持クラス
            /// </summary>
            private class SpectrumData : ISpectrumData
            {
                /// <summary>
                /// Time in milliseconds of this spectrum, as passed to SetData.
                /// </summary>
                private int _time;
                /// <summary>
                /// The array is kept as passed, not copied.
                /// </summary>
                private double[] _data;

                public SpectrumData(int time, double[] data)
                {
                    _time = time;
                    _data = data;
                }

                public int Time
                {
                    get { return _time; }
                }

                public double[] Data
                {
                    get { return _data; }
                }
            }

            private const int MAX_QUEUE_SIZE = 120000;

            private bool _start;
            private bool _firstDataArrived;     // 間引き処理にて必要となる。
            private bool _endOfData;
            private bool _endOfDataAcquired;

            // Lock
            private Queue<ISpectrumData> _data;
            private double _startOffset;
            private int _samplingPeriod;        // 間引き処理にて必要となる。

            /// <summary>
            /// Wavelength range in nm, set from nm*100 integers by SetWavelengthRange; this buffer
            /// only stores them for readers.
            /// </summary>
            private double _wavelengthStart;
            private double _wavelengthTo;
            private double _wavelengthStep;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public SpectrumTraceDataBuffer()
            {
                _start = false;
                _firstDataArrived = false;
                _endOfData = false;
                _endOfDataAcquired = false;
                _data = new Queue<ISpectrumData>(MAX_QUEUE_SIZE);
                _startOffset = 0;
                _samplingPeriod = 640;
            }

            public double WavelengthStart
            {
                get
                {
                    return this._wavelengthStart;
                }
                set
                {
                    this._wavelengthStart = value;
                }
            }

            public double WavelengthTo
            {
                get
                {
                    return this._wavelengthTo;
                }
                set
                {
                    this._wavelengthTo = value;
                }
            }

            public double WavelengthStep
            {
                get
                {
                    return this._wavelengthStep;
                }
                set
                {
                    this._wavelengthStep = value;
                }
            }

            /// <summary>
            /// 開始点のタイム補正値
            /// </summary>
            public double StartOffset
            {
                get
                {
                    // Same rule as TraceDataBuffer: 0 until the first spectrum after Start has set
                    // the offset.
                    if (_firstDataArrived)
                    {
                        return _startOffset;
                    }
                    else
                    {
                        return 0.0;
                    }
                }
            }

            /// <summary>
            /// 波形データ配列を取得する
            /// </summary>
            /// <param name="data">波形データ配列</param>
            /// <param name="endOfData">データが終了したかどうか</param>
            public void GetTraceData(out List<ISpectrumData> data, out bool endOfData)
            {
                // A new list is returned on each call, empty when nothing is queued, and the
                // queued spectra are handed over as they are.
                data = new List<ISpectrumData>();

                lock (_data)
                {
                    // 波形データ取得
                    while (_data.Count > 0)
                    {
                        // 波形データ追加
                        data.Add(_data.Dequeue());
                    }
                }

                // endOfData is true on a single call after Stop, until Reset.
                if (_endOfData && !_endOfDataAcquired)
                {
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
            /// <param name="time">時間(ミリ秒)</param>
            /// <param name="data">波形データ値(吸光度)</param>
            public void SetData(int time, double[] data)
            {
                // 波形データ間引き機能
                // 最初に必要となるミリ秒足りない場合は補充する。
                // 	     0.0     0.5     1.0     1.5     2.0             秒
                // DATA: ----D-----D-----D-----D-----D-----
                // FIRST: 0                           1000                     
                // TIME: 500    1500    2500    3500
                // 連動させてFirstTimeも編集しないと時間ズレを起こす。

                // サンプリング間隔を除算して配列作成
                // サンプリング待ち状態の時に波形データが届く事があるので無視する
                int s = time;
                int y = s;
                double[] w = data;
                lock (_data)
                {
                    if (_start)
                    {
                        if (!_firstDataArrived)
                        {
                            // Same backfill as TraceDataBuffer.SetData, repeating the first
                            // spectrum at whole periods before it.
                            if (s >= _samplingPeriod)
                            {
                                int m = s / _samplingPeriod;
                                s = s - _samplingPeriod * m;
                                int q = s;
                                for (int p = 0; p < m; p++)
                                {
                                    // Each filler entry gets its own Clone; the real entry
                                    // enqueued below keeps the caller's array itself.
                                    double[] spectrum = (double[])data.Clone();
                                    _data.Enqueue(new SpectrumData(q, spectrum));
                                    q += _samplingPeriod;
                                }
                            }
                            // In seconds: 220 ms left over gives 0.22.
                            _startOffset = s / 1000.0;
                            _firstDataArrived = true;
                        }

                        // 波形データ取得
                        _data.Enqueue(new SpectrumData(y, w));
                    }
                }
            }

            /// <summary>
            /// 波形データを初期化する
            /// </summary>
            public void Reset()
            {
                // The wavelength range survives Reset; only run state and queued spectra are
                // cleared.
                _start = false;
                _firstDataArrived = false;
                _endOfData = false;
                _endOfDataAcquired = false;
                _data.Clear();
                _startOffset = 0;
                _samplingPeriod = 640;
            }

            /// <summary>
            /// サンプリング開始シグナルの時に呼ばれるメソッド
            /// </summary>
            /// <param name="samplingPeriod">サンプリング周期(ミリ秒)</param>
            public void Start(int samplingPeriod)
            {
                _start = true;
                _firstDataArrived = false;
                _samplingPeriod = samplingPeriod;
            }

            /// <summary>
            /// サンプリング終了時に呼ばれるメソッド
            /// </summary>
            public void Stop()
            {
                _start = false;
                _endOfData = true;
            }

            /// <summary>
            /// 波長の範囲を設定する
            /// </summary>
            /// <param name="from">波長(開始)(nm*100)</param>
            /// <param name="to">波長(終了)(nm*100)</param>
            /// <param name="step">波長(ステップ)(nm*100)</param>
            public void SetWavelengthRange(int from, int to, int step)
            {
                // Inputs are nm*100: 25000 becomes 250.0 and a step of 50 becomes 0.5.
                this._wavelengthStart = from / 100.0;
                this._wavelengthTo = to / 100.0;
                this._wavelengthStep = step / 100.0;
            }
        }

        private const int MAXSTEPS = 1023;
        /// <summary>
        /// Set by StartTrace and cleared by StopTrace. It decides how many spectra per batch are
        /// processed and whether the spectrum trace is filled.
        /// </summary>
        private bool _traceEnabled;         // 実行解析中にオンになる

        /// <summary>
        /// _adBuf, _useFlag and _pda2D are parallel arrays indexed 0 to INDEX_REFERENCE.
        /// </summary>
        private TraceDataBuffer[] _adBuf;   // 波形データバッファ
        private bool[] _useFlag;            // 使用フラグ
        private IPdaMultiChromatogram[] _pda2D;     // 波形データに対しての処理メソッド
        /// <summary>
        /// The caller's array, written for each slot that has a calculator on every processed
        /// spectrum. It must be set, with at least INDEX_REFERENCE + 1 elements, before SetData
        /// meets a calculator.
        /// </summary>
        private double[] _monitorDataBuffer;        // 2Dトレースデータ

        private SpectrumTraceDataBuffer _adBuf3D;   // 波形データバッファ
        private bool _useFlag3D;        // 使用フラグ
        private IPDARegularSpectrum _pda3D;     // 波形データに対しての処理メソッド
        /// <summary>
        /// Entry 0 uses a 0.5 nm grid and entries 1 to 8 a grid of that many nm; _pda3D is the one
        /// selected by EnableSPBuf.
        /// </summary>
        private IPDARegularSpectrum[] _pda3Dtable;  // 波形データに対しての処理メソッドの配列

        /// <summary>
        /// Table0 serves SlitWidth 1 and table1 any other value, through WavelengthTable.
        /// </summary>
        private PdaEleToWaveTable _wavelengthTable0, _wavelengthTable1; // 波長テーブル(SlitWidth=1と2)
        private int _slitWidth;

        private int[] _elementIndex0;   // 要素インデックス配列(SlitWidth=1)
        private int[] _elementIndex1;   // 要素インデックス配列(SlitWidth=2)

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ADBufPDA()
        {
            this._traceEnabled = false;

            // Nine slots: channels 0 to 7 plus the reference at 8.
            this._adBuf = new TraceDataBuffer[INDEX_REFERENCE + 1];
            this._useFlag = new bool[INDEX_REFERENCE + 1];
            this._pda2D = new IPdaMultiChromatogram[INDEX_REFERENCE + 1];
            this._monitorDataBuffer = null;

            // 波形データバッファの生成
            for (int i = 0; i <= INDEX_REFERENCE; i++)
            {
                this._adBuf[i] = new TraceDataBuffer();
                this._useFlag[i] = false;
                this._pda2D[i] = null;
            }

            // 3Dデータのバッファ生成
            this._adBuf3D = new SpectrumTraceDataBuffer();

            // 3Dデータの吸光度計算インスタンスを生成(ステップ別)
            this._pda3Dtable = new IPDARegularSpectrum[9];
            this._pda3Dtable[0] = new RegularSpectrum0();
            for (int i = 1; i <= 8; i++) {
                this._pda3Dtable[i] = new RegularSpectrum(i);
            }
            // The 1 nm grid is the spectrum calculator until EnableSPBuf picks another.
            this._pda3D = this._pda3Dtable[1];

            this._slitWidth = 1;

            this._elementIndex0 = new int[MAXSTEPS];
            this._elementIndex1 = new int[MAXSTEPS];
        }

        /// <summary>
        /// SlitWidthの設定・取得
        /// </summary>
        public int SlitWidth
        {
            get
            {
                return this._slitWidth;
            }

            set
            {
                // Only 1 and 2 are accepted; other values and an unchanged value are ignored, so
                // tables are pushed only on a real change.
                if (1 <= value && value <= 2 && this._slitWidth != value)
                {
                    this._slitWidth = value;
                    UpdateWavelengthTable();
                }
            }
        }

        /// <summary>
        /// 吸光度計算に利用する波長テーブルを格納する
        /// </summary>
        /// <param name="table0">吸光度計算用テーブル(SlitWidth=1)</param>
        /// <param name="table1">吸光度計算用テーブル(SlitWidth=2)</param>
        public void SetElementWavelengthTable(PdaEleToWaveTable table0, PdaEleToWaveTable table1)
        {
            this._wavelengthTable0 = table0;
            this._wavelengthTable1 = table1;

            // Pushes the current slit width's table to the calculators already present.
            // Calculators added later get it from SetMultiChromatogram, EnableADBuf or
            // EnableSPBuf.
            this.UpdateWavelengthTable();
        }

        /// <summary>
        /// 2Dトレースの吸光度の計算インスタンスを格納する
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <param name="chrom">波形データに対しての処理メソッド</param>
        public void SetMultiChromatogram(int index, IPdaMultiChromatogram chrom)
        {
            // index must be 0 to INDEX_REFERENCE; passing null removes the calculator, and that
            // slot then gets no monitor value or trace data.
            this._pda2D[index] = chrom;

            // 波長テーブルインスタンスを格納する
            if (this._pda2D[index] != null && this.WavelengthTable != null)
            {
                // A calculator set before any table receives one later from
                // SetElementWavelengthTable.
                this._pda2D[index].SetElementWavelengthTable(this.WavelengthTable);
            }
        }

        /// <summary>
        /// 2Dトレースの各チャンネルの吸光度データバッファを格納する
        /// 格納したバッファの番号のデータが格納される
        /// </summary>
        /// <param name="buffer">吸光度データバッファ</param>
        public void SetMonitorDataBuffer(double[] buffer)
        {
            // Kept by reference; values appear in it as spectra are processed.
            this._monitorDataBuffer = buffer;
        }

        /// <summary>
        /// ADBufのチャンネルを有効にする
        /// </summary>
        /// <param name="index">ADBufのインデックス</param>
        /// <param name="bufUse">チャンネル有効フラグ</param>
        public void EnableADBuf(int index, bool bufUse = true)
        {
            // A disabled channel with a calculator still gets monitor values; only queuing into
            // its trace buffer is skipped.
            this._useFlag[index] = bufUse;

            // 波長テーブルインスタンスを格納する
            if (this._pda2D[index] != null && this._useFlag[index] && this.WavelengthTable != null)
            {
                this._pda2D[index].SetElementWavelengthTable(this.WavelengthTable);
            }
        }

        /// <summary>
        /// スペクトルバッファを有効にする
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <param name="bufUse">有効フラグ</param>
        /// <param name="wavelengthStart">波長(開始)(nm)</param>
        /// <param name="wavelengthTo">波長(終了)(nm)</param>
        /// <param name="wavelengthStep">波長(ステップ)(nm)</param>
        public void EnableSPBuf(int index, bool bufUse, double wavelengthStart, double wavelengthTo, int wavelengthStep)
        {
            // Only spectrum buffer 0 exists; other indexes are ignored.
            if (index != 0)
            {
                return;
            }

            // Disabling only clears the flag; the range and the selected calculator stay as they
            // were.
            this._useFlag3D = bufUse;
            if (this._useFlag3D)
            {
                // ADBufに波長情報をセットする
                int from = (int)(wavelengthStart * 100 + 0.5);
                int to = (int)(wavelengthTo * 100 + 0.5);
                // A step of 0 means 0.5 nm and is stored as 50; steps 1 to 8 become 100 to 800.
                int step = (wavelengthStep == 0 ? 50 : wavelengthStep * 100);
                this._adBuf3D.SetWavelengthRange(from, to, step);

                // ステップで指定された吸光度の計算インスタンスを格納する
                this._pda3D = this._pda3Dtable[wavelengthStep];
                // Selects which grid points the calculator's GetData will return.
                this._pda3D.SetWavelengthRange(from, to);

                // 波長テーブルインスタンスを格納する
                if (this.WavelengthTable != null)
                {
                    _pda3D.SetElementWavelengthTable(this.WavelengthTable);
                }
            }
        }

        /// <summary>
        /// [indexで指定した]波形データバッファを取得する
        /// </summary>
        public ITraceDataBuffer GetTraceDataBuffer(int index)
        {
            // Returns the buffer even for a channel that is not enabled; StartTrace does not start
            // such a buffer.
            return this._adBuf[index];
        }

        /// <summary>
        /// スペクトル波形データバッファを取得する
        /// </summary>
        public ISpectrumTraceDataBuffer GetSpectrumTraceDataBuffer(int index)
        {
            // There is one spectrum buffer, so the index is not used.
            return this._adBuf3D;
        }

        /// <summary>
        /// 波形データを設定する
        /// </summary>
        /// <param name="buffer">PDAバッファ(DLLの中でAD波形データを取り扱うバッファ)</param>
        public void SetData(PdaSpectrumBuffer buffer)
        {
            // 吸光度を計算する
            for (int i = 0, DataNum = buffer.DataNum; i < DataNum; i++)
            {
                // Example: with four spectra in a batch and tracing off, only the fourth is
                // processed, which still refreshes the monitor buffer.
                if (this._traceEnabled || i == (DataNum - 1))	// 波形データ収集中以外は
                {												//   最後のデータだけを処理する
                    this.SetData(buffer.Spectrum[i]);
                }
            }
        }

        /// <summary>
        /// トレースデータをクリアする(開始)
        /// </summary>
        public void ResetTrace()
        {
            // Clears all nine trace buffers and the spectrum buffer whatever their use flags.
            for (int i = 0; i <= INDEX_REFERENCE; i++)
            {
                this._adBuf[i].Reset();
            }

            this._adBuf3D.Reset();
        }

        /// <summary>
        /// サンプリング開始シグナルの時に呼ばれるメソッド
        /// 未対応のサンプリング周期は640ミリ秒とする。
        /// </summary>
        /// <param name="samplingPeriod">サンプリング周期(ミリ秒)</param>
        public void StartTrace(int samplingPeriod)
        {
            // Example: 500 is not listed and becomes 640; 2000 is kept.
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

            this._traceEnabled = true;
            for (int i = 0; i <= INDEX_REFERENCE; i++)
            {
                // Only buffers enabled at this moment are started; a channel enabled later stays
                // stopped until the next StartTrace.
                if (this._useFlag[i])
                {
                    this._adBuf[i].Start(samplingPeriod);
                }
            }
            if (this._useFlag3D)
            {
                this._adBuf3D.Start(samplingPeriod);
            }
        }

        /// <summary>
        /// サンプリング終了時に呼ばれるメソッド
        /// </summary>
        public void StopTrace()
        {
            this._traceEnabled = false;
            for (int i = 0; i <= INDEX_REFERENCE; i++)
            {
                // Stop goes only to buffers enabled now.
                if (this._useFlag[i])
                {
                    this._adBuf[i].Stop();
                }
            }
            if (this._useFlag3D)
            {
                this._adBuf3D.Stop();
            }
        }

        /// <summary>
        /// 波長テーブルを取得する
        /// </summary>
        private PdaEleToWaveTable WavelengthTable
        {
            get
            {
                // Any value other than 1 selects table1; the SlitWidth setter only allows 1 or 2.
                if (this._slitWidth != 1)
                {
                    return this._wavelengthTable1;
                }
                else
                {
                    return this._wavelengthTable0;
                }
            }
        }

        /// <summary>
        /// 吸光度計算に利用する波長テーブルを再設定する
        /// </summary>
        private void UpdateWavelengthTable()
        {
            PdaEleToWaveTable table = this.WavelengthTable;
            // Nothing is pushed until a table for the current slit width has been set.
            if (table == null)
            {
                return;
            }

            // 吸光度計算に利用する波長テーブルを格納する
            for (int i = 0; i <= INDEX_REFERENCE; i++)
            {
                if (this._pda2D[i] != null)
                {
                    this._pda2D[i].SetElementWavelengthTable(table);
                }
            }
            // Only the selected spectrum calculator is updated; the others in _pda3Dtable get the
            // table when EnableSPBuf selects them.
            if (this._pda3D != null)
            {
                this._pda3D.SetElementWavelengthTable(table);
            }
        }

        /// <summary>
        /// 波形データを設定する
        /// </summary>
        /// <param name="spectrum">吸光度・時間</param>
        private void SetData(PdaSpectrum spectrum)
        {
            IPdaMultiChromatogram pdaMultiChromatogram = null;

            // The spectrum's time goes unchanged to every trace buffer, which treats it as
            // milliseconds.
            int time = spectrum.Time;
            // Stays 0 without a reference calculator, so channels that use the reference are then
            // unchanged.
            double referenceData = 0.0;

            // 各波長のトレースデータに設定する
            // 参照波長のチャンネルを先に求めておく
            {
                // The reference is computed first because the channel loop below subtracts it.
                pdaMultiChromatogram = this._pda2D[INDEX_REFERENCE];
                if (pdaMultiChromatogram != null)
                {
                    referenceData = pdaMultiChromatogram.GetData(spectrum);

                    this._monitorDataBuffer[INDEX_REFERENCE] = referenceData;

                    if (this._useFlag[INDEX_REFERENCE])
                    {
                        this._adBuf[INDEX_REFERENCE].SetData(time, referenceData);
                    }
                }
            }
            for (int i = 0; i < MAX2DCHANNEL; i++)
            {
                pdaMultiChromatogram = this._pda2D[i];
                if (pdaMultiChromatogram != null)
                {
                    double monitorData = pdaMultiChromatogram.GetData(spectrum);
                    if (pdaMultiChromatogram.UseReference)
                    {
                        // Example: a channel value of 0.8 with reference 0.1 gives 0.7.
                        monitorData -= referenceData;
                    }

                    this._monitorDataBuffer[i] = monitorData;

                    // Besides this flag, the trace buffer itself keeps the value only between its
                    // Start and Stop.
                    if (this._useFlag[i])
                    {
                        this._adBuf[i].SetData(time, monitorData);
                    }
                }
            }

            // スペクトル波形データに設定する
            if (this._traceEnabled && this._useFlag3D && this._pda3D != null)
            {
                // The spectrum trace is filled only while tracing, whereas the monitor values are
                // updated for every processed spectrum.
                double[] WaveData = this._pda3D.GetData(spectrum);
                this._adBuf3D.SetData(time, WaveData);
            }
        }

        /// <summary>
        /// 吸光度(波形データ)を計算する
        /// </summary>
        /// <param name="spectrum">吸光度の配列</param>
        /// <param name="chrom">データ処理方法</param>
        /// <returns>吸光度(波形データ)</returns>
        private double GetMultiChromatogramData(PdaSpectrum spectrum, IPdaMultiChromatogram chrom)
        {
            return chrom.GetData(spectrum);
        }
    }
}

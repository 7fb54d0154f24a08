/*
 * Simulates trace data for report values. Each DMBuf works out how many samples should exist from
 * the wall-clock time since it started, returns only the samples not yet handed out, and flags end
 * of data once past an index limit. Sample values come either from a fixed constant or from
 * DMDataSource, which loads up to 6000 values from a file once and replays them cyclically.
 * DMBufSt holds 20 constant-value buffers, configures and starts them together, and forwards their
 * BufferingStarted events. Setup must run before GetTraceData or SetEndTime, because the sampling
 * period is the divisor.
 */
using System;
using System.IO;

using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
    /// <summary>
    /// LCB, Calvetix.BELRARO.CBM20A.LCBase,ReportValue用シミュレータクラス
    /// </summary>
    public class DMBuf : CbmNet.ITraceDataBuffer
    {
        public delegate void BufferingStartedEventHandler(int startTime);
        public event BufferingStartedEventHandler BufferingStarted;

        /// <summary>
        /// True only for the parameterless constructor; then sample values come from DMDataSource
        /// instead of _constantValue.
        /// </summary>
        private bool _useDMDataSource;
        private double _constantValue;
        private bool _start;
        /// <summary>
        /// Time in milliseconds of the next sample to emit; it carries over between GetTraceData
        /// calls.
        /// </summary>
        private int _firstRT;
        private int _samplingPeriod;
        private bool _endOfData;
        private int _startTime;
        private int _endIndex;
        /// <summary>
        /// Index of the last sample already returned; -1 after Setup, so the first batch starts at
        /// index 0.
        /// </summary>
        private int _lastIndex;

        /// <summary>
        /// LCB, Calvetix.BELRARO.CBM20A.LCBase, ReportValue用シミュレータクラスのコンストラクタです。
        /// </summary>
        public DMBuf()
        {
            _useDMDataSource = true;
            _constantValue = 0.0;
        }

        /// <summary>
        /// LCB, Calvetix.BELRARO.CBM20A.LCBase, ReportValue用シミュレータクラスのコンストラクタです。
        /// </summary>
        /// <param name="value">初期表示値</param>
        public DMBuf(double value)
        {
            _useDMDataSource = false;
            _constantValue = value;
        }

        /// <summary>
        /// LCB, Calvetix.BELRARO.CBM20A.LCBase, ReportValue用のシミュレータクラス
        /// </summary>
        /// <param name="smpRate"></param>
        /// <param name="endTime"></param>
        public void Setup(int smpRate, int endTime)
        {
            _start = false;
            _firstRT = 0;
            _endOfData = false;
            _samplingPeriod = smpRate;
            // The end limit is the converted end time divided by the sampling period, plus 10
            // extra samples.
            _endIndex = (int)UnitConverter.CMIN2MSEC(endTime) / _samplingPeriod;
            _endIndex += 10;
            _lastIndex = -1;
        }

        /// <summary>
        /// LCB, Calvetix.BELRARO.CBM20A.LCBase, ReportValue用のシミュレータクラス
        /// </summary>
        /// <param name="endTime"></param>
        public void SetEndTime(int endTime)
        {
            _endIndex = (int)UnitConverter.CMIN2MSEC(endTime) / _samplingPeriod;
            _endIndex += 10;
        }

        /// <summary>
        /// LCB, Calvetix.BELRARO.CBM20A.LCBase, ReportValue用シミュレータクラスメソッド
        /// </summary>
        /// <param name="startTime"></param>
        public void NotifyStarted(int startTime)
        {
            // A start time given here only takes effect before the buffer has started. It also
            // sets _start, so the first GetTraceData call neither resets the clock nor raises
            // BufferingStarted.
            if (_start == false)
            {
                _startTime = startTime;
                _start = true;
            }
        }


        /// <summary>
        /// LCB, Calvetix.BELRARO.CBM20A.LCBase, ReportValue用シミュレータクラスプロパティ
        /// </summary>
        public double StartOffset
        {
            get { return 0.0; }
        }

        /// <summary>
        /// LCB, Calvetix.BELRARO.CBM20A.LCBase, ReportValue用シミュレータクラスメソッド
        /// </summary>
        /// <param name="time"></param>
        /// <param name="data"></param>
        /// <param name="endOfData"></param>
        public void GetTraceData(out double[] time, out double[] data, out bool endOfData)
        {
            if (_start == false)
            {
                _start = true;
                // Masking with Int32.MaxValue clears the sign bit, so the tick value is always
                // non-negative.
                _startTime = Environment.TickCount & Int32.MaxValue;
                if (BufferingStarted != null)
                    BufferingStarted(_startTime);
                // The call that starts the clock returns empty arrays; samples appear from the
                // next call on.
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

            int currentTime = Environment.TickCount & Int32.MaxValue;
            int ellapseTime;
            // When the masked tick count has wrapped below the start value, the elapsed time is
            // counted as the distance to Int32.MaxValue plus the new tick count.
            if (currentTime >= _startTime)
                ellapseTime = (int)(currentTime - _startTime);
            else
                ellapseTime = Int32.MaxValue - _startTime + currentTime;

            // Example with a 1000 ms period: after 3500 ms the index is 3, and with _lastIndex at
            // -1 four samples are returned at 0, 1, 2 and 3 seconds. At 5200 ms the index is 5, so
            // two samples follow at 4 and 5 seconds.
            int currentIndex = ellapseTime / _samplingPeriod;
            // Past the limit the index is clamped, and end of data is reported from this call on,
            // including on this final batch.
            if (currentIndex > _endIndex)
            {
                currentIndex = _endIndex;
                _endOfData = true;
            }

            int count = currentIndex - _lastIndex;
            if (count > 0)
            {
                time = new double[count];
                data = new double[count];
                int i = 0;
                int firstRT = _firstRT;
                while (count > 0)
                {
                    time[i] = (double)firstRT / 1000.0; // 秒に変換

                    // Passing _lastIndex+1 as offset makes sample i read file position
                    // _lastIndex+1+i, so playback continues across calls instead of restarting.
                    if (_useDMDataSource == true)
                        data[i] = DMDataSource.GetData(i, (_lastIndex+1));
                    else
                        data[i] = _constantValue;

                    i++;
                    firstRT += _samplingPeriod;
                    count--;
                }
                _firstRT = firstRT;
                _lastIndex = currentIndex;
            }
            else
            {
                time = new double[0];
                data = new double[0];
            }
            // When no new sample is due, empty arrays are returned and the end flag is still
            // reported.
            endOfData = _endOfData;
        }
    }

    public class DMBufSt
    {
        #region 公開メソッド & プロパティ

        public event DMBuf.BufferingStartedEventHandler BufferingStarted;

        /// <summary>
        /// ダミーデータバッファーを生成する。
        /// </summary>
        public DMBufSt()
        {
            // The buffers and flags are created here, but the timing of every buffer stays unset
            // until Setup is called.
            _dataBuffer = new DMBuf[MaxIDNum];
            _useFlag = new bool[MaxIDNum];
            for (int i = 0; i < MaxIDNum; i++)
            {
                // Every buffer here returns the constant 40, not file data.
                _dataBuffer[i] = new DMBuf(40);
                _dataBuffer[i].BufferingStarted += new DMBuf.BufferingStartedEventHandler(BufferingStartedEH);
                _useFlag[i] = false;
            }
        }

        /// <summary>
        /// ダミーデータバッファーを設定する。
        /// </summary>
        public void Setup()
        {
            for (int i = 0; i < MaxIDNum; i++)
            {
                // Every buffer gets a 1000 ms sampling period and the same end time.
                _dataBuffer[i].Setup(1000, 60000);
            }
        }

        /// <summary>
        /// ダミーデータバッファーを設定する。
        /// </summary>
        /// <param name="endTime">終了時刻</param>
        public void SetEndTime(int endTime)
        {
            for (int i = 0; i < MaxIDNum; i++)
            {
                _dataBuffer[i].SetEndTime(endTime);
            }
        }

        /// <summary>
        /// index に対応したバッファの使用有無を設定する。
        /// </summary>
        /// <param name="index">バッファのインデックス</param>
        /// <param name="bufUse">使用するか</param>
        public void EnableDataBuffer(int index, bool bufUse = true)
        {
            // Only the flag changes; GetDataBuffer returns the buffer whether it is enabled or
            // not.
            _useFlag[index] = bufUse;
        }

        /// <summary>
        /// データ採取開始を通知する。
        /// </summary>
        /// <param name="startTime">開始時刻</param>
        public void NotifyStarted(int startTime)
        {
            for (int i = 0; i < MaxIDNum; i++)
            {
                _dataBuffer[i].NotifyStarted(startTime);
            }
        }

        /// <summary>
        /// index に対応したデータバッファを取得する。
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <returns>データバッファ</returns>
        public CbmNet.ITraceDataBuffer GetDataBuffer(int index)
        {
            // The index must be below 20, or the array access throws.
            return _dataBuffer[index];
        }

        /// <summary>
        /// データバッファがいずれかの測定項目に使用されているかを取得する。
        /// </summary>
        public bool BufUse
        {
            get
            {
                // True as soon as any buffer has been enabled.
                for (int i = 0; i < MaxIDNum; i++)
                {
                    if (_useFlag[i]) return true;
                }
                return false;
            }
        }

        #endregion 公開メソッド & プロパティ

        #region 非公開メソッド

        private void BufferingStartedEH(int startTime)
        {
            if (BufferingStarted != null)
                BufferingStarted(startTime);
        }

        #endregion 非公開メソッド

        #region フィールド

        private const int MaxIDNum = 20;

        private DMBuf[] _dataBuffer = null;    // ダミーデータを返すデータバッファ
        private bool[] _useFlag = null;         // データバッファがいずれかの測定項目に使用されているかのフラグ

        #endregion フィールド
    }

    /// <summary>
    /// LCB, Calvetix.BELRARO.CBM20A.LCBase, ReportValue用シミュレータクラス
    /// </summary>
    internal static class DMDataSource
    {
        #region 公開メソッド & プロパティ

        /// <summary>
        /// DMData の生成を行う。
        /// ファイルからのデータ読み込みも行う。
        /// </summary>
        static DMDataSource()
        {
            // The static constructor runs LoadData once, before the first GetData call.
            _data = new double[NUMBER_OF_POINTS];
            LoadData();
        }

        /// <summary>
        /// 指定したインデックスで offset 分ずらしたデータを取得する。
        /// </summary>
        /// <param name="index">参照インデックス</param>
        /// <param name="offset">インデックスに対する offset</param>
        /// <returns>データ</returns>
        public static double GetData(int index, int offset)
        {
            // Indexes wrap around the 6000 points; for example, index 2 with offset 5999 reads
            // position 1.
            index = (index + offset) % NUMBER_OF_POINTS;

            return _data[index];
        }

        #endregion 公開メソッド & プロパティ

        #region 非公開メソッド

        /// <summary>
        /// シミュデータファイルを配列に読み込む。
        /// </summary>
        private static void LoadData()
        {
            try
            {
                // The file is looked for in the folder of the executing assembly.
                string filePath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location)
                    + "\\" + DEMO_DATA_SOURCE_FILENAME;

                using (StreamReader sr = new StreamReader(filePath))
                {
                    int i = 0;
                    while (sr.EndOfStream == false)
                    {
                        double val;
                        // A line that does not parse stores 0, and positions after the last line
                        // read stay 0.
                        double.TryParse(sr.ReadLine(), out val);
                        _data[i] = val;
                        i++;

                        // Reading stops after 6000 values even if the file has more lines.
                        if (i >= NUMBER_OF_POINTS) break;
                    }
                }
            }
            catch
            {
                // エラー時は _data 全データが 0.0 となるので何もしない。
            }
        }

        #endregion 非公開メソッド

        #region フィールド

        private const string DEMO_DATA_SOURCE_FILENAME = "Calvetix.BELRARO.CBM20A.Demo";
        private const int NUMBER_OF_POINTS = 6000;

        private static double[] _data;

        #endregion フィールド
    }
}

/*
 * Simulates GC data acquisition in demo mode by producing byte buffers of retention-time and value
 * records. Each chromatogram channel has its own source, built from a text file or from peak
 * settings, and a separate reader supplies status-log rows. Callers prepare the sources with
 * StartAD or StartRun, choose channels with SetDataAcqChannels, then poll GetChromData and
 * GetMonitData. While a run is active, each poll advances the times. Once they reach the
 * configured length, the run stops and DemoDataAcquireFinished fires. Shared state is changed
 * under lock(this).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Calvetix.TalleDex.DALTENIX.DataAcq
{
    /// <summary>
    /// デモモード用データ収集
    /// </summary>
    internal class GCADDemoMode
    {
        private bool _demoMode;
        private DemoMonitReader _demoMonitReader;
        private int _startNum;
        /// <summary>
        /// The retention time in ms of the last monitor row written. Unlike the chromatogram times,
        /// it is also updated while no run is active.
        /// </summary>
        private int _monitCurrentRT;
        private bool _acquireStatusLog;
        private int _currentMonitDataCalledCount;
        /// <summary>
        /// While true, record times advance and the end-of-run check applies. While false, each
        /// record carries the negated base rate as its time.
        /// </summary>
        private bool _running;
        private static string _defaultDir;
        private GCZDemoDataSettings _settings;

        /// <summary>
        /// The time in ms that one poll covers. Together with a channel's base rate, it sets how
        /// many samples GetChromData emits per call.
        /// </summary>
        private int _dataAcqInterval = 1000;
        private Dictionary<EChromDataChannel, int> _dictBaseRate = new Dictionary<EChromDataChannel, int>();
        private int _statusLogBaseRate = 1000;
        private Dictionary<EChromDataChannel, IDemoChrom> _dictDemoChrom = new Dictionary<EChromDataChannel, IDemoChrom>();
        private Dictionary<EChromDataChannel, int> _dictCurrentRT = new Dictionary<EChromDataChannel, int>();
        private int _dataAcqTimeMS = 360000;
        private int _monitDataCountPerCalled = 1;

        /// <summary>
        /// デモデータ収集終了イベント
        /// </summary>
        public event EventHandler DemoDataAcquireFinished;

        /// <summary>
        /// デモモードかどうか
        /// </summary>
        public bool DemoMode
        {
            get { return _demoMode; }
            set { _demoMode = value; }
        }

        /// <summary>
        /// ステータスログ数
        /// </summary>
        public int StatusLogNum
        {
            // Fixed at 69, the number of EStatusLogID members. It is passed as the number of
            // values requested for each monitor row.
            get { return 69; }
        }

        /// <summary>
        /// データ取得間隔(ms)
        /// </summary>
        public int DataAcqInterval
        {
            get { return _dataAcqInterval; }
            set { _dataAcqInterval = value; }
        }

        static GCADDemoMode()
        {
            _defaultDir = string.Empty;
            // When the assembly sits under a path containing "TalleDex", demo files are read
            // from a fixed system folder instead.
            string dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            if (dir.Contains("TalleDex"))
            {
                _defaultDir = "c:\\TalleDex\\System";
                DemoFileReader.DefaultDir = _defaultDir;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GCADDemoMode()
        {
            // Settings are loaded before the channel loop because CreateDemoChrom reads them.
            // DemoFileReader.DefaultDir is static, so a monitor file path set here overrides both
            // the chromatogram file folder and the folder chosen by the static constructor.
            _settings = GCZDemoDataSettings.Load();
            if (_settings.DataCreateType == GCZDemoDataSettings.eDataCreateType.TextFile
                && !string.IsNullOrEmpty(_settings.ChromFilePath))
            {
                DemoFileReader.DefaultDir = Path.GetDirectoryName(_settings.ChromFilePath);
            }
            if (!string.IsNullOrEmpty(_settings.MonitFilePath))
            {
                DemoFileReader.DefaultDir = Path.GetDirectoryName(_settings.MonitFilePath);
            }
            Array channels = Enum.GetValues(typeof(EChromDataChannel));
            foreach (EChromDataChannel ch in channels)
            {
                _dictBaseRate.Add(ch, 40);
                _dictDemoChrom.Add(ch, CreateDemoChrom(ch));
                _dictCurrentRT.Add(ch, 0);
            }
            _demoMonitReader = new DemoMonitReader(_settings.MonitFilePath);
        }

        /// <summary>
        /// ベースレートを設定する
        /// </summary>
        public void SetBaseRate(EChromDataChannel ch, int baseRate)
        {
            // The indexer adds or replaces the rate. A rate of 0 makes the division in
            // GetChromData throw DivideByZeroException. A rate above DataAcqInterval gives zero
            // samples per call.
            _dictBaseRate[ch] = baseRate;
            if (_dictDemoChrom.ContainsKey(ch))
            {
                _dictDemoChrom[ch].BaseRate = baseRate;
            }
        }

        /// <summary>
        /// ステータスログのベースレートを設定する
        /// </summary>
        public void SetSamplingLogBaseRate(int samplingRate)
        {
            _statusLogBaseRate = samplingRate;
        }

        public void StartAD()
        {
            lock (this)
            {
                InitializeReader();
            }
        }

        public void StopAD()
        {
            lock (this)
            {
                UninitializeReader();
            }
        }

        private void InitializeReader()
        {
            // Callers hold the lock. Each source is stepped with CounterIncrement and then
            // Prepare, chromatogram channels first and the monitor reader last.
            _startNum++;
            foreach (KeyValuePair<EChromDataChannel, IDemoChrom> item in _dictDemoChrom)
            {
                item.Value.CounterIncrement();
                item.Value.Prepare();
            }
            _demoMonitReader.CounterIncrement();
            _demoMonitReader.Prepare();
        }

        private void UninitializeReader()
        {
            foreach (KeyValuePair<EChromDataChannel, IDemoChrom> item in _dictDemoChrom)
            {
                item.Value.CleanUp();
            }
            _demoMonitReader.CleanUp();
        }

        /// <summary>
        /// 分析を開始する
        /// </summary>
        public void StartRun()
        {
            lock (this)
            {
                UninitializeReader();
                InitializeReader();
                _running = true;
                // The keys are copied first because assigning through the dictionary while
                // enumerating it would throw InvalidOperationException.
                var keys = new List<EChromDataChannel>();
                foreach (KeyValuePair<EChromDataChannel, int> item in _dictCurrentRT)
                {
                    keys.Add(item.Key);
                }
                foreach (EChromDataChannel ch in keys)
                {
                    _dictCurrentRT[ch] = 0;
                }
                _monitCurrentRT = 0;
            }
        }

        /// <summary>
        /// 分析を中止する
        /// </summary>
        public void AbortRun()
        {
            lock (this)
            {
                // The finished event is raised after the lock is released, and it fires even if no
                // run was active.
                _running = false;
            }
            if (DemoDataAcquireFinished != null)
            {
                DemoDataAcquireFinished(this, new EventArgs());
            }
        }

        /// <summary>
        /// データ収集するチャンネルを設定する
        /// </summary>
        public void SetDataAcqChannels(List<EChromDataChannel> list, bool acquireStatusLog)
        {
            lock (this)
            {
                foreach (KeyValuePair<EChromDataChannel, IDemoChrom> item in _dictDemoChrom)
                {
                    // All channels are switched off and then only the listed ones switched on, so
                    // each call replaces the previous selection rather than adding to it.
                    item.Value.Acquire = false;
                }
                foreach (EChromDataChannel ch in list)
                {
                    _dictDemoChrom[ch].Acquire = true;
                }
                _demoMonitReader.Acquire = acquireStatusLog;
                _acquireStatusLog = acquireStatusLog;
            }
        }

        /// <summary>
        /// クロマトデータを取得する
        /// </summary>
        public void GetChromData(EChromDataChannel ch, ref byte[] buf, uint bufSize, out uint actual)
        {
            actual = 0u;
            lock (this)
            {
                int baseRate = _dictBaseRate[ch];
                // Samples per call is the poll interval divided by the base rate, truncated: 1000
                // / 40 gives 25. Each record is a 4-byte int time plus an 8-byte double, so 25
                // samples fill 300 bytes.
                int count = _dataAcqInterval / baseRate;
                var bytes = new List<byte>();
                List<double> data = _dictDemoChrom[ch].GetData(count);
                for (int i = 0; i < count; i++)
                {
                    int rt = _dictCurrentRT[ch];
                    if (_running)
                    {
                        // During a run, times advance from the stored value. With rate 40, the
                        // first call writes 40, 80 and so on up to 1000, and the next call
                        // continues at 1040.
                        rt += baseRate;
                    }
                    else
                    {
                        // Outside a run, every record is stamped with the negated rate, for
                        // example -40, and the stored time is left unchanged.
                        rt = baseRate * -1;
                    }
                    double value = data[i];
                    bytes.AddRange(BitConverter.GetBytes(rt));
                    bytes.AddRange(BitConverter.GetBytes(value));
                    if (_running)
                    {
                        _dictCurrentRT[ch] = rt;
                    }
                }
                // buf must be at least bytes.Count long, or Buffer.BlockCopy throws
                // ArgumentException.
                Buffer.BlockCopy(bytes.ToArray(), 0, buf, 0, bytes.Count);
                actual = (uint)bytes.Count;

                // Chromatogram polls end the run only when no status log is acquired. Otherwise
                // GetMonitData performs the end-of-run check.
                if (_running && !_acquireStatusLog)
                {
                    int currentRT = 0;
                    EChromDataChannel lastCh = EChromDataChannel.Ch1;
                    Array channels = Enum.GetValues(typeof(EChromDataChannel));
                    //値が入っている最後のチャンネルを探す
                    for (int i = channels.Length - 1; 0 <= i; i--)
                    {
                        var target = (EChromDataChannel)channels.GetValue(i);
                        if (_dictCurrentRT.ContainsKey(target) && _dictCurrentRT[target] != 0)
                        {
                            lastCh = target;
                            break;
                        }
                    }
                    // Only the highest channel with a non-zero time can end the run, because polls
                    // for other channels keep currentRT at 0. If only Ch1 and Ch2 are polled, at
                    // 1000 ms per call and the 360000 ms default, the 360th Ch2 poll stops the
                    // run. A run length of 0 or less stops the run on any poll.
                    if (ch == lastCh)
                    {
                        currentRT = _dictCurrentRT[ch];
                    }
                    if (_dataAcqTimeMS <= currentRT)
                    {
                        _running = false;
                        if (DemoDataAcquireFinished != null)
                        {
                            // Here the finished event is raised inside the lock, so handlers run
                            // while the lock is held.
                            DemoDataAcquireFinished(this, new EventArgs());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// モニタデータを取得する
        /// </summary>
        public void GetMonitData(ref byte[] buf, uint bufSize, out uint actual)
        {
            actual = 0u;
            lock (this)
            {
                _currentMonitDataCalledCount++;
                // Monitor rows are emitted once every statusLogBaseRate / dataAcqInterval calls.
                // For example, 5000 / 1000 gives one row every 5th call. If the quotient is 0, a
                // row is produced on every call.
                _monitDataCountPerCalled = Math.Max(1, _statusLogBaseRate / _dataAcqInterval);
                int offset = 0;
                // The test is equality, and the counter resets only in this branch. A row is
                // therefore emitted exactly when the counter reaches the ratio, and every other
                // call leaves actual at 0.
                if (_monitDataCountPerCalled == _currentMonitDataCalledCount)
                {
                    // Requests one row of StatusLogNum values. With 69 floats, each record is a
                    // 4-byte time plus 276 bytes of values, 280 bytes in all.
                    List<List<float>> rows = _demoMonitReader.GetData(StatusLogNum, 1);
                    foreach (List<float> row in rows)
                    {
                        int rt = _monitCurrentRT;
                        if (_running)
                        {
                            // With a 1000 ms log rate, the running times go 1000, 2000 and so on.
                            // Outside a run the time is -1000, and that value is also stored,
                            // which is why StartRun resets it to 0.
                            rt += _statusLogBaseRate;
                        }
                        else
                        {
                            rt = _statusLogBaseRate * -1;
                        }
                        byte[] rtBytes = BitConverter.GetBytes(rt);
                        var valueList = new List<byte>();
                        foreach (float value in row)
                        {
                            valueList.AddRange(BitConverter.GetBytes(value));
                        }
                        byte[] valueBytes = valueList.ToArray();
                        Buffer.BlockCopy(rtBytes, 0, buf, offset, rtBytes.Length);
                        offset += rtBytes.Length;
                        Buffer.BlockCopy(valueBytes, 0, buf, offset, valueBytes.Length);
                        offset += valueBytes.Length;
                        _monitCurrentRT = rt;
                    }
                    actual = (uint)offset;
                    _currentMonitDataCalledCount = 0;
                    // When a status log is acquired, this is the path that ends the run, once the
                    // monitor time reaches the configured length.
                    if (_running && _dataAcqTimeMS <= _monitCurrentRT)
                    {
                        _running = false;
                        if (DemoDataAcquireFinished != null)
                        {
                            DemoDataAcquireFinished(this, new EventArgs());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// データ収集時間(分)を設定する
        /// </summary>
        public void SetANTM(float dataAcqTime)
        {
            // Converts minutes to milliseconds, truncated toward zero: 6 gives 360000 and 0.5
            // gives 30000.
            _dataAcqTimeMS = (int)(dataAcqTime * 60000f);
        }

        private IDemoChrom CreateDemoChrom(EChromDataChannel ch)
        {
            IDemoChrom demoChrom = null;
            switch (_settings.DataCreateType)
            {
                // A text-file setting reads the chromatogram from ChromFilePath. PeakInfo and any
                // other value fall through to the peak-based generator.
                case GCZDemoDataSettings.eDataCreateType.TextFile:
                    demoChrom = new DemoChromReader(ch, _settings.ChromFilePath);
                    break;
                case GCZDemoDataSettings.eDataCreateType.PeakInfo:
                default:
                    demoChrom = new DemoChromPeakDataCreator(ch, _settings.PeakInfoTypeSettings);
                    break;
            }
            return demoChrom;
        }
    }
}

/*
 * Generates simulated photodiode-array data from a tab-separated table of spectra. The table is
 * read from PDADemoData.txt in the current directory, or from an embedded resource when that file
 * is missing or fails to parse. Rows become time points spread evenly over the run time passed to
 * SetRunTime, and columns become wavelengths; values are found by linear interpolation across
 * wavelength, then across time. The time table exists only after SetRunTime, so it must be called
 * before GetSpectrum or GetChromatgram. SetWavelengthSetting3D and SetWavelengthSettings2D choose
 * the output wavelengths, while the manual-run methods return small random values instead.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.DeviceControl.Simulation
{
    /// <summary>
    /// Holds two column indices into the loaded wavelength table and the fraction of the way from
    /// the first to the second. Equal indices with factor 0 mean the value is read straight from
    /// one column.
    /// </summary>
    internal class InterpolateData
    {
        private int _previous;
        private int _next;
        private double _factor;
        public InterpolateData(int previous, int next, double factor)
        {
            _previous = previous;
            _next = next;
            _factor = factor;
        }

        /// <summary>
        /// 補間用の値がない場合は -1 を返します
        /// </summary>
        public int PreviousIndex { get { return _previous; } }

        /// <summary>
        /// 補間用の値がない場合は -1 を返します
        /// </summary>
        public int NextIndex { get { return _next; } }

        public double Factor { get { return _factor; } }
    }

    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    internal class PDADataGenerator
    {
        private readonly DriverLogger _logger;
        /// <summary>
        /// Header marker: parsing skips lines until one contains this text, then reads the next
        /// line as the wavelength header.
        /// </summary>
        private static readonly string stringRT = "R.Time (min)";
        private static readonly string[] _separator = new string[] { "\t" };
        /// <summary>
        /// Header wavelengths are divided by this, so a header value of 19000 becomes 190.
        /// </summary>
        private static readonly double _wavelengthFactor = 100;
        /// <summary>
        /// Every data value is multiplied by this when loaded.
        /// </summary>
        private static readonly double _dataFactor = 10;
        /// <summary>
        /// Neighbouring columns, or a wavelength and a column, closer than this make the
        /// interpolation use a single column.
        /// </summary>
        private static readonly double _threshold = 0.0001; // 本製品と同じ判定
        /// <summary>
        /// The run time is multiplied by this before the rows are spread over time.
        /// </summary>
        private static readonly double _convertFactor_s_to_ms = 1000;
        /// <summary>
        /// Random manual-run values are NextDouble divided by this, so they lie in [0, 0.01).
        /// </summary>
        private static readonly double _dataFactorForRandomData = 100;
        /// <summary>
        /// Time steps shorter than this give a time fraction of 0, so only the earlier row is used.
        /// </summary>
        private static readonly double _thresholdTimeFacotr = 0.0001;
        private List<double> _originalWavelengthTable;
        private List<double> _originalTimeTable;
        private List<double[]> _originalData;
        private double _runTime;
        private List<InterpolateData> _wavelengthInterpolateDataList;
        /// <summary>
        /// The default range of 190 to 700 in steps of 1 gives 511 output points.
        /// </summary>
        private double _from = 190;
        private double _to = 700;
        private double _step = 1;
        /// <summary>
        /// Interpolation data for each chromatogram trace; it stays null until
        /// SetWavelengthSettings2D is called.
        /// </summary>
        private Dictionary<int, InterpolateData> _wavelengthSettings;
        private Random _randam = new Random();

        /// <summary>
        /// The file path is relative to the process's current directory, not to the assembly
        /// location.
        /// </summary>
        public PDADataGenerator()
        {
            _logger = new DriverLogger(this, "");
            string dataFilePath = Path.Combine(Environment.CurrentDirectory, "PDADemoData.txt");
            LoadData(dataFilePath);
        }

        private void LoadData(string dataFilePath)
        {
            if (!File.Exists(dataFilePath))
            {
                _logger.LogMessage(EAuditLevel.Warning, "Demo data file is not found. Use default demo data.");
                CreateDefaultData();
                return;
            }
            using (StreamReader reader = new StreamReader(dataFilePath))
            {
                bool success = ParseStream(reader);
                // A failed parse can leave the tables partly filled; CreateDefaultData rebuilds
                // both of them from the resource.
                if (!success)
                {
                    CreateDefaultData();
                }
            }
        }

        private void CreateDefaultData()
        {
            var asm = System.Reflection.Assembly.GetExecutingAssembly();

            using (Stream resourceStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Calvetix.ChromeleonGCDriver.DeviceControl.Simulation.PDADemoData.txt"))
            {
                using (StreamReader reader = new StreamReader(resourceStream))
                {
                    ParseStream(reader);
                }
            }
            // Loading the defaults also builds the 3D wavelength table for the current range.
            CreateWavelengthInterporateFactorTable();
        }

        /// <summary>
        /// Skips lines until the header marker, reads the next line as wavelengths, then reads
        /// every remaining line as one spectrum row. End of stream before the marker, or any
        /// malformed row, returns false.
        /// </summary>
        private bool ParseStream(StreamReader reader)
        {
            string lineText;
            do
            {
                lineText = reader.ReadLine();
                if (lineText == null)
                {
                    _logger.LogMessage(EAuditLevel.Error, "Demo data file is invalid format.");
                    return false;
                }
            } while (!lineText.Contains(stringRT));

            bool success = this.CreateWavelengthTable(reader.ReadLine());
            if (!success)
            {
                _logger.LogMessage(EAuditLevel.Error, "Demo data file is invalid format.");
                return false;
            }
            _originalData = new List<double[]>();

            while ((lineText = reader.ReadLine()) != null)
            {
                success = AddSpectrum(lineText);
                if (!success)
                {
                    _logger.LogMessage(EAuditLevel.Error, "Demo data file is invalid format.");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Non-numeric tokens, such as a label column, are dropped. This method returns true even
        /// when no wavelength is found.
        /// </summary>
        private bool CreateWavelengthTable(string wavelengthTableString)
        {
            string[] values = wavelengthTableString.Split(_separator, StringSplitOptions.RemoveEmptyEntries);
            List<double> wavelengthTable = new List<double>();
            double wavelength;
            foreach (var value in values)
            {
                if (double.TryParse(value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out wavelength))
                {
                    wavelengthTable.Add(wavelength / _wavelengthFactor);
                }
            } 
            _originalWavelengthTable = wavelengthTable;
            return true;
        }

        /// <summary>
        /// The first numeric value of each row is removed as the time column before the length
        /// check. For example, tokens 0.5, 1, 2 and 3 under a three-wavelength header keep 10, 20
        /// and 30.
        /// </summary>
        private bool AddSpectrum(string spectrumString)
        {
            string[] values = spectrumString.Split(_separator, StringSplitOptions.RemoveEmptyEntries);
            List<double> spectrumData = new List<double>();
            double parsedValue;
            foreach (var value in values)
            {
                if(double.TryParse(value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out parsedValue))
                {
                    spectrumData.Add(parsedValue * _dataFactor);
                }
            }
            if (spectrumData.Count == 0)
            {
                return false;
            }
            spectrumData.RemoveAt(0);
            if(spectrumData.Count != _originalWavelengthTable.Count)
            {
                return false;
            }
            _originalData.Add(spectrumData.ToArray());
            return true;
        }

        public void SetRunTime(double runTime)
        {
            // A negative run time is ignored and any earlier time table is kept.
            if(runTime < 0)
            {
                return;
            }

            _runTime = runTime;
            CreateTimeTable();
        }

        /// <summary>
        /// The number of output wavelengths is floor((to - from) / step) + 1; for example, 200, 210
        /// and 5 give three points at 200, 205 and 210.
        /// </summary>
        public void SetWavelengthSetting3D(double from, double to, double step)
        {
            _from = from;
            _to = to;
            _step = step;
            CreateWavelengthInterporateFactorTable();
        }

        private void CreateWavelengthInterporateFactorTable()
        {
            _wavelengthInterpolateDataList = new List<InterpolateData>();

            var wavelengthList = Enumerable.Range(0, (int)((_to - _from) / _step) + 1).Select(x => _from + (x * _step));
            foreach (double wavelength in wavelengthList)
            {
                _wavelengthInterpolateDataList.Add(GetInterpolateData(wavelength));
            }
        }

        /// <summary>
        /// 最初に要素列からどの2点の間に必要とする要素があるか判断し、その2点をインデックス、その要素位置からの割合を計算して返す
        /// </summary>
        /// <param name="wavelength">指定要素</param>
        private InterpolateData GetInterpolateData(double wavelength)
        {
            // Wavelengths at or below the first column use column 0, and those above the last use
            // the last column, so nothing is extrapolated.
            if (wavelength <= _originalWavelengthTable.First())
            {
                return new InterpolateData(0, 0, 0);
            }

            if (_originalWavelengthTable.Last() < wavelength)
            {
                int last = _originalWavelengthTable.Count - 1;
                return new InterpolateData(last, last, 0);
            }

            // previousIndex is the last column strictly below the wavelength, and the next column
            // is taken as the upper neighbour.
            int previousIndex = _originalWavelengthTable.FindLastIndex(x => x < wavelength);
            int nextIndex = previousIndex + 1;

            double previouValue = _originalWavelengthTable[previousIndex];     // 指定要素よりも値が小さい要素
            double nextValue = _originalWavelengthTable[nextIndex];     // 指定要素よりも値が大きい要素

            if (nextValue - previouValue < _threshold)
            {
                return new InterpolateData(previousIndex, previousIndex, 0);
            }

            if (wavelength - previouValue < _threshold)
            {
                return new InterpolateData(previousIndex, previousIndex, 0);
            }

            if (nextValue - wavelength < _threshold)
            {
                return new InterpolateData(nextIndex, nextIndex, 0);
            }

            // For example, neighbours at 200 and 210 with a wavelength of 204 give a factor of
            // 0.4.
            double previousRatio = (wavelength - previouValue) / (nextValue - previouValue);

            return new InterpolateData(previousIndex, nextIndex, previousRatio);
        }

        private void CreateTimeTable()
        {
            // Rows are spread evenly from 0 to runTime × 1000; for example, 5 rows with run time 2
            // give 0, 500, 1000, 1500 and 2000.
            double rate = (_runTime * _convertFactor_s_to_ms) / (_originalData.Count - 1);
            _originalTimeTable = Enumerable.Range(0, _originalData.Count).Select(x => x * rate).ToList();
        }

        /// <summary>
        /// Returns true only once elapsed reaches the last time point. Before the first point it
        /// returns the first row with false.
        /// </summary>
        public bool GetSpectrum(double elapsed, out double[] data)
        {
            // 始点より前の場合
            if(elapsed <= _originalTimeTable.First())
            {
                data = InterpolateWithWavelength(0);
                return false;
            }

            // 終点より後の場合
            if (_originalTimeTable.Last() <= elapsed)
            {
                data = InterpolateWithWavelength(_originalTimeTable.Count - 1);
                return true;
            }

            // 始点と終点の間
            int previousTime = _originalTimeTable.FindLastIndex(x => x < elapsed);
            // Blends the rows at previousTime and previousTime + 1.
            data = InterpolateWithWavelengthAndTime(previousTime, elapsed);
            return false;
        }

        /// <summary>
        /// The length follows the current 3D wavelength count; the loaded data is not used.
        /// </summary>
        public void GetSpectrumForManualRun(out double[] data)
        {
            int size = _wavelengthInterpolateDataList.Count;
            data = new double[size];
            for(int i = 0; i < size; i ++)
            {
                data[i] = _randam.NextDouble() / _dataFactorForRandomData;
            }
        }

        /// <summary>
        /// Interpolates one stored row across wavelength only; this is used at the two ends of the
        /// time range.
        /// </summary>
        private double[] InterpolateWithWavelength(int timeIndex)
        {
            int size = _wavelengthInterpolateDataList.Count;
            double[] spectrumPoint = new double[size];
            for(int index = 0; index < size; ++index)
            {
                var eachData = _wavelengthInterpolateDataList[index];
                int preIndex = eachData.PreviousIndex;
                int nextIndex = eachData.NextIndex;
                double conpensation = eachData.Factor;
                // Linear blend: values 10 and 20 with factor 0.4 give 14.
                spectrumPoint[index] = _originalData[timeIndex][preIndex] + (_originalData[timeIndex][nextIndex] - _originalData[timeIndex][preIndex]) * conpensation;
            }

            return spectrumPoint;
        }

        private double[] InterpolateWithWavelengthAndTime(int previousTime, double elapsed)
        {
            int size = _wavelengthInterpolateDataList.Count;
            double[] spectrumPoint = new double[size];

            double preTime;
            double nextTime;
            int preIndex;
            int nextIndex;
            double conpensation;

            // 補間のために使用する 2 時間の比率
            double timeConpensation;
            // The time fraction is computed once per call and shared by every wavelength.
            if(_originalTimeTable[previousTime + 1] - _originalTimeTable[previousTime] < _thresholdTimeFacotr)
            {
                timeConpensation = 0;
            }
            else
            {
                // For example, rows at 500 and 1000 with elapsed 700 give 0.4.
                timeConpensation = (elapsed - _originalTimeTable[previousTime]) / (_originalTimeTable[previousTime + 1] - _originalTimeTable[previousTime]);
            }              
                     
            for(int index = 0; index < size; ++index)
            {
                // 2次元分を補間して、得られた値をさらに補間するので4つの因子
                var eachData = _wavelengthInterpolateDataList[index];
                preIndex = eachData.PreviousIndex;
                nextIndex = eachData.NextIndex;
                 conpensation = eachData.Factor;

                // 補間フェーズ/時間x分
                preTime = _originalData[previousTime][preIndex] + (_originalData[previousTime][nextIndex] - _originalData[previousTime][preIndex]) * conpensation;
                nextTime = _originalData[previousTime + 1][preIndex] + (_originalData[previousTime + 1][nextIndex] - _originalData[previousTime + 1][preIndex]) * conpensation;

                // 時間軸方向の補間
                spectrumPoint[index] = preTime + (nextTime - preTime) * timeConpensation;
            }

            return spectrumPoint;
        }

        #region 2D
        /// <summary>
        /// Replaces any earlier trace settings. Each trace's wavelength is matched against the
        /// loaded columns once, here, rather than on every read.
        /// </summary>
        public void SetWavelengthSettings2D(Dictionary<int, double> wavelengthSetting)
        {
            _wavelengthSettings = new Dictionary<int, InterpolateData>();

            foreach (KeyValuePair<int, double> pair in wavelengthSetting)
            {
                _wavelengthSettings.Add(pair.Key, GetInterpolateData(pair.Value));
            }
        }

        /// <summary>
        /// A trace without a setting also returns true, so the end is reported at once. Other
        /// traces follow the same time rules as GetSpectrum, for a single wavelength.
        /// </summary>
        public bool GetChromatgram(double elapsed, int traceNum, out double point)
        {
            // 設定が無いトレースは常に0
            if (_wavelengthSettings == null || !_wavelengthSettings.ContainsKey(traceNum))
            {
                point = 0;
                return true;
            }

            // 始点より前の場合
            if (elapsed <= _originalTimeTable.First())
            {
                point = InterpolatePointWithWavelength(traceNum, 0);
                return false;
            }

            // 終点より後の場合
            if (_originalTimeTable.Last() <= elapsed)
            {
                point = InterpolatePointWithWavelength(traceNum, _originalTimeTable.Count - 1);
                return true;
            }

            // 始点と終点の間
            int previousTime = _originalTimeTable.FindLastIndex(x => x < elapsed);
            point = InterpolatePointWithWavelengthAndTime(traceNum, previousTime, elapsed);
            return false;
        }

        /// <summary>
        /// Ignores the trace and the elapsed time.
        /// </summary>
        public void GetChromatgramForManualRun(out double point)
        {
            point = _randam.NextDouble() / _dataFactorForRandomData;
        }

        private double InterpolatePointWithWavelength(int traceNum, int timeIndex)
        {
            int preIndex = _wavelengthSettings[traceNum].PreviousIndex;
            int nextIndex = _wavelengthSettings[traceNum].NextIndex;
            double conpensation = _wavelengthSettings[traceNum].Factor;

            return _originalData[timeIndex][preIndex] + (_originalData[timeIndex][nextIndex] - _originalData[timeIndex][preIndex]) * conpensation;
        }

        /// <summary>
        /// Same two-step blend as InterpolateWithWavelengthAndTime, for one trace's wavelength.
        /// </summary>
        private double InterpolatePointWithWavelengthAndTime(int traceNum, int previousTime, double elapsed)
        {
            int preIndex = _wavelengthSettings[traceNum].PreviousIndex;
            int nextIndex = _wavelengthSettings[traceNum].NextIndex;
            double conpensation = _wavelengthSettings[traceNum].Factor;

            // 補間のために使用する 2 時間の比率
            double timeConpensation;
            if (_originalTimeTable[previousTime + 1] - _originalTimeTable[previousTime] < _thresholdTimeFacotr)
            {
                timeConpensation = 0;
            }
            else
            {
                timeConpensation = (elapsed - _originalTimeTable[previousTime]) / (_originalTimeTable[previousTime + 1] - _originalTimeTable[previousTime]);
            }

            // 補間フェーズ/時間x分
            double preTime = _originalData[previousTime][preIndex] + (_originalData[previousTime][nextIndex] - _originalData[previousTime][preIndex]) * conpensation;
            double nextTime = _originalData[previousTime + 1][preIndex] + (_originalData[previousTime + 1][nextIndex] - _originalData[previousTime + 1][preIndex]) * conpensation;

            // 時間軸方向の補間
            return preTime + (nextTime - preTime) * timeConpensation;
        }
		#endregion
        }
} 

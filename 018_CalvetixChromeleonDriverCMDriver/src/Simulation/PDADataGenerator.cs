/*
 * Produces simulated PDA data from a tab-separated table of spectra. The table is read from
 * PDADemoData.txt in the current directory, or from an embedded resource of the same name when
 * that file is missing or fails to parse. SetRunTime spreads the table's rows evenly over the run.
 * SetWavelengthSetting3D and SetWavelengthSettings2D precompute InterpolateData entries that map
 * requested wavelengths onto the table's columns. GetSpectrum and GetChromatgram interpolate
 * linearly across wavelength within a row and across time between neighbouring rows, and return
 * true once the elapsed time reaches the last row. The manual-run methods return small random
 * values instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Calvetix.ChromeleonDriver.Infrastructure;

namespace Calvetix.ChromeleonDriver.CMDriver.Simulation
{
    class PDADataGenerator
    {
        /// <summary>
        /// Marks the header: parsing skips every line until one contains this text.
        /// </summary>
        private static readonly string stringRT = "R.Time (min)";
        private readonly DriverLogger _logger;
        private static readonly string[] _separator = {"\t"};
        /// <summary>
        /// Header values are divided by this, so a header value of 19000 becomes wavelength 190.
        /// </summary>
        private static readonly double _wavelengthFactor = 100d;
        /// <summary>
        /// Every spectrum value is multiplied by this.
        /// </summary>
        private static readonly double _dataFactor = 10d;
        /// <summary>
        /// Wavelengths closer than this are treated as the same column.
        /// </summary>
        private static readonly double _threshold = 0.0001;
        /// <summary>
        /// SetRunTime's value times this gives the time axis, which is compared with elapsed times
        /// in milliseconds.
        /// </summary>
        private static readonly double _convertFactor_s_to_ms = 1000d;
        /// <summary>
        /// Random manual-run values are NextDouble divided by this, so they lie in [0, 0.01).
        /// </summary>
        private static readonly double _dataFactorForRandomData = 100d;
        /// <summary>
        /// When adjacent row times are closer than this, time interpolation uses only the earlier
        /// row.
        /// </summary>
        private static readonly double _thresholdTimeFacotr = 0.0001;

        /// <summary>
        /// GetInterpolateData treats the first entry as the minimum and the last as the maximum, so
        /// the header is expected in ascending order.
        /// </summary>
        private List<double> _originalWavelengthTable;
        /// <summary>
        /// Time in milliseconds of each row of _originalData, one entry per row.
        /// </summary>
        private List<double> _originalTimeTable;
        /// <summary>
        /// One array per spectrum row, each as long as _originalWavelengthTable.
        /// </summary>
        private List<double[]> _originalData;
        private double _runTime;

        /// <summary>
        /// One entry per output wavelength of the 3D range, in ascending order.
        /// </summary>
        private List<InterpolateData> _wavelengthInterpolateDataList;
        /// <summary>
        /// Keyed by 2D trace number.
        /// </summary>
        private Dictionary<int, InterpolateData> _wavelengthSettings;

        /// <summary>
        /// Default 3D range of 190 to 700 in steps of 1, in effect until SetWavelengthSetting3D is
        /// called.
        /// </summary>
        private double _from = 190;
        private double _to = 700;
        private double _step = 1;

        private Random _randam = new Random();

        public PDADataGenerator()
        {
            _logger = new DriverLogger(this, string.Empty);
            
            // Resolved against the process's current directory, not the assembly's location.
            var demoDataFile = Path.Combine(Environment.CurrentDirectory, "PDADemoData.txt");
            LoadData(demoDataFile);
        }

        private void LoadData(string dataFilePath)
        {
            if(!File.Exists(dataFilePath))
            {
                _logger.LogMessage(EAuditLevel.Message, "Demo data file is not found. Use default demo data.");    
                CreateDefaultData();
                return;
            }

            using (var reader = new StreamReader(dataFilePath))
            {
                if (!ParseStream(reader))
                {
                    CreateDefaultData();
                }
            }
        }

        /// <summary>
        /// The resource name is the namespace plus the file name. After parsing, this builds the 3D
        /// interpolation table for the current range.
        /// </summary>
        private void CreateDefaultData()
        {
            var executingAssembly = Assembly.GetExecutingAssembly();
            var resourceName = string.Format("Calvetix.ChromeleonDriver.CMDriver.Simulation.{0}", "PDADemoData.txt");

            using (Stream input = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
            {
                using (var reader = new StreamReader(input))
                {
                    ParseStream(reader);
                }
            }

            CreateWavelengthInterporateFactorTable();
        }

        /// <summary>
        /// Returns false if no header marker is found. Otherwise the line right after the marker
        /// becomes the wavelength table and every later line becomes a spectrum; the first line
        /// that fails stops parsing with false.
        /// </summary>
        private bool ParseStream(StreamReader reader)
        {
            string line;
            do
            {
                line = reader.ReadLine();
                if (line == null)
                {
                    _logger.LogMessage(EAuditLevel.Abort, "Demo data file is invalid format.");
                    return false;
                }
            } while (!line.Contains(stringRT));

            if (!CreateWavelengthTable(reader.ReadLine()))
            {
                _logger.LogMessage(EAuditLevel.Abort, "Demo data file is invalid format." );
                return false;
            }

            _originalData = new List<double[]>();
            while ((line = reader.ReadLine()) != null)
            {
                if(!AddSpectrum(line))
                {
                    _logger.LogMessage(EAuditLevel.Abort, "Demo data file is invalid format.");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Tokens that do not parse as numbers, such as a label, are skipped, and the method
        /// returns true for any header line.
        /// </summary>
        private bool CreateWavelengthTable(string wavelengthTableString)
        {
            var splitStrings = wavelengthTableString.Split(_separator, StringSplitOptions.RemoveEmptyEntries);
            var wavelengthTable = new List<double> ();

            double wavelength;

            foreach (var wString in splitStrings)
            {
                if(double.TryParse(wString, out wavelength))
                {
                    wavelengthTable.Add(wavelength / _wavelengthFactor);
                }
            }

            _originalWavelengthTable = wavelengthTable;
            return true;
        }

        /// <summary>
        /// Parses every numeric token, drops the first, and accepts the row only if the rest match
        /// the wavelength count; a blank or wholly non-numeric line fails. Example: with three
        /// wavelengths, "0.5\t1\t2\t3" is stored as 10, 20, 30.
        /// </summary>
        private bool AddSpectrum(string spectrumString)
        {
            var dataStrings = spectrumString.Split(_separator, StringSplitOptions.RemoveEmptyEntries);
            var dataTable = new List<double>();

            double number;
            
            foreach (var dString in dataStrings)
            {
                if(double.TryParse(dString, out number))
                {
                    dataTable.Add(number * _dataFactor);
                }
            }

            if (dataTable.Count == 0)
            {
                return false;
            }
            dataTable.RemoveAt(0);
            if (dataTable.Count != _originalWavelengthTable.Count)
            {
                return false;
            }
            _originalData.Add(dataTable.ToArray());
            return true;
        }

        /// <summary>
        /// A negative run time is ignored and the previous time table is kept; otherwise the table
        /// is rebuilt.
        /// </summary>
        public void SetRunTime(double runTime)
        {
            if(runTime < 0)
            {
                return;
            }

            _runTime = runTime;
            CreateTimeTable();
        }

        public void SetWavelengthSetting3D(double from, double to, double step)
        {
            _from = from;
            _to = to;
            _step = step;
            CreateWavelengthInterporateFactorTable();
        }
        
        /// <summary>
        /// Holds (int)((_to - _from)/_step) + 1 entries, so 190 to 700 in steps of 1 gives 511. A
        /// range not divisible by the step ends at the last whole step below _to: 200 to 401 in
        /// steps of 2 stops at 400.
        /// </summary>
        private void CreateWavelengthInterporateFactorTable()
        {
            _wavelengthInterpolateDataList = new List<InterpolateData>();
            var range = Enumerable.Range(0, (int)((_to - _from)/_step) + 1).Select(x => (_from) + x*_step);
            
            double wavelength;
            foreach (var num in range)
            {
                wavelength = num;
                _wavelengthInterpolateDataList.Add(GetInterpolateData(wavelength));
            }
        }

        /// <summary>
        /// Maps a wavelength to two column indices and a weight. At or below the first column it
        /// gives column 0, and above the last it gives the last column. Within the threshold of a
        /// column it gives that column with weight 0; otherwise the weight is the distance from the
        /// previous column over the gap. Example: columns 200.0 and 201.2 with 200.6 give indices 0
        /// and 1 with weight 0.5.
        /// </summary>
        private InterpolateData GetInterpolateData(double wavelength)
        {
            if (wavelength <= _originalWavelengthTable.First())    //before min
            {
                return new InterpolateData(
                    0,
                    0,
                    0
                    );
            }
            
            if (_originalWavelengthTable.Last() < wavelength) //over max
            {
                int index = _originalWavelengthTable.Count - 1;
                return new InterpolateData(
                    index,
                    index,
                    0
                    );
            }

            // FindLastIndex returns -1 when no entry is smaller; Math.Max keeps the index in
            // range.
            var previousIndex = Math.Max(0, _originalWavelengthTable.FindLastIndex(x => x < wavelength));
            var nextIndex = previousIndex + 1;

            var previousValue = _originalWavelengthTable[previousIndex];
            var nextValue = _originalWavelengthTable[nextIndex];

            // Columns that are nearly equal use one column, avoiding division by a near-zero gap.
            if(nextValue - previousValue < _threshold)
            {
                return new InterpolateData(
                    previousIndex,
                    previousIndex, 
                    0
                    );
            }

            if(wavelength - previousValue < _threshold)
            {
                return new InterpolateData(
                    previousIndex,
                    previousIndex,
                    0
                    );
            }

            //equal to next
            if (nextValue - wavelength < _threshold)
            {
                return new InterpolateData(
                    nextIndex,
                    nextIndex,
                    0
                    );
            }

            var factor = (wavelength - previousValue)/(nextValue - previousValue);
            return new InterpolateData(
                previousIndex,
                nextIndex,
                factor
                );
        }

        /// <summary>
        /// Spreads the rows evenly from 0 to runTime × 1000 ms. Example: a run time of 60 with 61
        /// rows gives a rate of 1000, with rows at 0, 1000, …, 60000 ms.
        /// </summary>
        private void CreateTimeTable()
        {
            var rate = (_runTime * _convertFactor_s_to_ms) / (_originalData.Count - 1);
            _originalTimeTable = Enumerable.Range(0, _originalData.Count).Select(x => x*rate).ToList();
        }

        /// <summary>
        /// At or before the first row's time it returns row 0 and false. At or past the last row's
        /// time it returns that row and true. In between it blends the last row strictly earlier
        /// than elapsed with the next one; example: times 0, 1000, 2000 and elapsed 1500 use rows 1
        /// and 2 equally.
        /// </summary>
        public bool GetSpectrum(double elapsed, out double[] data)
        {
            if(elapsed <= _originalTimeTable.First())
            {
                data = InterpolateWithWavelength(0);
                return false;
            }

            if (_originalTimeTable.Last() <= elapsed)
            {
                data = InterpolateWithWavelength(_originalTimeTable.Count - 1);
                return true;
            }

            //interpolate data
            var previousIndex = _originalTimeTable.FindLastIndex(x => x < elapsed);
            data = InterpolateWithWavelengthAndTime(previousIndex, elapsed);
            return false;
        }

        /// <summary>
        /// Ignores the table and gives one random value per output wavelength.
        /// </summary>
        public void GetSpectrumForManualRun(out double[] data)
        {
            var length = _wavelengthInterpolateDataList.Count;
            data = new double[length];

            for (int i = 0; i < length; i++)
            {
                data[i] = _randam.NextDouble()/_dataFactorForRandomData;
            }
        }

        /// <summary>
        /// Interpolates across wavelength only, within one row; the output has one value per entry
        /// of _wavelengthInterpolateDataList.
        /// </summary>
        private double[] InterpolateWithWavelength(int timeIndex)
        {
            var length = _wavelengthInterpolateDataList.Count;
            var outputData = new double[length];
            int previous;
            double factor;

            for (int i = 0; i < length; i++)
            {
                previous = _wavelengthInterpolateDataList[i].PreviousIndex;
                var next = _wavelengthInterpolateDataList[i].NextIndex;
                factor = _wavelengthInterpolateDataList[i].Factor;

                outputData[i] = _originalData[timeIndex][previous] + (_originalData[timeIndex][next] - _originalData[timeIndex][previous]) * factor;
            }

            return outputData;
        }

        /// <summary>
        /// Interpolates each output wavelength in rows previousTime and previousTime + 1, then
        /// blends the two results by the position of elapsed between those rows' times. The callers
        /// only pass indices whose next row exists.
        /// </summary>
        private double[] InterpolateWithWavelengthAndTime(int previousTime, double elapsed)
        {
            var length = _wavelengthInterpolateDataList.Count;
            var outputData = new double[length];
            int wPrevious; //wavelength info
            double wFactor;
            double ratio;
            //time info


            if (_originalTimeTable[previousTime + 1] - _originalTimeTable[previousTime] < _thresholdTimeFacotr)
            {
                ratio = 0;
            }
            else
            {
                ratio = (elapsed - _originalTimeTable[previousTime])/
                        (_originalTimeTable[previousTime + 1] - _originalTimeTable[previousTime]);
            }
            
            for (int i = 0; i < length; i++)
            {
                wPrevious = _wavelengthInterpolateDataList[i].PreviousIndex;
                var wNext = _wavelengthInterpolateDataList[i].NextIndex;
                wFactor = _wavelengthInterpolateDataList[i].Factor;


                var beforeTimeValue = _originalData[previousTime][wPrevious] + (_originalData[previousTime][wNext] - _originalData[previousTime][wPrevious])*wFactor;
                var afterTimeValue = _originalData[previousTime + 1][wPrevious] + (_originalData[previousTime + 1][wNext] - _originalData[previousTime + 1][wPrevious]) * wFactor;
                
                outputData[i] = beforeTimeValue + (afterTimeValue - beforeTimeValue)*ratio;
            }

            return outputData;
        }

        /// <summary>
        /// Replaces all 2D settings. For a trace left out of the dictionary, GetChromatgram then
        /// returns 0 and reports end of data.
        /// </summary>
        public void SetWavelengthSettings2D(Dictionary<int, double> wavelengthSetting)
        {
            _wavelengthSettings = new Dictionary<int, InterpolateData>();
            foreach (var setting in wavelengthSetting)
            {
                _wavelengthSettings.Add(setting.Key, GetInterpolateData(setting.Value));
            }
        }

        //elapsed [ms]
        public bool GetChromatgram(double elapsed, int traceNum, out double point)
        {
            // A trace without a wavelength setting yields 0 and true, so it counts as finished and
            // never holds a run open. The time handling below matches GetSpectrum, applied to a
            // single wavelength.
            if(_wavelengthSettings == null || !_wavelengthSettings.ContainsKey(traceNum))
            {
                point = 0;
                return true;
            }

            if (elapsed <= _originalTimeTable.First())
            {
                point = InterpolatePointWithWavelength(traceNum, 0);
                return false;
            }

            if (_originalTimeTable.Last() <= elapsed)
            {
                point = InterpolatePointWithWavelength(traceNum, _originalTimeTable.Count - 1);
                return true;
            }

            //interpolate data
            var previousIndex = _originalTimeTable.FindLastIndex(x => x < elapsed);
            point = InterpolatePointWithWavelengthAndTime(traceNum, previousIndex, elapsed);
            return false;
        }

        /// <summary>
        /// Random point in [0, 0.01), independent of the table.
        /// </summary>
        public void GetChromatgramForManualRun(out double point)
        {
            point = _randam.NextDouble()/_dataFactorForRandomData;
        }
        
        /// <summary>
        /// Interpolates across wavelength only, within one row, for this trace's stored column
        /// pair.
        /// </summary>
        private double InterpolatePointWithWavelength(int traceNum, int timeIndex)
        {
            var outputData = _wavelengthSettings[traceNum];
            var previousIndex = outputData.PreviousIndex;
            var nextIndex = outputData.NextIndex;
            var factor = outputData.Factor;

            var point = _originalData[timeIndex][previousIndex] +
                        (_originalData[timeIndex][nextIndex] - _originalData[timeIndex][previousIndex])*factor;

            return point;
        }
        
        /// <summary>
        /// Interpolates across wavelength in two adjacent rows, then linearly in time, like
        /// InterpolateWithWavelengthAndTime but for one wavelength.
        /// </summary>
        private double InterpolatePointWithWavelengthAndTime(int traceNum, int previousTime, double elapsed)
        {
            var outputData = _wavelengthSettings[traceNum];
            var previous = outputData.PreviousIndex;  //wavelength index
            var next = outputData.NextIndex;  //wavelength index
            var factor = outputData.Factor; //interpolate factor

            double ratio;
            if (_originalTimeTable[previousTime + 1] - _originalTimeTable[previousTime] < _thresholdTimeFacotr)
            {
                ratio = 0;
            }
            else
            {
                ratio = (elapsed - _originalTimeTable[previousTime])/
                        (_originalTimeTable[previousTime + 1] - _originalTimeTable[previousTime]);
            }

            var beforeTimeValue = _originalData[previousTime][previous] + (_originalData[previousTime][next] - _originalData[previousTime][previous]) * factor;
            var afterTimeValue = _originalData[previousTime + 1][previous] + (_originalData[previousTime + 1][next] - _originalData[previousTime + 1][previous]) * factor;

            return beforeTimeValue + (afterTimeValue - beforeTimeValue) * ratio;
        }
    }

    /// <summary>
    /// Holds two column indices and the weight of the second column; equal indices with weight 0
    /// select one column exactly.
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

        public int PreviousIndex
        {
            get { return _previous; }
        }

        public int NextIndex
        {
            get { return _next; }
        }

        public double Factor
        {
            get { return _factor; }
        }
    }
}

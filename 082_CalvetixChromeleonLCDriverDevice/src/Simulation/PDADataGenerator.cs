/*
 * PDADataGenerator makes simulated photodiode-array spectra and single-wavelength chromatogram
 * points from a tab-separated table. It reads PDADemoData.txt from the current directory and uses
 * the embedded copy when that file is missing or does not parse. The table is a wavelength row
 * after the header line that holds "R.Time (min)", and below it one spectrum row per time point.
 * SetRunTime spreads those rows evenly over the run and must be called before GetSpectrum or
 * GetChromatgram, because the time table stays null until then. The wavelength settings work out
 * bracketing indices and factors ahead of time, so each read does linear interpolation across
 * wavelength and then across time.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Linq;
using System.IO;

namespace Calvetix.ChromeleonLCDriver.DeviceControl.Simulation
{
	internal class PDADataGenerator
	{
		private readonly DriverLogger _logger;
		private static readonly string stringRT = "R.Time (min)";
		private static readonly string[] _separator = new[] { "\t" };

		/// <summary>
		/// A wavelength cell is divided by this factor, so a cell of 25400 becomes 254.
		/// </summary>
		private static readonly double _wavelengthFactor = 100;
		/// <summary>
		/// Every spectrum cell is multiplied by this factor, so 1.5 becomes 15.
		/// </summary>
		private static readonly double _dataFactor = 10;
		private static readonly double _threshold = 0.0001;
		private static readonly double _convertFactor_s_to_ms = 1000;
		/// <summary>
		/// Manual-run values are random numbers divided by this factor, which puts them in [0,
		/// 0.01).
		/// </summary>
		private static readonly double _dataFactorForRandomData = 100;
		private static readonly double _thresholdTimeFacotr = 0.0001;

		/// <summary>
		/// The wavelength table has to be ascending, because the bracketing in GetInterpolateData
		/// takes the last entry below the target.
		/// </summary>
		private List<double> _originalWavelengthTable;
		private List<double> _originalTimeTable;

		/// <summary>
		/// Each array is one spectrum row, with one value for each entry of
		/// _originalWavelengthTable.
		/// </summary>
		private List<double[]> _originalData;

		private double _runTime;
		private List<InterpolateData> _wavelengthInterpolateDataList;

		/// <summary>
		/// The default 3D range runs from 190 to 700 in steps of 1, which gives 511 output points.
		/// </summary>
		private double _from = 190;
		private double _to = 700;
		private double _step = 1;

		/// <summary>
		/// The key is a trace number, and the value holds the precomputed bracketing for that
		/// trace's wavelength.
		/// </summary>
		private Dictionary<int, InterpolateData> _wavelengthSettings;

		private Random _randam = new Random();

		#region Overall
		public PDADataGenerator()
		{
			_logger = new DriverLogger(this, "");
			var dataFilePath = System.IO.Path.Combine(Environment.CurrentDirectory, "PDADemoData.txt");

			LoadData(dataFilePath);
		}

		private void LoadData(string dataFilePath)
		{
			if (!File.Exists(dataFilePath))
			{
				_logger.LogMessage(EAuditLevel.Message, "Demo data file is not found. Use default demo data.");

				CreateDefaultData();
				return;
			}

			using (StreamReader reader = new StreamReader(dataFilePath))
			{
				// ParseStream creates _originalData anew, so rows read from a file that is only
				// partly valid are thrown away when the default data is parsed.
				if (!ParseStream(reader))
				{
					CreateDefaultData();
				}
			}
		}

		private void CreateDefaultData()
		{
			using (var dataStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(@"Calvetix.ChromeleonLCDriver.DeviceControl.Simulation.PDADemoData.txt"))
			{
				using (StreamReader reader = new StreamReader(dataStream))
				{
					ParseStream(reader);
				}
			}

			// This builds the 3D interpolation table for the current range, which by default is
			// 190 to 700 in steps of 1.
			CreateWavelengthInterporateFactorTable();
		}

		private bool ParseStream(StreamReader reader)
		{
			string tempLine = null;

			//R.Timeのさがす
			while (true)
			{
				tempLine = reader.ReadLine();

				if (tempLine == null)
				{
					_logger.LogMessage(EAuditLevel.Message, "Demo data file is invalid format.");
					return false;
				}

				if (tempLine.Contains(stringRT))
				{
					break;
				}
			}

			//次の行が波長テーブル
			if (!CreateWavelengthTable(reader.ReadLine()))
			{
				_logger.LogMessage(EAuditLevel.Message, "Demo data file is invalid format.");

				return false;
			}

			_originalData = new List<double[]>();

			while ((tempLine = reader.ReadLine()) != null)
			{
				if (!AddSpectrum(tempLine))
				{
					_logger.LogMessage(EAuditLevel.Message, "Demo data file is invalid format.");
					return false;
				}
			}

			return true;
		}

		private bool CreateWavelengthTable(string wavelengthTableString)
		{
			// Cells that are not numbers are dropped silently, so the wavelength table gets one
			// entry per numeric cell.
			var wavelns = wavelengthTableString.Split(_separator, StringSplitOptions.RemoveEmptyEntries);

			var tempWavelengthTable = new List<double>();

			foreach (string yline in wavelns)
			{
				double wavelength;
				if (double.TryParse(yline, NumberStyles.Any, CultureInfo.InvariantCulture, out wavelength))
				{
					tempWavelengthTable.Add(wavelength / _wavelengthFactor);
				}
			}

			_originalWavelengthTable = tempWavelengthTable;

			return true;
		}

		private bool AddSpectrum(string spectrumString)
		{
			var data = spectrumString.Split(_separator, StringSplitOptions.RemoveEmptyEntries);
			List<double> timeData = new List<double>();

			foreach (string line in data)
			{
				double value;
				if (double.TryParse(line, NumberStyles.Any, CultureInfo.InvariantCulture, out value))
				{
					// If a cell does not parse it is skipped rather than counted, and the row's
					// columns then shift and usually fail the count check below.
					timeData.Add(value * _dataFactor);
				}
			}

			// Removes the retention-time column; a row with no numeric cell is rejected.
			if (timeData.Count == 0)
			{
				return false;
			}
			timeData.RemoveAt(0);

			// A worked example: with 3 wavelengths, the row "0.01\t1\t2\t3" becomes [0.1, 10, 20,
			// 30], then [10, 20, 30] once the time is dropped, and it is accepted.
			if (timeData.Count != _originalWavelengthTable.Count)
			{
				return false;
			}

			_originalData.Add(timeData.ToArray());

			return true;
		}

		public void SetRunTime(double runTime)
		{
			// A negative run time is ignored, and the previous time table stays in place.
			if (runTime < 0)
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
		#endregion

		#region 3D
		private void CreateWavelengthInterporateFactorTable()
		{
			_wavelengthInterpolateDataList = new List<InterpolateData>();

			var from = _from;
			var step = _step;

			// The point count is (to − from) / step, cut down to an int, plus 1. For 200 to 210
			// with step 3 that is 3 + 1, giving 200, 203, 206 and 209.
			var wavelengths = Enumerable.Range(0, (int)((_to - _from) / _step) + 1)
									.Select(x => from + x * step).ToList();

			foreach (var wavelength in wavelengths)
			{
				_wavelengthInterpolateDataList.Add(GetInterpolateData(wavelength));
			}
		}

		private InterpolateData GetInterpolateData(double wavelength)
		{
			// Wavelengths at or below the first entry, or above the last, are clamped to the edge
			// sample with factor 0.
			if (wavelength <= _originalWavelengthTable.First())
			{
				return new InterpolateData(0, 0, 0);
			}

			if (_originalWavelengthTable.Last() < wavelength)
			{
				var index = _originalWavelengthTable.Count - 1;
				return new InterpolateData(index, index, 0);
			}

			// Past the clamps at least one entry lies below the wavelength and the last entry is
			// not below it, so both indices stay in range.
			int previousIndex = _originalWavelengthTable.FindLastIndex(x => x < wavelength);
			int nextIndex = previousIndex + 1;

			double previousValue = _originalWavelengthTable[previousIndex];
			double nextValue = _originalWavelengthTable[nextIndex];

			// Neighbours or targets closer than 0.0001 snap to a single sample, which avoids
			// dividing by a near-zero gap.
			if ((nextValue - previousValue) < _threshold)
			{
				return new InterpolateData(previousIndex, previousIndex, 0);
			}

			if ((wavelength - previousValue) < _threshold)
			{
				return new InterpolateData(previousIndex, previousIndex, 0);
			}

			if ((nextValue - wavelength) < _threshold)
			{
				return new InterpolateData(nextIndex, nextIndex, 0);
			}

			// A worked example: with neighbours 250 and 252 and a target of 250.5, the factor is
			// 0.5 / 2 = 0.25.
			var factor = (wavelength - previousValue) / (nextValue - previousValue);

			return new InterpolateData(previousIndex, nextIndex, factor);
		}

		private void CreateTimeTable()
		{
			// The time step is runTime × 1000 / (rows − 1). For runTime 10 and 11 rows it is 1000,
			// which gives the table 0, 1000, …, 10000.
			var step = (_runTime * _convertFactor_s_to_ms) / (_originalData.Count - 1);

			_originalTimeTable = Enumerable.Range(0, _originalData.Count).Select(x => x * step).ToList();
		}

		public bool GetSpectrum(double elapsed, out double[] data)
		{
			// Reads at or before the first time return the first row. Reads at or after the last
			// time return the last row along with true to signal the end of data.
			if (elapsed <= _originalTimeTable.First())
			{
				data = InterpolateWithWavelength(0);
				return false;
			}

			if (_originalTimeTable.Last() <= elapsed)
			{
				data = InterpolateWithWavelength(_originalTimeTable.Count - 1);
				return true;
			}

			// A worked example: for the table 0, 1000, 2000, 3000 and an elapsed time of 2500,
			// previousIndex is 2, and the time factor turns out to be 0.5.
			int previousIndex = _originalTimeTable.FindLastIndex(x => x < elapsed);

			data = InterpolateWithWavelengthAndTime(previousIndex, elapsed);

			return false;
		}

		public void GetSpectrumForManualRun(out double[] data)
		{
			// The length follows the 3D wavelength list. The random values do not depend on the
			// loaded table.
			var count = _wavelengthInterpolateDataList.Count;
			data = new double[count];

			for (int i = 0; i < count; i++)
			{
				data[i] = _randam.NextDouble() / _dataFactorForRandomData;
			}
		}

		private double[] InterpolateWithWavelength(int timeIndex)
		{
			var count = _wavelengthInterpolateDataList.Count;

			var data = new double[count];

			for (int i = 0; i < count; i++)
			{
				var previousIndex = _wavelengthInterpolateDataList[i].PreviousIndex;
				var nextIndex = _wavelengthInterpolateDataList[i].NextIndex;
				var factor = _wavelengthInterpolateDataList[i].Factor;

				data[i] = _originalData[timeIndex][previousIndex] + (_originalData[timeIndex][nextIndex] - _originalData[timeIndex][previousIndex]) * factor;
			}

			return data;
		}

		private double[] InterpolateWithWavelengthAndTime(int previousTime, double elapsed)
		{
			var count = _wavelengthInterpolateDataList.Count;

			var data = new double[count];

			int previousIndex;
			double factor1, factor2;

			// When two rows share nearly the same timestamp the earlier row is used, and the
			// division by zero is avoided.
			if ((_originalTimeTable[previousTime + 1] - _originalTimeTable[previousTime]) < _thresholdTimeFacotr)
			{
				factor2 = 0;
			}
			else
			{
				factor2 = (elapsed - _originalTimeTable[previousTime]) / (_originalTimeTable[previousTime + 1] - _originalTimeTable[previousTime]);
			}

			for (int i = 0; i < count; i++)
			{
				previousIndex = _wavelengthInterpolateDataList[i].PreviousIndex;
				var nextIndex = _wavelengthInterpolateDataList[i].NextIndex;
				factor1 = _wavelengthInterpolateDataList[i].Factor;

				// Both bracketing time rows are interpolated across wavelength first, and then the
				// two results are blended with the time factor.
				var timeData1 = _originalData[previousTime][previousIndex] + (_originalData[previousTime][nextIndex] - _originalData[previousTime][previousIndex]) * factor1;
				var timeData2 = _originalData[previousTime + 1][previousIndex] + (_originalData[previousTime + 1][nextIndex] - _originalData[previousTime + 1][previousIndex]) * factor1;

				data[i] = timeData1 + (timeData2 - timeData1) * factor2;
			}

			return data;
		}
		#endregion

		#region 2D
		public void SetWavelengthSettings2D(Dictionary<int, double> wavelengthSetting)
		{
			// Any previous 2D settings are replaced as a whole, so trace numbers left out of the
			// new dictionary stop returning data.
			_wavelengthSettings = new Dictionary<int, InterpolateData>();

			foreach (var setting in wavelengthSetting)
			{
				_wavelengthSettings.Add(setting.Key, GetInterpolateData(setting.Value));
			}
		}

		public bool GetChromatgram(double elapsed, int traceNum, out double point)
		{
			// When no settings exist, or a trace number is unknown, the result is 0 and true, so
			// the caller sees the trace as already finished.
			if (_wavelengthSettings == null || !_wavelengthSettings.ContainsKey(traceNum))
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

			int previousIndex = _originalTimeTable.FindLastIndex(x => x < elapsed);

			point = InterpolatePointWithWavelengthAndTime(traceNum, previousIndex, elapsed);

			return false;
		}

		public void GetChromatgramForManualRun(out double point )
		{
			// This uses the same shared Random and range as the manual-run spectra.
			point = _randam.NextDouble() / _dataFactorForRandomData;
		}

		private double InterpolatePointWithWavelength(int traceNum, int timeIndex)
		{
			var previousIndex = _wavelengthSettings[traceNum].PreviousIndex;
			var nextIndex = _wavelengthSettings[traceNum].NextIndex;
			var factor = _wavelengthSettings[traceNum].Factor;

			var data = _originalData[timeIndex][previousIndex] + (_originalData[timeIndex][nextIndex] - _originalData[timeIndex][previousIndex]) * factor;
			return data;
		}

		private double InterpolatePointWithWavelengthAndTime(int traceNum, int previousTime, double elapsed)
		{
			var previousIndex = _wavelengthSettings[traceNum].PreviousIndex;
			var nextIndex = _wavelengthSettings[traceNum].NextIndex;
			var factor1 = _wavelengthSettings[traceNum].Factor;

			double factor2;

			if ((_originalTimeTable[previousTime + 1] - _originalTimeTable[previousTime]) < _thresholdTimeFacotr)
			{
				factor2 = 0;
			}
			else
			{
				factor2 = (elapsed - _originalTimeTable[previousTime]) / (_originalTimeTable[previousTime + 1] - _originalTimeTable[previousTime]);
			}

			var timeData1 = _originalData[previousTime][previousIndex] + (_originalData[previousTime][nextIndex] - _originalData[previousTime][previousIndex]) * factor1;
			var timeData2 = _originalData[previousTime + 1][previousIndex] + (_originalData[previousTime + 1][nextIndex] - _originalData[previousTime + 1][previousIndex]) * factor1;

			var data = timeData1 + (timeData2 - timeData1) * factor2;

			return data;
		}
		#endregion
	}

	/// <summary>
	/// InterpolateData is an immutable bracketing pair. Equal indices with factor 0 mean the point
	/// lands exactly on one stored sample.
	/// </summary>
	internal class InterpolateData
	{
		int _previous;
		int _next;
		double _factor;

		public InterpolateData(int previous, int next, double factor)
		{
			_previous = previous;
			_next = next;
			_factor = factor;
		}

		public int PreviousIndex { get { return _previous; } }
		public int NextIndex { get { return _next; } }
		public double Factor { get { return _factor; } }
	}

}

/*
 * Computes a chromatogram value from the highest element in a wavelength range, averaged over a
 * bandwidth around that element's wavelength. When the range resolves to a single element, the
 * work goes to an average calculator over the range widened by half the bandwidth on each side.
 * SetElementWavelengthTable must run before GetData, as it stores the table used to find the
 * averaging window.
 */
namespace Calvetix.BELRARO.CBM20A.CbmNet
{
	/// <summary>
	/// 素子と波長の関係によるスペクトラムから最大値プロットによるマルチクロマトグラムを求めるクラス。
	/// </summary>
	public class PDAMultiChromatogram_MaxPlot : PDAMultiChromatogramBase, IPdaMultiChromatogram
	{
		private int _wavelengthFrom;
		private int _wavelengthTo;
		private int _bandwidth;
		private bool _useReference;
		private PdaEleToWaveTable _elementTable;
		private int _elementFrom;		
		private int _elementTo;			
		private bool _isAverageMode;
		private PDAMultiChromatogram_Average _average;
		private double _dX;

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		public PDAMultiChromatogram_MaxPlot(int wavelengthFrom, int wavelengthTo, int bandwidth, bool useReference)
		{
			_wavelengthFrom = wavelengthFrom;
			_wavelengthTo = wavelengthTo;
			_bandwidth = bandwidth;
			_useReference = useReference;
			_elementFrom = 0;
			_elementTo = 0;
			_isAverageMode = false;
			_average = null;
			_dX = 0.0;
		}

		public bool UseReference
		{
			get
			{
				return _useReference;
			}
		}

		public void SetElementWavelengthTable(PdaEleToWaveTable table)
		{
			_elementTable = table;
			_isAverageMode = false;
			GetElementIndex(_wavelengthFrom, _wavelengthTo, table, out _elementFrom, out _elementTo);
			if (_elementFrom == _elementTo)
			{
				_isAverageMode = true;
				_average = new PDAMultiChromatogram_Average(_wavelengthFrom - _bandwidth / 2, _wavelengthTo + _bandwidth / 2, _useReference);
				_average.SetElementWavelengthTable(table);
			}
		}

		public double GetData(PdaSpectrum spectrum)
		{
			if (_isAverageMode)
			{
				return _average.GetData(spectrum);
			}

			double ret = 0.0;
			int maxIndex = 0;
			int max = int.MinValue;
			// Only a strictly larger value replaces the current maximum, so on ties the first
			// highest element wins.
			for (int i = _elementFrom; i <= _elementTo; i++)
			{
				int a = spectrum.Data[i];
				if (a > max)
				{
					max = a;
					maxIndex = i;
				}
			}
			int wavelength = _elementTable.Wave[maxIndex];
			// The window edges are the elements nearest each side: with the peak at wavelength 250
			// and bandwidth 8, the elements nearest 246 and 254 bound an inclusive mean.
			int indexFrom = GetElementIndex(wavelength - _bandwidth / 2, _elementTable);
			int indexTo = GetElementIndex(wavelength + _bandwidth / 2, _elementTable);
			for (int i = indexFrom; i <= indexTo; i++)
			{
				ret += (double)spectrum.Data[i];
			}
			ret /= (indexTo - indexFrom + 1);
			return ret;
		}
	}
}

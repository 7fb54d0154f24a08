/*
 * Computes one chromatogram value per spectrum as the mean of the detector elements covering a
 * wavelength band. When the band resolves to a single element lying outside it, the value is
 * instead interpolated linearly between that element and its neighbour. SetElementWavelengthTable
 * must run before GetData, since the element range and weight are worked out there.
 */
namespace Calvetix.BELRARO.CBM20A.CbmNet
{
	/// <summary>
	/// 素子と波長の関係によるスペクトラムから平均値によるマルチクロマトグラムを求めるクラス。
	/// </summary>
	public class PDAMultiChromatogram_Average : PDAMultiChromatogramBase, IPdaMultiChromatogram
	{
		private int _wavelengthFrom;
		private int _wavelengthTo;
		private int _elementFrom;
		private int _elementTo;
		private bool _useReference;
		private bool _isInterpolationMode;
		private double _dX;

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		public PDAMultiChromatogram_Average(int wavelengthFrom, int wavelengthTo, bool useReference)
		{
			_wavelengthFrom = wavelengthFrom;
			_wavelengthTo = wavelengthTo;
			_useReference = useReference;
			_elementFrom = 0;
			_elementTo = 0;
			_isInterpolationMode = false;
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
			_isInterpolationMode = false;
			GetElementIndex(_wavelengthFrom, _wavelengthTo, table, out _elementFrom, out _elementTo);
			// A single resolved element that lies outside the requested range means the band falls
			// between two elements. In that case the value is interpolated from its neighbour, where
			// the table has one, at the band centre.
			if (_elementFrom == _elementTo)
			{
				int e = table.Wave[_elementFrom];
				if (e < _wavelengthFrom && _elementTo + 1 < table.Element)
				{
					_isInterpolationMode = true;
					_elementTo += 1;
				}
				else if (e > _wavelengthTo && _elementFrom > 0)
				{
					_isInterpolationMode = true;
					_elementFrom -= 1;
				}
				if (_isInterpolationMode)
				{
					double wv = (_wavelengthTo + _wavelengthFrom) / 2.0;
					double wvFrom = table.Wave[_elementFrom];
					double wvTo = table.Wave[_elementTo];
					// The fraction of the way the band centre lies between the two elements: with
					// Wave 100 and 110 and a band of 104 to 104, element 0 is nearest and below
					// the band, so elements 0 and 1 are used with _dX 0.4.
					_dX = (wv - wvFrom) / (wvTo - wvFrom);
				}
			}
		}

		public double GetData(PdaSpectrum spectrum)
		{
			double ret = 0.0;
			if (_isInterpolationMode)
			{
				double dataFrom = (double)spectrum.Data[_elementFrom];
				double dataTo = (double)spectrum.Data[_elementTo];
				ret = dataFrom + (dataTo - dataFrom) * _dX;
			}
			else
			{
				// Inclusive mean: elements 1 to 3 give (d1 + d2 + d3) / 3.
				for (int i = _elementFrom; i <= _elementTo; i++)
				{
					ret += (double)spectrum.Data[i];
				}
				ret /= (double)(_elementTo - _elementFrom + 1);
			}
			return ret;
		}
	}

	public class PDAMultiChromatogram_Absorbance : PDAMultiChromatogram_Average
	{
		/// <summary>
		/// The band is centred on wavelength with integer halving: wavelength 2540 and bandwidth 41
		/// give 2520 to 2560.
		/// </summary>
		public PDAMultiChromatogram_Absorbance(int wavelength, int bandwidth, bool useReference)
			: base(wavelength - bandwidth / 2, wavelength + bandwidth / 2, useReference)
		{
		}
	}
}

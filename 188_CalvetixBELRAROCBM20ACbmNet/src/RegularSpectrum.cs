/*
 * Resamples each PDA spectrum onto a fixed wavelength grid that starts at 19000 and spans 51000 on
 * the same integer scale. RegularSpectrum0 uses a 50 step and interpolates linearly between the
 * two elements around each grid point. RegularSpectrum averages the elements falling in a bin one
 * step wide centred on each grid point. SetElementWavelengthTable builds the per-point element
 * lookup, and SetWavelengthRange picks the slice of grid points that GetData returns.
 */
namespace Calvetix.BELRARO.CBM20A.CbmNet
{
	/// <summary>
	/// PDA-3D用流量補正対応版スペクトラムクラス0。
	/// </summary>
	public class RegularSpectrum0 : IPDARegularSpectrum
	{
		private int _wavelengthFrom;
		private int _wavelengthTo;
		private int _step;
		private int _stepCount;
		private int _indexFrom;
		private int _indexTo;
		private int[] _elementFrom;
		private int[] _elementTo;
		private double[] _dX;

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		public RegularSpectrum0()
		{
			_step = 50;
			// 1021 points at step 50 cover 19000 to 70000.
			_stepCount = 1021;
			_indexFrom = 0;
			_indexTo = _stepCount - 1;

			_elementFrom = new int[_stepCount];
			_elementTo = new int[_stepCount];
			_dX = new double[_stepCount];
		}

		public void SetElementWavelengthTable(PdaEleToWaveTable table)
		{
			int wv = 19000;
			for (int i = 0; i < _stepCount; i++)
			{
				int indexFrom, indexTo;
				double dX = 0.0;

				indexFrom = PDAUtil.GetElementIndex(wv, table);
				indexTo = indexFrom;
				int wvFrom = table.Wave[indexFrom];
				// The nearest element is paired with its neighbour on the grid point's side; an
				// exact hit leaves one element and a weight of 0.
				if (wvFrom < wv)
				{
					indexTo += 1;
				}
				else if (wvFrom > wv)
				{
					indexFrom -= 1;
				}

				if (indexFrom < indexTo)
				{
					double wvx = wv;
					double wvFrom1 = table.Wave[indexFrom];
					double wvTo = table.Wave[indexTo];
					dX = (wvx - wvFrom1) / (wvTo - wvFrom1);
				}
				_elementFrom[i] = indexFrom;
				_elementTo[i] = indexTo;
				_dX[i] = dX;

				wv += _step;
			}
		}

		public void SetWavelengthRange(int wavelengthFrom, int wavelengthTo)
		{
			_wavelengthFrom = wavelengthFrom;
			_wavelengthTo = wavelengthTo;
			// Grid indexes come from integer division: a start of 25000 gives (25000 - 19000) / 50
			// = 120.
			_indexFrom = (_wavelengthFrom - 19000) / _step;
			_indexTo = (_wavelengthTo - 19000) / _step;
		}

		public double[] GetData(PdaSpectrum spectrum)
		{
			double[] ret = new double[_indexTo - _indexFrom + 1];
			int[] data = spectrum.Data;
			int p = 0;
			for (int i = _indexFrom; i <= _indexTo; i++)
			{
				double y = 0.0;
				int indexFrom = _elementFrom[i];
				int indexTo = _elementTo[i];
				double dX = _dX[i];
				double dataFrom = data[indexFrom];
				double dataTo = data[indexTo];
				// Linear interpolation with the stored weight, over the inclusive index slice.
				y = dataFrom + (dataTo - dataFrom) * dX;
				ret[p] = y;
				p++;
			}
			return ret;
		}
	}

	/// <summary>
	/// PDA-3D用流量補正対応版スペクトラムクラス。
	/// </summary>
	public class RegularSpectrum : IPDARegularSpectrum
	{
		private int _wavelengthFrom;
		private int _wavelengthTo;
		private int _step;
		private int _stepCount;
		private int _indexFrom;
		private int _indexTo;
		private int[] _elementFrom;
		private int[] _elementTo;

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		public RegularSpectrum(int step)
		{
			_step = step * 100;
			// The count is 51000 over the step rounded up, plus one for the start point: step 3
			// gives 51000 / 300 = 170 with no remainder, so 171 points; step 7 gives 72 plus 1 for
			// the remainder plus 1, so 74.
			_stepCount = (51000 / _step) + (51000 % _step == 0 ? 0 : 1) + 1;
			_indexFrom = 0;
			_indexTo = _stepCount - 1;

			_elementFrom = new int[_stepCount];
			_elementTo = new int[_stepCount];
		}

		public void SetElementWavelengthTable(PdaEleToWaveTable table)
		{
			// Bin i runs from 19000 + i*step - step/2 up to a step later, each bin starting where
			// the previous one ended.
			int wvFrom = 19000 - (_step / 2);
			int wvTo = wvFrom + _step;
			for (int i = 0; i < _stepCount; i++)
			{
				int indexFrom, indexTo;
				PDAUtil.GetElementIndex(wvFrom, wvTo, table, out indexFrom, out indexTo);
				_elementFrom[i] = indexFrom;
				_elementTo[i] = indexTo;
				wvFrom = wvTo;
				wvTo = wvFrom + _step;
			}
		}

		public void SetWavelengthRange(int wavelengthFrom, int wavelengthTo)
		{
			_wavelengthFrom = wavelengthFrom;
			_wavelengthTo = wavelengthTo;
			_indexFrom = (_wavelengthFrom - 19000) / _step;
			_indexTo = (_wavelengthTo - 19000) / _step;
		}

		public double[] GetData(PdaSpectrum spectrum)
		{
			double[] ret = new double[_indexTo - _indexFrom + 1];
			int[] data = spectrum.Data;
			int p = 0;
			for (int i = _indexFrom; i <= _indexTo; i++)
			{
				double y = 0.0;
				int indexFrom = _elementFrom[i];
				int indexTo = _elementTo[i];
				// Mean over the inclusive element range of the bin.
				for (int j = indexFrom; j <= indexTo; j++)
				{
					y += data[j];
				}
				y /= (indexTo - indexFrom + 1);
				ret[p] = y;
				p++;
			}
			return ret;
		}
	}
}

/*
 * Maps wavelengths to detector element indexes through an element-to-wavelength table, for the
 * chromatogram calculators derived from it. One overload finds the single nearest element; the
 * other turns a wavelength range into an inclusive element range.
 */
using System;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
	/// <summary>
	/// 素子と波長の関係によるスペクトラムのマルチクロマトグラム計算基底クラス。
	/// </summary>
	public class PDAMultiChromatogramBase
	{
		/// <summary>
		/// 素子のインデックス取得。
		/// </summary>
		/// <param name="wavelength">波長</param>
		/// <param name="table">素子から波長への変換テーブル</param>
		/// <returns>素子インデックス</returns>
		protected int GetElementIndex(int wavelength, PdaEleToWaveTable table)
		{
			int ret = 0;
			int d = int.MaxValue;
			// For a table whose Wave values rise, this keeps the nearest element and, on a tie,
			// the later one: with Wave 100, 110, 120 and wavelength 115, index 1 is kept at
			// distance 5, then index 2 also at 5, so 2 is returned.
			for (int i = 0, n = table.Element; i < n; i++)
			{
				int a = table.Wave[i] - wavelength;
				if (a <= d)
				{
					d = Math.Abs(a);
					ret = i;
				}
			}
			return ret;
		}

		/// <summary>
		/// 素子のインデックス取得。
		/// </summary>
		/// <param name="wavelengthFrom">波長開始</param>
		/// <param name="wavelengthTo">波長終了</param>
		/// <param name="table">素子から波長への変換テーブル</param>
		/// <param name="indexFrom">素子開始インデックス</param>
		/// <param name="indexTo">素子終了インデックス</param>
		protected void GetElementIndex(int wavelengthFrom, int wavelengthTo, PdaEleToWaveTable table, out int indexFrom, out int indexTo)
		{
			indexFrom = 0;
			indexTo = 0;

			if (wavelengthFrom == wavelengthTo)
			{
				indexFrom = GetElementIndex(wavelengthFrom, table);
				indexTo = indexFrom;
				return;
			}

			// The start is clamped into the table's range, the end only from above.
			int d = table.Element;
			if (wavelengthFrom < table.Wave[0])
			{
				wavelengthFrom = table.Wave[0];
			}
			if (wavelengthFrom > table.Wave[d - 1])
			{
				wavelengthFrom = table.Wave[d - 1];
			}
			if (wavelengthTo > table.Wave[d - 1])
			{
				wavelengthTo = table.Wave[d - 1];
			}

			for (int i = 0; i < d - 1; i++)
			{
				// indexFrom becomes the first element at or above the start and indexTo the last
				// at or below the end: with Wave 100, 110, 120, 130 and range 105 to 125 that
				// gives 1 and 2.
				if ((table.Wave[i] <= wavelengthFrom) && (table.Wave[i + 1] >= wavelengthFrom))
				{
					indexFrom = i;
					if (table.Wave[i] < wavelengthFrom)
					{
						indexFrom = i + 1;
					}
					break;
				}
			}

			for (int i = 0; i < d - 1; i++)
			{
				if ((table.Wave[i] <= wavelengthTo) && (table.Wave[i + 1] >= wavelengthTo))
				{
					indexTo = i;
					if (table.Wave[i + 1] == wavelengthTo)
					{
						indexTo = i + 1;
					}
					break;
				}
			}

			// When no element lies inside the range the indexes cross, and swapping yields the
			// pair around it: range 112 to 118 gives 2 and 1, returned as 1 and 2.
			if (indexFrom > indexTo)
			{
				int c = indexFrom;
				indexFrom = indexTo;
				indexTo = c;
			}
		}
	}
}

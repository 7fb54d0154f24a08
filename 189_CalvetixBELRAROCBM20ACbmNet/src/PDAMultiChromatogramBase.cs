/*
 * Gives chromatogram calculators two lookups from wavelengths to element indexes in a
 * PdaEleToWaveTable, whose Wave array holds each element's wavelength. The single-wavelength
 * lookup scans every element. The range lookup clamps the range into the table, rounds the start
 * up to the first element at or above it and the end down to the last element at or below it. It
 * falls back to the single lookup when both ends are equal.
 */
using System;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>
    /// PDAMultiChromatogramの基底
    /// </summary>
    public class PDAMultiChromatogramBase
    {
        /// <summary>
        /// 波長から要素インデックスを求める
        /// </summary>
        /// <param name="wavelength">波長</param>
        /// <param name="table">波長テーブル</param>
        /// <returns>波長テーブルの要素インデックス</returns>
        protected int GetElementIndex(int wavelength, PdaEleToWaveTable table)
        {
            // Returns 0 when table.Element is 0, since the loop then does not run.
            int af = 0;
            int wavelengthDelta = int.MaxValue;

            for (int i = 0; i < table.Element; i++)
            {
                int delta = table.Wave[i] - wavelength;
                if (delta <= wavelengthDelta)
                {
                    wavelengthDelta = Math.Abs(delta);
                    af = i;
                }
            }
            return af;
        }

        /// <summary>
        /// 波長からデータインデックス範囲を取得する
        /// </summary>
        /// <param name="wavelengthFrom">波長(開始)</param>
        /// <param name="wavelengthTo">波長(終了)</param>
        /// <param name="table">波長テーブル</param>
        /// <param name="indexFrom">配列インデックス(開始)</param>
        /// <param name="indexTo">配列インデックス(終了)</param>
        protected void GetElementIndex(int wavelengthFrom, int wavelengthTo, PdaEleToWaveTable table, out int indexFrom, out int indexTo)
        {
            indexFrom = 0;
            indexTo = 0;

            // A zero-width range maps both indexes to the same element.
            if (wavelengthFrom == wavelengthTo)
            {
                indexFrom = GetElementIndex(wavelengthFrom, table);
                indexTo = indexFrom;
                return;
            }

            int eleCount = table.Element;

            // The start is clamped at both ends of the table, the end only at the top; an end
            // below Wave[0] matches no pair and leaves indexTo at 0.
            if (wavelengthFrom < table.Wave[0])
            {
                wavelengthFrom = table.Wave[0];
            }
            if (wavelengthFrom > table.Wave[eleCount - 1])
            {
                wavelengthFrom = table.Wave[eleCount - 1];
            }
            if (wavelengthTo > table.Wave[eleCount - 1])
            {
                wavelengthTo = table.Wave[eleCount - 1];
            }

            // 配列インデックスを取得する(開始)
            for (int i = 0; i < eleCount - 1; i++)
            {
                // The pair test needs Wave in ascending order. Example: Wave 190, 192, 194 and
                // start 191 give index 1; start 192 also gives 1.
                if (table.Wave[i] <= wavelengthFrom && table.Wave[i + 1] >= wavelengthFrom)
                {
                    indexFrom = i;
                    if (table.Wave[i] >= wavelengthFrom)
                    {
                        break;
                    }

                    indexFrom = i + 1;
                    break;
                }
            }

            // 配列インデックスを取得する(終了)
            for (int i = 0; i < eleCount - 1; i++)
            {
                if (table.Wave[i] <= wavelengthTo && table.Wave[i + 1] >= wavelengthTo)
                {
                    indexTo = i;
                    // Example with Wave 190, 192, 194: end 193 gives index 1, and end 194 gives 2
                    // because Wave[i + 1] equals it.
                    if (table.Wave[i + 1] == wavelengthTo)
                    {
                        indexTo = i + 1;
                    }

                    break;
                }
            }

            // A range lying between two elements crosses over: Wave 190, 194 with range 191 to 193
            // gives start 1 and end 0, swapped to 0 and 1.
            if (indexFrom > indexTo)
            {
                int tmp = indexFrom;
                indexFrom = indexTo;
                indexTo = tmp;
            }
        }
    }
}

/*
 * Chooses PDA element indices from a wavelength table. One overload finds the element nearest a
 * single wavelength; the other turns a wavelength range into the first and last elements inside
 * it. Both scan the first table.Element entries of table.Wave. The range overload treats Wave as
 * ascending when it clamps the ends to the first and last entries.
 */
using System;

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    internal class PDAUtil
    {
        /// <summary>
        /// 指定の波長に最も近い効率の高いPDAの列番号を求める。
        /// </summary>
        /// <param name="wavelength">波長</param>
        /// <param name="table">エレメント・波長テーブル</param>
        /// <returns></returns>
        public static int GetElementIndex(int wavelength, PdaEleToWaveTable table)
        {
            int element = 0;
            int delta = int.MaxValue;

            for (int i = 0; i < table.Element; i++)
            {
                int d = table.Wave[i] - wavelength;
                // d is signed but delta holds an absolute distance, so every entry below the
                // target passes. For an ascending table this keeps the nearest entry, with ties
                // going to the higher one. With Wave 200, 210, 220, both 212 and 205 give index 1;
                // an empty table gives 0.
                if (d <= delta)
                {
                    delta = Math.Abs(d);
                    element = i;
                }
            }
            return element;
        }

        /// <summary>
        /// 指定の波長範囲を分割する効率の高い境界のPDAの列番号を求める。
        /// </summary>
        /// <param name="wavelengthFrom">波長範囲の始点</param>
        /// <param name="wavelengthTo">波長範囲の終点</param>
        /// <param name="table">エレメント・波長テーブル</param>
        /// <param name="indexFrom">始点の境界のPDAの列番号</param>
        /// <param name="indexTo">終点の境界のPDAの列番号</param>
        public static void GetElementIndex(int wavelengthFrom, int wavelengthTo, PdaEleToWaveTable table,
            out int indexFrom, out int indexTo)
        {
            indexFrom = 0;
            indexTo = 0;

            // Equal ends fall back to the single nearest element for both indices.
            if (wavelengthFrom == wavelengthTo)
            {
                indexFrom = GetElementIndex(wavelengthFrom, table);
                indexTo = indexFrom;
                return;
            }

            int maxElement = table.Element;
            // Ends outside the table are pulled onto its first or last entry.
            if (wavelengthFrom < table.Wave[0])
            {
                wavelengthFrom = table.Wave[0];
            }
            if (wavelengthTo > table.Wave[maxElement - 1])
            {
                wavelengthTo = table.Wave[maxElement - 1];
            }

            for (int i = 0; i < maxElement - 1; i++)
            {
                // The start rounds up to the first element at or above wavelengthFrom; the end
                // loop below rounds down to the last element at or below wavelengthTo. With Wave
                // 200, 210, 220, 230, the range 205..224 gives 1 and 2. An end that matches no
                // interval leaves its index at 0.
                if (table.Wave[i] <= wavelengthFrom && table.Wave[i + 1] >= wavelengthFrom)
                {
                    indexFrom = i;
                    if (table.Wave[i] >= wavelengthFrom)
                    {
                        break;
                    }
                    else
                    {
                        indexFrom = i + 1;
                        break;
                    }
                }
            }

            for (int i = 0; i < maxElement - 1; i++)
            {
                if (table.Wave[i] <= wavelengthTo && table.Wave[i + 1] >= wavelengthTo)
                {
                    indexTo = i;
                    if (table.Wave[i + 1] != wavelengthTo)
                    {
                        break;
                    }
                    else
                    {
                        indexTo = i + 1;
                        break;
                    }
                }
            }

            // When both ends lie between the same two neighbours, the rounding can cross: 212..218
            // on that table gives 2 and 1, which are swapped to 1 and 2.
            if (indexFrom > indexTo)
            {
                int cnv;
                cnv = indexFrom;
                indexFrom = indexTo;
                indexTo = cnv;
            }
        }
    }
}

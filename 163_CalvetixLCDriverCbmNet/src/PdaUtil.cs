/*
 * Converts between element numbers and wavelengths through a table of 512 integer wavelengths.
 * CreateEleToWaveTable fills the table from two measured peaks using GetPdaSpanFactor,
 * GenerateRealWave and GetLogicalEleNo, and stores each wavelength times 100 as an int. The
 * GetElementIndex overloads then search a table to find the element nearest one wavelength, or the
 * index range covered by a span. The range overload falls back to the single lookup when both ends
 * are equal.
 */
using System;

namespace Calvetix.LCDriver.CbmNet
{
    internal class PDAUtil
    {
        /// <summary>
        /// Returns the index nearest to wavelength in a table whose waves rise with the index,
        /// taking the later index on a tie. Because sub is signed, every entry below the target
        /// passes the test and moves the index forward. Once entries exceed the target, an entry
        /// wins only if its distance does not exceed the previous one. Example: with waves 100, 200
        /// and 300 and a target of 260, index 1 sets e = 60, then 300 gives 40 ≤ 60, so 2 is
        /// returned. An empty table returns 0.
        /// </summary>
        public static int GetElementIndex(int wavelength, PdaEleToWaveTable table)
        {
            int index = 0;
            int e = int.MaxValue;
            for (int i = 0; i < table.Element; i++)
            {
                int sub = table.Wave[i] - wavelength;
                if ( sub <= e )
                {
                    e = Math.Abs(sub);
                    index = i;
                }
            }

            return index;
        }

        /// <summary>
        /// スキャン開始波長から終了波長までにdat上でelementがどのcolumn間にあるか求める
        /// </summary>
        /// <param name="wavelengthFrom"></param>
        /// <param name="wavelengthTo"></param>
        /// <param name="indexFrom"></param>
        /// <param name="indexTo"></param>
        public static void GetElementIndex(int wavelengthFrom, int wavelengthTo, PdaEleToWaveTable table, out int indexFrom, out int indexTo)
        {
            indexFrom = 0;
            indexTo = 0;

            if (wavelengthFrom == wavelengthTo)
            {
                indexFrom = PDAUtil.GetElementIndex(wavelengthFrom, table);
                indexTo = indexFrom;
                return;
            }

            int max = table.Element;

            // Ends outside the table are clamped to its first and last waves, which reads element
            // 0 and so needs at least one element.
            if (wavelengthFrom < table.Wave[0])
            {
                wavelengthFrom = table.Wave[0];
            }

            if (wavelengthTo > table.Wave[max - 1])
            {
                wavelengthTo = table.Wave[max - 1];
            }

            // The start snaps up to the first element at or above wavelengthFrom. With waves 100,
            // 200, 300 and 400, a start of 150 matches the pair 100–200 and gives indexFrom 1. An
            // exact 200 also stops at that pair and gives 1. A start above the last wave matches
            // no pair and leaves indexFrom at 0.
            for (int i = 0; i < max - 1; i++)
            {
                if (table.Wave[i] <= wavelengthFrom
                    && table.Wave[i + 1] >= wavelengthFrom)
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

            // The end snaps down to the last element at or below wavelengthTo: an end of 320 gives
            // indexTo 2, while an exact 400 gives 3.
            for (int i = 0; i < max -1; i++)
            {
                if (table.Wave[i] <= wavelengthTo
                    && table.Wave[i + 1] >= wavelengthTo)
                {
                    indexTo = i;

                    if (table.Wave[i + 1] != wavelengthTo)
                    {
                        break;
                    }

                    indexTo = i + 1;

                    break;
                }
            }

            // Both ends can fall between the same two elements; for example, 150 to 180 gives
            // indexFrom 1 and indexTo 0, and the swap returns 0 to 1. A reversed span such as 320
            // to 150 gives 3 and 0 and is ordered here the same way.
            if ( indexFrom > indexTo)
            {
                int work = indexFrom;
                indexFrom = indexTo;
                indexTo = work;
            }
        
        }

        /// <summary>
        /// element(1～512)を波長へ変換するテーブル
        /// </summary>
        private const int MAX_M20A_ELEMENT = 512;

        /// <summary>
        /// Element numbers passed to GenerateRealWave run from 1 to 512 while the table index runs
        /// from 0. The cast drops any fraction left after scaling by 100.
        /// </summary>
        public static PdaEleToWaveTable CreateEleToWaveTable(PdaPeak peak361, PdaPeak peak656)
        {
            var table = new PdaEleToWaveTable(MAX_M20A_ELEMENT);
           
            var wave = table.Wave;
            double spanFactor, logical656, ele656;
            GetPdaSpanFactor(peak361, peak656, out spanFactor, out logical656, out ele656);
            for (var i = 0; i < MAX_M20A_ELEMENT; i++)
            {
                wave[ i ] = (int)( GenerateRealWave( i + 1, spanFactor, logical656, ele656 ) * 100 );
            }

            return table;
        }

        /// <summary>
        /// When both peaks are null, fixed default factors are used. Otherwise each peak's Wave is
        /// divided by 1000 and turned into a logical element number cut to two decimals, and each
        /// Ele is divided by 64. The span factor is the ratio of the measured element distance to
        /// the logical one.
        /// </summary>
        private static void GetPdaSpanFactor(PdaPeak peak361, PdaPeak peak656, out double spanFactor, out double log656, out double ele656)
        {
            if (peak361 == null && peak656 == null)
            {
                log656 = 385.03;
                ele656 = 383;
                spanFactor = 1.000116;
                return;
            }

            var logical361 = PDAUtil.GetLogicalEleNo(peak361.Wave / 1000.0);
            var logical656 = PDAUtil.GetLogicalEleNo(peak656.Wave / 1000.0);
            var logicalEle361Cut = PDAUtil.CutThirdDecimalPlace(logical361);
            log656 = PDAUtil.CutThirdDecimalPlace(logical656);

            var ele361 = (double)peak361.Ele / 64.0;
            ele656 = (double)peak656.Ele / 64.0;

            var factorS = (ele656 - ele361) / (log656 - logicalEle361Cut);

            spanFactor = factorS;
        }

        /// <summary>
        /// Truncates toward zero at two decimals rather than rounding: 385.037 becomes 385.03 and
        /// -1.239 becomes -1.23.
        /// </summary>
        private static double CutThirdDecimalPlace(double val)
        {
            val = (int)(val * 100) / 100.0;
            return val;
        }

        /// <summary>
        /// 実効波長を計算する
        ///     P : 補正したLogical Element No.
        ///     Q : 656nmのエレメント
        ///     S : Spanファクター
        /// </summary>
        /// <param name="eleNo">エレメント番号</param>
        private static double GenerateRealWave(double eleNo, double factorS, double factorP, double factorQ)
        {
            var factorT = 0.05 / 85.6875;
            double result;

            // The element number is first mapped through the span factor and the 656 peak's
            // element and logical numbers. It is then turned into an angle, and the angle into a
            // wavelength. GetLogicalEleNo performs these angle steps in reverse.
            eleNo = (eleNo - factorQ) / factorS + factorP - 10;
            eleNo = 0.31032881108679794 - factorT * eleNo;
            var theta4 = Math.Atan(eleNo) * 180 / Math.PI;
            theta4 = 27.97374 - theta4;
            var sin1 = Math.Sin(theta4 * Math.PI / 180);
            var sin2 = Math.Sin(Math.PI / 180.0 * 6.0);
            result = (sin1 - sin2) / 430 * 1000000;
            return result;
        }

        private static double GetLogicalEleNo(double wave)
        {
            const double theta6 = 6.0 * Math.PI / 180.0;
            var theta = (Math.Sin(theta6) + 430.0 * wave / 1000000.0);
            var theta5 = Math.Asin(theta);
            var tan = 85.6875 * Math.Tan(27.97374 * Math.PI / 180 - theta5);
            var eleNo = (26.5913-tan) / 0.05 + 10;

            return eleNo;
        }
    }
}

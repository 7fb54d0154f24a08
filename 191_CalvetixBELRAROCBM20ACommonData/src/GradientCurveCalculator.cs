using System;

namespace Calvetix.BELRARO.CBM20A.CommonData
{
    /// <summary>
    /// <para>濃度曲線計算ロジック</para>
    /// <para>Concentration curve calculation logic</para>
    /// </summary>
    public class GradientCurveCalculator
    {
        // コンストラクタ
        private GradientCurveCalculator() { }

        /// <summary>
        /// <para>濃度曲線計算値計算メソッド</para>
        /// <para>Concentration curve calculation method</para>
        /// </summary>
        /// <param name="time">周期開始以降の経過時間</param>
        /// <param name="curveSetting">曲線(０：リニア、０より大：濃度曲線、０より小：逆濃度曲線、)</param>
        /// <param name="startTime">グラジエント開始時間</param>
        /// <param name="startConc">グラジエント開始液体混合比(digit)</param>
        /// <param name="endTime">グラジエント終了時間</param>
        /// <param name="endConc">グラジエント終了液体混合比(digit)</param>
        /// <returns>液体混合比(digit)</returns>
        public static double GetGradientCurve(double time, int curveSetting, double startTime, double startConc, double endTime, double endConc)
        {
            double retVal = 0;
            double ratio = 0;

            // When endTime equals startTime, totalTime is zero and the division below gives
            // Infinity or NaN; no guard is applied here.
            double totalTime = endTime - startTime;

            if (curveSetting == 0)
            {
                // time is used as is rather than time minus startTime, so it must already be
                // measured from the start of the segment. For example, time 5 over totalTime 10
                // gives a ratio of 0.5.
                ratio = time / totalTime;
            }
            else
            {
                // Exponential easing that still gives 0 at time 0 and 1 at totalTime. Positive
                // curveSetting bends toward the end and negative toward the start. For example,
                // curveSetting 2 at the midpoint gives (e-1)/(e²-1), about 0.27.
                ratio = (Math.Exp(curveSetting * time / totalTime) - 1) / (Math.Exp(curveSetting) - 1);
            }

            // The result is not clamped, so times outside 0..totalTime extrapolate beyond
            // startConc or endConc.
            retVal = startConc + (endConc - startConc) * ratio;

            return retVal;
        }
    }
}

using System;

namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// Concentration calculation classfor gradient points.
    /// </summary>
    public class GradientCurveCalculator {
        /// <summary>
        /// Constructor that does not allow instance generation
        /// </summary>
        private GradientCurveCalculator(){
        }

        /// <summary>
        /// Calculate gradation concentration.
        /// </summary>
        /// <param name="time">Concentration calculation time after step movement</param>
        /// <param name="curveSetting">Curve of gradation</param>
        /// <param name="startTime">Step start time</param>
        /// <param name="startConc">Step start time concentration</param>
        /// <param name="endTime">Step end time</param>
        /// <param name="endConc">Step end time concentration</param>
        /// <returns>result of concentration calculation</returns>
        public static double GetGradientCurve(double time, int curveSetting, double startTime, double startConc, double endTime, double endConc)
        {
            double propotion = 0;
            double duration = endTime - startTime;

            // Here time is measured from the step start, not as an absolute time. For example,
            // with startTime 0, startConc 10, endTime 10, endConc 50 and time 5, the linear
            // proportion is 0.5 and the result is 30.
            if (curveSetting == 0) {// linear
                propotion = time / duration;
            } else { // non-linear     // attention: error condition is difficulty on that duration does not be zero.
                // The curve is exponential in curveSetting. At time 0 the proportion is 0, and at
                // time equal to duration it is 1. For curveSetting 2 at the midpoint,
                // (e^1-1)/(e^2-1) ≈ 0.269. Positive settings stay below linear, and negative
                // settings stay above it.
                propotion = (Math.Exp(curveSetting * time / duration) - 1) / (Math.Exp(curveSetting) - 1);
            }

            // No clamping is applied, so a time outside 0..duration gives a concentration outside
            // startConc..endConc.
            return startConc + (endConc - startConc) * propotion;
        }
    }
}

/*
 * Holds one row of a flow program: a time, a flow, the B, C and D percentages, and an integer
 * curve for each of B, C and D. The constructor sets every field to zero.
 */
namespace Calvetix.ChromeleonLCDriver.CBM20A.MethodOperator
{
    class FlowProgramData
    {
        public double Time { get; set; }

        public double Flow { get; set; }

        public double PercentB { get; set; }

        public double PercentC { get; set; }

        public double PercentD { get; set; }

        /// <summary>
        /// Curves are plain integers, and the class sets no range on them or on the percentages.
        /// </summary>
        public int CurveB { get; set; }

        public int CurveC { get; set; }

        public int CurveD { get; set; }

        public FlowProgramData()
        {
            Time = 0.0;
            Flow = 0.0;
            PercentB = 0.0;
            PercentC = 0.0;
            PercentD = 0.0;
            CurveB = 0;
            CurveC = 0;
            CurveD = 0;
        }
    }
}

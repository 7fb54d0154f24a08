/*
 * Data holder for a solvent calculation: flow, B/C/D percentages with their curve numbers, a flow
 * program list and a stop time.
 */
using Calvetix.LCDriver.CommonData;
using System.Collections.Generic;

namespace Calvetix.LCDriver.LCBase
{
    public class SolventCalculatorInfo
    {
        public double Flow { get; set; }
        public double PercentB { get; set; }
        public double PercentC { get; set; }
        public double PercentD { get; set; }
        public int CurveB { get; set; }
        public int CurveC { get; set; }
        public int CurveD { get; set; }
        public List<FlowProgramData> FlowProgram { get; set; }
        public double StopTime { get; set; }
    }
}

/*
 * Builds a new SolventCalculatorInfo by copying the flow, the B/C/D percentages and curves, the
 * flow program and the stop time from a MethodData. Values are copied as they are, without checks
 * or conversion.
 */
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    public class SolventCalculatorInfoCreator
    {
        public SolventCalculatorInfo Create( MethodData methodData )
        {
            return new SolventCalculatorInfo() 
            {
                Flow = methodData.Flow,
                PercentB = methodData.PercentB,
                PercentC = methodData.PercentC,
                PercentD = methodData.PercentD,
                CurveB = methodData.CurveB,
                CurveC = methodData.CurveC,
                CurveD = methodData.CurveD,
                FlowProgram = methodData.FlowProgram,
                StopTime = methodData.StopTime
            };
        }
    }
}

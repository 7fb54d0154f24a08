/*
 * Copies flow, percent B/C/D, curve B/C/D, flow program and stop time from a MethodData into a new
 * SolventCalculatorInfo field for field, with no validation or conversion.
 */
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.LC2030.Pump
{
    public class SolventCalculatorInfoCreator
    {
        public SolventCalculatorInfo Create(MethodData methodData)
        {
            return new SolventCalculatorInfo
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

/*
 * Implementation of ISolventCalculator in which both SetConfiguration and Calculate have empty
 * bodies. Calling them changes neither the configuration nor the preflight list.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class DefaultSolventCalculator : ISolventCalculator
    {
        public void SetConfiguration(IConfiguration configuration)
        {
        }

        public void Calculate(IBatchEntryPreflightList batchEntryPreflightList, int deviceOrder, DriverLogger _logger)
        {
        }
    }
}

/*
 * Declares a solvent calculator holding a configuration and calculating over a preflight batch
 * list for a device order.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    public interface ISolventCalculator
    {
        void SetConfiguration(IConfiguration configuration);
        void Calculate(IBatchEntryPreflightList batchEntryPreflightList,
            int deviceOrder,
            DriverLogger _logger);
    }
}

/*
 * Command action that stores the driver logger supplied at construction and is invoked through
 * Execute with the command's event arguments.
 */
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.DeviceControl;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class AcqOffCommandAction : ICommandAction
    {
        private readonly DriverLogger _logger;

        public AcqOffCommandAction(DriverLogger logger)
        {
            _logger = logger;
        }

        public void Execute(CommandEventArgs args)
        {
        }
    }
}

/*
 * Handler that AcqOffCommand.Create attaches to the AcqOff command's OnCommand event; it holds the
 * logger and PDA control it was created with, and each Create call makes a separate instance.
 */
using Dionex.Chromeleon.Symbols;

using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.Infrastructure;

namespace Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties
{
    internal class AcqOffCommandAction : ICommandAction
    {
        private readonly DriverLogger _logger;

        private readonly IPDACMControl _control;

        public AcqOffCommandAction(DriverLogger logger, IPDACMControl control)
        {
            _logger = logger;
            _control = control;
        }

        #region ICommandAction Member

        public void Execute(CommandEventArgs args)
        {
        }

        #endregion
    }
}

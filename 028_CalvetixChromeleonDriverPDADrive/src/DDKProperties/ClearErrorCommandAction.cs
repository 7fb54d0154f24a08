/*
 * Runs when the ClearError DDK command executes and forwards the request to the PDA control it was
 * given; the command's event arguments are not read.
 */
using Dionex.Chromeleon.Symbols;

using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.Infrastructure;

namespace Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties
{
    internal class ClearErrorCommandAction : ICommandAction
    {
        private readonly DriverLogger _logger;

        private readonly IPDACMControl _control;

        public ClearErrorCommandAction(DriverLogger logger, IPDACMControl control)
        {
            _logger = logger;
            _control = control;
        }

        #region ICommandAction Member

        public void Execute(CommandEventArgs args)
        {
            _control.ClearError();
        }

        #endregion
    }
}

/*
 * Handles a set request for a method property as a preflight check. When the run context is
 * manual, it records an error-level audit message built from the property's name; otherwise it
 * returns without effect. It never changes the property's value.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.PDA.Driver.Properties;
using Calvetix.ChromeleonDriver.PDA.Driver.Resources;

using Calvetix.ChromeleonDriver.Infrastructure;

namespace Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties
{
    internal class PreflightSetMethodPropertyAction : ISetPropertyAction
    {
        public PreflightSetMethodPropertyAction(DriverLogger logger, IPDACMControl control)
        {
            _logger = logger;
            _control = control;
        }

        #region Methods

        public void Execute(SetPropertyEventArgs args)
        {
            // Any run context that is not manual leaves here without logging.
            if (!args.RunContext.IsManual)
            {
                return;
            }

            _logger.LogMessage(EAuditLevel.Error , string.Format(Message.ERROR_ManualMethodPropertyExecution, args.Property.Name));
        }

        #endregion Methods

        #region Fields

        private readonly DriverLogger       _logger;
        private readonly IPDACMControl      _control;

        #endregion Fields
    }
}
